/*
 * Declares the winmm.dll timer-resolution calls. Each timeBeginPeriod should be matched by
 * timeEndPeriod with the same period.
 */
using System.Runtime.InteropServices;

namespace SharpDSP2._1
{
    public class Win32
    {
        #region Win32 interface
           [DllImport("winmm.dll")]
            public static extern int timeBeginPeriod(uint period);

            [DllImport("winmm.dll")]
            public static extern int timeEndPeriod(uint period);
        #endregion
    }
}
