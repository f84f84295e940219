/*
 * Converts 96-DPI-based sizes into physical pixels and rewrites a bitmap's DPI metadata so that
 * WPF lays it out at a chosen logical width. Both methods read the system DPI and treat anything
 * below 96 as 96, so scaling never falls under 100%.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Media.Imaging;

namespace EverythingToolbar.Helpers;

/// <summary>
/// Provides DPI-aware image scaling utilities for Segoe Fluent Icons.
/// </summary>
internal static class ImageScalingHelper
{
    /// <summary>
    /// Gets the system DPI. Returns the DPI at the time the process started.
    /// </summary>
    [DllImport("user32.dll")]
    private static extern uint GetDpiForSystem();

    /// <summary>
    /// Converts a logical size (96 DPI basis) to the actual pixel size for the current system DPI.
    /// </summary>
    /// <param name="logicalSize">The size in logical pixels (96 DPI basis).</param>
    /// <returns>The scaled size in actual pixels.</returns>
    public static int GetScaledSize(int logicalSize)
    {
        var systemDpi = GetDpiForSystem();
        if (systemDpi < 96)
            systemDpi = 96; // Minimum 100%

        // Rounds up so a fractional result never shrinks the icon; for example, 15 at 120 DPI
        // gives 18.75, which becomes 19.
        return (int)Math.Ceiling(logicalSize * systemDpi / 96.0);
    }

    /// <summary>
    /// Modifies a BitmapSource's DPI metadata to reflect the desired logical size,
    /// allowing WPF's layout system to scale it correctly for the current display DPI.
    /// For icons rendered by an icon font (e.g. Segoe Fluent Icons) at defaultEmPx,
    /// pass GetScaledSize(defaultEmPx) as logicalSize with downOnly = true to only
    /// reduce DPI when the source bitmap is larger than the requested logical size.
    /// </summary>
    /// <param name="source">The source bitmap (rendered at its physical resolution).</param>
    /// <param name="logicalSize">The target logical size in 96 DPI basis.</param>
    /// <param name="downOnly">When true, DPI is only reduced (never increased) to prevent upscaling.</param>
    /// <returns>A new BitmapSource with adjusted DPI metadata, or the original if no change is needed.</returns>
    public static BitmapSource SetLogicalSize(BitmapSource source, int logicalSize, bool downOnly = false)
    {
        var targetLogical = (double)logicalSize;

        if (downOnly)
        {
            // Cap logical size at what the current display DPI would require, so
            // large bitmaps are scaled down while smaller/native ones are unchanged.
            var systemDpi = GetDpiForSystem();
            if (systemDpi < 96)
                systemDpi = 96;
            // This is the bitmap's width in logical units at the current DPI; for example, 64
            // pixels at 144 DPI gives about 42.67.
            var currentLogicalSize = source.PixelWidth * 96.0 / systemDpi;
            targetLogical = Math.Min(logicalSize, currentLogicalSize);
        }

        // Catches a non-positive logicalSize or a zero pixel width, which also keeps the next
        // division from dividing by zero.
        if (targetLogical <= 0)
            return source;

        // Calculate the DPI needed so that WPF treats pixelWidth as targetLogical (96 DPI basis)
        var targetDpi = source.PixelWidth * 96.0 / targetLogical;

        // Only adjust if the difference is meaningful
        if (Math.Abs(source.DpiX - targetDpi) < 0.1)
            return source;

        var w = source.PixelWidth;
        var h = source.PixelHeight;
        var format = source.Format;
        // Rounds the row's bits up to whole bytes; for example, 24 pixels at 32 bits per pixel
        // gives 96 bytes.
        var stride = (w * format.BitsPerPixel + 7) / 8;
        var pixels = new byte[stride * h];
        source.CopyPixels(pixels, stride, 0);

        // The same DPI is used on both axes, so the height scales by the same factor as the width;
        // for example, a 64-pixel bitmap with a 24-unit target gets 256 DPI.
        var result = BitmapSource.Create(w, h, targetDpi, targetDpi, format, source.Palette, pixels, stride);
        result.Freeze();
        return result;
    }
}
