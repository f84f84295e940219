/*
 * Checks GetScaledSize of 15 under SYSTEM_DPI 120, expecting 19, and under 72, expecting 15.
 */
using System;
using EverythingToolbar.Helpers;
using Xunit;

namespace Toolbar.Tests;

public class ImageScalingHelperTests
{
    [Fact]
    public void GetScaledSizeRoundsUpAndNeverScalesBelowOneHundredPercent()
    {
        try
        {
            Environment.SetEnvironmentVariable("SYSTEM_DPI", "120");
            Assert.Equal(19, ImageScalingHelper.GetScaledSize(15));

            Environment.SetEnvironmentVariable("SYSTEM_DPI", "72");
            Assert.Equal(15, ImageScalingHelper.GetScaledSize(15));
        }
        finally
        {
            // The variable is process-wide, so clearing it in finally keeps a failing assertion
            // from leaking the setting into other tests.
            Environment.SetEnvironmentVariable("SYSTEM_DPI", null);
        }
    }
}
