/*
 * Holds the main form's user-adjustable receiver, display and connection settings as properties
 * whose setters keep the form, the server and the per-receiver records in step. Most setters
 * follow one order: clamp the incoming value to a fixed range, store it in a backing field, send
 * it to the server when Connected is true, copy it into Receiver[ReceiverIndex], and raise a
 * static event whose sender is null and whose argument carries the stored value. Copying into the
 * receiver record is usually skipped while ChangingReceiver is true, and for a few settings also
 * while Loading is true, so writes made while those flags are set leave the stored record alone.
 * Some pairs of properties (waterfall thresholds and spectrum grid limits) clamp against each
 * other so their two values always stay at least 10 apart. LocalIPAddress relies on
 * MeterUpdateRate and SpectrumUpdateRate to turn data streams back on after the address is resent.
 */
using System.Windows.Forms;
using System.Net.Sockets;
using System.Resources;


namespace SDRMAXII
{
    public partial class FormMain : Form
    {
        #region Variable Declaration

        /// <summary>
        /// Static event, so handlers added here hear changes made through any FormMain instance;
        /// they get a null sender and must read the value from the event argument.
        /// </summary>
        public static event AGCHangTimeEventHandler AGCHangTime_Event;
        public float AGCHangTime
        {
            set
            {
                // Hang time is held to 0.05 to 1.0, so a value of 2.0 is stored as 1.0 and 0.01 as
                // 0.05. Unlike most settings below, it is not copied into the receiver record.
                if (value < 0.05f) value = 0.05f;
                else if (value > 1.0f) value = 1.0f;

                _AGCHangTime = value;

                // With no connection the value is only stored; it reaches the server only on a
                // later set made while Connected is true.
                if (Connected)
                    SendAGCHangTime(_AGCHangTime);

                // The event fires after the field is written, so a handler that reads AGCHangTime
                // sees the clamped value rather than the one the caller passed in.
                if (AGCHangTime_Event != null)
                    AGCHangTime_Event(null, new AGCHangTimeEvent(_AGCHangTime));
            }
            get { return _AGCHangTime; }
        }

        public static event AGCSlopeEventHandler AGCSlope_Event;
        public float AGCSlope
        {
            set
            {
                // Slope is held to 0.1 to 3.0; for example, 5.0 is stored and sent as 3.0.
                if (value < 0.1f) value = 0.1f;
                else if (value > 3.0f) value = 3.0f;
                _AGCSlope = value;

                if (Connected)
                    SendAGCSlope(_AGCSlope);

                if (AGCSlope_Event != null)
                    AGCSlope_Event(null, new AGCSlopeEvent(_AGCSlope));
            }
            get { return _AGCSlope; }
        }

        public static event RxEqModeEventHandler rxeqmode_event;
        public bool RXEQMode
        {
            set
            {
                _RXEQMode = value;

                if (Connected)
                    SendRXEQ(_RXEQMode);

                // The receiver record is written only when a Receiver array exists and no receiver
                // switch is in progress. ReceiverIndex must be a valid index into Receiver
                // whenever this runs.
                if (!ChangingReceiver && Receiver != null)
                    Receiver[ReceiverIndex].rx_eq_mode = _RXEQMode;

                if (rxeqmode_event != null)
                    rxeqmode_event(null, new RxEqModeEvent(_RXEQMode));
            }
            get { return _RXEQMode; }
        }

        public static event ADCRandomModeEventHandler adcrandommode_event;
        public bool ADCRandomMode
        {
            set
            {
                _ADCRandomMode = value;

                if (Connected)
                    SendRandom(_ADCRandomMode);

                // Same guard as RXEQMode: the random setting goes to the server at once but is
                // copied into the selected receiver's record only outside a receiver switch.
                if (!ChangingReceiver && Receiver != null)
                    Receiver[ReceiverIndex].adc_random = _ADCRandomMode;

                if (adcrandommode_event != null)
                    adcrandommode_event(null, new ADCRandomModeEvent(_ADCRandomMode));
            }
            get { return _ADCRandomMode; }
        }

        public static event ADCPGAModeEventHandler adcpgamode_event;
        public bool ADCPGAMode
        {
            set
            {
                _ADCPGAMode = value;

                if (Connected)
                    SendPGA(_ADCPGAMode);

                // The PGA flag is stored in the record's adc_pga field under the same
                // ChangingReceiver guard as the other ADC option.
                if (!ChangingReceiver && Receiver != null)
                    Receiver[ReceiverIndex].adc_pga = _ADCPGAMode;

                if (adcpgamode_event != null)
                    adcpgamode_event(null, new ADCPGAModeEvent(_ADCPGAMode));
            }
            get { return _ADCPGAMode; }
        }

        public static event SpectrumSmoothingEventHandler SpectrumSmoothing_Event;
        public bool SpectrumSmoothing
        {
            set
            {
                _SpectrumSmoothing = value;
                
                if (Connected)
                    SendDisplayAveraging(_SpectrumSmoothing);

                // The on/off smoothing flag goes to the server through SendDisplayAveraging, while
                // the amount of smoothing is set separately through SpectrumSmoothingValue.
                if (!ChangingReceiver && Receiver != null)
                    Receiver[ReceiverIndex].spectrum_smoothing = _SpectrumSmoothing;

                if (SpectrumSmoothing_Event != null)
                    SpectrumSmoothing_Event(null, new SpectrumSmoothingEvent(_SpectrumSmoothing));
            }
            get { return _SpectrumSmoothing; }
        }

        public static event SpectrumSmoothingValueEventHandler SpectrumSmoothingValue_Event;
        public float SpectrumSmoothingValue
        {
            set
            {
                // The value is kept as a percentage from 0 to 100, so -5 becomes 0 and 150 becomes
                // 100.
                if (value < 0) value = 0;
                else if (value > 100) value = 100;

                _SpectrumSmoothingValue = value;

                // The server takes a fraction rather than a percentage: a stored 75 is sent as 75
                // / 100 = 0.75.
                if (Connected)
                    SendDisplaySmoothing((float)(_SpectrumSmoothingValue / 100));

                // This record write checks only that Receiver is non-null; it has no
                // ChangingReceiver test.
                if (Receiver != null)
                    Receiver[ReceiverIndex].spectrum_smoothing_value = _SpectrumSmoothingValue;

                if (SpectrumSmoothingValue_Event != null)
                    SpectrumSmoothingValue_Event(null, new SpectrumSmoothingValueEvent(_SpectrumSmoothingValue));
            }
            get { return _SpectrumSmoothingValue; }
        }

        public static event MainVolumeLeftEventHandler mainvolumeleft_event;
        public float MainVolumeLeft
        {
            set
            {
                // Volume is a gain from 0.0 to 1.0, so 1.3 is stored as 1.0 and -0.2 as 0.0.
                if (value < 0.0f) value = 0.0f;
                else if (value > 1.0f)
                {
                    value = 1.0f;
                }
                _MainVolumeLeft = value;

                // While Mute is true the new level is stored and recorded but not sent, so a
                // change made while muted does not reach the server through this setter.
                if (Connected && !Mute)
                    SendMainVolume(_MainVolumeLeft, false);

                if (!ChangingReceiver && Receiver != null)
                    Receiver[ReceiverIndex].main_vol_left = _MainVolumeLeft;

                if (mainvolumeleft_event != null)
                    mainvolumeleft_event(null, new MainVolumeLeftEvent(_MainVolumeLeft));
            }
            get { return _MainVolumeLeft; }
        }

        public static event MainVolumeRightEventHandler mainvolumeright_event;
        public float MainVolumeRight
        {
            set
            {
                // Same 0.0 to 1.0 range as the left channel.
                if (value < 0.0f) value = 0.0f;
                else if (value > 1.0f)
                {
                    value = 1.0f;
                }
                // Right volume is stored, recorded and announced, but this setter sends nothing to
                // the server.
                _MainVolumeRight = value;

                if (!ChangingReceiver && Receiver != null)
                    Receiver[ReceiverIndex].main_vol_right = _MainVolumeRight;

                if (mainvolumeright_event != null)
                    mainvolumeright_event(null, new MainVolumeRightEvent(_MainVolumeRight));
            }
            get { return _MainVolumeRight; }
        }

        public static event ColourScaleEventHandler colour_scale_event;
        public int ColourScale
        {
            set
            {
                // The colour scale index is stored as given, with no range check.
                _ColourScale = value;

                // Besides the receiver-switch guard, the record is also left alone while Loading
                // is true.
                if (!ChangingReceiver && !Loading && Receiver != null)
                    Receiver[ReceiverIndex].wf_colours = _ColourScale;

                if (colour_scale_event != null)
                    colour_scale_event(null, new ColourScaleEvent(_ColourScale));
            }
            get { return _ColourScale; }
        }

        public static event ZoomEventHandler Zoom_Event;
        public float Zoom
        {
            set
            {
                // The old zoom is kept before clamping so the setter can tell afterwards whether
                // the view got wider.
                float prev = _Zoom;

                // Zoom runs from 1x to 16x; the lower limit of 1 also keeps the division by _Zoom
                // below from ever dividing by zero.
                if (value < 1.0f) value = 1.0f;
                else if (value > 16.0f) value = 16.0f;

                _Zoom = value;

                if (!ChangingReceiver && !Loading && Receiver != null)
                    Receiver[ReceiverIndex].zoom = _Zoom;

                // The visible half-span is 80 percent of half the server spectrum sample rate,
                // divided by zoom and truncated to int. With a rate of 96000 and zoom 2: 96000 / 2
                // = 48000, times 0.8 = 38400, divided by 2 = 19200, so the display runs from
                // -19200 to +19200.
                int sps = (int)(_ServerSpecSampleRate / 2.0f * 0.8 / _Zoom);
                rx_display_high_limit = sps;
                rx_display_low_limit = -sps;

                // Listeners are told about the new zoom before the centre frequency is reassigned.
                // When zoom went down, SpecCenterFreq is set to its own current value so that its
                // setter runs again with the wider limits already in place.
                if (Zoom_Event != null)
                    Zoom_Event(null, new ZoomEvent(_Zoom));

                // if zoom decreased...
                if (_Zoom < prev) SpecCenterFreq = _SpecCenterFreq;
            }
            get { return _Zoom; }
        }

        public static event WheelTuneIndexEventHandler wheel_tune_index_event;
        public int WheelTuneIndex
        {
            set
            {
                // The index is held to valid positions in wheel_tune_list; with a list of 8
                // entries, 12 becomes 7 and -3 becomes 0.
                if (value < 0) value = 0;
                else if (value >= wheel_tune_list.Length) value = wheel_tune_list.Length - 1;

                _WheelTuneIndex = value;

                if (!ChangingReceiver && Receiver != null)
                    Receiver[ReceiverIndex].wheel_tune_index = _WheelTuneIndex;

                if (wheel_tune_index_event != null)
                    wheel_tune_index_event(null, new WheelTuneIndexEvent(_WheelTuneIndex));
            }
            get { return _WheelTuneIndex; }
        }

        public static event WaterfallThresholdHighEventHandler WaterfallThresholdHigh_Event;
        public int WaterfallThresholdHigh
        {
            set
            {
                // The high threshold is first held to -160 to 10, then raised to at least low +
                // 10. With low at -100, a request of -105 is stored as -90. Because low never
                // exceeds 0, low + 10 never exceeds 10, so the second step cannot push the value
                // outside its range.
                if (value < -160) value = -160;
                else if (value > 10) value = 10;

                // don't let user drag one threshold past the other
                if (value < _WaterfallThresholdLow + 10)
                    value = _WaterfallThresholdLow + 10;

                _WaterfallThresholdHigh = value;

                if (!ChangingReceiver && Receiver != null)
                    Receiver[ReceiverIndex].wf_hi_threshold = _WaterfallThresholdHigh;

                if (WaterfallThresholdHigh_Event != null)
                    WaterfallThresholdHigh_Event(null, new WaterfallThresholdHighEvent(_WaterfallThresholdHigh));
            }
            get { return _WaterfallThresholdHigh; }
        }

        public static event WaterfallThresholdLowEventHandler WaterfallThresholdLow_Event;
        public int WaterfallThresholdLow
        {
            set
            {
                // The low threshold is held to -170 to 0, then lowered to at most high - 10. With
                // high at -50, a request of -45 is stored as -60. High is never below -160, so
                // high - 10 never goes below -170.
                if (value < -170) value = -170;
                else if (value > 0) value = 0;

                // don't let user drag one threshold past the other
                if (value > _WaterfallThresholdHigh - 10)
                    value = _WaterfallThresholdHigh - 10;

                _WaterfallThresholdLow = value;

                if (!ChangingReceiver && Receiver != null)
                    Receiver[ReceiverIndex].wf_lo_threshold = _WaterfallThresholdLow;

                if (WaterfallThresholdLow_Event != null)
                    WaterfallThresholdLow_Event(null, new WaterfallThresholdLowEvent(_WaterfallThresholdLow));
            }
            get { return _WaterfallThresholdLow; }
        }

        public static event SpectrumGridMinimumEventHandler SpectrumGridMinimum_Event;
        public int SpectrumGridMinimum
        {
            set
            {
                // Same scheme as the waterfall thresholds, except the check reads the
                // SpectrumGridMaximum property rather than its backing field. With a maximum of
                // -20, a minimum of -15 is stored as -30.
                if (value < -170) value = -170;
                else if (value > 0) value = 0;

                // don't let user drag one minimum past the other
                if (value > SpectrumGridMaximum - 10)
                    value = SpectrumGridMaximum - 10;

                _SpectrumGridMinimum = value;

                if (!ChangingReceiver && Receiver != null)
                    Receiver[ReceiverIndex].spec_grid_lo = _SpectrumGridMinimum;

                if (SpectrumGridMinimum_Event != null)
                    SpectrumGridMinimum_Event(null, new SpectrumGridMinimumEvent(_SpectrumGridMinimum));
            }
            get { return _SpectrumGridMinimum; }
        }

        public static event SpectrumGridMaximumEventHandler SpectrumGridMaximum_Event;
        public int SpectrumGridMaximum
        {
            set
            {
                // The maximum is held to -160 to 10 and then kept at least 10 above
                // SpectrumGridMinimum; with a minimum of -120, a request of -125 becomes -110.
                if (value < -160) value = -160;
                else if (value > 10) value = 10;

                // don't let user drag one minimum past the other
                if (value < SpectrumGridMinimum + 10)
                    value = SpectrumGridMinimum + 10;

                _SpectrumGridMaximum = value;

                if (!ChangingReceiver && Receiver != null)
                    Receiver[ReceiverIndex].spec_grid_hi = _SpectrumGridMaximum;

                if (SpectrumGridMaximum_Event != null)
                    SpectrumGridMaximum_Event(null, new SpectrumGridMaximumEvent(_SpectrumGridMaximum));
            }
            get { return _SpectrumGridMaximum; }
        }

        public static event SpectrumGridStepSizeEventHandler SpectrumGridStepSize_Event;
        public int SpectrumGridStepSize
        {
            set
            {
                // Grid step is held to 1 to 20.
                if (value < 1) value = 1;
                else if (value > 20) value = 20;

                _SpectrumGridStepSize = value;

                if (!ChangingReceiver && Receiver != null)
                    Receiver[ReceiverIndex].spec_grid_step = _SpectrumGridStepSize;

                if (SpectrumGridStepSize_Event != null)
                    SpectrumGridStepSize_Event(null, new SpectrumGridStepSizeEvent(_SpectrumGridStepSize));
            }
            get { return _SpectrumGridStepSize; }
        }

        public static event ServerIPAddressEventHandler server_ip_address_event;
        public string ServerIPAddress
        {
            set
            {
                // The server address is only stored and announced; nothing is sent or reconnected
                // here.
                _ServerIPAddress = value;

                if (server_ip_address_event != null)
                    server_ip_address_event(null, new ServerIPAddressEvent(_ServerIPAddress));
            }
            get { return _ServerIPAddress; }
        }

        public static event ServerControlPortEventHandler server_control_port_event;
        public int ServerControlPort
        {
            set
            {
                // The port is stored without a range check.
                _ServerControlPort = value;

                if (server_control_port_event != null)
                    server_control_port_event(null, new ServerControlPortEvent(_ServerControlPort));
            }
            get { return _ServerControlPort; }
        }

        public static event LocalIPAddressEventHandler _LocalIPAddressEvent;
        public string LocalIPAddress
        {
            set
            {
                // When connected, the meter, spectrum and audio streams are switched off before
                // the new local address is sent. While a receiver switch is in progress they are
                // left off after the address is sent.
                _LocalIPAddress = value;

                if (Connected)
                {
                    SendMeterEnable(false);
                    SendSpecEnable(false);
                    SendAudioEnable(false);
                    SendIPAddress(LocalIPAddress);
                    if (!ChangingReceiver)
                    {
                        // Assigning the rates to themselves re-runs their setters. For
                        // MeterUpdateRate that resends the rate and re-enables the meter when the
                        // rate is above 0, so streams stay off if their saved rate is 0. Audio is
                        // switched back on last.
                        MeterUpdateRate = _MeterUpdateRate;
                        SpectrumUpdateRate = _SpectrumUpdateRate;
                        SendAudioEnable(true);
                    }
                }

                if (_LocalIPAddressEvent != null)
                    _LocalIPAddressEvent(null, new LocalIPAddressEvent(_LocalIPAddress));
            }
            get { return _LocalIPAddress; }
        }

        public static event FirmwareFilenameEventHandler firmware_filename_event;
        public string FirmwareFilename
        {
            set
            {
                // The file names are stored and announced only; nothing here checks that the files
                // exist.
                _FirmwareFilename = value;

                if (firmware_filename_event != null)
                    firmware_filename_event(null, new FirmwareFilenameEvent(_FirmwareFilename));
            }
            get { return _FirmwareFilename; }
        }

        public static event FPGAFilenameEventHandler fpga_filename_event;
        public string FPGAFilename
        {
            set
            {
                _FPGAFilename = value;

                if (fpga_filename_event != null)
                    fpga_filename_event(null, new FPGAFilenameEvent(_FPGAFilename));
            }
            get { return _FPGAFilename; }
        }

        public static event ShadedBackGroundEventHandler shaded_background_event;
        public bool ShadedBackGround
        {
            set
            {
                _ShadedBackGround = value;

                if (shaded_background_event != null)
                    shaded_background_event(null, new ShadedBackGroundEvent(_ShadedBackGround));
            }
            get { return _ShadedBackGround; }
        }

        public static event PeakHoldEventHandler peak_hold_event;
        public bool PeakHold
        {
            set
            {
                _PeakHold = value;

                // The peak hold flag is kept per receiver, while the peak hold time below is not
                // copied into the record.
                if (!ChangingReceiver && Receiver != null)
                    Receiver[ReceiverIndex].peak_hold = _PeakHold;

                if (peak_hold_event != null)
                    peak_hold_event(null, new PeakHoldEvent(_PeakHold));
            }
            get { return _PeakHold; }
        }

        public static event PeakHoldTimeEventHandler PeakHoldTime_Event;
        public int PeakHoldTime
        {
            set
            {
                // Hold time is held to 1 to 50; 0 becomes 1.
                if (value < 1) value = 1;
                else if (value > 50) value = 50;
                _PeakHoldTime = value;

                if (PeakHoldTime_Event != null)
                    PeakHoldTime_Event(null, new PeakHoldTimeEvent(_PeakHoldTime));
            }
            get { return _PeakHoldTime; }
        }

        public static event AutoScrollInertiaOnEventHandler autoscroll_inertia_on_event;
        public bool AutoScrollInertiaOn
        {
            set
            {
                // These display and tuning options are only stored and announced; this setter
                // neither sends them to the server nor records them per receiver.
                _AutoScrollInertiaOn = value;

                if (autoscroll_inertia_on_event != null)
                    autoscroll_inertia_on_event(null, new AutoScrollInertiaOnEvent(_AutoScrollInertiaOn));
            }
            get { return _AutoScrollInertiaOn; }
        }

        public static event VariTuneOnEventHandler varitune_on_event;
        public bool VariTuneOn
        {
            set
            {
                _VariTuneOn = value;

                if (varitune_on_event != null)
                    varitune_on_event(null, new VariTuneOnEvent(_VariTuneOn));
            }
            get { return _VariTuneOn; }
        }

        public static event AutoThresholdOnEventHandler auto_threshold_on_event;
        public bool AutoThresholdOn
        {
            set
            {
                _AutoThresholdOn = value;

                // The waterfall auto-threshold flag is recorded per receiver under the usual
                // guard.
                if (!ChangingReceiver && Receiver != null)
                    Receiver[ReceiverIndex].wf_auto_threshold = _AutoThresholdOn;

                if (auto_threshold_on_event != null)
                    auto_threshold_on_event(null, new AutoThresholdOnEvent(_AutoThresholdOn));
            }
            get { return _AutoThresholdOn; }
        }

        public static event NoiseFloorFilterEventHandler noise_floor_filter_event;
        public bool NoiseFloorFilter
        {
            set
            {
                // Only stored and announced.
                _NoiseFloorFilter = value;

                if (noise_floor_filter_event != null)
                    noise_floor_filter_event(null, new NoiseFloorFilterEvent(_NoiseFloorFilter));
            }
            get { return _NoiseFloorFilter; }
        }

        public static event SquelchEnabledEventHandler _SquelchEnabledEvent;
        public bool SquelchEnabled
        {
            set
            {
                _SquelchEnabled = value;

                // Squelch on/off is sent with fixed extra arguments 0 and true, which differ from
                // the 0 and false passed when the threshold is sent.
                if (Connected)
                    SendSquelchEnable(_SquelchEnabled, 0, true);

                if (!ChangingReceiver && Receiver != null)
                    Receiver[ReceiverIndex].squelch_enabled = _SquelchEnabled;

                if (_SquelchEnabledEvent != null)
                    _SquelchEnabledEvent(null, new SquelchEnabledEvent(_SquelchEnabled));
            }
            get { return _SquelchEnabled; }
        }

        public static event SquelchLevelEventHandler _SquelchLevelEvent;
        public float SquelchLevel
        {
            set
            {
                // The upper limit comes from WFAutoAdjustMinThresholdDist instead of a constant,
                // and the lower limit is -150. The upper check runs first.
                if (value > WFAutoAdjustMinThresholdDist) value = WFAutoAdjustMinThresholdDist;
                else if (value < -150.0f) value = -150.0f;
                _SquelchLevel = value;

                if (Connected)
                    SendSquelchThreshold(_SquelchLevel, 0, false);

                // Like ColourScale and Zoom, the squelch level is not written to the record while
                // Loading is true.
                if (!ChangingReceiver && !Loading && Receiver != null)
                    Receiver[ReceiverIndex].squelch_level = _SquelchLevel;

                if (_SquelchLevelEvent != null)
                    _SquelchLevelEvent(null, new SquelchLevelEvent(_SquelchLevel));
            }
            get { return _SquelchLevel; }
        }

        public static event SpectrumAverageCountEventHandler SpectrumAverageCount_Event;
        public int SpectrumAverageCount
        {
            set
            {
                // Spectrum averaging takes 1 to 128 frames, so 0 becomes 1 and averaging is never
                // turned off through this value.
                if (value < 1) value = 1;
                else if (value > 128) value = 128;
                _SpectrumAverageCount = value;

                if (SpectrumAverageCount_Event != null)
                    SpectrumAverageCount_Event(null, new SpectrumAverageCountEvent(_SpectrumAverageCount));
            }
            get { return _SpectrumAverageCount; }
        }

        public static event WaterfallAverageCountEventHandler WaterfallAverageCount_Event;
        public int WaterfallAverageCount
        {
            set
            {
                // Waterfall averaging takes 1 to 25.
                if (value < 1) value = 1;
                else if (value > 25) value = 25;
                _WaterfallAverageCount = value;

                if (WaterfallAverageCount_Event != null)
                    WaterfallAverageCount_Event(null, new WaterfallAverageCountEvent(_WaterfallAverageCount));
            }
            get { return _WaterfallAverageCount; }
        }

        public static event MeterUpdateRateEventHandler _MeterUpdateRateEvent;
        public int MeterUpdateRate
        {
            set
            {
                // Meter rate runs from 0 to 40; 0 is allowed and means the meter is switched off
                // instead of being sent a rate of 0.
                if (value < 0) value = 0;
                else if (value > 40) value = 40;
                _MeterUpdateRate = value;

                if (Connected)
                {
                    // At 0 only the disable command goes out. For a positive rate, the rate is
                    // sent before the enable command, so the meter starts at the new rate.
                    if (_MeterUpdateRate <= 0)
                        SendMeterEnable(false);
                    else
                    {
                        SendMeterRate(_MeterUpdateRate);
                        SendMeterEnable(true);
                    }
                }

                if (_MeterUpdateRateEvent != null)
                    _MeterUpdateRateEvent(null, new MeterUpdateRateEvent(_MeterUpdateRate));
            }
            get { return _MeterUpdateRate; }
        }

        public static event MeterAverageCountEventHandler _MeterAverageCountEvent;
        public int MeterAverageCount
        {
            set
            {
                // Meter averaging takes 1 to 64; this value is only stored and announced.
                if (value < 1) value = 1;
                else if (value > 64) value = 64;
                _MeterAverageCount = value;

                if (_MeterAverageCountEvent != null)
                    _MeterAverageCountEvent(null, new MeterAverageCountEvent(_MeterAverageCount));
            }
            get { return _MeterAverageCount; }
        }

        /// <summary>
        /// Static notification for SpectrumUpdateRate, the setting that LocalIPAddress re-applies
        /// after the address is resent.
        /// </summary>
        public static event SpectrumUpdateRateEventHandler _SpectrumUpdateRateEvent;
        #endregion
    }
}
