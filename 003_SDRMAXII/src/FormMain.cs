/*
 * Holds the state of the main receiver window: display and tuning constants, mouse drag and
 * measurement flags, inertial scroll values, and buffers for spectrum, waterfall, peak-hold and
 * noise-floor data. The spectrum, meter and audio streams each get the same group of fields: a
 * thread, a run flag, an AutoResetEvent, a UdpClient, a port number, an endpoint and three byte
 * and packet counters. Each setting has a static delegate field, and many are paired with an
 * instance field holding the current value. Saved tool-window positions, the controls and the
 * child form references make up the rest, and every field not initialised here starts at its C#
 * default.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Text;
using System.Timers;
using System.Windows.Forms;
using System.Net;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Threading;
using System.IO.Ports;

namespace SDRMAXII
{
    public partial class FormMain : Form
    {
        #region Variable Definitions

        /// <summary>
        /// Just below one, so repeated multiplication shrinks a value very slowly: 0.9999 applied
        /// 1000 times leaves about 90.5% of it (0.9999^1000 ≈ 0.905).
        /// </summary>
        private const double autoscroll_slowdown_rate = 0.9999;
        /// <summary>
        /// Read against the slowdown rate, a value of 1000 multiplied by 0.9999 once per step needs
        /// about 46,000 steps (ln 100 / 0.0001 ≈ 46,050) to fall below 10.0.
        /// </summary>
        private const double autoscroll_stop_threshold = 10.0;

        private const int StickySize = 10;
        /// <summary>
        /// 2 is the Win32 hit-test code for a window's caption area. A hit-test answer carrying
        /// this code lets Windows drag the window as if it were grabbed by its title bar.
        /// </summary>
        private const int HTCAPTION = 2;

        private bool VolumeSlider_down = false;

        /// <summary>
        /// The Thread reference is null until a thread object is created and stored. The go flag
        /// beside it starts false.
        /// </summary>
        private Thread DisplayUpdateThread;
        private bool DisplayUpdateThreadGo = false;

        /// <summary>
        /// Pana, Center and Water match the pbPana, pbCenter and pbWater picture boxes declared
        /// below. Each has its own flag, so one area can be marked for update without the other
        /// two.
        /// </summary>
        private bool PanaUpdateQueued = false;
        private bool CenterUpdateQueued = false;
        private bool WaterUpdateQueued = false;

        /// <summary>
        /// A float distance. It is kept as a named constant so the auto-adjust threshold spacing
        /// can be changed in one place.
        /// </summary>
        private const float WFAutoAdjustMinThresholdDist = 20.0f;

        /// <summary>
        /// As an enum field it starts at the MouseMode member whose value is zero until it is
        /// assigned.
        /// </summary>
        private MouseMode mouse_mode;

        private bool dragging = false;
        /// <summary>
        /// Recorded with the filter edges below. The VFO value is a double, while the filter edges
        /// are whole ints.
        /// </summary>
        private double rx_vfo_down;
        private int filter_down_low;
        private int filter_down_high;

        /// <summary>
        /// PanaMeasure_Enabled and PanaMeasure_Started are separate flags, so the measure mode can
        /// be on before any first point is placed. The two int points are pixel corners. For
        /// example, X1 = 100 and X2 = 250 span 150 pixels.
        /// </summary>
        private bool PanaMeasure_Enabled = false;
        private bool PanaMeasure_Started = false;
        private int PanaMeasure_X1 = 0;
        private int PanaMeasure_Y1 = 0;
        private int PanaMeasure_X2 = 0;
        private int PanaMeasure_Y2 = 0;
        private double marker_down_dBm;

        /// <summary>
        /// Both server clients start null. Any code using them must first check for null, because
        /// no connection exists until one is created.
        /// </summary>
        private TcpClient server_tcp = null;
        private UdpClient server_udp = null;
        private IPEndPoint ep;

        /// <summary>
        /// Starts at 1.0, the neutral value for a multiplier.
        /// </summary>
        private double curvhf = 1.0;

        /// <summary>
        /// A float ring with an int write position beside it. A write position on a ring of length
        /// N stays in 0 to N-1. For example, with N = 8, position 7 is followed by position 0.
        /// </summary>
        private float[] spec_avg_ring_buf;
        private int spec_avg_ring_buf_wr;
        /// <summary>
        /// A separate output array, so averaged results can be read without touching the ring being
        /// written.
        /// </summary>
        private float[] spec_avg_buf_out;

        /// <summary>
        /// A thread field with its own go flag. Both start unset: the thread is null and the flag
        /// is false.
        /// </summary>
        private Thread clockThread = null;
        private bool clock_thread_go = false;

        private Thread AutoScrollThread = null;
        private bool autoscroll_thread_go = false;
        /// <summary>
        /// A third flag next to go, so the scroll thread's running state and its in-progress state
        /// can be told apart.
        /// </summary>
        private bool autoscroll_thread_busy = false;
        /// <summary>
        /// The auto-scroll group keeps frequencies as doubles. The old and new values sit side by
        /// side, with a flag and an int timer marking when a new frequency has arrived.
        /// </summary>
        private double autoscroll_spec_freq;
        private double autoscroll_rx_vfo_offset;
        private double autoscroll_old_freq;
        private double autoscroll_new_freq;
        private bool autoscroll_new_freq_flag;
        private int autoscroll_new_freq_timer;
        private int autoscroll_timer = 0;
        /// <summary>
        /// Unlike the other auto-scroll doubles, autoscroll_peak_rate is explicitly initialised to
        /// 0.0. autoscroll_inertia is left at its default, which is also 0.0.
        /// </summary>
        private double autoscroll_inertia;
        private double autoscroll_peak_rate = 0.0;
        /// <summary>
        /// The current and previous mouse-down states are kept as a pair, so a change between two
        /// samples can be seen. Previous false and current true marks a new press.
        /// </summary>
        private bool autoscroll_mouse_down = false;
        private bool autoscroll_mouse_down_prev = false;
        private bool autoscroll_go = false;
        private double spec_scroll_speed;

        // waterfall display vars
        private float[] waterfall_data = null;
        /// <summary>
        /// Parallel arrays for the waterfall: bitmaps, a line index per bitmap, and date and time
        /// entries per line. They must stay in step in length and order, and all start null.
        /// </summary>
        private Bitmap[] waterfall_bmp = null;
        private int[] waterfall_bmp_line = null;
        /// <summary>
        /// An int upper bound for the waterfall line indexes held in waterfall_bmp_line.
        /// </summary>
        private int max_waterfall_lines;
        private TWaterfallLineDateTime[] waterfall_bmp_line_dt = null;

        /// <summary>
        /// A fall factor below one. A peak of 10 units multiplied by 0.7 three times drops to 3.43.
        /// </summary>
        private const float peak_data_fall_coeff = 0.7f;

        private int waterfall_counter;

        /// <summary>
        /// The S-meter scale limits. dB_range equals SMeter_max_dBm minus SMeter_min_dBm: 10 -
        /// (-150) = 160. Changing either limit means changing dB_range by hand.
        /// </summary>
        private const int SMeter_min_dBm = -150;
        private const int SMeter_max_dBm = 10;
        private const int dB_range = 160;
        /// <summary>
        /// Its value agrees with π/180 to single-precision accuracy. Multiplying start_angle
        /// (-25.0) by it gives about -0.436, the same angle in radians.
        /// </summary>
        private const double pi180 = 0.01745329238474369;
        private const double start_angle = -25.0;
        private const double end_angle = 25.0;
        /// <summary>
        /// Derived at compile time: 25.0 - (-25.0) = 50.0 degrees between the two ends of the meter
        /// arc.
        /// </summary>
        private const double span_angle = end_angle - start_angle;
        
        /// <summary>
        /// A public array, so other classes can read or replace the colour scale directly.
        /// </summary>
        public TColour[] waterfall_colour_scale;

        private TWFAutoAdjustData[] WFAutoAdjustData;

        
        #endregion
        
        #region Server Handlers

        /// <summary>
        /// These delegate fields are static, so one subscriber list is shared by every FormMain
        /// instance rather than held by each form.
        /// </summary>
        private static ServerVersionEventHandler serverVersionChanged;

        private static ServerOSVersionEventHandler serverOSVersionChanged;

        private static ServerHostAPIEventHandler serverHostAPIChanged;

        private static QS1REncodeClockFrequencyEventHandler qs1rEncodeClockFrequencyChanged;

        /// <summary>
        /// CAT settings kept as public ints, readable and writable from outside the form.
        /// </summary>
        public int CATPort;
        public int CATType;
        public int CATSpeed;
        public int CATCIV;

        /// <summary>
        /// The last VFO frequency and the last receive or transmit state. Comparing a fresh value
        /// against them tells whether anything changed.
        /// </summary>
        public double OldRxVFO;
        public bool OldRxTx;


        private static ServerMeterPortEventHandler serverMeterPortChanged;

        private static ServerSpecPortEventHandler serverSpecPortChanged;

        private static ServerAudioPortEventHandler serverAudioPortChanged;

        private static ServerRunModeEventHandler serverRunModeChanged;
        /// <summary>
        /// Backing values for server state are private, unlike the public receiver fields further
        /// down. Outside classes cannot set them directly.
        /// </summary>
        private bool _ServerRunMode;

        private static ServerModulationModeEventHandler serverModulationModeChanged;
        private ModulationMode _ServerModulationMode;

        private static ServerSpecSampleRateEventHandler serverSpecSampleRateChanged;

        private static ServerAudioSampleRateEventHandler serverAudioSampleRateChanged;

        private static ServerSpecBlockSizeEventHandler serverSpecBlockSizeChanged;

        private static ServerSpecBandwidthsEventHandler serverSpecBandwidthsChanged;
        /// <summary>
        /// A public array of bandwidths and a public int index into it. With four entries the valid
        /// index range is 0 to 3.
        /// </summary>
        public float[] _ServerSpecBandwidths;

        private static ServerSpecBandwidthIndexEventHandler serverSpecBandwidthIndexChanged;
        public int _ServerSpecBandwidthIndex;

        private static ServerAutoDCCorCh0_EventHandler serverAutoDCCorCh0Changed;
        /// <summary>
        /// One float correction per input channel: channel 0 here and channel 1 below.
        /// </summary>
        private float _ServerAutoDCCorCh0;

        private static ServerAutoDCCorCh1_EventHandler serverAutoDCCorCh1Changed;
        private float _ServerAutoDCCorCh1;

        /// <summary>
        /// Four VFO handlers, numbered channel 0 to channel 3.
        /// </summary>
        private static Server_VFO_Ch0_EventHandler serverVFOCh0Changed;

        private static Server_VFO_Ch1_EventHandler serverVFOCh1Changed;

        private static Server_VFO_Ch2_EventHandler serverVFOCh2Changed;

        private static Server_VFO_Ch3_EventHandler serverVFOCh3Changed;

        private static ServerAGCModeEventHandler serverAGCModeChanged;

        private static ServerAGCMaxGainEventHandler serverAGCMaxGainChanged;

        private static ServerAGCFixedGainEventHandler serverAGCFixedGainChanged;

        private static ServerAGCHangTimeEventHandler serverAGCHangTimeChanged;

        private static ServerAGCSlopeEventHandler serverAGCSlopeChanged;

        #region Audio

        /// <summary>
        /// The audio stream follows the same field pattern as the spectrum and meter streams.
        /// AutoResetEvent, once set, releases a single waiting thread and then resets by itself.
        /// </summary>
        private Thread audio_stream_Thread;
        private bool audio_stream_thread_go;

        /// <summary>
        /// An ADPCM object held beside the byte array, which holds the raw incoming audio bytes.
        /// </summary>
        private ADPCM adpcm;
        private byte[] new_audio_stream_data;

        AutoResetEvent audio_stream_are_rx;
        private UdpClient audio_stream_subscriber;
        /// <summary>
        /// The current port is stored as an int. Comparing it with a newly configured port shows
        /// whether the subscriber must be recreated.
        /// </summary>
        private int audio_stream_subscriber_current_port;
        IPEndPoint asep;

        private int audio_stream_bytes_per_sec;
        private int audio_stream_bytes_per_sec_tmp;
        private int audio_stream_packets_rxed;

        /// <summary>
        /// Written out in full because System.Timers and System.Windows.Forms are both imported,
        /// and an unqualified Timer would not compile as the two names clash. The Forms timer
        /// raises its ticks on the UI thread.
        /// </summary>
        System.Windows.Forms.Timer SingleDoubleClickTimer;
        private int SingleDoubleClickTimerMS;
        /// <summary>
        /// The control that was clicked is kept so that a later timer tick can still tell which
        /// control the click belonged to.
        /// </summary>
        private Control clicked_control;

        #endregion

        #region VFO

        /// <summary>
        /// A list of tuning steps as doubles. The wheel step index selects one entry from it.
        /// </summary>
        private double[] wheel_tune_list;

        #endregion
        #region Spectrum

        private Thread specThread;
        private bool spec_thread_go;

        AutoResetEvent spec_are_rx;
        private UdpClient spec_subscriber;
        private int spec_subscriber_current_port;
        IPEndPoint sep;

        /// <summary>
        /// The buffers for incoming spectrum data start null. An int count and an int average count
        /// track how many frames have arrived and how many have been averaged.
        /// </summary>
        private float[] new_display_data = null;
        private int new_display_data_rx_num = 0;
        private float[] new_waterfall_data = null;
        private float[] new_waterfall_data_average = null;
        private int new_waterfall_data_average_count = 0;

        /// <summary>
        /// GDI+ Point arrays hold integer pixel coordinates, so spectrum values must be rounded to
        /// whole pixels before they are stored here.
        /// </summary>
        private Point[] pana_peak_points;
        private Point[] pana_spec_points;
        private Point[] pana_nf_points;
        private float[] pana_spectrum_data;
        /// <summary>
        /// Float offsets kept apart from the data, so calibration and preamp corrections can change
        /// without rebuilding any buffer.
        /// </summary>
        private float display_cal_offset;
        private float preamp_offset;

        /// <summary>
        /// Each stream keeps a bytes-per-second figure, a _tmp companion and a packet count, all
        /// starting at zero.
        /// </summary>
        private int spec_stream_bytes_per_sec;
        private int spec_stream_bytes_per_sec_tmp;
        private int spec_stream_packets_rxed;

        /// <summary>
        /// Parallel arrays: a level and a hold count per spectrum bin. Both must have the same
        /// length and both start null.
        /// </summary>
        private float[] peak_data = null;
        private int[] peak_data_hold_count = null;

        private int update_spec_background_counter = 0;

        /// <summary>
        /// Three background bitmaps kept apart: the one from file, the unscaled working copy and
        /// the scaled copy. Bitmap holds GDI+ resources and implements IDisposable, so any image
        /// replaced here needs Dispose when it is dropped.
        /// </summary>
        private Bitmap PanAdapterBackGroundFileUnscaled = null;
        private Bitmap PanAdapterBackGroundUnscaled = null;
        private Bitmap PanAdapterBackGroundScaled = null;

        private bool MainSpecBandwidthSlider_down = false;
        /// <summary>
        /// The mouse offset and the form size are captured together. A later position can then be
        /// turned into a new size. For example, a width of 800 plus a 50-pixel drag gives 850.
        /// </summary>
        private int MainFormMouseDownDx;
        private int MainFormMouseDownDy;
        private int MainFormMouseDownWidth;
        private int MainFormMouseDownHeight;

        /// <summary>
        /// Separate offsets for dragging the window by its custom title bar picture box.
        /// </summary>
        private int TitleBarMouseDownDx;
        private int TitleBarMouseDownDy;

        #endregion
        #region Meter

        /// <summary>
        /// The meter stream uses the same fields as the spectrum and audio streams, each keeping
        /// its own port and endpoint.
        /// </summary>
        private Thread meterThread;
        private bool meter_thread_go;

        AutoResetEvent meter_are_rx;
        private UdpClient meter_subscriber;
        private int meter_subscriber_current_port;
        IPEndPoint mep;

        private int meter_stream_bytes_per_sec;
        private int meter_stream_bytes_per_sec_tmp;
        private int meter_stream_packets_rxed;

        #endregion

        #region Receiver

        /// <summary>
        /// Receiver settings pair a static delegate field with a public value field where one is
        /// declared. Both are part of the form's public surface.
        /// </summary>
        private static ChangingReceiverEventHandler changingReceiverChanged;
        public bool _ChangingReceiver;

        private static ReceiverIndexEventHandler receiverIndexChanged;
        /// <summary>
        /// A public int index for the receiver, 0 by default. The six RxCheckBox controls give the
        /// number of receiver choices shown.
        /// </summary>
        public int _ReceiverIndex;

        private static EncodeClockFrequencyEventHandler encodeClockFrequencyChanged;

        private static RunModeEventHandler runModeChanged;
        public bool _RunMode;

        private static BinauralModeEventHandler binauralModeChanged;
        public bool _BinauralMode;

        private static MuteEventHandler muteChanged;
        public bool _Mute;

        private static FilterEventHandler filterChanged;

        private static CWFreqEventHandler cwFreqChanged;

        private static ModulationModeEventHandler modulationModeChanged;
        public ModulationMode _ModulationMode;

        private static SpecCenterFreqEventHandler specCenterFreqChanged;

        private static RxVFOEventHandler rxVFOChanged;

        private static NoiseChangedEventHandler noiseChanged;
        /// <summary>
        /// The four noise-processing on/off states share one NoiseChangedEventHandler rather than
        /// each having its own.
        /// </summary>
        public bool _NB1Mode;
        public bool _NB2Mode;
        public bool _NRMode;
        public bool _ANFMode;

        private static NRDelayEventHandler nrDelayChanged;

        private static NRTapsEventHandler nrTapsChanged;

        private static NRGainEventHandler nrGainChanged;

        private static NRLeakEventHandler nrLeakChanged;

        private static ANFDelayEventHandler anfDelayChanged;

        private static ANFTapsEventHandler anfTapsChanged;

        private static ANFGainEventHandler anfGainChanged;

        private static ANFLeakEventHandler anfLeakChanged;

        private static AGCModeEventHandler agcModeChanged;

        private static AGCMaxGainEventHandler agcMaxGainChanged;

        private static AGCFixedGainEventHandler agcFixedGainChanged;

        private static AGCHangTimeEventHandler agcHangTimeChanged;

        private static AGCSlopeEventHandler agcSlopeChanged;

        private static RxEqModeEventHandler rxEqModeChanged;
        public bool _RXEQMode;

        private static ADCRandomModeEventHandler adcRandomModeChanged;

        private static ADCPGAModeEventHandler adcPGAModeChanged;

        private static SpectrumSmoothingEventHandler spectrumSmoothingChanged;

        private static SpectrumSmoothingValueEventHandler spectrumSmoothingValueChanged;
        /// <summary>
        /// A public float. Its default of 0 holds until it is assigned.
        /// </summary>
        public float _SpectrumSmoothingValue;

        private static MainVolumeLeftEventHandler mainVolumeLeftChanged;

        private static MainVolumeRightEventHandler mainVolumeRightChanged;

        private static ColourScaleEventHandler colourScaleChanged;

        private static ZoomEventHandler zoomChanged;

        private static WheelTuneIndexEventHandler wheelTuneIndexChanged;

        private static WaterfallThresholdHighEventHandler waterfallThresholdHighChanged;

        private static WaterfallThresholdLowEventHandler waterfallThresholdLowChanged;

        private static SpectrumGridMinimumEventHandler spectrumGridMinimumChanged;

        private static SpectrumGridMaximumEventHandler spectrumGridMaximumChanged;

        private static SpectrumGridStepSizeEventHandler spectrumGridStepSizeChanged;

        private static ServerIPAddressEventHandler serverIPAddressChanged;

        private static ServerControlPortEventHandler serverControlPortChanged;

        private static LocalIPAddressEventHandler localIPAddressChanged;

        private static FirmwareFilenameEventHandler firmwareFilenameChanged;

        private static FPGAFilenameEventHandler fpgaFilenameChanged;

        private static ShadedBackGroundEventHandler shadedBackGroundChanged;
        public bool _ShadedBackGround;

        private static PeakHoldEventHandler peakHoldChanged;
        public bool _PeakHold;

        private static PeakHoldTimeEventHandler peakHoldTimeChanged;

        private static AutoScrollInertiaOnEventHandler autoScrollInertiaOnChanged;

        private static VariTuneOnEventHandler variTuneOnChanged;

        private static AutoThresholdOnEventHandler autoThresholdOnChanged;

        private static NoiseFloorFilterEventHandler noiseFloorFilterChanged;
        public bool _NoiseFloorFilter;

        private static SquelchEnabledEventHandler squelchEnabledChanged;
        public bool _SquelchEnabled;

        private static SquelchLevelEventHandler squelchLevelChanged;

        private static SpectrumAverageCountEventHandler spectrumAverageCountChanged;

        private static WaterfallAverageCountEventHandler waterfallAverageCountChanged;

        private static MeterUpdateRateEventHandler meterUpdateRateChanged;

        private static MeterAverageCountEventHandler meterAverageCountChanged;

        private static SpectrumUpdateRateEventHandler spectrumUpdateRateChanged;

        private static NB1ThresholdEventHandler nb1ThresholdChanged;

        private static NB2ThresholdEventHandler nb2ThresholdChanged;

        private static BaseFrequencyEventHandler baseFrequencyChanged;
        /// <summary>
        /// The base frequency is a double, matching the other frequency fields in the class.
        /// </summary>
        public double _BaseFrequency;

        private static Auto_AM_SAM_EventHandler autoAMSAMChanged;

        private static WaterfallAutoBrightnessEventHandler waterfallAutoBrightnessChanged;
        /// <summary>
        /// Brightness keeps a public float here. Contrast has a handler only.
        /// </summary>
        public float _WaterfallAutoBrightness;

        private static WaterfallAutoContrastEventHandler waterfallAutoContrastChanged;

        private static ShowBandMarkersEventHandler showBandMarkersChanged;

        private static ShowOtherRxsEventHandler showOtherRxsChanged;
        public bool _ShowOtherRxs;

        private static SMeterModeEventHandler sMeterModeChanged;
        /// <summary>
        /// A public enum field starting at the SMeterMode member whose value is zero.
        /// </summary>
        public SMeterMode _SMeterMode;

        private static SMeterColourModeEventHandler sMeterColourModeChanged;

        private static SpecAntiAliasEventHandler specAntiAliasChanged;
        public bool _SpecAntiAlias;

        private static VFOLockEventHandler vfoLockChanged;
        public bool _VFOLock;

        private static ServCmdWindowScrollEventHandler servCmdWindowScrollChanged;

        private static MouseWheel_ModeEventHandler mouseWheelModeChanged;
        /// <summary>
        /// A public enum field starting at the MouseWheelMode member whose value is zero.
        /// </summary>
        public MouseWheelMode _MouseWheel_Mode;

        private static PanaGridContrastEventHandler panaGridContrastChanged;

        private static ShowNoiseFloorEventHandler showNoiseFloorChanged;
        public bool _ShowNoiseFloor;

        private static VFODragSnapEventHandler vfoDragSnapChanged;
        public bool _VFODragSnap;

        private static StartLocalServerOnRunEventHandler startLocalServerOnRunChanged;
        public bool _StartLocalServerOnRun;

        private static CloseServerOnExitEventHandler closeServerOnExitChanged;
        public bool _CloseServerOnExit;


        private static ClickTuneCenterEventHandler clickTuneCenterChanged;
        public bool _ClickTuneCenter;

        private static ShowPanAdapterWidthEventHandler showPanAdapterWidthChanged;

        private static ShowMarkersEventHandler showMarkersChanged;

        private static FreqInvertEventHandler freqInvertChanged;
        public bool _FreqInvert;

        private static SidebandInvertEventHandler sidebandInvertChanged;
        public bool _SidebandInvert;

        private static GammaBoostEventHandler gammaBoostChanged;
        public bool _GammaBoost;

        private static UTCDateTimeEventHandler utcDateTimeChanged;
        public bool _UTCDateTime;

        private static WaterfallDateTimeScaleEventHandler waterfallDateTimeScaleChanged;
        public bool _WaterfallDateTimeScale;

        private static SpectrumLineColourEventHandler spectrumLineColourChanged;

        #endregion 
        #region Window Locations

        /// <summary>
        /// Saved screen position and visibility for each tool window, as public int and bool
        /// triples. Until they are loaded they are 0, 0 and false.
        /// </summary>
        public int _DisplaySettingsForm_Left;
        public int _DisplaySettingsForm_Top;
        public bool _DisplaySettingsForm_Visible;
        public int _ModulationModeForm_Left;
        public int _ModulationModeForm_Top;
        public bool _ModulationModeForm_Visible;
        public int _FilterSettingsForm_Left;
        public int _FilterSettingsForm_Top;
        public bool _FilterSettingsForm_Visible;
        public int _ServerCommandLineForm_Left;
        public int _ServerCommandLineForm_Top;
        public bool _ServerCommandLineForm_Visible;
        public int _AGCForm_Left;
        public int _AGCForm_Top;
        public bool _AGCForm_Visible;
        public int _QS1RSettingsForm_Left;
        public int _QS1RSettingsForm_Top;
        public bool _QS1RSettingsForm_Visible;
        public int _BandSettingForm_Left;
        public int _BandSettingForm_Top;
        public bool _BandRSettingForm_Visible;
        public int _KeypadForm_Left;
        public int _KeypadForm_Top;
        public bool _KeypadForm_Visible;
        public int _NB1Form_Left;
        public int _NB1Form_Top;
        public bool _NB1Form_Visible;
        public int _NB2Form_Left;
        public int _NB2Form_Top;
        public bool _NB2Form_Visible;
        public int _NRForm_Left;
        public int _NRForm_Top;
        public bool _NRForm_Visible;
        public int _ANFForm_Left;
        public int _ANFForm_Top;
        public bool _ANFForm_Visible;
        public int _ServerForm_Left;
        public int _ServerForm_Top;
        public bool _ServerForm_Visible;
        public int _AudioOscilloForm_Left;
        public int _AudioOscilloForm_Top;
        public bool _AudioOscilloForm_Visible;

        #endregion 

        #region Controls

        /// <summary>
        /// The IContainer is the Windows Forms holder for components disposed with the form. Each
        /// control reference stays null until the control is created and assigned.
        /// </summary>
        private IContainer components;
        private Panel MainPanel;
        private Panel MainPanel1;
        private Panel MainPanel2;
        private PictureBox pbMeter;
        private PictureBox pbPana;
        private PictureBox pbWater;
        private CheckBox RXEQCheckBox;
        private CheckBox NRCheckBox;
        private CheckBox ANFCheckBox;
        private CheckBox NB2CheckBox;
        private CheckBox NB1CheckBox;
        private OpenFileDialog fdOpenServer;
        private Button MouseWheelStepSizeUpButton;
        private Button MouseWheelStepSizeDownButton;
        private Panel FreqPanel;
        private CheckBox DisplaySettingsCheckBox;
        private Label FrequencyLabel1;
        private Label FilterLabel;
        private CheckBox RunCheckBox;
        private CheckBox BinauralCheckBox;
        private CheckBox MuteCheckBox;
        private Label FrequencyLabel2;
        private Label ModeLabel;
        private Label AGCLabel;
        /// <summary>
        /// One ToolTip component can serve tips for many controls.
        /// </summary>
        private ToolTip toolTip1;
        private PictureBox pbCenter;
        private PictureBox pbBottom;
        private Label VFOLockLabel;
        private CheckBox VFOLockCheckBox;
        private CheckBox SquelchEnableCheckBox;
        private ContextMenuStrip ContextMenuStripBandRange;
        private ContextMenuStrip ContextMenuStripMouseWheel;
        private CheckBox AudioOscilloscopeCheckBox;
        private ContextMenuStrip ContextMenuStripMarker;
        private ToolStripMenuItem cancelToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem3;
        private ToolStripMenuItem editMarkerToolStripMenuItem;
        private ToolStripMenuItem deleteMarkerToolStripMenuItem;
        private Panel MemoriesPanel;
        private Button MemoriesPanelCloseButton;
        private Label label3;
        private Button DeleteMemoryButton;
        private Button AddMemoryButton;
        private ComboBox MemoriesCategoryComboBox;
        private ListBox MemoriesListBox;
        private Panel panel1;
        private Button MemoryCatagoryDeleteButton;
        private Label label4;
        private Button UpdateMemoryButton;
        private ToolStripSeparator toolStripMenuItem4;
        private ToolStripMenuItem peakHoldToolStripMenuItem;
        private ToolStripMenuItem fixedLevelToolStripMenuItem;
        private ToolStripMenuItem lockedToolStripMenuItem;
        private ToolStripMenuItem hideToolStripMenuItem;
        private Button CenterSpectrumButton;
        private CheckBox MouseWheelModeCheckBox;
        private TextBox MemoryEditTextBox;
        private Button SortMemoryButton;
        private Panel panel2;
        private Label SquelchLabel;
        private ContextMenuStrip ContextMenuStripSMeter;
        private ToolStripMenuItem cancelToolStripMenuItem1;
        private ToolStripSeparator toolStripMenuItem5;
        private ToolStripMenuItem sUnitsToolStripMenuItem;
        private ToolStripMenuItem uVToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem6;
        private ToolStripMenuItem blackToolStripMenuItem;
        private ToolStripMenuItem blueToolStripMenuItem;
        private ToolStripMenuItem greenToolStripMenuItem;
        private ToolStripMenuItem yellowToolStripMenuItem;
        private ToolStripMenuItem brownToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem7;
        private ContextMenuStrip ContextMenuStripPanAdapter;
        private ToolStripMenuItem cancelToolStripMenuItem2;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem SpectrumDragModeToolStripMenuItem;
        private ToolStripMenuItem ClickTuneModeToolStripMenuItem;
        private ToolStripMenuItem ClickTuneSnapModeToolStripMenuItem;
        private ToolStripMenuItem VFODragSnapModeToolStripMenuItem;
        private ToolStripMenuItem AddMarkerToolStripMenuItem;
        private CheckBox MemoriesCheckBox;
        private ToolStripSeparator toolStripMenuItem8;
        private ToolStripMenuItem ClickTuneCenterToolStripMenuItem;
        private Button CenterUpDownButton;
        private ToolStripMenuItem VariTuneToolStripMenuItem;
        private ToolStripMenuItem InertialTuningToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem MeasureToolStripMenuItem;
        private Button RedoButton;
        private Button UndoButton;
        private PictureBox pbVolumeSlider;
        private Button MouseWheelStepSizeButton;
        private ToolStripMenuItem showPanAdapterWidthToolStripMenuItem;
        private ToolStripMenuItem showMarkersToolStripMenuItem;
        private ToolStripMenuItem showBandMarkersToolStripMenuItem;
        private ToolStripMenuItem showOtherRxsToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem waterfallGammaBoostToolStripMenuItem;
        private Button CenterVFOButton;
        private CheckBox ModulationModeCheckBox;
        private CheckBox FilterSettingsCheckBox;
        private CheckBox ServerCommandLineCheckBox;
        private CheckBox AGCSettingsCheckBox;
        private CheckBox QS1RSettingsCheckBox;
        private CheckBox BandSettingCheckBox;
        private CheckBox KeypadCheckBox;
        private CheckBox ServerSettingsCheckBox;
        private CheckBox RxCheckBox1;
        private CheckBox RxCheckBox6;
        private CheckBox RxCheckBox5;
        private CheckBox RxCheckBox4;
        private CheckBox RxCheckBox3;
        private CheckBox RxCheckBox2;
        private PictureBox pbTitleBar;
        private ContextMenuStrip contextMenuStripFilter;
        private ToolStripMenuItem cancelToolStripMenuItem3;
        private ToolStripSeparator toolStripMenuItem9;
        private ToolStripMenuItem toolStripMenuItem50;
        private ToolStripMenuItem toolStripMenuItem100;
        private ToolStripMenuItem toolStripMenuItem250;
        private ToolStripMenuItem toolStripMenuItem500;
        private ToolStripMenuItem toolStripMenuItem800;
        private ToolStripMenuItem toolStripMenuItem1000;
        private ToolStripMenuItem toolStripMenuItem2100;
        private ToolStripMenuItem toolStripMenuItem2700;
        private ToolStripMenuItem toolStripMenuItem3000;
        private ToolStripMenuItem toolStripMenuItem4000;
        private ToolStripMenuItem toolStripMenuItem5000;
        private ToolStripMenuItem toolStripMenuItem6000;
        private ToolStripMenuItem toolStripMenuItem10000;
        private ToolStripMenuItem toolStripMenuItem20000;
        private ContextMenuStrip contextMenuStripAGC;
        private ToolStripMenuItem cancelToolStripMenuItem4;
        private ToolStripSeparator toolStripMenuItem10;
        private ToolStripMenuItem offToolStripMenuItem;
        private ToolStripMenuItem longToolStripMenuItem;
        private ToolStripMenuItem slowToolStripMenuItem;
        private ToolStripMenuItem mediumToolStripMenuItem;
        private ToolStripMenuItem fastToolStripMenuItem;
        private ContextMenuStrip contextMenuStripModMode;
        private ContextMenuStrip contextMenuStripQS1R;
        private ToolStripMenuItem cancelToolStripMenuItem5;
        private ToolStripSeparator toolStripMenuItem11;
        private ToolStripMenuItem amToolStripMenuItem;
        private ToolStripMenuItem samToolStripMenuItem;
        private ToolStripMenuItem fmnToolStripMenuItem;
        private ToolStripMenuItem dsbToolStripMenuItem;
        private ToolStripMenuItem usbToolStripMenuItem;
        private ToolStripMenuItem lsbToolStripMenuItem;
        private ToolStripMenuItem cwToolStripMenuItem;
        private ToolStripMenuItem diguToolStripMenuItem;
        private ToolStripMenuItem diglToolStripMenuItem;
        private ToolStripMenuItem drmToolStripMenuItem;
        private ToolStripMenuItem drm12ToolStripMenuItem;
        private ToolStripMenuItem spectrumToolStripMenuItem;
        private ToolStripMenuItem colourfull1toolStripMenuItem;
        private PictureBox pbMainSpectrumBandwidth;
        private CheckBox cbRx1;
        private CheckBox cbRx2;
        private CheckBox checkBox2;
        private CheckBox cbCW;
        private CheckBox cbDSB;
        private CheckBox cbUSB;
        private CheckBox cbLSB;
        private CheckBox cbFMN;
        private CheckBox cbSAM;
        private CheckBox cbAM;
        private CheckBox checkBox1;
        private CheckBox cbDIGU;
        private CheckBox cbDIGL;
        private CheckBox checkBox3;
        private ToolStripMenuItem showWaterfallDateTimeToolStripMenuItem;
        private CheckBox CATENABLE;
        /// <summary>
        /// A SerialPort from System.IO.Ports. It must be opened before reading or writing, and it
        /// holds the operating-system port until it is closed or disposed.
        /// </summary>
        private SerialPort serialPort1;
        private Label label1;
        /// <summary>
        /// Fully qualified for the same reason as SingleDoubleClickTimer: System.Timers is imported
        /// too.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private CheckBox CAT_Form_Enable;
        /// <summary>
        /// Two TrackBars hold int positions between their set minimum and maximum.
        /// </summary>
        private TrackBar trackBarPanMin;
        private TrackBar trackBarPanRange;
        private CheckBox RxTx;
        private ToolStripMenuItem ContextMenuToolStripMenuItem;

        #endregion

        #region Child Forms

        /// <summary>
        /// Child form references start null. Each window exists only after its form object is
        /// created and stored here.
        /// </summary>
        private FormCAT CatForm;
        private AboutForm aboutForm;
        private DisplaySettingsForm DispSettingsForm;
        private ModulationModeForm ModModeForm;
        private FilterForm FilterSettingsForm;
        private ServerCommandLineForm ServerCmdLineForm;
        private AGCForm AGCSettingsForm;
        private QS1RForm QS1RSettingsForm;
        private BandForm BandSettingForm;
        private KeypadForm KeypadEntryForm;
        private NB1Form NB1SettingsForm;
        private NB2Form NB2SettingsForm;
        private NRForm NRSettingsForm;
        private ANFForm ANFSettingsForm;
        private ServerForm ServerSettingsForm;
        private AudioOscilloscopeForm AudioOscilloForm;

        #endregion

        // Application specific
        // local settings
        public GUILocalSettings gls;
        private DisplayLabelAlignment display_label_align;
        /// <summary>
        /// Internal and static, so a single Process reference is shared across the whole assembly,
        /// not held once per form.
        /// </summary>
        internal static Process serverprocess;
        /// <summary>
        /// A public array of receivers. It starts null and must be allocated before any index is
        /// used.
        /// </summary>
        public TReceiver[] Receiver;

        /// <summary>
        /// The index into the command history is public and starts at 0. Connected starts false.
        /// </summary>
        public int command_history_idx;
        public bool Connected;
        private int disconnect_counter;
        /// <summary>
        /// A float speed paired with a bool mode for cursor-key tuning.
        /// </summary>
        private float key_cursor_speed;
        private bool key_cursor_mode;
        private bool dragging_squelch;
        #endregion

        #region Init and Exit

        /// <summary>
        /// Starts false and is set only while the window is being resized.
        /// </summary>
        private bool Resizing = false;

        #endregion
        
        #region Display Routines

        #region General Spectrum and Waterfall Display Routines

        /// <summary>
        /// A two-dimensional bool grid, null until allocated.
        /// </summary>
        private bool[,] _shape = null;
        /// <summary>
        /// Public int limits; the low limit is expected to be below the high limit.
        /// </summary>
        public int rx_display_low_limit;
        public int rx_display_high_limit;
        private float[] filtered_display_data = null;
        private int noise_floor_counter = 0;
        /// <summary>
        /// The raw and filtered noise-floor lines are separate arrays. The float value and the int
        /// counter beside them start at zero.
        /// </summary>
        private float[] noise_floor_line = null;
        private float[] filtered_noise_floor_line = null;
        private float noise_floor_value = 0f;

        /// <summary>
        /// Matching float arrays of x and y values. Each x must line up with the y at the same
        /// index.
        /// </summary>
        private float[] spline_x = null;
        private float[] spline_y = null;

        private int SMeter_3DBorderWidth;
        /// <summary>
        /// The background image and the brushes and pens below are all GDI+ objects that implement
        /// IDisposable.
        /// </summary>
        private Bitmap SMeterBackGroundImage;
        private SolidBrush low_text;
        private SolidBrush high_text;
        private Pen low_line_pen;
        private Pen high_line_pen;
        private Pen low_pen;
        private Pen high_pen;
        private SolidBrush level_text;
        private Pen needle_pen;
        private Pen needle_edge_pen;
        private SolidBrush bar_brush;
        /// <summary>
        /// A Rectangle is a value type, so this starts as the empty rectangle at 0, 0 with zero
        /// size, never null.
        /// </summary>
        private Rectangle smeter_squelch_rect;

        /// <summary>
        /// A moving-average position and its float output, both zero to start.
        /// </summary>
        private int meter_moving_average_idx = 0;
        private float meter_moving_average_out;

        #endregion

        #endregion

        #region Spectrum Measure

        /// <summary>
        /// A drag flag and the frequency captured when the press began, both kept for the center
        /// picture box.
        /// </summary>
        private bool pbCenterDrag;
        private double pbCenter_down_freq;

        #endregion
    }
}
