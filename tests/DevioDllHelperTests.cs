/*
 * Checks that a calibration reports 100 within ten seconds, ends on 100, and reports strictly
 * rising values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using CalibrationTool.Helper;
using Xunit;

namespace CalibrationTool.Tests;

public class DevioDllHelperTests
{
    [Fact]
    public void CalibrationReportsRisingProgressUpTo100()
    {
        var values = new List<int>();
        var done = new ManualResetEventSlim();
        ProgressCallback callback = value =>
        {
            values.Add(value);
            if (value == 100)
            {
                done.Set();
            }
        };

        DevioDllHelper.StartCalibration(Marshal.GetFunctionPointerForDelegate(callback));
        // On timeout this returns false instead of hanging, and the assertion waits until
        // StopCalibration has run.
        var finished = done.Wait(TimeSpan.FromSeconds(10));
        DevioDllHelper.StopCalibration();
        GC.KeepAlive(callback);

        Assert.True(finished);
        Assert.Equal(100, values[^1]);
        // Zip pairs each value with the next one: 40,70,100 gives (40,70),(70,100), so a repeated
        // or falling value fails.
        Assert.True(values.Zip(values.Skip(1)).All(pair => pair.First < pair.Second));
    }
}
