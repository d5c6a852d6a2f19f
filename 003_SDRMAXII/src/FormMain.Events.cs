/*
 * Connects the form's own change events to handler methods, and keeps the main window's controls
 * and any open settings windows in step with changed values. SetupEvents adds one forwarding
 * lambda per event, so it must run before those events are raised, and calling it twice would run
 * every handler twice. Most handlers push the new value into a child settings form only when that
 * form exists and is Visible. Several handlers set PanaDisplayUpdate, CenterDisplayUpdate,
 * WaterDisplayUpdate or update_spec_background instead of drawing directly. The receiver-switch
 * handler pauses output and server streams, then loads the chosen receiver's stored settings into
 * the form's properties.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Net.Sockets;
using System.Drawing.Drawing2D;
using System.Resources;
using Microsoft.Win32;
using System.Drawing.Text;
using System.Net.NetworkInformation;
using System.Runtime.CompilerServices;
using System.Media;
using System.Security.Cryptography;

namespace SDRMAXII
{
    public partial class FormMain
    {
        // Setup Events many used
        private void SetupEvents()
        {
            // This handler is subscribed, but its body is empty, so raising
            // changing_receiver_event has no effect here.
            changing_receiver_event += (source, e) => frmMain_changing_receiver_event(source, e);
            _ReceiverIndexEvent += (source, e) => frmMain_ReceiverIndex_event(source, e);
            _RunMode_event += (source, e) => frmMain_RunMode_event(source, e);
            binaural_mode_event += (source, e) => frmMain_binaural_mode_event(source, e);
            _MuteEvent += (source, e) => frmMain_Mute_event(source, e);
            AGCMode_Event += (source, e) => frmMain_AGCMode_event(source, e);
            AGCMaxGain_Event += (source, e) => frmMain_AGCMaxGain_event(source, e);
            AGCFixedGain_Event += (source, e) => frmMain_AGCFixedGain_event(source, e);
            AGCHangTime_Event += (source, e) => frmMain_AGCHangTime_event(source, e);
            AGCSlope_Event += (source, e) => frmMain_AGCSlope_event(source, e);
            base_freq_event += (source, e) => frmMain_base_freq_event(source, e);
            _SpecCenterFreqEvent += (source, e) => frmMain_SpecCenterFreq_event(source, e);
            _RxVFOEvent += (source, e) => frmMain_RxVFO_event(source, e);
            ModulationMode_Event += (source, e) => frmMain_ModulationMode_event(source, e);
            Filter_Event += (source, e) => frmMain_Filter_event(source, e);
            CWFreq_Event += (source, e) => frmMain_CWFreq_event(source, e);
            noise_event += (source, e) => frmMain_noise_event(source, e);
            rxeqmode_event += (source, e) => frmMain_rxeqmode_event(source, e);
            adcrandommode_event += (source, e) => frmMain_adcrandommode_event(source, e);
            adcpgamode_event += (source, e) => frmMain_adcpgamode_event(source, e);
            SpectrumSmoothing_Event += (source, e) => frmMain_SpectrumSmoothing_event(source, e);
            SpectrumSmoothingValue_Event += (source, e) => frmMain_SpectrumSmoothingValue_event(source, e);
            mainvolumeleft_event += (source, e) => frmMain_mainvolumeleft_event(source, e);
            mainvolumeright_event += (source, e) => frmMain_mainvolumeright_event(source, e);
            colour_scale_event += (source, e) => frmMain_colour_scale_event(source, e);
            Zoom_Event += (source, e) => frmMain_Zoom_event(source, e);
            wheel_tune_index_event += (source, e) => frmMain_wheel_tune_index_event(source, e);
            WaterfallThresholdHigh_Event += (source, e) => frmMain_WaterfallThresholdHigh_event(source, e);
            WaterfallThresholdLow_Event += (source, e) => frmMain_WaterfallThresholdLow_event(source, e);
            SpectrumGridMinimum_Event += (source, e) => frmMain_SpectrumGridMinimum_event(source, e);
            SpectrumGridMaximum_Event += (source, e) => frmMain_SpectrumGridMaximum_event(source, e);
            SpectrumGridStepSize_Event += (source, e) => frmMain_SpectrumGridStepSize_event(source, e);
            server_ip_address_event += (source, e) => frmMain_server_ip_address_event(source, e);
            server_control_port_event += (source, e) => frmMain_server_control_port_event(source, e);
            _LocalIPAddressEvent += (source, e) => frmMain_LocalIPAddress_event(source, e);
            firmware_filename_event += (source, e) => frmMain_firmware_filename_event(source, e);
            fpga_filename_event += (source, e) => frmMain_fpga_filename_event(source, e);
            shaded_background_event += (source, e) => frmMain_shaded_background_event(source, e);
            peak_hold_event += (source, e) => frmMain_peak_hold_event(source, e);
            PeakHoldTime_Event += (source, e) => frmMain_PeakHoldTime_event(source, e);
            autoscroll_inertia_on_event += (source, e) => frmMain_autoscroll_inertia_on_event(source, e);
            varitune_on_event += (source, e) => frmMain_varitune_on_event(source, e);
            auto_threshold_on_event += (source, e) => frmMain_auto_threshold_on_event(source, e);
            noise_floor_filter_event += (source, e) => frmMain_noise_floor_filter_event(source, e);
            SpectrumAverageCount_Event += (source, e) => frmMain_SpectrumAverageCount_event(source, e);
            WaterfallAverageCount_Event += (source, e) => frmMain_WaterfallAverageCount_event(source, e);
            _NB1ThresholdEvent += (source, e) => frmMain_NB1Threshold_event(source, e);
            _NB2ThresholdEvent += (source, e) => frmMain_NB2Threshold_event(source, e);
            _MeterUpdateRateEvent += (source, e) => frmMain_MeterUpdateRate_event(source, e);
            _MeterAverageCountEvent += (source, e) => frmMain_MeterAverageCount_event(source, e);
            _SpectrumUpdateRateEvent += (source, e) => frmMain_SpectrumUpdateRate_event(source, e);
            _Auto_AM_SAM_Event += (source, e) => frmMain_Auto_AM_SAM_event(source, e);
            _ShowBandMarkersEvent += (source, e) => frmMain_ShowBandMarkers_event(source, e);
            _ShowOtherRxsEvent += (source, e) => frmMain_ShowOtherRxs_event(source, e);
            _SMeterColourModeEvent += (source, e) => frmMain_SMeterColourMode_event(source, e);
            _SMeterModeEvent += (source, e) => frmMain_SMeterMode_event(source, e);
            _SpecAntiAliasEvent += (source, e) => frmMain_SpecAntiAlias_event(source, e);
            _VFOLockEvent += (source, e) => frmMain_VFOLock_event(source, e);
            WaterfallAutoBrightness_Event += (source, e) => frmMain_WaterfallAutoBrightness_event(source, e);
            WaterfallAutoContrast_Event += (source, e) => frmMain_WaterfallAutoContrast_event(source, e);
            _ServCmdWindowScrollEvent += (source, e) => frmMain_ServCmdWindowScroll_event(source, e);
            _MouseWheel_ModeEvent += (source, e) => frmMain_MouseWheel_Mode_event(source, e);
            _PanaGridContrastEvent += (source, e) => frmMain_PanaGridContrast_event(source, e);
            _ShowNoiseFloorEvent += (source, e) => frmMain_ShowNoiseFloor_event(source, e);
            _SquelchEnabledEvent += (source, e) => frmMain_SquelchEnabled_event(source, e);
            _SquelchLevelEvent += (source, e) => frmMain_SquelchLevel_event(source, e);
            _ANFDelayEvent += (source, e) => frmMain_ANFDelay_event(source, e);
            _ANFTapsEvent += (source, e) => frmMain_ANFTaps_event(source, e);
            _ANFGainEvent += (source, e) => frmMain_ANFGain_event(source, e);
            _ANFLeakEvent += (source, e) => frmMain_ANFLeak_event(source, e);
            _NRDelayEvent += (source, e) => frmMain_NRDelay_event(source, e);
            _NRTapsEvent += (source, e) => frmMain_NRTaps_event(source, e);
            _NRGainEvent += (source, e) => frmMain_NRGain_event(source, e);
            _NRLeakEvent += (source, e) => frmMain_NRLeak_event(source, e);
            _ClickTuneCenterEvent += (source, e) => frmMain_ClickTuneCenter_event(source, e);
            _VFODragSnapEvent += (source, e) => frmMain_VFODragSnap_event(source, e);
            _StartLocalServerOnRunEvent += (source, e) => frmMain_StartLocalServerOnRun_event(source, e);
            _CloseServerOnExitEvent += (source, e) => frmMain_CloseServerOnExit_event(source, e);
            ShowPanAdapterWidth_Event += (source, e) => frmMain_ShowPanAdapterWidth_event(source, e);
            ShowMarkers_Event += (source, e) => frmMain_ShowMarkers_event(source, e);
            FreqInvert_Event += (source, e) => frmMain_FreqInvert_event(source, e);
            SidebandInvert_Event += (source, e) => frmMain_SidebandInvert_event(source, e);
            EncodeClockFrequency_Event += (source, e) => frmMain_EncodeClockFrequency_event(source, e);
            GammaBoost_Event += (source, e) => frmMain_GammaBoost_event(source, e);
            SpectrumLineColour_Event += (source, e) => frmMain_SpectrumLineColour_event(source, e);
            UTCDateTime_Event += (source, e) => frmMain_UTCDateTime_event(source, e);
            WaterfallDateTimeScale_Event += (source, e) => frmMain_WaterfallDateTimeScale_event(source, e);
            _ServerVersionEvent += (source, e) => frmMain_ServerVersion_event(source, e);
            _ServerOSVersionEvent += (source, e) => frmMain_ServerOSVersion_event(source, e);
            _ServerHostAPIEvent += (source, e) => frmMain_ServerHostAPI_event(source, e);
            _ServerMeterPortEvent += (source, e) => frmMain_ServerMeterPort_event(source, e);
            _ServerSpecPortEvent += (source, e) => frmMain_ServerSpecPort_event(source, e);
            ServerAudioPort_Event += (source, e) => frmMain_ServerAudioPort_event(source, e);
            QS1REncodeClockFrequency_Event += (source, e) => frmMain_QS1REncodeClockFrequency_event(source, e);
            _ServerAudioSampleRateEvent += (source, e) => frmMain_ServerAudioSampleRate_event(source, e);
            _ServerSpecSampleRateEvent += (source, e) => frmMain_ServerSpecSampleRate_event(source, e);
            _ServerSpecBlockSizeEvent += (source, e) => frmMain_ServerSpecBlockSize_event(source, e);
            _ServerSpecBandwidthsEvent += (source, e) => frmMain_ServerSpecBandwidths_event(source, e);
            _ServerSpecBandwidthIndexEvent += (source, e) => frmMain_ServerSpecBandwidthIndex_event(source, e);
            _ServerRunModeEvent += (source, e) => frmMain_ServerRunMode_event(source, e);
            _ServerAutoDCCorCh0_Event += (source, e) => frmMain_ServerAutoDCCorCh0_event(source, e);
            _ServerAutoDCCorCh1_Event += (source, e) => frmMain_ServerAutoDCCorCh1_event(source, e);
            _Server_VFO_Ch0_Event += (source, e) => frmMain_Server_VFO_Ch0_event(source, e);
            _Server_VFO_Ch1_Event += (source, e) => frmMain_Server_VFO_Ch1_event(source, e);
            _Server_VFO_Ch2_Event += (source, e) => frmMain_Server_VFO_Ch2_event(source, e);
            _Server_VFO_Ch3_Event += (source, e) => frmMain_Server_VFO_Ch3_event(source, e);
            ServerAGCMode_Event += (source, e) => frmMain_ServerAGCMode_event(source, e);
            ServerAGCMaxGain_Event += (source, e) => frmMain_ServerAGCMaxGain_event(source, e);
            ServerAGCFixedGain_Event += (source, e) => frmMain_ServerAGCFixedGain_event(source, e);
            ServerAGCHangTime_Event += (source, e) => frmMain_ServerAGCHangTime_event(source, e);
            ServerAGCSlope_Event += (source, e) => frmMain_ServerAGCSlope_event(source, e);



        }

        /// <summary>
        /// Has no body; it exists only so the subscription in SetupEvents has a target.
        /// </summary>
        private void frmMain_changing_receiver_event(object source, ChangingReceiverEvent e)
        {
        }

        // Define Event Listeners in Main for all Child Window event
        private void frmMain_ReceiverIndex_event(object source, ReceiverIndexEvent e)
        {
            // These three steps run before the validity checks, so even an ignored request stops
            // autoscroll and ends any panadapter measurement.
            AutoScrollStop();
            PanaMeasure_Started = false;
            PanaMeasure_Enabled = false;
            if (Receiver == null) return;
            // Valid indexes run from 0 to Receiver.Length - 1. With six receivers, an index of 6
            // or -1 returns here before ChangingReceiver is set, so no state is left half changed.
            if (e.ReceiverIndex < 0 || e.ReceiverIndex >= Receiver.Length) return;
            // Set only after the guards pass, and cleared as the last step below, so it is true
            // only while settings are being copied.
            ChangingReceiver = true;
            // The user's mute state is saved here and put back near the end, so the forced mute
            // below lasts only for the switch.
            bool saved_mute = Mute;
            int rcvr_idx = e.ReceiverIndex;

            // Checks the box for the selected position and clears the other five. For example,
            // index 2 leaves only RxCheckBox3 checked.
            RxCheckBox1.Checked = rcvr_idx == 0;
            RxCheckBox2.Checked = rcvr_idx == 1;
            RxCheckBox3.Checked = rcvr_idx == 2;
            RxCheckBox4.Checked = rcvr_idx == 3;
            RxCheckBox5.Checked = rcvr_idx == 4;
            RxCheckBox6.Checked = rcvr_idx == 5;
            // Mute is set only when not already muted, so the property changes that follow happen
            // with audio muted.
            if (!_Mute) Mute = true;
            // The lock is cleared before SpecCenterFreq and RxVFO are assigned further down. It is
            // then set again from the receiver's stored rx_vfo_lock.
            if (_VFOLock) VFOLock = false;
            // Only when connected, the meter, spectrum and audio streams are turned off and the
            // local IP address is sent again. Audio is switched back on at the end whether or not
            // a connection exists.
            if (Connected)
            {
                SendMeterEnable(false);
                SendSpecEnable(false);
                SendAudioEnable(false);
                SendIPAddress(LocalIPAddress);
            }
            // Maps the receiver's stored spectrum bandwidth to an entry of _ServerSpecBandwidths.
            // A negative result means no match, and the bandwidth and sample rate are then left as
            // they are.
            int bwi = GetNearestSpecBandwidthIndex(Receiver[rcvr_idx].spec_bandwidth);
            if (bwi >= 0)
            {
                // Sends the matched bandwidth, then reads the bandwidth and sample rate back in
                // that order, after the send.
                SendSpecBandwidth(_ServerSpecBandwidths[bwi]);
                GetSpecBandwidth();
                GetSpecSampleRate();
            }
            // Each stored setting is assigned through its property only while Loading, or when it
            // differs from the current backing field. For example, with Loading false and _AGCMode
            // already equal to agc_mode, the AGCMode setter is not called at all. During loading
            // every setter runs even when values match.
            if (Loading || _ADCPGAMode != Receiver[rcvr_idx].adc_pga) ADCPGAMode = Receiver[rcvr_idx].adc_pga;
            if (Loading || _ADCRandomMode != Receiver[rcvr_idx].adc_random) ADCRandomMode = Receiver[rcvr_idx].adc_random;
            if (Loading || _ModulationMode != Receiver[rcvr_idx].modulation_mode) ModulationMode = Receiver[rcvr_idx].modulation_mode;
            if (Loading || _MainRxFilterHigh != Receiver[rcvr_idx].filter_hi) MainRxFilterHigh = Receiver[rcvr_idx].filter_hi;
            if (Loading || _MainRxFilterLow != Receiver[rcvr_idx].filter_lo) MainRxFilterLow = Receiver[rcvr_idx].filter_lo;
            if (Loading || _AGCMode != Receiver[rcvr_idx].agc_mode) AGCMode = Receiver[rcvr_idx].agc_mode;
            if (Loading || _BinauralMode != Receiver[rcvr_idx].binaural_mode) BinauralMode = Receiver[rcvr_idx].binaural_mode;
            if (Loading || _NB1Mode != Receiver[rcvr_idx].nb1_mode) NB1Mode = Receiver[rcvr_idx].nb1_mode;
            if (Loading || _NB2Mode != Receiver[rcvr_idx].nb2_mode) NB2Mode = Receiver[rcvr_idx].nb2_mode;
            if (Loading || _NRMode != Receiver[rcvr_idx].nr_mode) NRMode = Receiver[rcvr_idx].nr_mode;
            if (Loading || _ANFMode != Receiver[rcvr_idx].anf_mode) ANFMode = Receiver[rcvr_idx].anf_mode;
            if (Loading || _RXEQMode != Receiver[rcvr_idx].rx_eq_mode) RXEQMode = Receiver[rcvr_idx].rx_eq_mode;
            // Same rule as the lines above; the statement is only split across two lines.
            if (Loading || _SpectrumSmoothingValue != Receiver[rcvr_idx].spectrum_smoothing_value)
                SpectrumSmoothingValue = Receiver[rcvr_idx].spectrum_smoothing_value;
            if (Loading || _SpectrumSmoothing != Receiver[rcvr_idx].spectrum_smoothing) SpectrumSmoothing = Receiver[rcvr_idx].spectrum_smoothing;
            if (Loading || _SpectrumGridMaximum != Receiver[rcvr_idx].spec_grid_hi) SpectrumGridMaximum = Receiver[rcvr_idx].spec_grid_hi;
            if (Loading || _SpectrumGridMinimum != Receiver[rcvr_idx].spec_grid_lo) SpectrumGridMinimum = Receiver[rcvr_idx].spec_grid_lo;
            if (Loading || _SpectrumGridStepSize != Receiver[rcvr_idx].spec_grid_step) SpectrumGridStepSize = Receiver[rcvr_idx].spec_grid_step;
            if (Loading || _AutoThresholdOn != Receiver[rcvr_idx].wf_auto_threshold) AutoThresholdOn = Receiver[rcvr_idx].wf_auto_threshold;
            if (Loading || _WaterfallAutoBrightness != Receiver[rcvr_idx].wf_auto_brightness)
                WaterfallAutoBrightness = Receiver[rcvr_idx].wf_auto_brightness;
            if (Loading || _WaterfallAutoContrast != Receiver[rcvr_idx].wf_auto_contrast)
                WaterfallAutoContrast = Receiver[rcvr_idx].wf_auto_contrast;
            if (Loading || _ColourScale != Receiver[rcvr_idx].wf_colours) ColourScale = Receiver[rcvr_idx].wf_colours;
            if (Loading || _WaterfallThresholdHigh != Receiver[rcvr_idx].wf_hi_threshold)
                WaterfallThresholdHigh = Receiver[rcvr_idx].wf_hi_threshold;
            if (Loading || _WaterfallThresholdLow != Receiver[rcvr_idx].wf_lo_threshold)
                WaterfallThresholdLow = Receiver[rcvr_idx].wf_lo_threshold;
            if (Loading || _GammaBoost != Receiver[rcvr_idx].wf_gamma_boost) GammaBoost = Receiver[rcvr_idx].wf_gamma_boost;
            if (Loading || _WheelTuneIndex != Receiver[rcvr_idx].wheel_tune_index) WheelTuneIndex = Receiver[rcvr_idx].wheel_tune_index;
            if (Loading || _Zoom != Receiver[rcvr_idx].zoom) Zoom = Receiver[rcvr_idx].zoom;
            if (Loading || _PeakHold != Receiver[rcvr_idx].peak_hold) PeakHold = Receiver[rcvr_idx].peak_hold;
            if (Loading || _ShowBandMarkers != Receiver[rcvr_idx].show_band_markers) ShowBandMarkers = Receiver[rcvr_idx].show_band_markers;
            if (Loading || _SquelchEnabled != Receiver[rcvr_idx].squelch_enabled) SquelchEnabled = Receiver[rcvr_idx].squelch_enabled;
            if (Loading || _SquelchLevel != Receiver[rcvr_idx].squelch_level) SquelchLevel = Receiver[rcvr_idx].squelch_level;
            // Unlike the settings above, the spectrum centre and VFO are always assigned. The
            // centre is rounded first with Math.Round, which rounds halves to even: 7100000.5
            // becomes 7100000 and 7100001.5 becomes 7100002.
            SpecCenterFreq = Math.Round(Receiver[rcvr_idx].spec_center_freq);
            RxVFO = Receiver[rcvr_idx].rx_vfo;
            // Refreshes the tooltip of this receiver's button with its stored VFO frequency.
            SetRxButtonToolTip(rcvr_idx, Receiver[rcvr_idx].rx_vfo);
            // Restores the lock only after RxVFO has been assigned, so the lock cleared earlier
            // does not block the assignment above.
            if (Loading || _VFOLock != Receiver[rcvr_idx].rx_vfo_lock) VFOLock = Receiver[rcvr_idx].rx_vfo_lock;
            SetCenterDividerPos(Receiver[rcvr_idx].center_div_pos);
            // Puts back the mute state saved at the start, which may leave audio muted if it was
            // muted before the switch.
            Mute = saved_mute;
            // Assigns the update rates their own current backing values, which runs both setters
            // again after the streams were disabled above.
            MeterUpdateRate = _MeterUpdateRate;
            SpectrumUpdateRate = _SpectrumUpdateRate;
            // Turns audio back on unconditionally, which differs from the disables above that
            // happen only when Connected.
            SendAudioEnable(true);
            // Cleared last, once every property has taken the new receiver's values.
            ChangingReceiver = false;
        }

        /// <summary>
        /// Stops any autoscroll before mirroring the run state into RunCheckBox.
        /// </summary>
        private void frmMain_RunMode_event(object source, RunModeEvent e)
        {
            AutoScrollStop();
            RunCheckBox.Checked = e.RunMode;
        }

        /// <summary>
        /// Shows the new binaural state in its checkbox.
        /// </summary>
        private void frmMain_binaural_mode_event(object source, BinauralModeEvent e)
        {
            BinauralCheckBox.Checked = e.BinauralMode;
        }

        /// <summary>
        /// Shows the new mute state in MuteCheckBox.
        /// </summary>
        private void frmMain_Mute_event(object source, MuteEvent e)
        {
            MuteCheckBox.Checked = e.Mute;
        }

        /// <summary>
        /// Updates the mode form when it is showing, then the mode label and the row of mode
        /// checkboxes.
        /// </summary>
        private void frmMain_ModulationMode_event(object source, ModulationModeEvent e)
        {
            if (ModModeForm != null)
            {
                if (ModModeForm.Visible) ModModeForm.ModulationMode = e.ModulationMode;
            }
            ModeLabel.Text = ModulationModeText(e.ModulationMode);
            // Update repaints the label at once instead of waiting for the next paint message.
            ModeLabel.Update();
            // Exactly one box is checked for the listed modes. CWL and CWU both check the single
            // cbCW box, and a mode not named here leaves every box cleared.
            cbAM.Checked = e.ModulationMode == ModulationMode.AM;
            cbSAM.Checked = (e.ModulationMode == ModulationMode.SAM);
            cbFMN.Checked = (e.ModulationMode == ModulationMode.FMN);
            cbDSB.Checked = (e.ModulationMode == ModulationMode.DSB);
            cbLSB.Checked = (e.ModulationMode == ModulationMode.LSB);
            cbUSB.Checked = (e.ModulationMode == ModulationMode.USB);
            cbCW.Checked = (e.ModulationMode == ModulationMode.CWL || e.ModulationMode == ModulationMode.CWU);
            cbDIGL.Checked = (e.ModulationMode == ModulationMode.DIGL);
            cbDIGU.Checked = (e.ModulationMode == ModulationMode.DIGU);
        }

        /// <summary>
        /// Labels the filter by the larger magnitude of its two edges, passes both edges to an open
        /// filter form, and asks for every display to be redrawn.
        /// </summary>
        private void frmMain_Filter_event(object source, FilterEvent e)
        {
            int hival;

            // Compares absolute values, so sideband and sign do not matter. For low -2700 and high
            // -300, hival is 2700 and the label reads 2.7K. With equal magnitudes the low edge is
            // used, giving the same number. Math.Abs throws OverflowException for int.MinValue.
            if (Math.Abs(e.FilterHigh) > Math.Abs(e.FilterLow))
            {
                hival = Math.Abs(e.FilterHigh);
            }
            else
            {
                hival = Math.Abs(e.FilterLow);
            }

            // hival is never negative, so only these plain digit strings can match. ToLower does
            // not change a string of digits.
            switch (hival.ToString().ToLower())
            {
                case "20000": FilterLabel.Text = "20K"; break;
                case "10000": FilterLabel.Text = "10K"; break;
                case "6000": FilterLabel.Text = "6K"; break;
                case "5000": FilterLabel.Text = "5K"; break;
                case "4000": FilterLabel.Text = "4K"; break;
                case "3000": FilterLabel.Text = "3K"; break;
                case "2700": FilterLabel.Text = "2.7K"; break;
                case "2100": FilterLabel.Text = "2.1K"; break;
                case "1000": FilterLabel.Text = "1K"; break;
                case "800": FilterLabel.Text = "800"; break;
                case "500": FilterLabel.Text = "500"; break;
                case "250": FilterLabel.Text = "250"; break;
                case "100": FilterLabel.Text = "100"; break;
                case "50": FilterLabel.Text = "50"; break;
                // Any other width shows both raw edges. For example, low 100 and high 2400 give
                // "USR 100 : 2400".
                default: FilterLabel.Text = "USR " + e.FilterLow + " : " + e.FilterHigh; break;
            }
            FilterLabel.Update();
            // Both edges are pushed only when the filter form exists and is showing, and the high
            // edge is pushed first.
            if (FilterSettingsForm != null)
            {
                if (FilterSettingsForm.Visible)
                {
                    FilterSettingsForm.MainRxFilterHigh = e.FilterHigh;
                    FilterSettingsForm.MainRxFilterLow = e.FilterLow;
                }
            }
            // A filter change requests the panadapter, centre and waterfall views plus the
            // spectrum background.
            PanaDisplayUpdate = true;
            CenterDisplayUpdate = true;
            WaterDisplayUpdate = true;
            update_spec_background = true;
        }

        /// <summary>
        /// Forwards the CW frequency only to a filter form that is showing.
        /// </summary>
        private void frmMain_CWFreq_event(object source, CWFreqEvent e)
        {
            if (FilterSettingsForm != null)
            {
                if (FilterSettingsForm.Visible) FilterSettingsForm.CWFreq = e.CWFreq;
            }
        }

        /// <summary>
        /// Picks the checkbox by a case-insensitive name: "NB1" and "nb1" both reach NB1CheckBox.
        /// </summary>
        private void frmMain_noise_event(object source, NoiseEvent e)
        {
            // Names other than the four listed are ignored. A null name throws
            // NullReferenceException at the ToLower call.
            switch (e.name.ToLower())
            {
                case "nb1":
                    NB1CheckBox.Checked = e.bvalue;
                    break;
                case "nb2":
                    NB2CheckBox.Checked = e.bvalue;
                    break;
                case "nr":
                    NRCheckBox.Checked = e.bvalue;
                    break;
                case "anf":
                    ANFCheckBox.Checked = e.bvalue;
                    break;
            }
        }

        /// <summary>
        /// Passes the mode to an open AGC form, then shows a short label for it.
        /// </summary>
        private void frmMain_AGCMode_event(object source, AGCModeEvent e)
        {
            if (AGCSettingsForm != null)
            {
                if (AGCSettingsForm.Visible) AGCSettingsForm.AGCMode = e.AGCMode;
            }

            // Any value outside the five listed AGCType members shows "???".
            switch (e.AGCMode)
            {
                case AGCType.agcOff: AGCLabel.Text = "OFF"; break;
                case AGCType.agcLong: AGCLabel.Text = "LONG"; break;
                case AGCType.agcSlow: AGCLabel.Text = "SLOW"; break;
                case AGCType.agcMedium: AGCLabel.Text = "MED"; break;
                case AGCType.agcFast: AGCLabel.Text = "FAST"; break;
                default: AGCLabel.Text = "???"; break;
            }
            // Repaints the AGC label immediately.
            AGCLabel.Update();
        }

        /// <summary>
        /// Forwards the maximum gain only to an AGC form that is showing; otherwise does nothing.
        /// </summary>
        private void frmMain_AGCMaxGain_event(object source, AGCMaxGainEvent e)
        {
            if (AGCSettingsForm != null)
            {
                if (AGCSettingsForm.Visible) AGCSettingsForm.AGCMaxGain = e.AGCMaxGain;
            }
        }

        /// <summary>
        /// Forwards the fixed gain only to an AGC form that is showing; otherwise does nothing.
        /// </summary>
        private void frmMain_AGCFixedGain_event(object source, AGCFixedGainEvent e)
        {
            if (AGCSettingsForm != null)
            {
                if (AGCSettingsForm.Visible) AGCSettingsForm.AGCFixedGain = e.AGCFixedGain;
            }
        }

        /// <summary>
        /// Forwards the hang time only to an AGC form that is showing; otherwise does nothing.
        /// </summary>
        private void frmMain_AGCHangTime_event(object source, AGCHangTimeEvent e)
        {
            if (AGCSettingsForm != null)
            {
                if (AGCSettingsForm.Visible) AGCSettingsForm.AGCHangTime = e.AGCHangTime;
            }
        }

        /// <summary>
        /// Forwards the slope only to an AGC form that is showing; otherwise does nothing.
        /// </summary>
        private void frmMain_AGCSlope_event(object source, AGCSlopeEvent e)
        {
            if (AGCSettingsForm != null)
            {
                if (AGCSettingsForm.Visible) AGCSettingsForm.AGCSlope = e.AGCSlope;
            }
        }

        /// <summary>
        /// Shows the receive EQ state in its checkbox.
        /// </summary>
        private void frmMain_rxeqmode_event(object source, RxEqModeEvent e)
        {
            RXEQCheckBox.Checked = e.RxEqMode;
        }

        /// <summary>
        /// Forwards the ADC random mode only to a QS1R settings form that is showing.
        /// </summary>
        private void frmMain_adcrandommode_event(object source, ADCRandomModeEvent e)
        {
            if (QS1RSettingsForm != null)
            {
                if (QS1RSettingsForm.Visible) QS1RSettingsForm.ADCRandomMode = e.ADCRandomMode;
            }
        }

        /// <summary>
        /// Forwards the ADC PGA mode only to a QS1R settings form that is showing.
        /// </summary>
        private void frmMain_adcpgamode_event(object source, ADCPGAModeEvent e)
        {
            if (QS1RSettingsForm != null)
            {
                if (QS1RSettingsForm.Visible) QS1RSettingsForm.ADCPGAMode = e.ADCPGAMode;
            }
        }

        /// <summary>
        /// Forwards spectrum smoothing on/off only to a display settings form that is showing.
        /// </summary>
        private void frmMain_SpectrumSmoothing_event(object source, SpectrumSmoothingEvent e)
        {
            if (DispSettingsForm != null)
            {
                if (DispSettingsForm.Visible) DispSettingsForm.SpectrumSmoothing = e.SpectrumSmoothing;
            }
        }

        /// <summary>
        /// Forwards the smoothing amount only to a display settings form that is showing.
        /// </summary>
        private void frmMain_SpectrumSmoothingValue_event(object source, SpectrumSmoothingValueEvent e)
        {
            if (DispSettingsForm != null)
            {
                if (DispSettingsForm.Visible)
                    DispSettingsForm.SpectrumSmoothingValue = e.SpectrumSmoothingValue;
            }
        }

        /// <summary>
        /// A left volume change only repaints the volume slider. The event's value is not read
        /// here.
        /// </summary>
        private void frmMain_mainvolumeleft_event(object source, MainVolumeLeftEvent e)
        {
            pbVolumeSlider.Invalidate();
        }

        /// <summary>
        /// A right volume change has no effect here.
        /// </summary>
        private void frmMain_mainvolumeright_event(object source, MainVolumeRightEvent e)
        {
        }

        /// <summary>
        /// The waterfall colour scale is rebuilt whether or not the display form is open. Only the
        /// push into the form depends on its visibility.
        /// </summary>
        private void frmMain_colour_scale_event(object source, ColourScaleEvent e)
        {
            SetupWaterfallColourScale(e.ColourScale);
            if (DispSettingsForm != null)
            {
                if (DispSettingsForm.Visible) DispSettingsForm.ColourScale = e.ColourScale;
            }
        }

        /// <summary>
        /// Zoom changes the whole view, so the background and all three displays are asked to
        /// redraw.
        /// </summary>
        private void frmMain_Zoom_event(object source, ZoomEvent e)
        {
            if (DispSettingsForm != null)
            {
                if (DispSettingsForm.Visible) DispSettingsForm.Zoom = e.Zoom;
            }
            update_spec_background = true;
            PanaDisplayUpdate = true;
            CenterDisplayUpdate = true;
            WaterDisplayUpdate = true;
        }

        /// <summary>
        /// Shows the wheel step for the new index on its button. The index is used unchecked, so it
        /// must lie within wheel_tune_list or the lookup throws.
        /// </summary>
        private void frmMain_wheel_tune_index_event(object source, WheelTuneIndexEvent e)
        {
            MouseWheelStepSizeButton.Text = FreqToStr3(wheel_tune_list[e.WheelTuneIndex]);
            MouseWheelStepSizeButton.Update();
        }

        /// <summary>
        /// The high threshold affects the waterfall only, so only its redraw flag is set.
        /// </summary>
        private void frmMain_WaterfallThresholdHigh_event(object source, WaterfallThresholdHighEvent e)
        {
            if (DispSettingsForm != null)
            {
                if (DispSettingsForm.Visible)
                    DispSettingsForm.WaterfallThresholdHigh = e.WaterfallThresholdHigh;
            }
            WaterDisplayUpdate = true;
        }

        /// <summary>
        /// Same as the high threshold: forwards the value to an open display form and sets only the
        /// waterfall redraw flag.
        /// </summary>
        private void frmMain_WaterfallThresholdLow_event(object source, WaterfallThresholdLowEvent e)
        {
            if (DispSettingsForm != null)
            {
                if (DispSettingsForm.Visible)
                    DispSettingsForm.WaterfallThresholdLow = e.WaterfallThresholdLow;
            }
            WaterDisplayUpdate = true;
        }

        /// <summary>
        /// Grid limits affect the panadapter and its background, not the waterfall, so only those
        /// two flags are set.
        /// </summary>
        private void frmMain_SpectrumGridMinimum_event(object source, SpectrumGridMinimumEvent e)
        {
            if (DispSettingsForm != null)
            {
                if (DispSettingsForm.Visible)
                    DispSettingsForm.SpectrumGridMinimum = e.SpectrumGridMinimum;
            }
            PanaDisplayUpdate = true;
            update_spec_background = true;
        }

        /// <summary>
        /// Same flags as the grid minimum: panadapter and background.
        /// </summary>
        private void frmMain_SpectrumGridMaximum_event(object source, SpectrumGridMaximumEvent e)
        {
            if (DispSettingsForm != null)
            {
                if (DispSettingsForm.Visible)
                    DispSettingsForm.SpectrumGridMaximum = e.SpectrumGridMaximum;
            }
            PanaDisplayUpdate = true;
            update_spec_background = true;
        }

        /// <summary>
        /// A new grid step also asks for the panadapter and its background to be redrawn.
        /// </summary>
        private void frmMain_SpectrumGridStepSize_event(object source, SpectrumGridStepSizeEvent e)
        {
            if (DispSettingsForm != null)
            {
                if (DispSettingsForm.Visible)
                    DispSettingsForm.SpectrumGridStepSize = e.SpectrumGridStepSize;
            }
            PanaDisplayUpdate = true;
            update_spec_background = true;
        }

        /// <summary>
        /// Forwards the server IP address only to a server settings form that is showing.
        /// </summary>
        private void frmMain_server_ip_address_event(object source, ServerIPAddressEvent e)
        {
            if (ServerSettingsForm != null)
            {
                if (ServerSettingsForm.Visible)
                    ServerSettingsForm.ServerIPAddress = e.ServerIPAddress;
            }
        }

        /// <summary>
        /// Forwards the control port only to a server settings form that is showing.
        /// </summary>
        private void frmMain_server_control_port_event(object source, ServerControlPortEvent e)
        {
            if (ServerSettingsForm != null)
            {
                if (ServerSettingsForm.Visible)
                    ServerSettingsForm.ServerControlPort = e.ServerControlPort;
            }
        }

        /// <summary>
        /// Forwards the local IP address only to a server settings form that is showing.
        /// </summary>
        private void frmMain_LocalIPAddress_event(object source, LocalIPAddressEvent e)
        {
            if (ServerSettingsForm != null)
            {
                if (ServerSettingsForm.Visible)
                    ServerSettingsForm.LocalIPAddress = e.LocalIPAddress;
            }
        }

        /// <summary>
        /// Forwards the firmware file name only to a server settings form that is showing.
        /// </summary>
        private void frmMain_firmware_filename_event(object source, FirmwareFilenameEvent e)
        {
            if (ServerSettingsForm != null)
            {
                if (ServerSettingsForm.Visible)
                    ServerSettingsForm.FirmwareFilename = e.FirmwareFilename;
            }
        }

        /// <summary>
        /// Forwards the FPGA file name only to a server settings form that is showing.
        /// </summary>
        private void frmMain_fpga_filename_event(object source, FPGAFilenameEvent e)
        {
            if (ServerSettingsForm != null)
            {
                if (ServerSettingsForm.Visible)
                    ServerSettingsForm.FPGAFilename = e.FPGAFilename;
            }
        }

        /// <summary>
        /// Shading belongs to the panadapter background, so the same two flags as the grid changes
        /// are set.
        /// </summary>
        private void frmMain_shaded_background_event(object source, ShadedBackGroundEvent e)
        {
            if (DispSettingsForm != null)
            {
                if (DispSettingsForm.Visible)
                    DispSettingsForm.ShadedBackGround = e.ShadedBackGround;
            }
            PanaDisplayUpdate = true;
            update_spec_background = true;
        }

        /// <summary>
        /// Forwards peak hold on/off to an open display form; no redraw flag is set.
        /// </summary>
        private void frmMain_peak_hold_event(object source, PeakHoldEvent e)
        {
            if (DispSettingsForm != null)
            {
                if (DispSettingsForm.Visible)
                    DispSettingsForm.PeakHold = e.PeakHold;
            }
        }

        /// <summary>
        /// Forwards the peak hold time to an open display form; no redraw flag is set.
        /// </summary>
        private void frmMain_PeakHoldTime_event(object source, PeakHoldTimeEvent e)
        {
            if (DispSettingsForm != null)
            {
                if (DispSettingsForm.Visible)
                    DispSettingsForm.PeakHoldTime = e.PeakHoldTime;
            }
        }

        /// <summary>
        /// Any change to autoscroll inertia, on or off, stops an autoscroll in progress. The
        /// event's value is not read.
        /// </summary>
        private void frmMain_autoscroll_inertia_on_event(object source, AutoScrollInertiaOnEvent e)
        {
            AutoScrollStop();
        }

        /// <summary>
        /// Has no body, so VariTune changes have no effect here.
        /// </summary>
        private void frmMain_varitune_on_event(object source, VariTuneOnEvent e)
        {
        }

        /// <summary>
        /// Forwards the auto-threshold state only to a display form that is showing.
        /// </summary>
        private void frmMain_auto_threshold_on_event(object source, AutoThresholdOnEvent e)
        {
            if (DispSettingsForm != null)
            {
                if (DispSettingsForm.Visible)
                    DispSettingsForm.AutoThresholdOn = e.AutoThresholdOn;
            }
        }

        /// <summary>
        /// Forwards the noise floor filter setting only to a display form that is showing.
        /// </summary>
        private void frmMain_noise_floor_filter_event(object source, NoiseFloorFilterEvent e)
        {
            if (DispSettingsForm != null)
            {
                if (DispSettingsForm.Visible)
                    DispSettingsForm.NoiseFloorFilter = e.NoiseFloorFilter;
            }
        }

        /// <summary>
        /// Forwards the spectrum average count to an open display form; no redraw flag is set.
        /// </summary>
        private void frmMain_SpectrumAverageCount_event(object source, SpectrumAverageCountEvent e)
        {
            if (DispSettingsForm != null)
            {
                if (DispSettingsForm.Visible)
                    DispSettingsForm.SpectrumAverageCount = e.SpectrumAverageCount;
            }
        }

        /// <summary>
        /// Forwards the waterfall average count to an open display form; no redraw flag is set.
        /// </summary>
        private void frmMain_WaterfallAverageCount_event(object source, WaterfallAverageCountEvent e)
        {
            if (DispSettingsForm != null)
            {
                if (DispSettingsForm.Visible)
                    DispSettingsForm.WaterfallAverageCount = e.WaterfallAverageCount;
            }
        }

    }
}
