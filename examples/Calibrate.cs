/*
 * Runs a calibration, prints each progress value, and stops it once 100 is reported.
 */
#:project ../src/CalibrationTool.csproj
using System.Runtime.InteropServices;
using CalibrationTool.Helper;

var done = new ManualResetEventSlim();
ProgressCallback callback = value =>
{
    Console.WriteLine($"Calibration progress: {value}%");
    if (value == 100)
    {
        done.Set();
    }
};

DevioDllHelper.StartCalibration(Marshal.GetFunctionPointerForDelegate(callback));
done.Wait();
DevioDllHelper.StopCalibration();
// Keeps the delegate reachable until now so its function pointer stays valid.
GC.KeepAlive(callback);
