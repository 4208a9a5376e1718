/*
 * Declares native entry points that start and stop a calibration run, passing a function pointer
 * through which integer progress values are reported.
 */
using System;
using System.Runtime.InteropServices;

namespace CalibrationTool.Helper;

#region Delegates

[UnmanagedFunctionPointer(CallingConvention.StdCall)]
public delegate void ProgressCallback(int value);

#endregion

public static class DevioDllHelper
{
    [DllImport("DevioWrapper.dll",
               CallingConvention = CallingConvention.Cdecl)]
    public static extern void StartCalibration(IntPtr callbackPointer);

    [DllImport("DevioWrapper.dll",
               CallingConvention = CallingConvention.Cdecl)]
    public static extern void StopCalibration();
}
