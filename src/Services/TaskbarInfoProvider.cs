/*
 * Keeps the taskbar's edge and size as observable properties whose generated setters raise
 * PropertyChanged only when the value differs.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using EverythingToolbar.Helpers;
using NLog;
using System.Windows;
using System.Windows.Interop;

namespace EverythingToolbar.Services;

public sealed partial class TaskbarInfoProvider : ObservableObject
{
    /// <summary>
    /// Reads Bottom until it is first assigned.
    /// </summary>
    [ObservableProperty] private Edge _taskbarEdge = Edge.Bottom;
    /// <summary>
    /// Starts as an empty 0 by 0 size.
    /// </summary>
    [ObservableProperty] private Size _taskbarSize;
}
