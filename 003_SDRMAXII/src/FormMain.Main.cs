/*
 * MainFormLoad copies stored settings from gls into the form's properties and into six receiver
 * records. It also loads the band range, marker and memory files from the application folder, and
 * probes the server over UDP, sending the startup command sequence only when the probe succeeds.
 * MainFormShown does its work only while Loading is set: it reports a missing server, restores
 * which tool windows are shown, starts the background threads and, only when Connected, reapplies
 * the update rates and run mode. SaveSettings writes the same properties and each receiver back
 * into gls, then serializes gls to a file. MainFormShown relies on the Connected flag and receiver
 * records that MainFormLoad sets up.
 */
using System;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Drawing;
using System.Media;

namespace SDRMAXII
{
    partial class FormMain
    {
        #region Form Initialization and Closing
        /* The following events handle calling specific set up functions for spe
         * cified objects after loading the main form.  Generally, these function calls
         * don't fit anywhere else and depend on the main form having been fully loaded.
         */
        private void MainFormLoad()
        {
            // Writes a trace line to the console; it has no effect on the form or on the settings
            // that follow.
            Console.WriteLine("MainForm Load");

            // get our lan IP address
            LocalIPAddress = gls.LocalIPAddress;

            // Read band ranges
            LoadBandRangeFile(Application.StartupPath + @"\BandRanges.txt");

            // Like the band range file, the marker and memory file paths are built by appending a
            // backslash-separated name to Application.StartupPath, so all three files are looked
            // for in the folder the executable was started from.
            LoadMarkerFile(Application.StartupPath + @"\Markers.txt");

            LoadMemoriesFile(Application.StartupPath + @"\Memories.txt");

            // The memory controls are filled only after LoadMemoriesFile, so the category combo
            // box and the list show what was just read; calling these before the load would show
            // an empty or stale list.
            UpdateMemoryCategoryComboBox(MemoriesCategoryComboBox);
            UpdateMemoryListBox(MemoriesListBox);
            // Sorting needs at least two entries: with 0 or 1 items in the list the Sort button
            // stays disabled, and with 2 or more it is enabled.
            SortMemoryButton.Enabled = MemoriesListBox.Items.Count > 1;
            // A freshly filled ListBox reports SelectedIndex -1 when nothing is selected, and -1
            // fails the >= 0 test, so Update and Delete stay disabled until an entry is picked.
            UpdateMemoryButton.Enabled = MemoriesListBox.SelectedIndex >= 0;
            DeleteMemoryButton.Enabled = MemoriesListBox.SelectedIndex >= 0;

            // save default colour Control
            CAT_Form_EnableColour = CAT_Form_Enable.ForeColor;
            // The colour kept for the markers checkbox is taken from AudioOscilloscopeCheckBox.
            // Every colour in this block is read from ForeColor at this point in the load, before
            // the server is contacted and before any stored setting below is applied.
            MarkersCheckBoxFontColour = AudioOscilloscopeCheckBox.ForeColor;
            SquelchEnableCheckBoxFontColour = SquelchEnableCheckBox.ForeColor;
            VFOLockCheckBoxFontColour = VFOLockCheckBox.ForeColor;
            MemoriesCheckBoxFontColour = MemoriesCheckBox.ForeColor;
            NB1CheckBoxFontColour = NB1CheckBox.ForeColor;
            NB2CheckBoxFontColour = NB2CheckBox.ForeColor;
            NRCheckBoxFontColour = NRCheckBox.ForeColor;
            ANFCheckBoxFontColour = ANFCheckBox.ForeColor;
            RXEQCheckBoxFontColour = RXEQCheckBox.ForeColor;
            CATENABLEFontColour = CATENABLE.ForeColor;
            RxTxFontColour = RxTx.ForeColor;

            // Load server -----------------
            StartLocalServerOnRun = gls.StartLocalServerOnRun;
            CloseServerOnExit = gls.CloseServerOnExit;
            // The address and port must be in place before the UdpClient below is built, because
            // its constructor takes ServerIPAddress and ServerControlPort as they stand at that
            // moment; moving these lines after it would aim the client at the previous address and
            // port.
            ServerIPAddress = gls.ServerIPAddress;
            ServerControlPort = gls.ServerControlPort;

            // create a UDP based client to the server
            server_udp = new UdpClient(ServerIPAddress, ServerControlPort);
            // DontFragment sets the IP Don't Fragment flag on datagrams this client sends, so a
            // datagram larger than the path allows is dropped instead of being split into
            // fragments.
            server_udp.DontFragment = true;
            // The whole startup exchange depends on PingServer. On success, Connected becomes true
            // and the commands below are sent in this order. On failure, nothing is sent and
            // Connected stays false, which MainFormShown later checks to show the server error.
            if (PingServer())
            {
                // Connected is set before any of the commands below are issued.
                Connected = true;
                GetServerVersion();     // get the server version number
                Mute = true;        // don't start until display init done
                SendReInit();       // at startup, always have to send reinit
                // Mute is assigned true a second time after SendReInit, so it is certainly true
                // when the disable commands run, whatever the reinit did; it keeps that value only
                // until the stored setting replaces it further down.
                Mute = true;
                // The meter, spectrum and audio streams are switched off here and not switched
                // back on in this method; MainFormShown later reassigns MeterUpdateRate,
                // SpectrumUpdateRate and RunMode after the threads that handle that data have been
                // started.
                SendMeterEnable(false);
                SendSpecEnable(false);
                SendAudioEnable(false);
                // LocalIPAddress was read from gls at the top of this method, so the address sent
                // here is the stored one; moving that read below this call would send whatever
                // value the property held before.
                SendIPAddress(LocalIPAddress);
                // The settings request goes out last, only after the reinit and the three disable
                // commands have been sent.
                GetServerSettings();
            }
            else
            {
                // With no server, no command is sent and loading carries on with the stored
                // settings only; the error is shown later, in MainFormShown, once the form is
                // visible.
                Connected = false;
            }
            // Load server -----------------

            EncodeClockFrequency = gls.QS1REncodeClockFrequency;
            BaseFrequency = gls.BaseFrequency;
            FreqInvert = gls.FreqInvert;
            SidebandInvert = gls.SidebandInvert;
            // Only the two click-tune values are taken from storage; any other stored mouse mode
            // is ignored and mouse_mode keeps the value it already had. For example, a stored
            // ClickTuneWithSnap is applied, while a stored value outside these two leaves the
            // current mode in place. SaveSettings writes mouse_mode back unconditionally.
            if ((gls.MouseMode == MouseMode.ClickTune) ||
                (gls.MouseMode == MouseMode.ClickTuneWithSnap))
            {
                mouse_mode = gls.MouseMode;
            }
            // This replaces the forced true set during the server startup above with the stored
            // mute state; when no server answered, this is the only Mute assignment in the method.
            Mute = gls.Mute;
            AutoScrollInertiaOn = gls.AutoScrollInertiaOn;
            VariTuneOn = gls.VariTuneOn;
            PeakHoldTime = gls.PeakHoldTime;
            NoiseFloorFilter = gls.NoiseFloorFilter;
            SpectrumAverageCount = gls.SpectrumAverageCount;
            WaterfallAverageCount = gls.WaterfallAverageCount;
            // MeterUpdateRate and SpectrumUpdateRate are set here from storage and assigned again
            // in MainFormShown when a server is connected.
            MeterUpdateRate = gls.MeterUpdateRate;
            MeterAverageCount = gls.MeterAverageCount;
            SpectrumUpdateRate = gls.SpectrumUpdateRate;
            Auto_AM_SAM = gls.Auto_AM_SAM;
            SpecAntiAlias = gls.SpecAntiAlias;
            MouseWheel_Mode = gls.MouseWheel_Mode;
            PanaGridContrast = gls.PanaGridContrast;
            SMeterColourMode = gls.SMeterColourMode;
            VFODragSnap = gls.VFODragSnap;
            ClickTuneCenter = gls.ClickTuneCenter;
            ShowNoiseFloor = gls.ShowNoiseFloor;
            ShowPanAdapterWidth = gls.ShowPanAdapterWidth;
            ShowMarkers = gls.ShowMarkers;
            ShowBandMarkers = gls.ShowBandMarkers;
            ShowOtherRxs = gls.ShowOtherRxs;

            // Noise blanker thresholds are single shared values; whether NB1 or NB2 is switched on
            // is kept per receiver in nb1_mode and nb2_mode, restored in the loop below.
            NB1Threshold = gls.NB1Threshold;
            NB2Threshold = gls.NB2Threshold;

            // The ANF and NR groups each hold delay, taps, gain and leak as single shared values,
            // while the on/off state of each filter is stored per receiver as anf_mode and
            // nr_mode.
            ANFDelay = gls.ANFDelay;
            ANFTaps = gls.ANFTaps;
            ANFGain = gls.ANFGain;
            ANFLeak = gls.ANFLeak;

            NRDelay = gls.NRDelay;
            NRTaps = gls.NRTaps;
            NRGain = gls.NRGain;
            NRLeak = gls.NRLeak;

            // AGC parameters are shared by all receivers; only the AGC mode itself is stored per
            // receiver, as agc_mode.
            AGCMaxGain = gls.AGCMaxGain;
            AGCFixedGain = gls.AGCFixedGain;
            AGCHangTime = gls.AGCHangTime;
            AGCSlope = gls.AGCSlope;

            // The spectrum line colour is stored as an unsigned value and converted with
            // UIntToColour, while every other colour here is stored as a signed ARGB integer and
            // converted with Color.FromArgb. SaveSettings uses the matching inverses, ColourToUInt
            // and ToArgb, so each colour must be written and read with the same pair.
            SpectrumLineColour = UIntToColour(gls.SpectrumLineColour);
            // Six numbered colour sets follow, each with two break levels (A and B) and four
            // colours (base, break A, break B, peak). Color.FromArgb reads the int as 0xAARRGGBB:
            // for example -65536, which is 0xFFFF0000, gives opaque red, and ToArgb on save
            // returns -65536 again.
            BreakColourLevelA1 = gls.BreakColourLevelA1;
            BreakColourLevelB1 = gls.BreakColourLevelB1;
            BaseColour1 = Color.FromArgb(gls.BaseColour1);
            BreakColourA1 = Color.FromArgb(gls.BreakColourA1);
            BreakColourB1 = Color.FromArgb(gls.BreakColourB1);
            PeakColour1 = Color.FromArgb(gls.PeakColour1);
            // Set 2; sets 3 to 6 repeat the same six fields with their own numbers, and
            // SaveSettings writes them back under the same numbers.
            BreakColourLevelA2 = gls.BreakColourLevelA2;
            BreakColourLevelB2 = gls.BreakColourLevelB2;
            BaseColour2 = Color.FromArgb(gls.BaseColour2);
            BreakColourA2 = Color.FromArgb(gls.BreakColourA2);
            BreakColourB2 = Color.FromArgb(gls.BreakColourB2);
            PeakColour2 = Color.FromArgb(gls.PeakColour2);
            BreakColourLevelA3 = gls.BreakColourLevelA3;
            BreakColourLevelB3 = gls.BreakColourLevelB3;
            BaseColour3 = Color.FromArgb(gls.BaseColour3);
            BreakColourA3 = Color.FromArgb(gls.BreakColourA3);
            BreakColourB3 = Color.FromArgb(gls.BreakColourB3);
            PeakColour3 = Color.FromArgb(gls.PeakColour3);
            BreakColourLevelA4 = gls.BreakColourLevelA4;
            BreakColourLevelB4 = gls.BreakColourLevelB4;
            BaseColour4 = Color.FromArgb(gls.BaseColour4);
            BreakColourA4 = Color.FromArgb(gls.BreakColourA4);
            BreakColourB4 = Color.FromArgb(gls.BreakColourB4);
            PeakColour4 = Color.FromArgb(gls.PeakColour4);
            BreakColourLevelA5 = gls.BreakColourLevelA5;
            BreakColourLevelB5 = gls.BreakColourLevelB5;
            BaseColour5 = Color.FromArgb(gls.BaseColour5);
            BreakColourA5 = Color.FromArgb(gls.BreakColourA5);
            BreakColourB5 = Color.FromArgb(gls.BreakColourB5);
            PeakColour5 = Color.FromArgb(gls.PeakColour5);
            BreakColourLevelA6 = gls.BreakColourLevelA6;
            BreakColourLevelB6 = gls.BreakColourLevelB6;
            BaseColour6 = Color.FromArgb(gls.BaseColour6);
            BreakColourA6 = Color.FromArgb(gls.BreakColourA6);
            BreakColourB6 = Color.FromArgb(gls.BreakColourB6);
            PeakColour6 = Color.FromArgb(gls.PeakColour6);

            // One high/low filter pair for each of twelve mode names, AM through SPEC. These
            // per-mode values are shared by all receivers; the filter edges each receiver is
            // actually using are stored separately as filter_hi and filter_lo in the receiver loop
            // below.
            Filter_Hi_AM = gls.Filter_Hi_AM;
            Filter_Lo_AM = gls.Filter_Lo_AM;
            Filter_Hi_SAM = gls.Filter_Hi_SAM;
            Filter_Lo_SAM = gls.Filter_Lo_SAM;
            Filter_Hi_FMN = gls.Filter_Hi_FMN;
            Filter_Lo_FMN = gls.Filter_Lo_FMN;
            Filter_Hi_DSB = gls.Filter_Hi_DSB;
            Filter_Lo_DSB = gls.Filter_Lo_DSB;
            Filter_Hi_USB = gls.Filter_Hi_USB;
            Filter_Lo_USB = gls.Filter_Lo_USB;
            Filter_Hi_LSB = gls.Filter_Hi_LSB;
            Filter_Lo_LSB = gls.Filter_Lo_LSB;
            Filter_Hi_CW = gls.Filter_Hi_CW;
            Filter_Lo_CW = gls.Filter_Lo_CW;
            Filter_Hi_DIGU = gls.Filter_Hi_DIGU;
            Filter_Lo_DIGU = gls.Filter_Lo_DIGU;
            Filter_Hi_DIGL = gls.Filter_Hi_DIGL;
            Filter_Lo_DIGL = gls.Filter_Lo_DIGL;
            Filter_Hi_DRM = gls.Filter_Hi_DRM;
            Filter_Lo_DRM = gls.Filter_Lo_DRM;
            Filter_Hi_DRM12K = gls.Filter_Hi_DRM12K;
            Filter_Lo_DRM12K = gls.Filter_Lo_DRM12K;
            Filter_Hi_SPEC = gls.Filter_Hi_SPEC;
            Filter_Lo_SPEC = gls.Filter_Lo_SPEC;

            // MainVolumeLeft and MainVolumeRight are single shared values; each receiver also has
            // its own main_vol_left and main_vol_right restored in the loop below.
            MainVolumeLeft = gls.MainVolumeLeft;
            MainVolumeRight = gls.MainVolumeRight;

            CWFreq = gls.CWFreq;

            UTCDateTime = gls.UTCDateTime;

            WaterfallDateTimeScale = gls.WaterfallDateTimeScale;

            // The loop visits every entry of Receiver, but only indices 0 to 5 have a case: an
            // entry beyond the sixth would be left untouched, and a shorter array simply never
            // reaches the later cases. SaveSettings, by contrast, reads Receiver[0] to Receiver[5]
            // directly.
            for (int i = 0; i < Receiver.Length; i++)
            {
                // Each case maps array index i to the settings numbered i + 1, so Receiver[2] is
                // filled from the settings ending in 3. The six cases assign the same fields; only
                // the position of the binaural_mode line differs between case 0 and the rest.
                switch (i)
                {
                    case (0):

                        // Receiver[0] takes every setting ending in 1. The fields set in this case
                        // are exactly those SaveSettings writes back for Receiver[0], so a field
                        // added to one side must be added to the other to survive a restart.
                        Receiver[i].spec_bandwidth = gls.SpecBandwidth1;
                        Receiver[i].adc_pga = gls.ADCPGAMode1;
                        Receiver[i].adc_random = gls.ADCRandomMode1;
                        Receiver[i].modulation_mode = gls.Mode1;
                        Receiver[i].filter_hi = gls.MainRxFilterHigh1;
                        Receiver[i].filter_lo = gls.MainRxFilterLow1;
                        // The spectrum centre and the receiver VFO are restored as two separate
                        // values, so the panadapter centre and the tuned frequency need not be
                        // equal after loading.
                        Receiver[i].spec_center_freq = gls.SpecCenterFreq1;
                        Receiver[i].rx_vfo = gls.RxVFO1;
                        Receiver[i].rx_vfo_lock = gls.VFOLock1;
                        Receiver[i].show_band_markers = gls.ShowBandMarkers1;
                        Receiver[i].peak_hold = gls.PeakHold1;
                        Receiver[i].spectrum_smoothing = gls.DisplaySmoothing1;
                        Receiver[i].spectrum_smoothing_value = gls.DisplaySmoothingValue1;
                        Receiver[i].binaural_mode = gls.BinauralMode1;
                        Receiver[i].agc_mode = gls.AGCMode1;
                        Receiver[i].nb1_mode = gls.NB1Mode1;
                        Receiver[i].nb2_mode = gls.NB2Mode1;
                        Receiver[i].nr_mode = gls.NRMode1;
                        Receiver[i].anf_mode = gls.ANFMode1;
                        Receiver[i].rx_eq_mode = gls.RXEQMode1;
                        Receiver[i].main_vol_left = gls.MainVolumeLeft1;
                        Receiver[i].main_vol_right = gls.MainVolumeRight1;
                        Receiver[i].spec_grid_hi = gls.SpectrumGridMaximum1;
                        Receiver[i].spec_grid_lo = gls.SpectrumGridMinimum1;
                        Receiver[i].spec_grid_step = gls.SpectrumGridStepSize1;

                        // Waterfall state for this receiver: colour scale, high and low
                        // thresholds, the automatic threshold, brightness and contrast switches,
                        // and gamma boost, all restored as stored.
                        Receiver[i].wf_colours = gls.ColourScale1;
                        Receiver[i].wf_hi_threshold = gls.WaterfallHighThreshold1;
                        Receiver[i].wf_lo_threshold = gls.WaterfallLowThreshold1;
                        Receiver[i].wf_auto_threshold = gls.AutoThresholdOn1;
                        Receiver[i].wf_auto_brightness = gls.AutoBrightness1;
                        Receiver[i].wf_auto_contrast = gls.AutoContrast1;
                        Receiver[i].wf_gamma_boost = gls.GammaBoost1;

                        Receiver[i].zoom = gls.Zoom1;
                        Receiver[i].wheel_tune_index = gls.WheelTuneIndex1;
                        Receiver[i].squelch_enabled = gls.SquelchEnabled1;
                        Receiver[i].squelch_level = gls.SquelchLevel1;
                        // A negative stored divider position is not used: it is replaced by
                        // pbCenter's current Top. For example, a stored -1 becomes pbCenter.Top,
                        // while a stored 0 or any positive value is used as is. SaveSettings
                        // writes the replaced pixel position, not the -1.
                        int divPos = gls.CenterDividerPos1;
                        if (divPos < 0) divPos = this.pbCenter.Top;
                        Receiver[i].center_div_pos = divPos;
                        // The tooltip is set after rx_vfo is assigned so that it is built from the
                        // restored VFO value; moving this call above the rx_vfo line would pass
                        // the receiver's previous frequency.
                        SetRxButtonToolTip(i, Receiver[i].rx_vfo);
                        break;

                    case (1):

                        // Same field list as case 0, read from the settings ending in 2.
                        Receiver[i].spec_bandwidth = gls.SpecBandwidth2;
                        Receiver[i].adc_pga = gls.ADCPGAMode2;
                        Receiver[i].adc_random = gls.ADCRandomMode2;
                        Receiver[i].modulation_mode = gls.Mode2;
                        Receiver[i].filter_hi = gls.MainRxFilterHigh2;
                        Receiver[i].filter_lo = gls.MainRxFilterLow2;
                        // In cases 1 to 5, binaural_mode is assigned here, just after the filter
                        // edges, rather than after the smoothing value as in case 0.
                        Receiver[i].binaural_mode = gls.BinauralMode2;
                        Receiver[i].spec_center_freq = gls.SpecCenterFreq2;
                        Receiver[i].rx_vfo = gls.RxVFO2;
                        Receiver[i].rx_vfo_lock = gls.VFOLock2;
                        Receiver[i].show_band_markers = gls.ShowBandMarkers2;
                        Receiver[i].peak_hold = gls.PeakHold2;
                        Receiver[i].spectrum_smoothing = gls.DisplaySmoothing2;
                        Receiver[i].spectrum_smoothing_value = gls.DisplaySmoothingValue2;
                        Receiver[i].agc_mode = gls.AGCMode2;
                        Receiver[i].nb1_mode = gls.NB1Mode2;
                        Receiver[i].nb2_mode = gls.NB2Mode2;
                        Receiver[i].nr_mode = gls.NRMode2;
                        Receiver[i].anf_mode = gls.ANFMode2;
                        Receiver[i].rx_eq_mode = gls.RXEQMode2;
                        Receiver[i].main_vol_left = gls.MainVolumeLeft2;
                        Receiver[i].main_vol_right = gls.MainVolumeRight2;
                        Receiver[i].spec_grid_hi = gls.SpectrumGridMaximum2;
                        Receiver[i].spec_grid_lo = gls.SpectrumGridMinimum2;
                        Receiver[i].spec_grid_step = gls.SpectrumGridStepSize2;

                        Receiver[i].wf_colours = gls.ColourScale2;
                        Receiver[i].wf_hi_threshold = gls.WaterfallHighThreshold2;
                        Receiver[i].wf_lo_threshold = gls.WaterfallLowThreshold2;
                        Receiver[i].wf_auto_threshold = gls.AutoThresholdOn2;
                        Receiver[i].wf_auto_brightness = gls.AutoBrightness2;
                        Receiver[i].wf_auto_contrast = gls.AutoContrast2;
                        Receiver[i].wf_gamma_boost = gls.GammaBoost2;

                        Receiver[i].zoom = gls.Zoom2;
                        Receiver[i].wheel_tune_index = gls.WheelTuneIndex2;
                        Receiver[i].squelch_enabled = gls.SquelchEnabled2;
                        Receiver[i].squelch_level = gls.SquelchLevel2;
                        // divPos was declared in case 0; C# switch sections share one scope, so
                        // later cases reuse that variable and, as here, must assign it before
                        // reading it.
                        divPos = gls.CenterDividerPos2;
                        if (divPos < 0) divPos = this.pbCenter.Top;
                        Receiver[i].center_div_pos = divPos;
                        SetRxButtonToolTip(i, Receiver[i].rx_vfo);
                        break;

                    case (2):

                        // Receiver[2] from the settings ending in 3, with the same fields and the
                        // same negative divider fallback as the cases above.
                        Receiver[i].spec_bandwidth = gls.SpecBandwidth3;
                        Receiver[i].adc_pga = gls.ADCPGAMode3;
                        Receiver[i].adc_random = gls.ADCRandomMode3;
                        Receiver[i].modulation_mode = gls.Mode3;
                        Receiver[i].filter_hi = gls.MainRxFilterHigh3;
                        Receiver[i].filter_lo = gls.MainRxFilterLow3;
                        Receiver[i].binaural_mode = gls.BinauralMode3;
                        Receiver[i].spec_center_freq = gls.SpecCenterFreq3;
                        Receiver[i].rx_vfo = gls.RxVFO3;
                        Receiver[i].rx_vfo_lock = gls.VFOLock3;
                        Receiver[i].show_band_markers = gls.ShowBandMarkers3;
                        Receiver[i].peak_hold = gls.PeakHold3;
                        Receiver[i].spectrum_smoothing = gls.DisplaySmoothing3;
                        Receiver[i].spectrum_smoothing_value = gls.DisplaySmoothingValue3;
                        Receiver[i].agc_mode = gls.AGCMode3;
                        Receiver[i].nb1_mode = gls.NB1Mode3;
                        Receiver[i].nb2_mode = gls.NB2Mode3;
                        Receiver[i].nr_mode = gls.NRMode3;
                        Receiver[i].anf_mode = gls.ANFMode3;
                        Receiver[i].rx_eq_mode = gls.RXEQMode3;
                        Receiver[i].main_vol_left = gls.MainVolumeLeft3;
                        Receiver[i].main_vol_right = gls.MainVolumeRight3;
                        Receiver[i].spec_grid_hi = gls.SpectrumGridMaximum3;
                        Receiver[i].spec_grid_lo = gls.SpectrumGridMinimum3;
                        Receiver[i].spec_grid_step = gls.SpectrumGridStepSize3;

                        Receiver[i].wf_colours = gls.ColourScale3;
                        Receiver[i].wf_hi_threshold = gls.WaterfallHighThreshold3;
                        Receiver[i].wf_lo_threshold = gls.WaterfallLowThreshold3;
                        Receiver[i].wf_auto_threshold = gls.AutoThresholdOn3;
                        Receiver[i].wf_auto_brightness = gls.AutoBrightness3;
                        Receiver[i].wf_auto_contrast = gls.AutoContrast3;
                        Receiver[i].wf_gamma_boost = gls.GammaBoost3;

                        Receiver[i].zoom = gls.Zoom3;
                        Receiver[i].wheel_tune_index = gls.WheelTuneIndex3;
                        Receiver[i].squelch_enabled = gls.SquelchEnabled3;
                        Receiver[i].squelch_level = gls.SquelchLevel3;
                        divPos = gls.CenterDividerPos3;
                        if (divPos < 0) divPos = this.pbCenter.Top;
                        Receiver[i].center_div_pos = divPos;
                        SetRxButtonToolTip(i, Receiver[i].rx_vfo);
                        break;

                    case (3):

                        // Receiver[3] from the settings ending in 4, following the same pattern.
                        Receiver[i].spec_bandwidth = gls.SpecBandwidth4;
                        Receiver[i].adc_pga = gls.ADCPGAMode4;
                        Receiver[i].adc_random = gls.ADCRandomMode4;
                        Receiver[i].modulation_mode = gls.Mode4;
                        Receiver[i].filter_hi = gls.MainRxFilterHigh4;
                        Receiver[i].filter_lo = gls.MainRxFilterLow4;
                        Receiver[i].binaural_mode = gls.BinauralMode4;
                        Receiver[i].spec_center_freq = gls.SpecCenterFreq4;
                        Receiver[i].rx_vfo = gls.RxVFO4;
                        Receiver[i].rx_vfo_lock = gls.VFOLock4;
                        Receiver[i].show_band_markers = gls.ShowBandMarkers4;
                        Receiver[i].peak_hold = gls.PeakHold4;
                        Receiver[i].spectrum_smoothing = gls.DisplaySmoothing4;
                        Receiver[i].spectrum_smoothing_value = gls.DisplaySmoothingValue4;
                        Receiver[i].agc_mode = gls.AGCMode4;
                        Receiver[i].nb1_mode = gls.NB1Mode4;
                        Receiver[i].nb2_mode = gls.NB2Mode4;
                        Receiver[i].nr_mode = gls.NRMode4;
                        Receiver[i].anf_mode = gls.ANFMode4;
                        Receiver[i].rx_eq_mode = gls.RXEQMode4;
                        Receiver[i].main_vol_left = gls.MainVolumeLeft4;
                        Receiver[i].main_vol_right = gls.MainVolumeRight4;
                        Receiver[i].spec_grid_hi = gls.SpectrumGridMaximum4;
                        Receiver[i].spec_grid_lo = gls.SpectrumGridMinimum4;
                        Receiver[i].spec_grid_step = gls.SpectrumGridStepSize4;

                        Receiver[i].wf_colours = gls.ColourScale4;
                        Receiver[i].wf_hi_threshold = gls.WaterfallHighThreshold4;
                        Receiver[i].wf_lo_threshold = gls.WaterfallLowThreshold4;
                        Receiver[i].wf_auto_threshold = gls.AutoThresholdOn4;
                        Receiver[i].wf_auto_brightness = gls.AutoBrightness4;
                        Receiver[i].wf_auto_contrast = gls.AutoContrast4;
                        Receiver[i].wf_gamma_boost = gls.GammaBoost4;

                        Receiver[i].zoom = gls.Zoom4;
                        Receiver[i].wheel_tune_index = gls.WheelTuneIndex4;
                        Receiver[i].squelch_enabled = gls.SquelchEnabled4;
                        Receiver[i].squelch_level = gls.SquelchLevel4;
                        divPos = gls.CenterDividerPos4;
                        if (divPos < 0) divPos = this.pbCenter.Top;
                        Receiver[i].center_div_pos = divPos;
                        SetRxButtonToolTip(i, Receiver[i].rx_vfo);
                        break;

                    case (4):

                        // Receiver[4] from the settings ending in 5, following the same pattern.
                        Receiver[i].spec_bandwidth = gls.SpecBandwidth5;
                        Receiver[i].adc_pga = gls.ADCPGAMode5;
                        Receiver[i].adc_random = gls.ADCRandomMode5;
                        Receiver[i].modulation_mode = gls.Mode5;
                        Receiver[i].filter_hi = gls.MainRxFilterHigh5;
                        Receiver[i].filter_lo = gls.MainRxFilterLow5;
                        Receiver[i].binaural_mode = gls.BinauralMode5;
                        Receiver[i].spec_center_freq = gls.SpecCenterFreq5;
                        Receiver[i].rx_vfo = gls.RxVFO5;
                        Receiver[i].rx_vfo_lock = gls.VFOLock5;
                        Receiver[i].show_band_markers = gls.ShowBandMarkers5;
                        Receiver[i].peak_hold = gls.PeakHold5;
                        Receiver[i].spectrum_smoothing = gls.DisplaySmoothing5;
                        Receiver[i].spectrum_smoothing_value = gls.DisplaySmoothingValue5;
                        Receiver[i].agc_mode = gls.AGCMode5;
                        Receiver[i].nb1_mode = gls.NB1Mode5;
                        Receiver[i].nb2_mode = gls.NB2Mode5;
                        Receiver[i].nr_mode = gls.NRMode5;
                        Receiver[i].anf_mode = gls.ANFMode5;
                        Receiver[i].rx_eq_mode = gls.RXEQMode5;
                        Receiver[i].main_vol_left = gls.MainVolumeLeft5;
                        Receiver[i].main_vol_right = gls.MainVolumeRight5;
                        Receiver[i].spec_grid_hi = gls.SpectrumGridMaximum5;
                        Receiver[i].spec_grid_lo = gls.SpectrumGridMinimum5;
                        Receiver[i].spec_grid_step = gls.SpectrumGridStepSize5;

                        Receiver[i].wf_colours = gls.ColourScale5;
                        Receiver[i].wf_hi_threshold = gls.WaterfallHighThreshold5;
                        Receiver[i].wf_lo_threshold = gls.WaterfallLowThreshold5;
                        Receiver[i].wf_auto_threshold = gls.AutoThresholdOn5;
                        Receiver[i].wf_auto_brightness = gls.AutoBrightness5;
                        Receiver[i].wf_auto_contrast = gls.AutoContrast5;
                        Receiver[i].wf_gamma_boost = gls.GammaBoost5;

                        Receiver[i].zoom = gls.Zoom5;
                        Receiver[i].wheel_tune_index = gls.WheelTuneIndex5;
                        Receiver[i].squelch_enabled = gls.SquelchEnabled5;
                        Receiver[i].squelch_level = gls.SquelchLevel5;
                        divPos = gls.CenterDividerPos5;
                        if (divPos < 0) divPos = this.pbCenter.Top;
                        Receiver[i].center_div_pos = divPos;
                        SetRxButtonToolTip(i, Receiver[i].rx_vfo);
                        break;

                    case (5):

                        // Receiver[5] from the settings ending in 6, the last case; any higher
                        // index matches no case and is skipped.
                        Receiver[i].spec_bandwidth = gls.SpecBandwidth6;
                        Receiver[i].adc_pga = gls.ADCPGAMode6;
                        Receiver[i].adc_random = gls.ADCRandomMode6;
                        Receiver[i].modulation_mode = gls.Mode6;
                        Receiver[i].filter_hi = gls.MainRxFilterHigh6;
                        Receiver[i].filter_lo = gls.MainRxFilterLow6;
                        Receiver[i].binaural_mode = gls.BinauralMode6;
                        Receiver[i].spec_center_freq = gls.SpecCenterFreq6;
                        Receiver[i].rx_vfo = gls.RxVFO6;
                        Receiver[i].rx_vfo_lock = gls.VFOLock6;
                        Receiver[i].show_band_markers = gls.ShowBandMarkers6;
                        Receiver[i].peak_hold = gls.PeakHold6;
                        Receiver[i].spectrum_smoothing = gls.DisplaySmoothing6;
                        Receiver[i].spectrum_smoothing_value = gls.DisplaySmoothingValue6;
                        Receiver[i].agc_mode = gls.AGCMode6;
                        Receiver[i].nb1_mode = gls.NB1Mode6;
                        Receiver[i].nb2_mode = gls.NB2Mode6;
                        Receiver[i].nr_mode = gls.NRMode6;
                        Receiver[i].anf_mode = gls.ANFMode6;
                        Receiver[i].rx_eq_mode = gls.RXEQMode6;
                        Receiver[i].main_vol_left = gls.MainVolumeLeft6;
                        Receiver[i].main_vol_right = gls.MainVolumeRight6;
                        Receiver[i].spec_grid_hi = gls.SpectrumGridMaximum6;
                        Receiver[i].spec_grid_lo = gls.SpectrumGridMinimum6;
                        Receiver[i].spec_grid_step = gls.SpectrumGridStepSize6;

                        Receiver[i].wf_colours = gls.ColourScale6;
                        Receiver[i].wf_hi_threshold = gls.WaterfallHighThreshold6;
                        Receiver[i].wf_lo_threshold = gls.WaterfallLowThreshold6;
                        Receiver[i].wf_auto_threshold = gls.AutoThresholdOn6;
                        Receiver[i].wf_auto_brightness = gls.AutoBrightness6;
                        Receiver[i].wf_auto_contrast = gls.AutoContrast6;
                        Receiver[i].wf_gamma_boost = gls.GammaBoost6;

                        Receiver[i].zoom = gls.Zoom6;
                        Receiver[i].wheel_tune_index = gls.WheelTuneIndex6;
                        Receiver[i].squelch_enabled = gls.SquelchEnabled6;
                        Receiver[i].squelch_level = gls.SquelchLevel6;
                        divPos = gls.CenterDividerPos6;
                        if (divPos < 0) divPos = this.pbCenter.Top;
                        Receiver[i].center_div_pos = divPos;
                        SetRxButtonToolTip(i, Receiver[i].rx_vfo);
                        break;

                }
            }
            // Tooltips are activated only after every receiver's button tooltip has been set in
            // the loop above.
            toolTip1.Active = true;
        }
        /// <summary>
        /// Runs after MainFormLoad and depends on the Connected flag and receiver records set
        /// there.
        /// </summary>
        private void MainFormShown()
        {
            Console.WriteLine("MainForm Shown");

            // Everything in this method sits inside the Loading check, so a call made while
            // Loading is false does nothing at all.
            if (this.Loading)
            {
                // Control.Update processes pending paint requests straight away, so the form is
                // drawn before the error dialog or the thread starts that follow.
                this.Update();
                if (!Connected)
                {
                    // Loading is cleared before the error is shown, but the code already inside
                    // this block still runs to the end; clearing it only affects later checks of
                    // Loading.
                    this.Loading = false;
                    ShowServerError();
                    // A start of the local server ends in Program.Restart or Program.Quit, which
                    // close this instance: its threads are not started.
                    if (this.IsDisposed) return;
                }

                // Each tool window checkbox is set from its stored visibility flag. Setting
                // Checked raises CheckedChanged only when the value changes, so a flag equal to
                // the box's current state produces no event.
                DisplaySettingsCheckBox.Checked = DisplaySettingsForm_Visible;
                ModulationModeCheckBox.Checked = ModulationModeForm_Visible;
                FilterSettingsCheckBox.Checked = FilterSettingsForm_Visible;
                ServerCommandLineCheckBox.Checked = ServerCommandLineForm_Visible;
                AGCSettingsCheckBox.Checked = AGCForm_Visible;
                QS1RSettingsCheckBox.Checked = QS1RSettingsForm_Visible;
                BandSettingCheckBox.Checked = BandSettingForm_Visible;
                KeypadCheckBox.Checked = KeypadForm_Visible;
                ServerSettingsCheckBox.Checked = ServerForm_Visible;
                AudioOscilloscopeCheckBox.Checked = AudioOscilloForm_Visible;

                // open the noise blanker forms and leave them open
                if (NB1Form_Visible) OpenNB1Form();
                if (NB2Form_Visible) OpenNB2Form();

                // open the nr, anf forms and leave them open
                if (NRForm_Visible) OpenNRForm();
                if (ANFForm_Visible) OpenANFForm();

                // start the display thread
                StartDisplayUpdateThread();

                // start the meter display update thread
                StartMeterThread();

                // start the panadapter update thread
                StartSpectrumThread();

                // start the auto scroll thread
                StartAutoScrollThread();

                // start the audio stream thread
                StartAudioStreamThread();

                // The clock thread is the last of six thread starts here; all six start whether or
                // not a server is connected.
                StartClockThread();

                // ReceiverIndex is restored only after the threads are running, so the receiver
                // selection is made with the display, meter, spectrum and audio threads already in
                // place.
                ReceiverIndex = gls.ReceiverIndex;

                if (Connected)
                {
                    // Only with a server: each rate property is given the value held in its
                    // underscore-named field, so its setter runs again now that the meter and
                    // spectrum threads have been started.
                    MeterUpdateRate = _MeterUpdateRate;
                    SpectrumUpdateRate = _SpectrumUpdateRate;
                }

                // A second Connected check: RunMode takes ServerRunMode last, after the rates, and
                // is not set at all when the server was not reached.
                if (Connected)
                {
                    RunMode = ServerRunMode;
                }
            }
        }

        /// <summary>
        /// Stores the settings that MainFormConstructor and MainFormLoad restore back into gls,
        /// with each receiver's record going to its numbered set (Receiver[0] to the ...1
        /// settings), and writes gls to the given file. The window bounds are kept only from the
        /// normal window state, so a maximized or minimized window leaves the last normal bounds
        /// in place.
        /// </summary>
        private void SaveSettings(string path)
        {
            // The window state is always saved, even when it is Minimized or Maximized; only the
            // bounds below depend on it.
            gls.MainFormState = WindowState;
            if (WindowState == FormWindowState.Normal)
            {
                gls.MainFormLeft = Left;
                gls.MainFormTop = Top;
                gls.MainFormWidth = Width;
                gls.MainFormHeight = Height;
            }
            // The CAT settings are written here but are not read back in MainFormLoad.
            gls.CATType = CATType;
            gls.CATPort = CATPort;
            gls.CATSpeed = CATSpeed;
            gls.CATCIV = CATCIV;
            // Each tool window saves its Left, Top and Visible flag; the audio oscilloscope window
            // alone also saves Width and Height.
            gls.DisplaySettingsForm_Left = DisplaySettingsForm_Left;
            gls.DisplaySettingsForm_Top = DisplaySettingsForm_Top;
            gls.DisplaySettingsForm_Visible = DisplaySettingsForm_Visible;
            gls.ModulationModeForm_Left = ModulationModeForm_Left;
            gls.ModulationModeForm_Top = ModulationModeForm_Top;
            gls.ModulationModeForm_Visible = ModulationModeForm_Visible;
            gls.FilterSettingsForm_Left = FilterSettingsForm_Left;
            gls.FilterSettingsForm_Top = FilterSettingsForm_Top;
            gls.FilterSettingsForm_Visible = FilterSettingsForm_Visible;
            gls.ServerCommandLineForm_Left = ServerCommandLineForm_Left;
            gls.ServerCommandLineForm_Top = ServerCommandLineForm_Top;
            gls.ServerCommandLineForm_Visible = ServerCommandLineForm_Visible;
            gls.AGCForm_Left = AGCForm_Left;
            gls.AGCForm_Top = AGCForm_Top;
            gls.AGCForm_Visible = AGCForm_Visible;
            gls.QS1RSettingsForm_Left = QS1RSettingsForm_Left;
            gls.QS1RSettingsForm_Top = QS1RSettingsForm_Top;
            gls.QS1RSettingsForm_Visible = QS1RSettingsForm_Visible;
            gls.BandSettingForm_Left = BandSettingForm_Left;
            gls.BandSettingForm_Top = BandSettingForm_Top;
            gls.BandSettingForm_Visible = BandSettingForm_Visible;
            gls.KeypadForm_Left = KeypadForm_Left;
            gls.KeypadForm_Top = KeypadForm_Top;
            gls.KeypadForm_Visible = KeypadForm_Visible;
            // The NB1, NB2, NR and ANF visibility flags saved here are the ones MainFormShown
            // checks to reopen those forms.
            gls.NB1Form_Left = NB1Form_Left;
            gls.NB1Form_Top = NB1Form_Top;
            gls.NB1Form_Visible = NB1Form_Visible;
            gls.NB2Form_Left = NB2Form_Left;
            gls.NB2Form_Top = NB2Form_Top;
            gls.NB2Form_Visible = NB2Form_Visible;
            gls.NRForm_Left = NRForm_Left;
            gls.NRForm_Top = NRForm_Top;
            gls.NRForm_Visible = NRForm_Visible;
            gls.ANFForm_Left = ANFForm_Left;
            gls.ANFForm_Top = ANFForm_Top;
            gls.ANFForm_Visible = ANFForm_Visible;
            // The server and audio oscilloscope visibility flags are the values MainFormShown
            // copies into ServerSettingsCheckBox and AudioOscilloscopeCheckBox.
            gls.ServerForm_Left = ServerForm_Left;
            gls.ServerForm_Top = ServerForm_Top;
            gls.ServerForm_Visible = ServerForm_Visible;
            gls.AudioOscilloForm_Left = AudioOscilloForm_Left;
            gls.AudioOscilloForm_Top = AudioOscilloForm_Top;
            gls.AudioOscilloForm_Width = AudioOscilloForm_Width;
            gls.AudioOscilloForm_Height = AudioOscilloForm_Height;
            gls.AudioOscilloForm_Visible = AudioOscilloForm_Visible;
            gls.SMeterColourMode = SMeterColourMode;
            // SMeterMode, ShadedBackGround and ServCmdWindowScroll are saved here but not restored
            // in MainFormLoad.
            gls.SMeterMode = SMeterMode;
            gls.ShadedBackGround = ShadedBackGround;
            gls.ServCmdWindowScroll = ServCmdWindowScroll;
            // ReceiverIndex is read back in MainFormShown, after the threads start, not in
            // MainFormLoad.
            gls.ReceiverIndex = ReceiverIndex;
            // The local address is written as it stands; MainFormLoad reads this setting first and
            // sends it to the server when connected.
            gls.LocalIPAddress = LocalIPAddress;
            gls.StartLocalServerOnRun = StartLocalServerOnRun;
            gls.CloseServerOnExit = CloseServerOnExit;
            gls.ServerIPAddress = ServerIPAddress;
            gls.ServerControlPort = ServerControlPort;
            // EncodeClockFrequency goes back under QS1REncodeClockFrequency, the name MainFormLoad
            // reads it from.
            gls.QS1REncodeClockFrequency = EncodeClockFrequency;
            gls.BaseFrequency = BaseFrequency;
            gls.FreqInvert = FreqInvert;
            gls.SidebandInvert = SidebandInvert;
            // mouse_mode is written whatever its value, but on the next load only ClickTune and
            // ClickTuneWithSnap are accepted back.
            gls.MouseMode = mouse_mode;
            // Mute is saved as it is now; on load it is applied after the forced mute of the
            // server startup, so this value is the one in effect after a restart.
            gls.Mute = Mute;
            gls.AutoScrollInertiaOn = AutoScrollInertiaOn;
            gls.VariTuneOn = VariTuneOn;
            gls.PeakHoldTime = PeakHoldTime;
            gls.NoiseFloorFilter = NoiseFloorFilter;
            gls.SpectrumAverageCount = SpectrumAverageCount;
            gls.WaterfallAverageCount = WaterfallAverageCount;
            // The rates saved are the current property values; MainFormLoad sets them from these,
            // and MainFormShown reapplies them once connected.
            gls.MeterUpdateRate = MeterUpdateRate;
            gls.MeterAverageCount = MeterAverageCount;
            gls.SpectrumUpdateRate = SpectrumUpdateRate;
            gls.Auto_AM_SAM = Auto_AM_SAM;
            gls.SpecAntiAlias = SpecAntiAlias;
            gls.MouseWheel_Mode = MouseWheel_Mode;
            gls.PanaGridContrast = PanaGridContrast;
            gls.VFODragSnap = VFODragSnap;
            gls.ClickTuneCenter = ClickTuneCenter;
            gls.ShowNoiseFloor = ShowNoiseFloor;
            gls.ShowPanAdapterWidth = ShowPanAdapterWidth;
            gls.ShowMarkers = ShowMarkers;
            gls.ShowBandMarkers = ShowBandMarkers;
            gls.ShowOtherRxs = ShowOtherRxs;
            gls.NB1Threshold = NB1Threshold;
            gls.NB2Threshold = NB2Threshold;
            gls.ANFDelay = ANFDelay;
            gls.ANFTaps = ANFTaps;
            gls.ANFGain = ANFGain;
            gls.ANFLeak = ANFLeak;
            gls.NRDelay = NRDelay;
            gls.NRTaps = NRTaps;
            gls.NRGain = NRGain;
            gls.NRLeak = NRLeak;
            gls.AGCMaxGain = AGCMaxGain;
            gls.AGCFixedGain = AGCFixedGain;
            gls.AGCHangTime = AGCHangTime;
            gls.AGCSlope = AGCSlope;
            // ColourToUInt mirrors UIntToColour, and ToArgb mirrors Color.FromArgb, so each colour
            // round-trips: an opaque red is saved as -65536 and read back as the same colour.
            // ToArgb keeps only the ARGB value, so a named colour comes back without its name.
            gls.SpectrumLineColour = ColourToUInt(SpectrumLineColour);
            gls.BreakColourLevelA1 = BreakColourLevelA1;
            gls.BreakColourLevelB1 = BreakColourLevelB1;
            gls.BaseColour1 = BaseColour1.ToArgb();
            gls.BreakColourA1 = BreakColourA1.ToArgb();
            gls.BreakColourB1 = BreakColourB1.ToArgb();
            gls.PeakColour1 = PeakColour1.ToArgb();
            gls.BreakColourLevelA2 = BreakColourLevelA2;
            gls.BreakColourLevelB2 = BreakColourLevelB2;
            gls.BaseColour2 = BaseColour2.ToArgb();
            gls.BreakColourA2 = BreakColourA2.ToArgb();
            gls.BreakColourB2 = BreakColourB2.ToArgb();
            gls.PeakColour2 = PeakColour2.ToArgb();
            gls.BreakColourLevelA3 = BreakColourLevelA3;
            gls.BreakColourLevelB3 = BreakColourLevelB3;
            gls.BaseColour3 = BaseColour3.ToArgb();
            gls.BreakColourA3 = BreakColourA3.ToArgb();
            gls.BreakColourB3 = BreakColourB3.ToArgb();
            gls.PeakColour3 = PeakColour3.ToArgb();
            gls.BreakColourLevelA4 = BreakColourLevelA4;
            gls.BreakColourLevelB4 = BreakColourLevelB4;
            gls.BaseColour4 = BaseColour4.ToArgb();
            gls.BreakColourA4 = BreakColourA4.ToArgb();
            gls.BreakColourB4 = BreakColourB4.ToArgb();
            gls.PeakColour4 = PeakColour4.ToArgb();
            gls.BreakColourLevelA5 = BreakColourLevelA5;
            gls.BreakColourLevelB5 = BreakColourLevelB5;
            gls.BaseColour5 = BaseColour5.ToArgb();
            gls.BreakColourA5 = BreakColourA5.ToArgb();
            gls.BreakColourB5 = BreakColourB5.ToArgb();
            gls.PeakColour5 = PeakColour5.ToArgb();
            gls.BreakColourLevelA6 = BreakColourLevelA6;
            gls.BreakColourLevelB6 = BreakColourLevelB6;
            gls.BaseColour6 = BaseColour6.ToArgb();
            gls.BreakColourA6 = BreakColourA6.ToArgb();
            gls.BreakColourB6 = BreakColourB6.ToArgb();
            gls.PeakColour6 = PeakColour6.ToArgb();
            // The per-mode filter pairs are saved with the same names and in the same order as
            // MainFormLoad reads them.
            gls.Filter_Hi_AM = Filter_Hi_AM;
            gls.Filter_Lo_AM = Filter_Lo_AM;
            gls.Filter_Hi_SAM = Filter_Hi_SAM;
            gls.Filter_Lo_SAM = Filter_Lo_SAM;
            gls.Filter_Hi_FMN = Filter_Hi_FMN;
            gls.Filter_Lo_FMN = Filter_Lo_FMN;
            gls.Filter_Hi_DSB = Filter_Hi_DSB;
            gls.Filter_Lo_DSB = Filter_Lo_DSB;
            gls.Filter_Hi_USB = Filter_Hi_USB;
            gls.Filter_Lo_USB = Filter_Lo_USB;
            gls.Filter_Hi_LSB = Filter_Hi_LSB;
            gls.Filter_Lo_LSB = Filter_Lo_LSB;
            gls.Filter_Hi_CW = Filter_Hi_CW;
            gls.Filter_Lo_CW = Filter_Lo_CW;
            gls.Filter_Hi_DIGU = Filter_Hi_DIGU;
            gls.Filter_Lo_DIGU = Filter_Lo_DIGU;
            gls.Filter_Hi_DIGL = Filter_Hi_DIGL;
            gls.Filter_Lo_DIGL = Filter_Lo_DIGL;
            gls.Filter_Hi_DRM = Filter_Hi_DRM;
            gls.Filter_Lo_DRM = Filter_Lo_DRM;
            gls.Filter_Hi_DRM12K = Filter_Hi_DRM12K;
            gls.Filter_Lo_DRM12K = Filter_Lo_DRM12K;
            gls.Filter_Hi_SPEC = Filter_Hi_SPEC;
            gls.Filter_Lo_SPEC = Filter_Lo_SPEC;
            gls.MainVolumeLeft = MainVolumeLeft;
            gls.MainVolumeRight = MainVolumeRight;
            gls.CWFreq = CWFreq;
            gls.UTCDateTime = UTCDateTime;
            gls.WaterfallDateTimeScale = WaterfallDateTimeScale;

            // The per-receiver blocks mirror the load loop: Receiver[0] writes every setting
            // ending in 1, Receiver[1] those ending in 2, and so on. Unlike the load loop, they
            // index the array directly, so Receiver must hold at least six records or this method
            // throws before the file is written.
            gls.SpecBandwidth1 = Receiver[0].spec_bandwidth;
            gls.ADCPGAMode1 = Receiver[0].adc_pga;
            gls.ADCRandomMode1 = Receiver[0].adc_random;
            gls.Mode1 = Receiver[0].modulation_mode;
            gls.MainRxFilterHigh1 = Receiver[0].filter_hi;
            gls.MainRxFilterLow1 = Receiver[0].filter_lo;
            gls.SpecCenterFreq1 = Receiver[0].spec_center_freq;
            gls.RxVFO1 = Receiver[0].rx_vfo;
            gls.VFOLock1 = Receiver[0].rx_vfo_lock;
            gls.ShowBandMarkers1 = Receiver[0].show_band_markers;
            gls.PeakHold1 = Receiver[0].peak_hold;
            gls.DisplaySmoothing1 = Receiver[0].spectrum_smoothing;
            gls.DisplaySmoothingValue1 = Receiver[0].spectrum_smoothing_value;
            gls.BinauralMode1 = Receiver[0].binaural_mode;
            gls.AGCMode1 = Receiver[0].agc_mode;
            gls.NB1Mode1 = Receiver[0].nb1_mode;
            gls.NB2Mode1 = Receiver[0].nb2_mode;
            gls.NRMode1 = Receiver[0].nr_mode;
            gls.ANFMode1 = Receiver[0].anf_mode;
            gls.RXEQMode1 = Receiver[0].rx_eq_mode;
            gls.MainVolumeLeft1 = Receiver[0].main_vol_left;
            gls.MainVolumeRight1 = Receiver[0].main_vol_right;
            gls.SpectrumGridMaximum1 = Receiver[0].spec_grid_hi;
            gls.SpectrumGridMinimum1 = Receiver[0].spec_grid_lo;
            gls.SpectrumGridStepSize1 = Receiver[0].spec_grid_step;
            gls.ColourScale1 = Receiver[0].wf_colours;
            gls.WaterfallHighThreshold1 = Receiver[0].wf_hi_threshold;
            gls.WaterfallLowThreshold1 = Receiver[0].wf_lo_threshold;
            gls.AutoThresholdOn1 = Receiver[0].wf_auto_threshold;
            gls.AutoBrightness1 = Receiver[0].wf_auto_brightness;
            gls.AutoContrast1 = Receiver[0].wf_auto_contrast;
            gls.GammaBoost1 = Receiver[0].wf_gamma_boost;
            gls.Zoom1 = Receiver[0].zoom;
            gls.WheelTuneIndex1 = Receiver[0].wheel_tune_index;
            gls.SquelchEnabled1 = Receiver[0].squelch_enabled;
            gls.SquelchLevel1 = Receiver[0].squelch_level;
            // center_div_pos is saved as held; after a load with a negative stored value, this is
            // the pbCenter.Top pixel position that replaced it.
            gls.CenterDividerPos1 = Receiver[0].center_div_pos;

            // Receiver[1] into the settings ending in 2, with the same fields in the same order as
            // the block above.
            gls.SpecBandwidth2 = Receiver[1].spec_bandwidth;
            gls.ADCPGAMode2 = Receiver[1].adc_pga;
            gls.ADCRandomMode2 = Receiver[1].adc_random;
            gls.Mode2 = Receiver[1].modulation_mode;
            gls.MainRxFilterHigh2 = Receiver[1].filter_hi;
            gls.MainRxFilterLow2 = Receiver[1].filter_lo;
            gls.SpecCenterFreq2 = Receiver[1].spec_center_freq;
            gls.RxVFO2 = Receiver[1].rx_vfo;
            gls.VFOLock2 = Receiver[1].rx_vfo_lock;
            gls.ShowBandMarkers2 = Receiver[1].show_band_markers;
            gls.PeakHold2 = Receiver[1].peak_hold;
            gls.DisplaySmoothing2 = Receiver[1].spectrum_smoothing;
            gls.DisplaySmoothingValue2 = Receiver[1].spectrum_smoothing_value;
            gls.BinauralMode2 = Receiver[1].binaural_mode;
            gls.AGCMode2 = Receiver[1].agc_mode;
            gls.NB1Mode2 = Receiver[1].nb1_mode;
            gls.NB2Mode2 = Receiver[1].nb2_mode;
            gls.NRMode2 = Receiver[1].nr_mode;
            gls.ANFMode2 = Receiver[1].anf_mode;
            gls.RXEQMode2 = Receiver[1].rx_eq_mode;
            gls.MainVolumeLeft2 = Receiver[1].main_vol_left;
            gls.MainVolumeRight2 = Receiver[1].main_vol_right;
            gls.SpectrumGridMaximum2 = Receiver[1].spec_grid_hi;
            gls.SpectrumGridMinimum2 = Receiver[1].spec_grid_lo;
            gls.SpectrumGridStepSize2 = Receiver[1].spec_grid_step;
            gls.ColourScale2 = Receiver[1].wf_colours;
            gls.WaterfallHighThreshold2 = Receiver[1].wf_hi_threshold;
            gls.WaterfallLowThreshold2 = Receiver[1].wf_lo_threshold;
            gls.AutoThresholdOn2 = Receiver[1].wf_auto_threshold;
            gls.AutoBrightness2 = Receiver[1].wf_auto_brightness;
            gls.AutoContrast2 = Receiver[1].wf_auto_contrast;
            gls.GammaBoost2 = Receiver[1].wf_gamma_boost;
            gls.Zoom2 = Receiver[1].zoom;
            gls.WheelTuneIndex2 = Receiver[1].wheel_tune_index;
            gls.SquelchEnabled2 = Receiver[1].squelch_enabled;
            gls.SquelchLevel2 = Receiver[1].squelch_level;
            gls.CenterDividerPos2 = Receiver[1].center_div_pos;

            // Receiver[2] into the settings ending in 3.
            gls.SpecBandwidth3 = Receiver[2].spec_bandwidth;
            gls.ADCPGAMode3 = Receiver[2].adc_pga;
            gls.ADCRandomMode3 = Receiver[2].adc_random;
            gls.Mode3 = Receiver[2].modulation_mode;
            gls.MainRxFilterHigh3 = Receiver[2].filter_hi;
            gls.MainRxFilterLow3 = Receiver[2].filter_lo;
            gls.SpecCenterFreq3 = Receiver[2].spec_center_freq;
            gls.RxVFO3 = Receiver[2].rx_vfo;
            gls.VFOLock3 = Receiver[2].rx_vfo_lock;
            gls.ShowBandMarkers3 = Receiver[2].show_band_markers;
            gls.PeakHold3 = Receiver[2].peak_hold;
            gls.DisplaySmoothing3 = Receiver[2].spectrum_smoothing;
            gls.DisplaySmoothingValue3 = Receiver[2].spectrum_smoothing_value;
            gls.BinauralMode3 = Receiver[2].binaural_mode;
            gls.AGCMode3 = Receiver[2].agc_mode;
            gls.NB1Mode3 = Receiver[2].nb1_mode;
            gls.NB2Mode3 = Receiver[2].nb2_mode;
            gls.NRMode3 = Receiver[2].nr_mode;
            gls.ANFMode3 = Receiver[2].anf_mode;
            gls.RXEQMode3 = Receiver[2].rx_eq_mode;
            gls.MainVolumeLeft3 = Receiver[2].main_vol_left;
            gls.MainVolumeRight3 = Receiver[2].main_vol_right;
            gls.SpectrumGridMaximum3 = Receiver[2].spec_grid_hi;
            gls.SpectrumGridMinimum3 = Receiver[2].spec_grid_lo;
            gls.SpectrumGridStepSize3 = Receiver[2].spec_grid_step;
            gls.ColourScale3 = Receiver[2].wf_colours;
            gls.WaterfallHighThreshold3 = Receiver[2].wf_hi_threshold;
            gls.WaterfallLowThreshold3 = Receiver[2].wf_lo_threshold;
            gls.AutoThresholdOn3 = Receiver[2].wf_auto_threshold;
            gls.AutoBrightness3 = Receiver[2].wf_auto_brightness;
            gls.AutoContrast3 = Receiver[2].wf_auto_contrast;
            gls.GammaBoost3 = Receiver[2].wf_gamma_boost;
            gls.Zoom3 = Receiver[2].zoom;
            gls.WheelTuneIndex3 = Receiver[2].wheel_tune_index;
            gls.SquelchEnabled3 = Receiver[2].squelch_enabled;
            gls.SquelchLevel3 = Receiver[2].squelch_level;
            gls.CenterDividerPos3 = Receiver[2].center_div_pos;

            // Receiver[3] into the settings ending in 4.
            gls.SpecBandwidth4 = Receiver[3].spec_bandwidth;
            gls.ADCPGAMode4 = Receiver[3].adc_pga;
            gls.ADCRandomMode4 = Receiver[3].adc_random;
            gls.Mode4 = Receiver[3].modulation_mode;
            gls.MainRxFilterHigh4 = Receiver[3].filter_hi;
            gls.MainRxFilterLow4 = Receiver[3].filter_lo;
            gls.SpecCenterFreq4 = Receiver[3].spec_center_freq;
            gls.RxVFO4 = Receiver[3].rx_vfo;
            gls.VFOLock4 = Receiver[3].rx_vfo_lock;
            gls.ShowBandMarkers4 = Receiver[3].show_band_markers;
            gls.PeakHold4 = Receiver[3].peak_hold;
            gls.DisplaySmoothing4 = Receiver[3].spectrum_smoothing;
            gls.DisplaySmoothingValue4 = Receiver[3].spectrum_smoothing_value;
            gls.BinauralMode4 = Receiver[3].binaural_mode;
            gls.AGCMode4 = Receiver[3].agc_mode;
            gls.NB1Mode4 = Receiver[3].nb1_mode;
            gls.NB2Mode4 = Receiver[3].nb2_mode;
            gls.NRMode4 = Receiver[3].nr_mode;
            gls.ANFMode4 = Receiver[3].anf_mode;
            gls.RXEQMode4 = Receiver[3].rx_eq_mode;
            gls.MainVolumeLeft4 = Receiver[3].main_vol_left;
            gls.MainVolumeRight4 = Receiver[3].main_vol_right;
            gls.SpectrumGridMaximum4 = Receiver[3].spec_grid_hi;
            gls.SpectrumGridMinimum4 = Receiver[3].spec_grid_lo;
            gls.SpectrumGridStepSize4 = Receiver[3].spec_grid_step;
            gls.ColourScale4 = Receiver[3].wf_colours;
            gls.WaterfallHighThreshold4 = Receiver[3].wf_hi_threshold;
            gls.WaterfallLowThreshold4 = Receiver[3].wf_lo_threshold;
            gls.AutoThresholdOn4 = Receiver[3].wf_auto_threshold;
            gls.AutoBrightness4 = Receiver[3].wf_auto_brightness;
            gls.AutoContrast4 = Receiver[3].wf_auto_contrast;
            gls.GammaBoost4 = Receiver[3].wf_gamma_boost;
            gls.Zoom4 = Receiver[3].zoom;
            gls.WheelTuneIndex4 = Receiver[3].wheel_tune_index;
            gls.SquelchEnabled4 = Receiver[3].squelch_enabled;
            gls.SquelchLevel4 = Receiver[3].squelch_level;
            gls.CenterDividerPos4 = Receiver[3].center_div_pos;

            // Receiver[4] into the settings ending in 5.
            gls.SpecBandwidth5 = Receiver[4].spec_bandwidth;
            gls.ADCPGAMode5 = Receiver[4].adc_pga;
            gls.ADCRandomMode5 = Receiver[4].adc_random;
            gls.Mode5 = Receiver[4].modulation_mode;
            gls.MainRxFilterHigh5 = Receiver[4].filter_hi;
            gls.MainRxFilterLow5 = Receiver[4].filter_lo;
            gls.SpecCenterFreq5 = Receiver[4].spec_center_freq;
            gls.RxVFO5 = Receiver[4].rx_vfo;
            gls.VFOLock5 = Receiver[4].rx_vfo_lock;
            gls.ShowBandMarkers5 = Receiver[4].show_band_markers;
            gls.PeakHold5 = Receiver[4].peak_hold;
            gls.DisplaySmoothing5 = Receiver[4].spectrum_smoothing;
            gls.DisplaySmoothingValue5 = Receiver[4].spectrum_smoothing_value;
            gls.BinauralMode5 = Receiver[4].binaural_mode;
            gls.AGCMode5 = Receiver[4].agc_mode;
            gls.NB1Mode5 = Receiver[4].nb1_mode;
            gls.NB2Mode5 = Receiver[4].nb2_mode;
            gls.NRMode5 = Receiver[4].nr_mode;
            gls.ANFMode5 = Receiver[4].anf_mode;
            gls.RXEQMode5 = Receiver[4].rx_eq_mode;
            gls.MainVolumeLeft5 = Receiver[4].main_vol_left;
            gls.MainVolumeRight5 = Receiver[4].main_vol_right;
            gls.SpectrumGridMaximum5 = Receiver[4].spec_grid_hi;
            gls.SpectrumGridMinimum5 = Receiver[4].spec_grid_lo;
            gls.SpectrumGridStepSize5 = Receiver[4].spec_grid_step;
            gls.ColourScale5 = Receiver[4].wf_colours;
            gls.WaterfallHighThreshold5 = Receiver[4].wf_hi_threshold;
            gls.WaterfallLowThreshold5 = Receiver[4].wf_lo_threshold;
            gls.AutoThresholdOn5 = Receiver[4].wf_auto_threshold;
            gls.AutoBrightness5 = Receiver[4].wf_auto_brightness;
            gls.AutoContrast5 = Receiver[4].wf_auto_contrast;
            gls.GammaBoost5 = Receiver[4].wf_gamma_boost;
            gls.Zoom5 = Receiver[4].zoom;
            gls.WheelTuneIndex5 = Receiver[4].wheel_tune_index;
            gls.SquelchEnabled5 = Receiver[4].squelch_enabled;
            gls.SquelchLevel5 = Receiver[4].squelch_level;
            gls.CenterDividerPos5 = Receiver[4].center_div_pos;

            // Receiver[5] into the settings ending in 6, the last receiver written.
            gls.SpecBandwidth6 = Receiver[5].spec_bandwidth;
            gls.ADCPGAMode6 = Receiver[5].adc_pga;
            gls.ADCRandomMode6 = Receiver[5].adc_random;
            gls.Mode6 = Receiver[5].modulation_mode;
            gls.MainRxFilterHigh6 = Receiver[5].filter_hi;
            gls.MainRxFilterLow6 = Receiver[5].filter_lo;
            gls.SpecCenterFreq6 = Receiver[5].spec_center_freq;
            gls.RxVFO6 = Receiver[5].rx_vfo;
            gls.VFOLock6 = Receiver[5].rx_vfo_lock;
            gls.ShowBandMarkers6 = Receiver[5].show_band_markers;
            gls.PeakHold6 = Receiver[5].peak_hold;
            gls.DisplaySmoothing6 = Receiver[5].spectrum_smoothing;
            gls.DisplaySmoothingValue6 = Receiver[5].spectrum_smoothing_value;
            gls.BinauralMode6 = Receiver[5].binaural_mode;
            gls.AGCMode6 = Receiver[5].agc_mode;
            gls.NB1Mode6 = Receiver[5].nb1_mode;
            gls.NB2Mode6 = Receiver[5].nb2_mode;
            gls.NRMode6 = Receiver[5].nr_mode;
            gls.ANFMode6 = Receiver[5].anf_mode;
            gls.RXEQMode6 = Receiver[5].rx_eq_mode;
            gls.MainVolumeLeft6 = Receiver[5].main_vol_left;
            gls.MainVolumeRight6 = Receiver[5].main_vol_right;
            gls.SpectrumGridMaximum6 = Receiver[5].spec_grid_hi;
            gls.SpectrumGridMinimum6 = Receiver[5].spec_grid_lo;
            gls.SpectrumGridStepSize6 = Receiver[5].spec_grid_step;
            gls.ColourScale6 = Receiver[5].wf_colours;
            gls.WaterfallHighThreshold6 = Receiver[5].wf_hi_threshold;
            gls.WaterfallLowThreshold6 = Receiver[5].wf_lo_threshold;
            gls.AutoThresholdOn6 = Receiver[5].wf_auto_threshold;
            gls.AutoBrightness6 = Receiver[5].wf_auto_brightness;
            gls.AutoContrast6 = Receiver[5].wf_auto_contrast;
            gls.GammaBoost6 = Receiver[5].wf_gamma_boost;
            gls.Zoom6 = Receiver[5].zoom;
            gls.WheelTuneIndex6 = Receiver[5].wheel_tune_index;
            gls.SquelchEnabled6 = Receiver[5].squelch_enabled;
            gls.SquelchLevel6 = Receiver[5].squelch_level;
            gls.CenterDividerPos6 = Receiver[5].center_div_pos;

            // Only the serialization is guarded. The copying above changes gls in memory first, so
            // even when writing the file fails, gls keeps the updated values.
            try
            {
                // A new GUIConfigurationSerialization is created for each save and writes gls to
                // the given path.
                new GUIConfigurationSerialization().SerializeState(gls, path);
            }
            catch (Exception exception)
            {
                // The error is recorded as "SaveSettings: " plus the exception's message and is
                // not rethrown, so the caller gets no sign that the file was not written.
                Global.AddErrorFileText("SaveSettings: " + exception.Message);
            }
        }
        #endregion
    }
}
