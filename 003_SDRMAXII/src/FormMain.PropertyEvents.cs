/*
 * Handles property-change events for the main form: mirrors each new value into the matching
 * settings dialog when it is open and visible, then sets the PanaDisplayUpdate,
 * CenterDisplayUpdate and WaterDisplayUpdate flags for the displays it affects so that the next
 * refresh redraws them. Several handlers do more work. The colour-mode handler rebuilds the
 * S-meter background and restyles the frequency panel. The RxVFO handler formats the tuned
 * frequency into the two frequency labels. The base-frequency handler re-raises the
 * spectrum-centre and RxVFO events so that dependent values are recomputed. The image routines
 * keep an unscaled and a control-sized copy of the panadapter background, and compose a new
 * background with a grid drawn for a given receiver.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Globalization;

namespace SDRMAXII
{
    public partial class FormMain : System.Windows.Forms.Form
    {
        #region Reveive And Set SDRMAXII Properties From Events

        private void frmMain_NB1Threshold_event(object source, NB1ThresholdEvent e)
        {
            // A dialog that is null or not visible is skipped, so the value is only pushed into an
            // open dialog; the same guard is used by the other dialog-mirroring handlers below.
            if (NB1SettingsForm != null && NB1SettingsForm.Visible == true)
            {
                // Assigning the dialog property keeps its control in step when the change came
                // from somewhere other than the dialog itself.
                NB1SettingsForm.NB1Threshold = e.NB1Threshold;
            }
        }

        private void frmMain_NB2Threshold_event(object source, NB2ThresholdEvent e)
        {
            if (NB2SettingsForm != null && NB2SettingsForm.Visible == true)
            {
                // The NB2 threshold is mirrored the same way as NB1, into its own dialog.
                NB2SettingsForm.NB2Threshold = e.NB2Threshold;
            }
        }

        private void frmMain_MeterUpdateRate_event(object source, MeterUpdateRateEvent e)
        {
            if (DispSettingsForm != null && DispSettingsForm.Visible == true)
            {
                // Meter update rate and averaging count both go to the display settings dialog.
                DispSettingsForm.MeterUpdateRate = e.MeterUpdateRate;
            }
        }

        private void frmMain_MeterAverageCount_event(object source, MeterAverageCountEvent e)
        {
            if (DispSettingsForm != null && DispSettingsForm.Visible == true)
            {
                DispSettingsForm.MeterAverageCount = e.MeterAverageCount;
            }
        }

        private void frmMain_SpectrumUpdateRate_event(object source, SpectrumUpdateRateEvent e)
        {           
            if (DispSettingsForm != null && DispSettingsForm.Visible == true)
            {
                // Only the dialog is updated here; no display redraw flag is set for a spectrum
                // rate change.
                DispSettingsForm.SpectrumUpdateRate = e.SpectrumUpdateRate;
            }
        }

        private void frmMain_Auto_AM_SAM_event(object source, Auto_AM_SAM_Event e)
        {
            if (ModModeForm != null && ModModeForm.Visible == true)
            {
                // The modulation mode dialog only gets the value while it is shown.
                ModModeForm.Auto_AM_SAM = e.Auto_AM_SAM;
            }

            // Auto_AM_SAM_Timer is restarted at 20 whether or not the dialog is open; the RxVFO
            // handler restarts it with the same value.
            Auto_AM_SAM_Timer = 20;
        }

        private void frmMain_ShowBandMarkers_event(object source, ShowBandMarkersEvent e)
        {
            if (DispSettingsForm != null && DispSettingsForm.Visible == true)
            {
                DispSettingsForm.ShowBandMarkers = e.ShowBandMarkers;
            }

            // Band markers are drawn on the panadapter, so only that display is flagged for
            // redraw.
            PanaDisplayUpdate = true;
        }

        private void frmMain_ShowOtherRxs_event(object source, ShowOtherRxsEvent e)
        {
            if (DispSettingsForm != null && DispSettingsForm.Visible == true)
            {
                DispSettingsForm.ShowOtherRxs = e.ShowOtherRxs;
            }

            // Other receivers can appear on the panadapter, centre and waterfall displays, so all
            // three are flagged.
            PanaDisplayUpdate = true;
            CenterDisplayUpdate = true;
            WaterDisplayUpdate = true;
        }

        private void frmMain_SMeterColourMode_event(object source, SMeterColourModeEvent e)
        {
            // When the colour mode changes not only does the SMeter background change colour, the frequency
            // display also changes.  This code handles that.

            CreateSMeterBackgroundImage(this.pbMeter, this.MainPanel1.BackColor);
            // Invalidate makes the meter repaint with the background that was just rebuilt.
            this.pbMeter.Invalidate();

            // The switch reads the form's own SMeterColourMode property rather than anything in e.
            // A mode that is not listed leaves the panel image and label colours as they were.
            switch (this.SMeterColourMode)
            {
                case SMeterColourMode.Yellow:
                    // Yellow mode pairs the first meter background with black text throughout.
                    FreqPanel.BackgroundImage = SDRMAXII.Properties.Resources.MeterBackground1;
                    FrequencyLabel1.ForeColor = Color.Black;
                    FrequencyLabel2.ForeColor = Color.Black;
                    ModeLabel.ForeColor = Color.Black;
                    AGCLabel.ForeColor = Color.Black;
                    FilterLabel.ForeColor = Color.Black;
                    VFOLockLabel.ForeColor = Color.Black;
                    SquelchLabel.ForeColor = Color.Black;
                    break;

                case SMeterColourMode.Blue:
                    // Blue mode uses white frequency digits and yellow status labels.
                    FreqPanel.BackgroundImage = SDRMAXII.Properties.Resources.MeterBackground2;
                    FrequencyLabel1.ForeColor = Color.White;
                    FrequencyLabel2.ForeColor = Color.White;
                    ModeLabel.ForeColor = Color.Yellow;
                    AGCLabel.ForeColor = Color.Yellow;
                    FilterLabel.ForeColor = Color.Yellow;
                    VFOLockLabel.ForeColor = Color.Yellow;
                    SquelchLabel.ForeColor = Color.Yellow;
                    break;

                case SMeterColourMode.Brown:
                    // Brown mode uses white frequency digits and dark orange status labels.
                    FreqPanel.BackgroundImage = SDRMAXII.Properties.Resources.MeterBackground3;
                    FrequencyLabel1.ForeColor = Color.White;
                    FrequencyLabel2.ForeColor = Color.White;
                    ModeLabel.ForeColor = Color.DarkOrange;
                    AGCLabel.ForeColor = Color.DarkOrange;
                    FilterLabel.ForeColor = Color.DarkOrange;
                    VFOLockLabel.ForeColor = Color.DarkOrange;
                    SquelchLabel.ForeColor = Color.DarkOrange;
                    break;

                case SMeterColourMode.Black:
                    // Black mode uses light green frequency digits and dark orange status labels.
                    FreqPanel.BackgroundImage = SDRMAXII.Properties.Resources.MeterBackground4;
                    FrequencyLabel1.ForeColor = Color.LightGreen;
                    FrequencyLabel2.ForeColor = Color.LightGreen;
                    ModeLabel.ForeColor = Color.DarkOrange;
                    AGCLabel.ForeColor = Color.DarkOrange;
                    FilterLabel.ForeColor = Color.DarkOrange;
                    VFOLockLabel.ForeColor = Color.DarkOrange;
                    SquelchLabel.ForeColor = Color.DarkOrange;
                    break;

                case SMeterColourMode.Green:
                    // Green mode uses the same text colours as Blue, on a different background.
                    FreqPanel.BackgroundImage = SDRMAXII.Properties.Resources.MeterBackground5;
                    FrequencyLabel1.ForeColor = Color.White;
                    FrequencyLabel2.ForeColor = Color.White;
                    ModeLabel.ForeColor = Color.Yellow;
                    AGCLabel.ForeColor = Color.Yellow;
                    FilterLabel.ForeColor = Color.Yellow;
                    VFOLockLabel.ForeColor = Color.Yellow;
                    SquelchLabel.ForeColor = Color.Yellow;
                    break;

                case SMeterColourMode.Colourfull_1:
                    // Colourfull_1 uses white frequency digits with black status labels.
                    FreqPanel.BackgroundImage = SDRMAXII.Properties.Resources.MeterBackground6;
                    FrequencyLabel1.ForeColor = Color.White;
                    FrequencyLabel2.ForeColor = Color.White;
                    ModeLabel.ForeColor = Color.Black;
                    AGCLabel.ForeColor = Color.Black;
                    FilterLabel.ForeColor = Color.Black;
                    VFOLockLabel.ForeColor = Color.Black;
                    SquelchLabel.ForeColor = Color.Black;
                    break;
            }
        }

        /// <summary>
        /// Handles an S-Meter display mode event from the display mouse events
        /// </summary>
        /// <param name="source">source object</param>
        /// <param name="e">S-Meter mode event args</param>
        private void frmMain_SMeterMode_event(object source, SMeterModeEvent e)
        {
            // When the mode changes not only does the SMeter change it's format, the background image also needs changing.  This code handles that.

            CreateSMeterBackgroundImage(this.pbMeter, this.MainPanel1.BackColor);
            // Only the meter is rebuilt and repainted; the frequency panel styling is left
            // unchanged for a format change.
            this.pbMeter.Invalidate();
        }

        private void frmMain_SpecAntiAlias_event(object source, SpecAntiAliasEvent e)
        {
            if (DispSettingsForm != null && DispSettingsForm.Visible == true)
            {
                // Spectrum anti-aliasing is mirrored into the dialog only; no redraw flag is set
                // here.
                DispSettingsForm.SpecAntiAlias = e.SpecAntiAlias;
            }
        }

        private void frmMain_VFOLock_event(object source, VFOLockEvent e)
        {
            // The label, the checkbox and the centre button are all set from e.VFOLock, so they
            // stay consistent whichever control raised the change.
            if (e.VFOLock == true)
            {
                VFOLockLabel.Text = "LOCKED";
                VFOLockCheckBox.Checked = true;
                // The centre VFO button is unusable while locked and is re-enabled on unlock.
                CenterVFOButton.Enabled = false;

                // clear mouse ClickTune/ClickTuneWithSnap if we just locked

                if (mouse_mode == MouseMode.ClickTune || mouse_mode == MouseMode.ClickTuneWithSnap)
                {
                    // Only the two click-tune mouse modes are cleared on locking; any other mouse
                    // mode is kept.
                    mouse_mode = MouseMode.None;
                } 
            }
            else
            {
                VFOLockLabel.Text = "UNLOCKED";
                VFOLockCheckBox.Checked = false;
                CenterVFOButton.Enabled = true;
            }

            // The panadapter is redrawn so that it reflects the new lock state.
            PanaDisplayUpdate = true;
        }

        private void frmMain_WaterfallAutoBrightness_event(object source, WaterfallAutoBrightnessEvent e)
        {
            if (DispSettingsForm != null && DispSettingsForm.Visible == true)
            {
                // Auto brightness and auto contrast for the waterfall are mirrored without a
                // redraw request.
                DispSettingsForm.WaterfallAutoBrightness = e.WaterfallAutoBrightness;
            }
        }

        private void frmMain_WaterfallAutoContrast_event(object source, WaterfallAutoContrastEvent e)
        {
            if (DispSettingsForm != null && DispSettingsForm.Visible == true)
            {
                DispSettingsForm.WaterfallAutoContrast = e.WaterfallAutoContrast;
            }
        }

        private void frmMain_ServCmdWindowScroll_event(object source, ServCmdWindowScrollEvent e)
        {
            if (ServerCmdLineForm != null && ServerCmdLineForm.Visible == true)
            {
                // The server command window's scroll setting is pushed only while that window is
                // visible.
                ServerCmdLineForm.ServCmdWindowScroll = e.ServCmdWindowScroll;
            }
        }

        private void frmMain_MouseWheel_Mode_event(object source, MouseWheel_ModeEvent e)
        {
            // A checked box means the wheel is limited to RxVFO. A mode other than All or RxVFO
            // leaves the checkbox as it was.
            switch (e.MouseWheel_Mode)
            {
                case MouseWheelMode.All:
                    MouseWheelModeCheckBox.Checked = false;
                    break;

                case MouseWheelMode.RxVFO:
                    MouseWheelModeCheckBox.Checked = true;
                    break;
            }
        }

        private void frmMain_PanaGridContrast_event(object source, PanaGridContrastEvent e)
        {
            if (DispSettingsForm != null && DispSettingsForm.Visible == true)
            {
                DispSettingsForm.PanaGridContrast = e.PanaGridContrast;
            }

            // A grid contrast change needs the panadapter redrawn, because the grid is drawn into
            // its background.
            PanaDisplayUpdate = true;
        }

        private void frmMain_ShowNoiseFloor_event(object source, ShowNoiseFloorEvent e)
        {
            if (DispSettingsForm != null && DispSettingsForm.Visible == true)
            {
                DispSettingsForm.ShowNoiseFloor = e.ShowNoiseFloor;
            }

            // Noise floor display lives on the panadapter, so only that display is flagged.
            PanaDisplayUpdate = true;
        }

        private void frmMain_SquelchEnabled_event(object source, SquelchEnabledEvent e)
        {
            // The checkbox follows the event value, and the S-meter background is rebuilt because
            // squelch state is part of it; no Invalidate is issued here.
            SquelchEnableCheckBox.Checked = e.SquelchEnabled;
            CreateSMeterBackgroundImage(this.pbMeter, this.MainPanel1.BackColor);
        }

        private void frmMain_SquelchLevel_event(object source, SquelchLevelEvent e)
        {
            // A squelch level change only rebuilds the S-meter background image.
            CreateSMeterBackgroundImage(this.pbMeter, this.MainPanel1.BackColor);
        }

        private void frmMain_ANFDelay_event(object source, ANFDelayEvent e)
        {
            if (ANFSettingsForm != null && ANFSettingsForm.Visible == true)
            {
                // ANF delay, taps, gain and leak are each mirrored into the ANF settings dialog by
                // the four handlers here.
                ANFSettingsForm.ANFDelay = e.ANFDelay;
            }
        }

        private void frmMain_ANFTaps_event(object source, ANFTapsEvent e)
        {
            if (ANFSettingsForm != null && ANFSettingsForm.Visible == true)
            {
                ANFSettingsForm.ANFTaps = e.ANFTaps;
            }
        }

        private void frmMain_ANFGain_event(object source, ANFGainEvent e)
        {
            if (ANFSettingsForm != null && ANFSettingsForm.Visible == true)
            {
                ANFSettingsForm.ANFGain = e.ANFGain;
            }
        }

        private void frmMain_ANFLeak_event(object source, ANFLeakEvent e)
        {
            if (ANFSettingsForm != null && ANFSettingsForm.Visible == true)
            {
                ANFSettingsForm.ANFLeak = e.ANFLeak;
            }
        }

        private void frmMain_NRDelay_event(object source, NRDelayEvent e)
        {
            if (NRSettingsForm != null && NRSettingsForm.Visible == true)
            {
                // NR delay, taps, gain and leak follow the same pattern into the NR settings
                // dialog.
                NRSettingsForm.NRDelay = e.NRDelay;
            }
        }

        private void frmMain_NRTaps_event(object source, NRTapsEvent e)
        {
            if (NRSettingsForm != null && NRSettingsForm.Visible == true)
            {
                NRSettingsForm.NRTaps = e.NRTaps;
            }
        }

        private void frmMain_NRGain_event(object source, NRGainEvent e)
        {
            if (NRSettingsForm != null && NRSettingsForm.Visible == true)
            {
                NRSettingsForm.NRGain = e.NRGain;
            }
        }

        private void frmMain_NRLeak_event(object source, NRLeakEvent e)
        {
            if (NRSettingsForm != null && NRSettingsForm.Visible == true)
            {
                NRSettingsForm.NRLeak = e.NRLeak;
            }
        }

        /// <summary>
        /// The event is received but no action is taken.
        /// </summary>
        private void frmMain_ClickTuneCenter_event(object source, ClickTuneCenterEvent e)
        {
        }

        /// <summary>
        /// The event is received but no action is taken.
        /// </summary>
        private void frmMain_VFODragSnap_event(object source, VFODragSnapEvent e)
        {
        }

        private void frmMain_StartLocalServerOnRun_event(object source, StartLocalServerOnRunEvent e)
        {
            if (ServerSettingsForm != null && ServerSettingsForm.Visible == true)
            {
                // The server start and close options are mirrored into the server settings dialog
                // when it is shown.
                ServerSettingsForm.StartLocalServerOnRun = e.StartLocalServerOnRun;
            }
        }

        private void frmMain_CloseServerOnExit_event(object source, CloseServerOnExitEvent e)
        {
            if (ServerSettingsForm != null && ServerSettingsForm.Visible == true)
            {
                ServerSettingsForm.CloseServerOnExit = e.CloseServerOnExit;
            }
        }

        private void frmMain_ShowPanAdapterWidth_event(object source, ShowPanAdapterWidthEvent e)
        {
            if (DispSettingsForm != null && DispSettingsForm.Visible == true)
            {
                DispSettingsForm.ShowPanAdapterWidth = e.ShowPanAdapterWidth;
            }

            // Panadapter width display is drawn on the panadapter, so only that display is
            // flagged.
            PanaDisplayUpdate = true;
        }

        private void frmMain_ShowMarkers_event(object source, ShowMarkersEvent e)
        {
            if (DispSettingsForm != null && DispSettingsForm.Visible == true)
            {
                DispSettingsForm.ShowMarkers = e.ShowMarkers;
            }

            // Markers are drawn on the panadapter, so only that display is flagged.
            PanaDisplayUpdate = true;
        }

        private void frmMain_FreqInvert_event(object source, FreqInvertEvent e)
        {
            if (QS1RSettingsForm != null && QS1RSettingsForm.Visible == true)
            {
                // The QS1R dialog gets the new inversion state when open.
                QS1RSettingsForm.FreqInvert = e.FreqInvert;
            }

            // when this changes we need to refresh the frequency/modulation display, fix up the RxVFO frequency and marker freqs

            SpecCenterFreq = Math.Round(SpecCenterFreq);
            // Both the rounded SpecCenterFreq and this self-assignment act only through the
            // property setters, which rerun their frequency-dependent work under the new inversion
            // setting.
            RxVFO = RxVFO;

            if (Receiver != null)
            {
                // Each receiver's button tooltip is rebuilt from its own rx_vfo, since the
                // displayed frequencies depend on inversion.
                for (int rx_idx = 0; rx_idx < Receiver.Length; rx_idx++)
                {
                    SetRxButtonToolTip(rx_idx, Receiver[rx_idx].rx_vfo);
                }
            }

            // All three displays are flagged because spectrum orientation affects each of them.
            PanaDisplayUpdate = true;
            CenterDisplayUpdate = true;
            WaterDisplayUpdate = true;
        }

        private void frmMain_SidebandInvert_event(object source, SidebandInvertEvent e)
        {
            if (QS1RSettingsForm != null && QS1RSettingsForm.Visible == true)
            {
               // The sideband inversion is mirrored into the QS1R dialog when open.
               QS1RSettingsForm.SidebandInvert = e.SidebandInvert;
            }

            // when this changes we need to refresh the frequency/modulation display, fix up the RxVFO frequency and marker freqs

            SpecCenterFreq = Math.Round(SpecCenterFreq);
            // The self-assignment reruns the RxVFO setter, as in the frequency inversion handler;
            // receiver tooltips are not refreshed here.
            RxVFO = RxVFO;

            PanaDisplayUpdate = true;
            CenterDisplayUpdate = true;
            WaterDisplayUpdate = true;
        }

        private void frmMain_base_freq_event(object source, BaseFrequencyEvent e)
        {
            // when the base_freq changes we need to refresh the frequencies (displayed and marker freqs) that depend on it

            if (QS1RSettingsForm != null && QS1RSettingsForm.Visible == true)
            {
                // The base frequency is mirrored into the QS1R dialog when open.
                QS1RSettingsForm.BaseFrequency = e.BaseFrequency;
            }

            // update_spec_background requests that the spectrum background be regenerated for the
            // new absolute frequencies.
            update_spec_background = true;

            // When the event has subscribers, raising it with the unchanged SpecCenterFreq lets
            // them recompute values that depend on the base frequency. With no subscribers, the
            // displays are flagged directly so they still refresh.
            if (specCenterFreqChanged != null)
            {
                specCenterFreqChanged(null, new SpecCenterFreqEvent(SpecCenterFreq));
            }
            else
            {
                PanaDisplayUpdate = true;
                CenterDisplayUpdate = true;
                WaterDisplayUpdate = true;
            }

            if (rxVFOChanged != null)
            {
                // RxVFO is re-raised unchanged so that the frequency labels, which add
                // _BaseFrequency, are reformatted; with no subscribers the displays are flagged
                // instead.
                rxVFOChanged(null, new RxVFOEvent(RxVFO));
            }
            else
            {
                PanaDisplayUpdate = true;
                CenterDisplayUpdate = true;
                WaterDisplayUpdate = true;
            }

            if (Receiver != null)
            {
                for (int rx_idx = 0; rx_idx < Receiver.Length; rx_idx++)
                {
                    // Tooltips show absolute frequencies, so every receiver's tooltip is rebuilt
                    // after the base moves.
                    SetRxButtonToolTip(rx_idx, Receiver[rx_idx].rx_vfo);
                }
            }
        }

        private void frmMain_GammaBoost_event(object source, GammaBoostEvent e)
        {
            if (DispSettingsForm != null && DispSettingsForm.Visible == true)
            {
                // Gamma boost and spectrum line colour are mirrored into the display dialog
                // without a redraw request.
                DispSettingsForm.GammaBoost = e.GammaBoost;
            }
        }

        private void frmMain_SpectrumLineColour_event(object source, SpectrumLineColourEvent e)
        {
            if (DispSettingsForm != null && DispSettingsForm.Visible == true)
            {
                DispSettingsForm.SpectrumLineColour = e.SpectrumLineColour;
            }
        }

        private void frmMain_UTCDateTime_event(object source, UTCDateTimeEvent e)
        {
            if (DispSettingsForm != null && DispSettingsForm.Visible == true)
            {
                DispSettingsForm.UTCDateTime = e.UTCDateTime;
            }

            // pbBottom is repainted so that the date/time shown there follows the new setting.
            this.pbBottom.Invalidate();
        }

        private void frmMain_WaterfallDateTimeScale_event(object source, WaterfallDateTimeScaleEvent e)
        {
        }

        private void frmMain_SpecCenterFreq_event(object source, SpecCenterFreqEvent e)
        {
            // A centre frequency change moves the spectrum background and all three displays, so
            // each is flagged.
            update_spec_background = true;

            CenterDisplayUpdate = true;
            PanaDisplayUpdate = true;
            WaterDisplayUpdate = true;
        }

        private void frmMain_EncodeClockFrequency_event(object source, EncodeClockFrequencyEvent e)
        {
            if (QS1RSettingsForm != null && QS1RSettingsForm.Visible == true)
            {
                // The encode clock frequency is mirrored into the QS1R dialog when open.
                QS1RSettingsForm.EncodeClockFrequency = e.EncodeClockFrequency;
            }

            // AutoScrollStop is called after every encode clock change, whether or not the dialog
            // is open.
            AutoScrollStop();
        }

        /// <summary>
        /// this process should be called whenever RxVFO changes so we can call the different processes that need doing as a result of this change
        /// </summary>
        /// <param name="source">pass this through from calling method</param>
        /// <param name="e">The rx VFO event information</param>
        private void frmMain_RxVFO_event(object source, RxVFOEvent e)
        {
            // CATSetFreq runs first, before any display work.
            CATSetFreq();

            update_spec_background = true;

            // Only the current receiver's tooltip is updated here, using ReceiverIndex.
            SetRxButtonToolTip(ReceiverIndex, e.RxVFO);

            // The displayed frequency is absolute: the base frequency plus the VFO offset carried
            // by the event.
            double freq = _BaseFrequency + e.RxVFO;

            // For example, 14074123.456 gives freq64 = 14074123, freqMilliHz = 456, G = 0, M = 14,
            // K = 74, H = 123 and milliHz = 4. The labels then read "14.074" and "123.4". Negative
            // values are formatted from their magnitude, with the sign added separately.
            double magnitude = Math.Abs(freq);
            ulong freq64 = (ulong)Math.Floor(magnitude);
            uint freqMilliHz = (uint)Math.Round((magnitude - freq64) * 1000);
            uint frequencyG = (uint)(freq64 / 1000000000);
            uint frequencyM = (uint)((freq64 % 1000000000) / 1000000);
            uint frequencyK = (uint)((freq64 % 1000000) / 1000);
            uint frequencyH = (uint)(freq64 % 1000);
            // Integer division keeps only the first fractional digit, so 456 becomes 4 and 499
            // also becomes 4.
            uint milliHz = freqMilliHz / 100;

            string sm = "";
            string s1M = "";
            string s1MDecimal = "";

            // The minus sign is prefixed from the signed freq, since every part above was taken
            // from the absolute value.
            if (freq < 0) sm = "-";
            if (frequencyG > 0)
            {
                // Above 1 GHz the gigahertz part and the invariant group separator ',' come first,
                // and megahertz is padded to three digits. For 1296500000 the first label reads
                // "1,296.500".
                sm += frequencyG.ToString("0") + NumberFormatInfo.InvariantInfo.NumberGroupSeparator;
                s1M = frequencyM.ToString("000");
            }
            else
            {
                // Below 1 GHz megahertz is not padded, so 7 MHz shows as "7" rather than "007".
                s1M = frequencyM.ToString("0");
            }
            // Invariant separators are used, so the display shows '.' and ',' whatever the user's
            // culture is.
            s1M += NumberFormatInfo.InvariantInfo.NumberDecimalSeparator + frequencyK.ToString("000");
            // The second label holds hertz padded to three digits, a '.', and the single
            // fractional digit.
            s1MDecimal += frequencyH.ToString("000") + NumberFormatInfo.InvariantInfo.NumberDecimalSeparator + milliHz.ToString("0");

            FrequencyLabel1.Text = sm + s1M;
            FrequencyLabel2.Text = s1MDecimal;

            // Update paints the labels immediately rather than waiting for the next paint message.
            FrequencyLabel1.Update();
            FrequencyLabel2.Update();

            // While AutoScrolling is true, the redraw flags are not set here.
            if (!AutoScrolling)
            {
                CenterDisplayUpdate = true;
                PanaDisplayUpdate = true;
                WaterDisplayUpdate = true;
            }

            // Each tune restarts the Auto AM/SAM countdown at 20.
            Auto_AM_SAM_Timer = 20;

            // When Auto_AM_SAM is on, a tune while in SAM switches the mode to AM.
            if (Auto_AM_SAM == true && (ModulationMode == ModulationMode.SAM))
            {
                ModulationMode = ModulationMode.AM;
            }
        }

        private void frmMain_ServerVersion_event(object source, ServerVersionEvent e)
        {
            if (ServerSettingsForm != null && ServerSettingsForm.Visible == true)
            {
                // Server version, OS version and port values are mirrored into the server settings
                // dialog when it is shown.
                ServerSettingsForm.ServerVersion = e.ServerVersion;
            }
        }

        private void frmMain_ServerOSVersion_event(object source, ServerOSVersionEvent e)
        {
            if (ServerSettingsForm != null && ServerSettingsForm.Visible == true)
            {
                ServerSettingsForm.ServerOSVersion = e.ServerOSVersion;
            }
        }

        private void frmMain_ServerHostAPI_event(object source, ServerHostAPIEvent e)
        {
        }

        private void frmMain_ServerMeterPort_event(object source, ServerMeterPortEvent e)
        {
            if (ServerSettingsForm != null && ServerSettingsForm.Visible == true)
            {
                ServerSettingsForm.ServerMeterPort = e.ServerMeterPort;
            }
        }

        private void frmMain_ServerSpecPort_event(object source, ServerSpecPortEvent e)
        {
            if (ServerSettingsForm != null && ServerSettingsForm.Visible == true)
            {
                ServerSettingsForm.ServerSpecPort = e.ServerSpecPort;
            }
        }

        private void frmMain_ServerAudioPort_event(object source, ServerAudioPortEvent e)
        {
            if (ServerSettingsForm != null && ServerSettingsForm.Visible == true)
            {
                ServerSettingsForm.ServerAudioPort = e.ServerAudioPort;
            }
        }

        private void frmMain_QS1REncodeClockFrequency_event(object source, QS1REncodeClockFrequencyEvent e)
        {
        }

        private void frmMain_ServerAudioSampleRate_event(object source, ServerAudioSampleRateEvent e)
        {
        }

        private void frmMain_ServerSpecSampleRate_event(object source, ServerSpecSampleRateEvent e)
        {
            // Reassigning the backing field through the property reruns the setter so that the
            // centre frequency is reapplied under the new sample rate, then the panadapter and
            // centre displays are repainted.
            SpecCenterFreq = _SpecCenterFreq;

            pbPana.Invalidate();
            pbCenter.Invalidate();
        }

        private void frmMain_ServerSpecBlockSize_event(object source, ServerSpecBlockSizeEvent e)
        {
        }

        private void frmMain_ServerSpecBandwidths_event(object source, ServerSpecBandwidthsEvent e)
        {
            // The bandwidth selector is repainted to show the new list of bandwidths.
            this.pbMainSpectrumBandwidth.Invalidate();
        }

        private void frmMain_ServerSpecBandwidthIndex_event(object source, ServerSpecBandwidthIndexEvent e)
        {
            this.pbMainSpectrumBandwidth.Invalidate();  // the main bandwidth index just changed
            // The event index is used directly into _ServerSpecBandwidths, so it must lie within
            // that array. The tooltip text comes from FreqToStr1.
            toolTip1.SetToolTip(this.pbMainSpectrumBandwidth, "Main Spectrum Bandwith: " + FreqToStr1(_ServerSpecBandwidths[e.ServerSpecBandwidthIndex], true, true, true, true));
        }

        private void frmMain_ServerRunMode_event(object source, ServerRunModeEvent e)
        {
        }

        private void frmMain_ServerAutoDCCorCh0_event(object source, ServerAutoDCCorCh0_Event e)
        {
        }

        private void frmMain_ServerAutoDCCorCh1_event(object source, ServerAutoDCCorCh1_Event e)
        {
        }

        private void frmMain_Server_VFO_Ch0_event(object source, Server_VFO_Ch0_Event e)
        {
        }

        private void frmMain_Server_VFO_Ch1_event(object source, Server_VFO_Ch1_Event e)
        {
        }

        private void frmMain_Server_VFO_Ch2_event(object source, Server_VFO_Ch2_Event e)
        {
        }

        private void frmMain_Server_VFO_Ch3_event(object source, Server_VFO_Ch3_Event e)
        {
        }

        private void frmMain_ServerAGCMode_event(object source, ServerAGCModeEvent e)
        {
        }

        private void frmMain_ServerAGCMaxGain_event(object source, ServerAGCMaxGainEvent e)
        {
        }

        private void frmMain_ServerAGCFixedGain_event(object source, ServerAGCFixedGainEvent e)
        {
        }

        private void frmMain_ServerAGCHangTime_event(object source, ServerAGCHangTimeEvent e)
        {
        }

        private void frmMain_ServerAGCSlope_event(object source, ServerAGCSlopeEvent e)
        {
        }
        #endregion

        #region Image Routines

        private void SavePanaBackground(Control control)
        {
            // skip on null control or control with size of zero
            if (control == null) return;
            // A zero-sized control is skipped, since a Bitmap cannot be created with zero width or
            // height.
            if (control.Width <= 0 || control.Height <= 0) return;

            // dispose of previous if one exists
            if (PanAdapterBackGroundUnscaled != null)
            {
                // The old unscaled copy is disposed before it is replaced, which releases its GDI
                // resources.
                PanAdapterBackGroundUnscaled.Dispose();
                PanAdapterBackGroundUnscaled = null;
            }

            // save background image if one exists (could be BackgroundImage or a solid color)
            if (control.BackgroundImage != null)
            {
                // A clone is kept so that the saved copy is independent of later changes to the
                // control's BackgroundImage.
                PanAdapterBackGroundUnscaled = (Bitmap)control.BackgroundImage.Clone();
            }
            else
            {
                // create our own solid color background using control BackColor
                PanAdapterBackGroundUnscaled = new Bitmap(control.Width, control.Height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);

                // Without an image, a solid bitmap of the control's size is filled with BackColor
                // so that an unscaled background always exists afterwards.
                using (Graphics G = Graphics.FromImage(PanAdapterBackGroundUnscaled))
                {
                    G.FillRectangle(new SolidBrush(control.BackColor), 0, 0, PanAdapterBackGroundUnscaled.Width, PanAdapterBackGroundUnscaled.Height);
                }
            }

            // save Pan adapter background bitmap at current Scale (dispose of existing one if it exists first)
            if (PanAdapterBackGroundScaled != null)
            {
                PanAdapterBackGroundScaled.Dispose();
                PanAdapterBackGroundScaled = null;
            }
            // The scaled copy was just cleared, so SaveScaledPanaBackground always rebuilds it
            // from the new unscaled image.
            SaveScaledPanaBackground(control);
        }

        private void SaveScaledPanaBackground(Control control)
        {
            // skip this routine if we have a bad control
            if (control == null) return;
            if (control.Width <= 0 || control.Height <= 0) return;

            // dispose of scaled background if one already exists, and its size doesn't match the current control size
            if (PanAdapterBackGroundScaled != null)
            {
                // A scaled copy that already matches the control size is reused as is, so repeated
                // calls without a resize do no drawing.
                if (PanAdapterBackGroundScaled.Width == control.Width && PanAdapterBackGroundScaled.Height == control.Height)
                {
                    return;
                }
                else
                {
                    PanAdapterBackGroundScaled.Dispose();
                    PanAdapterBackGroundScaled = null;
                }
            }

            // The scaled copy is always 24-bit RGB at the control's exact size.
            PanAdapterBackGroundScaled = new Bitmap(control.Width, control.Height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);

            // fill the scaled background from the unscaled one, or with the control BackColor if there is none
            using (Graphics G = Graphics.FromImage(PanAdapterBackGroundScaled))
            {
                if (PanAdapterBackGroundUnscaled == null)
                {
                    // With no unscaled copy, the scaled background falls back to a solid BackColor
                    // fill.
                    G.FillRectangle(new SolidBrush(control.BackColor), 0, 0, PanAdapterBackGroundScaled.Width, PanAdapterBackGroundScaled.Height);
                }
                else
                {
                    // DrawImage stretches the unscaled image to the full control size, so the
                    // aspect ratio is not preserved.
                    G.DrawImage(PanAdapterBackGroundUnscaled, 0, 0, PanAdapterBackGroundScaled.Width, PanAdapterBackGroundScaled.Height);
                }
            }
        }

        private void UpdatePanAdapterBackground(Control control, Bitmap BackGroundImage, int rx_idx)
        {
            // returns if control invalid
            if (control == null) return;
            if (control.Width <= 0 || control.Height <= 0) return;

            // A fresh bitmap of the control's size is composed on each call, and rx_idx selects
            // which receiver's grid is drawn.
            Bitmap dst = new Bitmap(control.Width, control.Height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);

            using (Graphics G = Graphics.FromImage(dst))
            {
                // create new background image
                if (BackGroundImage == null || BackGroundImage.Width <= 0 || BackGroundImage.Height <= 0 || ShadedBackGround == false)
                {
                    // A solid fill is used when there is no image, the image is empty, or
                    // ShadedBackGround is off; otherwise the image is stretched to fill.
                    G.FillRectangle(new SolidBrush(control.BackColor), 0, 0, dst.Width, dst.Height);
                }
                else
                {
                    G.DrawImage(BackGroundImage, 0, 0, dst.Width, dst.Height);
                }

                // draw grid
                DrawPanadapterGrid(G, dst.Width, dst.Height, rx_idx);
            }

            // create new background image
            control.BackgroundImageLayout = ImageLayout.None;
            // ImageLayout.None draws the image unscaled at the top-left, which fits because dst
            // matches the control size. The clone lets dst be disposed straight afterwards.
            control.BackgroundImage = (dst.Clone()) as Image;

            // cleanup
            dst.Dispose();
            // Only the local bitmap is released here; the control keeps its own clone.
            dst = null;
        }
        #endregion
    }
}
