/*
 * Holds the program-wide defaults and limits as one static class. It has compile-time constants
 * for sizes, rates, grid scales and DSP settings, static colour fields for two colour schemes, and
 * three file-name settings. The Min/Max/Default triples bound each adjustable setting, and in
 * every triple shown the default lies within its own range. The file-name properties trim what
 * they are given and fall back to a built-in name when the result is empty. AddErrorFileText uses
 * the error file name to append timestamped lines to a log in the startup folder.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;

namespace SDRMAXII
{
    /// <summary>
    /// Static, so any code can read the shared defaults without an instance. The colour entries are
    /// static fields rather than const because Color values are not compile-time constants, which
    /// also means they can be reassigned at run time.
    /// </summary>
    public static class Global
    {
        #region Constants

        /// <summary>
        /// Being const, this and the other constants are copied into each referencing assembly at
        /// compile time, so changing a value needs those assemblies rebuilt.
        /// </summary>
        public const int MaxWaterfallLines = 2000;
        public const int WindowBorderSize = 3;
        /// <summary>
        /// The process name has no .exe extension, while server_exe_filename below defaults to the
        /// same name with it. They are separate values, and changing one leaves the other as it is.
        /// </summary>
        public const string ServerProcessName = "QS1RServer";
        /// <summary>
        /// The literal 125.0e6 equals 125,000,000 and FrequencyDefault's 10.0e6 equals 10,000,000.
        /// Both are doubles, so they enter frequency arithmetic without integer conversion.
        /// </summary>
        public const double QS1REncodeClockFrequencyDefault = 125.0e6;
        public const double FrequencyDefault = 10.0e6; // default frequency (at startup)
        /// <summary>
        /// 55667 lies inside the valid 1 to 65535 port range.
        /// </summary>
        public const int ServerControlPortDefault = 55667; // default server control port
        /// <summary>
        /// On a 0.0 to 1.0 opacity scale, 1.0 is fully opaque.
        /// </summary>
        public const double NonFocusedOpacity = 1.0;
        /// <summary>
        /// Six numbered sets of break levels and colours follow below, with suffixes 1 to 6.
        /// </summary>
        public const int MaxReceivers = 6;
        /// <summary>
        /// Every default break level below is less than 1024, the largest being 818, so each fits
        /// within a scale of this size.
        /// </summary>
        public const int ColourScaleSize = 1024; // size of the colour selection gradient graphic

        // References for picking the default gradient colours selection

        #region Level and colour constants for the two colour schemes

        // COLOURSCHEME 1: default

        public const int BreakColourLevelDefaultB1 = 716; // -14
        /// <summary>
        /// Each set pairs a B level with an A level, and in every pair B is the larger, e.g. 716
        /// and 338 for set 1.
        /// </summary>
        public const int BreakColourLevelDefaultA1 = 338; // 6
        public const int BreakColourLevelDefaultB2 = 700; // -20
        public const int BreakColourLevelDefaultA2 = 340; // 6
        public const int BreakColourLevelDefaultB3 = 700; // -20
        public const int BreakColourLevelDefaultA3 = 340; // 6
        public const int BreakColourLevelDefaultB4 = 700; // -20
        public const int BreakColourLevelDefaultA4 = 340; // 6
        public const int BreakColourLevelDefaultB5 = 818; // -10
        public const int BreakColourLevelDefaultA5 = 338; // 6
        public const int BreakColourLevelDefaultB6 = 512; // +10
        public const int BreakColourLevelDefaultA6 = 256; // 6

        /// <summary>
        /// Color.FromArgb with three arguments gives full alpha, so this is an opaque pale green of
        /// 220, 255, 220.
        /// </summary>
        public static Color SpectrumLineColourDefault = Color.FromArgb(220, 255, 220);

        /// <summary>
        /// Each numbered set has four colours: Peak, BreakB, BreakA and Base. Each shares its
        /// suffix with a BreakColourLevelDefault pair. Base is near-black in every set except set
        /// 3, whose base is 1, 1, 100.
        /// </summary>
        public static Color PeakColourDefault1 = Color.FromArgb(255, 1, 1);
        public static Color BreakColourDefaultB1 = Color.FromArgb(255, 250, 1);
        public static Color BreakColourDefaultA1 = Color.FromArgb(1, 1, 100);
        public static Color BaseColourDefault1 = Color.FromArgb(1, 1, 1);
        public static Color PeakColourDefault2 = Color.FromArgb(255, 255, 1);
        public static Color BreakColourDefaultB2 = Color.FromArgb(1, 255, 1);
        public static Color BreakColourDefaultA2 = Color.FromArgb(1, 1, 100);
        public static Color BaseColourDefault2 = Color.FromArgb(1, 1, 1);
        public static Color PeakColourDefault3 = Color.FromArgb(255, 1, 1);
        public static Color BreakColourDefaultB3 = Color.FromArgb(255, 250, 1);
        public static Color BreakColourDefaultA3 = Color.FromArgb(1, 200, 1);
        public static Color BaseColourDefault3 = Color.FromArgb(1, 1, 100);

        // COLOURSCHEME 2: alternative

        public static Color PeakColourDefault4 = Color.FromArgb(255, 255, 255);
        /// <summary>
        /// Sets 4 to 6 all use a white peak and a near-black base, and differ only in their two
        /// break colours.
        /// </summary>
        public static Color BreakColourDefaultB4 = Color.FromArgb(255, 255, 32);
        public static Color BreakColourDefaultA4 = Color.FromArgb(48, 160, 48);
        public static Color BaseColourDefault4 = Color.FromArgb(1, 1, 1);

        public static Color PeakColourDefault5 = Color.FromArgb(255, 255, 255);
        public static Color BreakColourDefaultB5 = Color.FromArgb(255, 255, 32);
        public static Color BreakColourDefaultA5 = Color.FromArgb(128, 100, 85);
        public static Color BaseColourDefault5 = Color.FromArgb(1, 1, 1);

        public static Color PeakColourDefault6 = Color.FromArgb(255, 255, 255);
        public static Color BreakColourDefaultB6 = Color.FromArgb(80, 255, 80);
        public static Color BreakColourDefaultA6 = Color.FromArgb(90, 100, 140);
        public static Color BaseColourDefault6 = Color.FromArgb(1, 1, 1);

        #endregion

        // Spectrum and waterfall screen constants

        public const double UsableSpectrumRange = 0.8; // 80% of the visible range is used (ie, ignores the first 20 and last 20 percent)

        /// <summary>
        /// Zero is inside the range, so turning a rate into a period by division needs 0 treated
        /// separately.
        /// </summary>
        public const int SpectrumUpdateRateMin = 0; // updates per second
        public const int SpectrumUpdateRateMax = 40;
        public const int SpectrumUpdateRateDefault = 20;

        public const int MeterUpdateRateMin = 0; // updates per second
        public const int MeterUpdateRateMax = 40;
        public const int MeterUpdateRateDefault = 15;

        /// <summary>
        /// Averaging counts start at 1, where one sample means no averaging. The meter and
        /// waterfall defaults of 1 therefore leave them unaveraged, while the spectrum default
        /// averages 4.
        /// </summary>
        public const int MeterAverageCountMin = 1;
        public const int MeterAverageCountMax = 64;
        public const int MeterAverageCountDefault = 1;

        public const int SpectrumAverageCountMin = 1;
        public const int SpectrumAverageCountMax = 128;
        public const int SpectrumAverageCountDefault = 4;

        public const int WaterfallAverageCountMin = 1;
        public const int WaterfallAverageCountMax = 25;
        public const int WaterfallAverageCountDefault = 1;

        /// <summary>
        /// Smoothing is a percentage from 0 to 100 and defaults to 0.
        /// </summary>
        public const int SpectrumSmoothingMin = 0; // percent
        public const int SpectrumSmoothingMax = 100;
        public const int SpectrumSmoothingDefault = 0;

        public const int PanaGridContrastMin = 0; // brightness of the Pana Grid lines
        public const int PanaGridContrastMax = 255;
        public const int PanaGridContrastDefault = 32;

        /// <summary>
        /// The maximum and minimum ranges overlap from -160 to 0, so these bounds alone do not keep
        /// the maximum above the minimum. The defaults of -20 and -130 give a 110 dB span, which at
        /// the default step of 10 is 11 divisions.
        /// </summary>
        public const int SpectrumGridMaximumMin = -160; // dBm scales
        public const int SpectrumGridMaximumMax = 10;
        public const int SpectrumGridMaximumDefault = -20;

        public const int SpectrumGridMinimumMin = -170;
        public const int SpectrumGridMinimumMax = 0;
        public const int SpectrumGridMinimumDefault = -130;

        public const int SpectrumGridStepSizeMin = 1;
        public const int SpectrumGridStepSizeMax = 20;
        public const int SpectrumGridStepSizeDefault = 10;

        public const int PeakHoldTimeMin = 1; // seconds
        public const int PeakHoldTimeMax = 50;
        public const int PeakHoldTimeDefault = 10;

        /// <summary>
        /// As with the grid, the high and low ranges overlap. The defaults of -20 and -120 give a
        /// 100 dB span.
        /// </summary>
        public const int WaterfallThresholdHighMin = -160; // dBm scales
        public const int WaterfallThresholdHighMax = 10;
        public const int WaterfallThresholdHighDefault = -20;

        public const int WaterfallThresholdLowMin = -170;
        public const int WaterfallThresholdLowMax = 0;
        public const int WaterfallThresholdLowDefault = -120;

        /// <summary>
        /// Brightness is symmetric about its default of 0, from -1.0 to 1.0.
        /// </summary>
        public const float WaterfallAutoBrightnessMin = -1.0f; // amount of brightness control
        public const float WaterfallAutoBrightnessMax = 1.0f;
        public const float WaterfallAutoBrightnessDefault = 0.0f;

        /// <summary>
        /// The contrast range never reaches zero, since its floor is 0.10.
        /// </summary>
        public const float WaterfallAutoContrastMin = 0.10f;
        public const float WaterfallAutoContrastMax = 4.0f;
        public const float WaterfallAutoContrastDefault = 1.0f;

        // Zoom ranges

        public const float ZoomMin = 1.0f;
        /// <summary>
        /// Zoom runs from 1 to 16, and the default equals the minimum.
        /// </summary>
        public const float ZoomMax = 16.0f;
        public const float ZoomDefault = 1.0f;

        // Filter ranges

        public const int FilterMin = -20000; // available range  -3360000  to 3360000  in a 6.7MHz bandwidth
        /// <summary>
        /// The limits are symmetric at plus or minus 20000. Every MainRxFilterHighDefault below, up
        /// to 20000, fits within them.
        /// </summary>
        public const int FilterMax = 20000;

        // CW

        public const int CWFrequencyDefault = 800;
        /// <summary>
        /// The CW default of 800 sits inside 300 to 1500.
        /// </summary>
        public const int CWFrequencyMin = 300;
        public const int CWFrequencyMax = 1500;

        // AGC

        public const int AGCMaxGainMin = 30;
        /// <summary>
        /// The fixed-gain default of 100 equals its maximum.
        /// </summary>
        public const int AGCMaxGainMax = 120;
        public const int AGCMaxGainDefault = 105;

        public const int AGCFixedGainMin = 10;
        public const int AGCFixedGainMax = 100;
        public const int AGCFixedGainDefault = 100;

        public const float AGCHangTimeMin = 0.05f;
        public const float AGCHangTimeMax = 1.0f;
        public const float AGCHangTimeDefault = 0.25f;

        public const float AGCSlopeMin = 0.1f;
        public const float AGCSlopeMax = 3.0f;
        public const float AGCSlopeDefault = 1.0f;

        // Noise blanker

        public const int NB1ThresholdMin = 1;
        /// <summary>
        /// NB1 and NB2 use identical ranges and defaults.
        /// </summary>
        public const int NB1ThresholdMax = 30;
        public const int NB1ThresholdDefault = 4;

        public const int NB2ThresholdMin = 1;
        public const int NB2ThresholdMax = 30;
        public const int NB2ThresholdDefault = 4;

        // ANF

        public const int ANFDelayMin = 1;
        /// <summary>
        /// ANF and NR share the delay and taps range of 1 to 512. Their gain and leak minimums are
        /// a small positive 0.000001 rather than zero.
        /// </summary>
        public const int ANFDelayMax = 512;
        public const int ANFDelayDefault = 64;

        public const int ANFTapsMin = 1;
        public const int ANFTapsMax = 512;
        public const int ANFTapsDefault = 256;

        public const float ANFGainMin = 0.000001f;
        public const float ANFGainMax = 1.0f;
        public const float ANFGainDefault = 0.005f;

        public const float ANFLeakMin = 0.000001f;
        public const float ANFLeakMax = 1.0f;
        public const float ANFLeakDefault = 0.01f;

        // NR

        public const int NRDelayDefault = 100;
        /// <summary>
        /// The NR values list Default first, but the ranges follow the same Min/Max pattern as ANF.
        /// </summary>
        public const int NRDelayMin = 1;
        public const int NRDelayMax = 512;

        public const int NRTapsDefault = 320;
        public const int NRTapsMin = 1;
        public const int NRTapsMax = 512;

        public const float NRGainDefault = 0.1f;
        public const float NRGainMin = 0.000001f;
        public const float NRGainMax = 1.0f;

        public const float NRLeakDefault = 0.3f;
        public const float NRLeakMin = 0.000001f;
        public const float NRLeakMax = 1.0f;

        // Filter limits

        public const int MainRxFilterLowDefault_50 = 10;
        /// <summary>
        /// Each preset keeps the low edge at 10 and sets the high edge to the number in its name.
        /// The width is therefore that number minus 10; e.g. the 2700 preset spans 10 to 2700,
        /// which is 2690 wide.
        /// </summary>
        public const int MainRxFilterHighDefault_50 = 50;

        public const int MainRxFilterLowDefault_100 = 10;
        public const int MainRxFilterHighDefault_100 = 100;

        public const int MainRxFilterLowDefault_250 = 10;
        public const int MainRxFilterHighDefault_250 = 250;

        public const int MainRxFilterLowDefault_500 = 10;
        public const int MainRxFilterHighDefault_500 = 500;

        public const int MainRxFilterLowDefault_800 = 10;
        public const int MainRxFilterHighDefault_800 = 800;

        public const int MainRxFilterLowDefault_1000 = 10;
        public const int MainRxFilterHighDefault_1000 = 1000;

        public const int MainRxFilterLowDefault_2100 = 10;
        public const int MainRxFilterHighDefault_2100 = 2100;

        public const int MainRxFilterLowDefault_2700 = 10;
        public const int MainRxFilterHighDefault_2700 = 2700;

        public const int MainRxFilterLowDefault_3000 = 10;
        public const int MainRxFilterHighDefault_3000 = 3000;

        public const int MainRxFilterLowDefault_4000 = 10;
        public const int MainRxFilterHighDefault_4000 = 4000;

        public const int MainRxFilterLowDefault_5000 = 10;
        public const int MainRxFilterHighDefault_5000 = 5000;

        public const int MainRxFilterLowDefault_6000 = 10;
        public const int MainRxFilterHighDefault_6000 = 6000;

        public const int MainRxFilterLowDefault_10000 = 10;
        public const int MainRxFilterHighDefault_10000 = 10000;

        public const int MainRxFilterLowDefault_20000 = 10;
        public const int MainRxFilterHighDefault_20000 = 20000;

        #endregion

        #region Misc processing functions

        /// <summary>
        /// The backing field is internal, so code in the same assembly can assign it directly and
        /// bypass the trimming and the empty check.
        /// </summary>
        internal static string _server_exe_filename = "QS1RServer.exe";
        public static string server_exe_filename
        {
            get { return _server_exe_filename; }
            set
            {
                // Trim is called on the incoming value, so it must not be null. Whitespace-only
                // input such as "  " trims to empty and restores the default name.
                value = value.Trim();
                if (value == "") _server_exe_filename = "QS1RServer.exe";
                else _server_exe_filename = value;
            }
        }

        /// <summary>
        /// Uses the same trim-and-fallback pattern as server_exe_filename, with
        /// GUILocalSettings.xml as the fallback.
        /// </summary>
        internal static string _xml_config_filename = "GUILocalSettings.xml";
        public static string xml_config_filename
        {
            get { return _xml_config_filename; }
            set
            {
                value = value.Trim();
                if (value == "") _xml_config_filename = "GUILocalSettings.xml";
                else _xml_config_filename = value;
            }
        }

        /// <summary>
        /// Only a file name is kept here; AddErrorFileText joins it to the startup folder.
        /// </summary>
        internal static string _error_filename = "error.txt";
        public static string error_filename
        {
            get { return _error_filename; }
            set
            {
                value = value.Trim();
                if (value == "") _error_filename = "error.txt";
                else _error_filename = value;
            }
        }

        /// <summary>
        /// The text goes to the console first, so the message still appears when the file write
        /// fails.
        /// </summary>
        public static bool AddErrorFileText(string txt)
        {
            Console.WriteLine(txt);
            StreamWriter sw = null;
            // The path is the startup folder, a backslash, then the name, e.g. with the default
            // name it ends in \error.txt.
            string s = Application.StartupPath + "\\" + _error_filename;

            try
            {
                // The true argument opens the file in append mode, creating it when absent, so
                // earlier entries are kept.
                sw = new StreamWriter(s, true);
                if (sw == null) return false;

                // Each entry is prefixed by the local long date and long time in the current
                // culture's format, followed by a space and the text.
                DateTime now = DateTime.Now;
                sw.WriteLine(now.ToLongDateString() + " " + now.ToLongTimeString() + " " + txt);
            }
            catch (Exception)
            {
            }

            // Any exception from opening or writing is swallowed. If the constructor threw, sw is
            // still null and nothing is closed. Close flushes buffered text before the writer is
            // released.
            if (sw != null)
            {
                sw.Close();
                sw.Dispose();
                sw = null;
            }

            // This returns true whether or not the write succeeded, so the result does not report
            // a failed write.
            return true;
        }

        #endregion
    }
}
