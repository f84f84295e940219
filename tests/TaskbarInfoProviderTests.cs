/*
 * Checks that TaskbarInfoProvider starts at Bottom with zero size, stays silent when reassigned
 * those values, and raises PropertyChanged once per changed property.
 */
using System.Collections.Generic;
using System.Windows;
using EverythingToolbar.Helpers;
using EverythingToolbar.Services;
using Xunit;

namespace Toolbar.Tests;

public class TaskbarInfoProviderTests
{
    [Fact]
    public void RaisesPropertyChangedOnlyWhenTheValueDiffers()
    {
        var provider = new TaskbarInfoProvider();
        var raised = new List<string>();
        // Names are kept in the order they are raised, so the final check covers both which events
        // fired and their sequence.
        provider.PropertyChanged += (_, e) => raised.Add(e.PropertyName);

        Assert.Equal(Edge.Bottom, provider.TaskbarEdge);
        Assert.Equal(new Size(0, 0), provider.TaskbarSize);

        provider.TaskbarEdge = Edge.Bottom;
        provider.TaskbarSize = new Size(0, 0);
        Assert.Empty(raised);

        provider.TaskbarEdge = Edge.Left;
        provider.TaskbarSize = new Size(48, 1080);
        Assert.Equal(new[] { "TaskbarEdge", "TaskbarSize" }, raised);
        Assert.Equal(Edge.Left, provider.TaskbarEdge);
        Assert.Equal(new Size(48, 1080), provider.TaskbarSize);
    }
}
