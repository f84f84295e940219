/*
 * Stand-in for Windows' user32 on Linux: only GetDpiForSystem, which answers the number in the
 * environment variable SYSTEM_DPI, or 96 when it is unset.
 */
#include <stdlib.h>

unsigned int GetDpiForSystem(void)
{
    const char *dpi = getenv("SYSTEM_DPI");
    return dpi ? (unsigned int)strtoul(dpi, NULL, 10) : 96;
}
