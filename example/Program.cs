/*
 * Sets a taskbar edge and size from the arguments, for example "Left 48 1080", printing the name
 * of each property that changes and then both values.
 */
using System;
using System.Windows;
using EverythingToolbar.Helpers;
using EverythingToolbar.Services;

var provider = new TaskbarInfoProvider();
provider.PropertyChanged += (_, e) => Console.WriteLine(e.PropertyName);
provider.TaskbarEdge = (Edge)Enum.Parse(typeof(Edge), args[0]);
provider.TaskbarSize = new Size(double.Parse(args[1]), double.Parse(args[2]));
Console.WriteLine(provider.TaskbarEdge);
Console.WriteLine(provider.TaskbarSize);
