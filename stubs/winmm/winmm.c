/*
 * Stand-in for Windows' winmm.dll, of which SharpDSP2/_1/Win32.cs imports timeBeginPeriod and
 * timeEndPeriod. Built as libwinmm.so beside the exe (Mono finds it for "winmm.dll"). Linux timers
 * already have the 1 ms resolution that the calls request, so both only report success
 * (TIMERR_NOERROR).
 */
int timeBeginPeriod(unsigned int period) { return 0; }
int timeEndPeriod(unsigned int period) { return 0; }
