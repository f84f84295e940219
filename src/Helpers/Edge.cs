namespace EverythingToolbar.Helpers;

/// <summary>
/// The screen edge that the taskbar is docked to.
/// </summary>
public enum Edge
{
    Left,
    Top,
    Right,
    Bottom
}
