/*
 * Public settings on the main form for the spectrum display, waterfall, noise blankers, tuning
 * behaviour and the positions of the tool windows. Most setters first force the incoming value
 * into a fixed range, then store it in its backing field, then raise a static event that has a
 * null sender and carries the stored value, so any listener can redraw or update its controls. A
 * few setters also send the value to the device, but only while Connected is true. Several also
 * copy the value into the Receiver entry at ReceiverIndex, unless a receiver change or a load is
 * in progress. The window-geometry properties only keep numbers non-negative and raise no events.
 */
using System.Drawing;
using System.IO.Ports;
using System.Media;
using System.Windows.Forms;

namespace SDRMAXII 
{
    public partial class FormMain : Form 
	{
		#region Variable Declarations
		/// <summary>
		/// The setter limits the rate to 0..40, so 55 becomes 40 and -3 becomes 0. It then updates
		/// the device only while connected. A rate of 0 disables the spectrum feed rather than
		/// sending a rate. Any other rate is sent first and the feed is then enabled. The event is
		/// raised whether or not a device is connected.
		/// </summary>
		public int SpectrumUpdateRate							    // in updates / s
		{
			get { return _SpectrumUpdateRate; }
			set
			{
				if (value < 0) value = 0;
                if (value > 40) value = 40;
				_SpectrumUpdateRate = value;
				if (Connected)
				{
					// After the clamp the value cannot be below 0, so this branch is taken only
					// for exactly 0, which means "spectrum off".
					if (_SpectrumUpdateRate <= 0)
						SendSpecEnable(false);
					else
					{
						SendSpecRate(_SpectrumUpdateRate);
						SendSpecEnable(true);
					}
				}
				// The event fires even while disconnected, so displays bound to this setting still
				// follow the stored value when no device is present.
				if (_SpectrumUpdateRateEvent != null)
					_SpectrumUpdateRateEvent(null, new SpectrumUpdateRateEvent(_SpectrumUpdateRate));
			}
		}

		/// <summary>
		/// The event is static, so one subscription covers every FormMain and listeners receive
		/// null as the sender. They must read the new value from the event arguments.
		/// </summary>
		public static event NB1ThresholdEventHandler _NB1ThresholdEvent;
		/// <summary>
		/// The threshold is kept within 1..30, so 0 becomes 1 and 45 becomes 30. Zero is therefore
		/// never stored or sent.
		/// </summary>
		public int NB1Threshold 
		{
			get { return _NB1Threshold; }
			set 
			{
				if (value < 1)
					value = 1;
				else if (value > 30)
					value = 30;

				_NB1Threshold = value;

				// The value sent is read back through the getter, so the device always receives
				// the clamped value, not the raw one passed in.
				if(Connected)
					SendNB1Threshold(NB1Threshold);

				if(_NB1ThresholdEvent != null)
					_NB1ThresholdEvent(null,
						new NB1ThresholdEvent(_NB1Threshold));
			}
		}
		public static event NB2ThresholdEventHandler _NB2ThresholdEvent;
		/// <summary>
		/// Same rules as NB1Threshold: range 1..30, sent to the device only while connected, then
		/// announced through its own static event.
		/// </summary>
		public int NB2Threshold 
		{
			get { return _NB2Threshold; }
			set 
			{
				if (value < 1)
					value = 1;
				else if (value > 30)
					value = 30;

				_NB2Threshold = value;

				if(Connected)
					SendNB2Threshold(NB2Threshold);

				if(_NB2ThresholdEvent != null)
					_NB2ThresholdEvent(null,
						new NB2ThresholdEvent(_NB2Threshold));
			}
		}
		public static event BaseFrequencyEventHandler base_freq_event;
		/// <summary>
		/// The setter applies no range check and sends nothing to the device. It only stores the
		/// value and tells listeners. Any value, including 0 or a negative number, is kept as
		/// given.
		/// </summary>
		public double BaseFrequency 
		{
			get { return _BaseFrequency; }
			set
			{
				_BaseFrequency = value;

				if(base_freq_event != null)
					base_freq_event(null, new BaseFrequencyEvent(_BaseFrequency));
			}
		}
		public static event Auto_AM_SAM_EventHandler _Auto_AM_SAM_Event;
		/// <summary>
		/// Each assignment raises two events in order. The Auto_AM_SAM listeners come first, then
		/// modulationModeChanged with the current ModulationMode. Listeners that follow only the
		/// modulation mode are therefore also told whenever this flag is set, even if the mode
		/// value itself is unchanged.
		/// </summary>
		public bool Auto_AM_SAM
		{
			get { return _Auto_AM_SAM; }
			set
			{
				_Auto_AM_SAM = value;

				if (_Auto_AM_SAM_Event != null)
					_Auto_AM_SAM_Event(null,
						new Auto_AM_SAM_Event(
						_Auto_AM_SAM));

				if (modulationModeChanged != null)
					modulationModeChanged(null, new ModulationModeEvent(this.ModulationMode));
			}
		}
		public static event WaterfallAutoBrightnessEventHandler WaterfallAutoBrightness_Event;
		/// <summary>
		/// The value is limited to -1..1, so 1.5 becomes 1 and -2 becomes -1. It is copied into the
		/// selected receiver's wf_auto_brightness unless ChangingReceiver or Loading is set. This
		/// keeps values applied during a receiver switch or a settings load from being written back
		/// into the receiver entry.
		/// </summary>
		public float WaterfallAutoBrightness
		{
			get { return _WaterfallAutoBrightness; }
			set
			{
				if (value < -1f)
					value = -1f;
				if (value > 1f)
					value = 1f;

				_WaterfallAutoBrightness = value;
				// Receiver is indexed here without a null check. ChangingReceiver and Loading must
				// already be set while Receiver is not yet available.
				if (!ChangingReceiver && !Loading)
					Receiver[ReceiverIndex].wf_auto_brightness =
						_WaterfallAutoBrightness;

				if (WaterfallAutoBrightness_Event != null)
					WaterfallAutoBrightness_Event(null,
						new WaterfallAutoBrightnessEvent(
						_WaterfallAutoBrightness));
			}
		}
		public static event WaterfallAutoContrastEventHandler WaterfallAutoContrast_Event;
		/// <summary>
		/// The contrast is limited to 0.1..4, so 0 becomes 0.1 and 6 becomes 4. The lower bound
		/// keeps it above zero. Saving it to the receiver follows the same ChangingReceiver/Loading
		/// guard as the brightness.
		/// </summary>
		public float WaterfallAutoContrast
		{
			get { return _WaterfallAutoContrast; }
			set
			{
				if (value < 0.1f)
					value = 0.1f;
				if (value > 4f)
					value = 4f;

				_WaterfallAutoContrast = value;
				if (!ChangingReceiver && !Loading)
					Receiver[ReceiverIndex].wf_auto_contrast =
						_WaterfallAutoContrast;

				if (WaterfallAutoContrast_Event != null)
					WaterfallAutoContrast_Event(null,
						new WaterfallAutoContrastEvent(
						_WaterfallAutoContrast));
			}
		}
		public static event ShowBandMarkersEventHandler _ShowBandMarkersEvent;
		/// <summary>
		/// The flag is stored in the selected receiver entry unless a receiver change is in
		/// progress or Receiver is null. Unlike the waterfall values, Loading is not checked here,
		/// so a load still writes this flag into the receiver.
		/// </summary>
		public bool ShowBandMarkers
		{
			get { return _ShowBandMarkers; }
			set
			{
				_ShowBandMarkers = value;
				if(!ChangingReceiver && Receiver != null) Receiver[ReceiverIndex].show_band_markers = _ShowBandMarkers;

				if (_ShowBandMarkersEvent != null)
					_ShowBandMarkersEvent(null, new ShowBandMarkersEvent(_ShowBandMarkers));
			}
		}
		public static event ShowOtherRxsEventHandler _ShowOtherRxsEvent;
		/// <summary>
		/// This setting is kept only on the form and announced. It is not stored per receiver.
		/// </summary>
		public bool ShowOtherRxs
		{
			get { return _ShowOtherRxs; }
			set
			{
				_ShowOtherRxs = value;

				if (_ShowOtherRxsEvent != null)
					_ShowOtherRxsEvent(null, new ShowOtherRxsEvent(_ShowOtherRxs));
			}
		}
		public static event SMeterModeEventHandler _SMeterModeEvent;
		/// <summary>
		/// Like the other unranged settings below, the setter does not compare against the old
		/// value. Assigning the same value again still raises the event.
		/// </summary>
		public SMeterMode SMeterMode
		{
			get { return _SMeterMode; }
			set
			{
				_SMeterMode = value;

				if (_SMeterModeEvent != null)
					_SMeterModeEvent(null, new SMeterModeEvent(_SMeterMode));
			}
		}
		public static event SMeterColourModeEventHandler _SMeterColourModeEvent;
		public SMeterColourMode SMeterColourMode
		{
			get { return _SMeterColourMode; }
			set
			{
				_SMeterColourMode = value;

				if (_SMeterColourModeEvent != null)
					_SMeterColourModeEvent(null, new SMeterColourModeEvent(_SMeterColourMode));
			}
		}
		public static event SpecAntiAliasEventHandler _SpecAntiAliasEvent;
		public bool SpecAntiAlias
		{
			get { return _SpecAntiAlias; }
			set
			{
				_SpecAntiAlias = value;

				if (_SpecAntiAliasEvent != null)
					_SpecAntiAliasEvent(null, new SpecAntiAliasEvent(_SpecAntiAlias));
			}
		}
		public static event VFOLockEventHandler _VFOLockEvent;
		/// <summary>
		/// Locking calls AutoScrollStop before anything else, so any automatic scrolling stops at
		/// the moment the VFO is locked. Unlocking does not restart scrolling. The flag is then
		/// copied into the selected receiver entry under the same guard as ShowBandMarkers.
		/// </summary>
		public bool VFOLock
		{
			get { return _VFOLock; }
			set
			{
				_VFOLock = value;
				if (_VFOLock) AutoScrollStop();
				if (!ChangingReceiver && Receiver != null)
					Receiver[ReceiverIndex].rx_vfo_lock = _VFOLock;

				if (_VFOLockEvent != null)
					_VFOLockEvent(null, new VFOLockEvent(_VFOLock));
			}
		}
		public static event ServCmdWindowScrollEventHandler _ServCmdWindowScrollEvent;
		public bool ServCmdWindowScroll
		{
			get { return _ServCmdWindowScroll; }
			set
			{
				_ServCmdWindowScroll = value;

				if (_ServCmdWindowScrollEvent != null)
					_ServCmdWindowScrollEvent(null, new ServCmdWindowScrollEvent(_ServCmdWindowScroll));
			}
		}
		public static event MouseWheel_ModeEventHandler _MouseWheel_ModeEvent;
		public MouseWheelMode MouseWheel_Mode
		{
			get { return _MouseWheel_Mode; }
			set
			{
				_MouseWheel_Mode = value;

				if (_MouseWheel_ModeEvent != null)
					_MouseWheel_ModeEvent(null, new MouseWheel_ModeEvent(_MouseWheel_Mode));
			}
		}
        public static event PanaGridContrastEventHandler _PanaGridContrastEvent;
        /// <summary>
        /// The contrast is limited to 0..255, so 300 becomes 255 and -5 becomes 0, before listeners
        /// are told.
        /// </summary>
        public int PanaGridContrast
        {
            get { return _PanaGridContrast; }
            set
            {
                if (value < 0) value = 0;
                if (value > 255) value = 255;
                _PanaGridContrast = value;

                if (_PanaGridContrastEvent != null)
                    _PanaGridContrastEvent(null, new PanaGridContrastEvent(_PanaGridContrast));
            }
        }
        public static event ShowNoiseFloorEventHandler _ShowNoiseFloorEvent;
        public bool ShowNoiseFloor
        {
            get { return _ShowNoiseFloor; }
            set
            {
                _ShowNoiseFloor = value;

                if (_ShowNoiseFloorEvent != null)
                    _ShowNoiseFloorEvent(null, new ShowNoiseFloorEvent(_ShowNoiseFloor));
            }
        }
        public static event VFODragSnapEventHandler _VFODragSnapEvent;
        public bool VFODragSnap
        {
            get { return _VFODragSnap; }
            set
            {
                _VFODragSnap = value;

                if (_VFODragSnapEvent != null)
                    _VFODragSnapEvent(null, new VFODragSnapEvent(_VFODragSnap));
            }
        }
        public static event StartLocalServerOnRunEventHandler _StartLocalServerOnRunEvent;
        public bool StartLocalServerOnRun
        {
            get { return _StartLocalServerOnRun; }
            set
            {
                _StartLocalServerOnRun = value;

                if (_StartLocalServerOnRunEvent != null)
                    _StartLocalServerOnRunEvent(null, new StartLocalServerOnRunEvent(_StartLocalServerOnRun));
            }
        }
        public static event CloseServerOnExitEventHandler _CloseServerOnExitEvent;
        public bool CloseServerOnExit
        {
            get { return _CloseServerOnExit; }
            set
            {
                _CloseServerOnExit = value;

                if (_CloseServerOnExitEvent != null)
                    _CloseServerOnExitEvent(null, new CloseServerOnExitEvent(_CloseServerOnExit));
            }
        }
        public static event ClickTuneCenterEventHandler _ClickTuneCenterEvent;
        public bool ClickTuneCenter
        {
            get { return _ClickTuneCenter; }
            set
            {
                _ClickTuneCenter = value;

                if (_ClickTuneCenterEvent != null)
                    _ClickTuneCenterEvent(null, new ClickTuneCenterEvent(_ClickTuneCenter));
            }
        }
        public static event ShowPanAdapterWidthEventHandler ShowPanAdapterWidth_Event;
        public bool ShowPanAdapterWidth
        {
            get { return _ShowPanAdapterWidth; }
            set
            {
                _ShowPanAdapterWidth = value;

                if (ShowPanAdapterWidth_Event != null)
                    ShowPanAdapterWidth_Event(null, new ShowPanAdapterWidthEvent(_ShowPanAdapterWidth));
            }
        }
        public static event ShowMarkersEventHandler ShowMarkers_Event;
        public bool ShowMarkers
        {
            get { return _ShowMarkers; }
            set
            {
                _ShowMarkers = value;

                if (ShowMarkers_Event != null)
                    ShowMarkers_Event(null, new ShowMarkersEvent(_ShowMarkers));
            }
        }
        public static event FreqInvertEventHandler FreqInvert_Event;
        public bool FreqInvert
        {
            get { return _FreqInvert; }
            set
            {
                _FreqInvert = value;

                if (FreqInvert_Event != null)
                    FreqInvert_Event(null, new FreqInvertEvent(_FreqInvert));
            }
        }
        public static event SidebandInvertEventHandler SidebandInvert_Event;
        public bool SidebandInvert
        {
            get { return _SidebandInvert; }
            set
            {
                _SidebandInvert = value;

                if (SidebandInvert_Event != null)
                    SidebandInvert_Event(null, new SidebandInvertEvent(_SidebandInvert));
            }
        }
        public static event GammaBoostEventHandler GammaBoost_Event;
        /// <summary>
        /// The flag is stored per receiver as wf_gamma_boost unless a receiver change is in
        /// progress or Receiver is null, and it is then announced.
        /// </summary>
        public bool GammaBoost
        {
            get { return _GammaBoost; }
            set
            {
                _GammaBoost = value;
                if (!ChangingReceiver && Receiver != null)
                    Receiver[ReceiverIndex].wf_gamma_boost = _GammaBoost;

                if (GammaBoost_Event != null)
                    GammaBoost_Event(null, new GammaBoostEvent(_GammaBoost));
            }
        }
        public static event UTCDateTimeEventHandler UTCDateTime_Event;
        public bool UTCDateTime
        {
            get { return _UTCDateTime; }
            set
            {
                _UTCDateTime = value;

                if (UTCDateTime_Event != null)
                    UTCDateTime_Event(null, new UTCDateTimeEvent(_UTCDateTime));
            }
        }
        public static event WaterfallDateTimeScaleEventHandler WaterfallDateTimeScale_Event;
        public bool WaterfallDateTimeScale
        {
            get { return _WaterfallDateTimeScale; }
            set
            {
                _WaterfallDateTimeScale = value;

                if (WaterfallDateTimeScale_Event != null)
                    WaterfallDateTimeScale_Event(null, new WaterfallDateTimeScaleEvent(_WaterfallDateTimeScale));
            }
        }
        public static event SpectrumLineColourEventHandler SpectrumLineColour_Event;
        /// <summary>
        /// Any Color is accepted and stored as given, including transparent or named colours, then
        /// announced.
        /// </summary>
        public System.Drawing.Color SpectrumLineColour
        {
            get { return _SpectrumLineColour; }
            set
            {
                _SpectrumLineColour = value;

                if (SpectrumLineColour_Event != null)
                    SpectrumLineColour_Event(null, new SpectrumLineColourEvent(_SpectrumLineColour));
            }
        }

		/// <summary>
		/// Tool window positions are kept non-negative: -20 becomes 0. There is no upper bound, so
		/// a position past the edge of the screen is kept. The Left and Top properties that follow
		/// use the same rule, store nothing per receiver and raise no event.
		/// </summary>
		public int DisplaySettingsForm_Left
		{
			get {return _DisplaySettingsForm_Left;}
			set 
			{
				if(value < 0) value = 0;
				_DisplaySettingsForm_Left = value;
			}
		}

		public int DisplaySettingsForm_Top
		{
			get {return _DisplaySettingsForm_Top;}
			set 
			{
				if(value < 0) value = 0;
				_DisplaySettingsForm_Top = value;
			}
		}

		/// <summary>
		/// The visibility flags for the tool windows are plain stored values with no checks and no
		/// events.
		/// </summary>
		public bool DisplaySettingsForm_Visible
		{
			get {return _DisplaySettingsForm_Visible;}
			set {_DisplaySettingsForm_Visible = value;}
		}

		public int ModulationModeForm_Left
		{
			get {return _ModulationModeForm_Left;}
			set 
			{
				if(value < 0) value = 0;
				_ModulationModeForm_Left = value;
			}
		}

		public int ModulationModeForm_Top
		{
			get {return _ModulationModeForm_Top;}
			set 
			{
				if(value < 0) value = 0;
				_ModulationModeForm_Top = value;
			}
		}

		public bool ModulationModeForm_Visible
		{
			get {return _ModulationModeForm_Visible;}
			set {_ModulationModeForm_Visible = value;}
		}

		public int FilterSettingsForm_Left
		{
			get {return _FilterSettingsForm_Left;}
			set 
			{
				if(value < 0) value = 0;
				_FilterSettingsForm_Left = value;
			}
		}

		public int FilterSettingsForm_Top
		{
			get {return _FilterSettingsForm_Top;}
			set 
			{
				if(value < 0) value = 0;
				_FilterSettingsForm_Top = value;
			}
		}

		public bool FilterSettingsForm_Visible
		{
			get {return _FilterSettingsForm_Visible;}
			set {_FilterSettingsForm_Visible = value;}
		}

		public int ServerCommandLineForm_Left
		{
			get {return _ServerCommandLineForm_Left;}
			set 
			{
				if(value < 0) value = 0;
				_ServerCommandLineForm_Left = value;
			}
		}

		public int ServerCommandLineForm_Top
		{
			get {return _ServerCommandLineForm_Top;}
			set 
			{
				if(value < 0) value = 0;
				_ServerCommandLineForm_Top = value;
			}
		}

		public bool ServerCommandLineForm_Visible
		{
			get {return _ServerCommandLineForm_Visible;}
			set {_ServerCommandLineForm_Visible = value;}
		}

		public int AGCForm_Left
		{
			get {return _AGCForm_Left;}
			set 
			{
				if(value < 0) value = 0;
				_AGCForm_Left = value;
			}
		}

		public int AGCForm_Top
		{
			get {return _AGCForm_Top;}
			set 
			{
				if(value < 0) value = 0;
				_AGCForm_Top = value;
			}
		}

		public bool AGCForm_Visible
		{
			get {return _AGCForm_Visible;}
			set {_AGCForm_Visible = value;}
		}

		public int QS1RSettingsForm_Left
		{
			get {return _QS1RSettingsForm_Left;}
			set 
			{
				if(value < 0) value = 0;
				_QS1RSettingsForm_Left = value;
			}
		}

		public int QS1RSettingsForm_Top
		{
			get {return _QS1RSettingsForm_Top;}
			set 
			{
				if(value < 0) value = 0;
				_QS1RSettingsForm_Top = value;
			}
		}

		public bool QS1RSettingsForm_Visible
		{
			get {return _QS1RSettingsForm_Visible;}
			set {_QS1RSettingsForm_Visible = value;}
		}

		public int BandSettingForm_Left
		{
			get {return _BandSettingForm_Left;}
			set 
			{
				if(value < 0) value = 0;
				_BandSettingForm_Left = value;
			}
		}

		public int BandSettingForm_Top
		{
			get {return _BandSettingForm_Top;}
			set 
			{
				if(value < 0) value = 0;
				_BandSettingForm_Top = value;
			}
		}

		/// <summary>
		/// This property reads and writes the field _BandRSettingForm_Visible.
		/// </summary>
		public bool BandSettingForm_Visible
		{
			get {return _BandRSettingForm_Visible;}
			set {_BandRSettingForm_Visible = value;}
		}

		public int KeypadForm_Left
		{
			get {return _KeypadForm_Left;}
			set 
			{
				if(value < 0) value = 0;
				_KeypadForm_Left = value;
			}
		}

		public int KeypadForm_Top
		{
			get {return _KeypadForm_Top;}
			set 
			{
				if(value < 0) value = 0;
				_KeypadForm_Top = value;
			}
		}

		public bool KeypadForm_Visible
		{
			get {return _KeypadForm_Visible;}
			set {_KeypadForm_Visible = value;}
		}

		public int NB1Form_Left
		{
			get {return _NB1Form_Left;}
			set 
			{
				if(value < 0) value = 0;
				_NB1Form_Left = value;
			}
		}

		public int NB1Form_Top
		{
			get {return _NB1Form_Top;}
			set 
			{
				if(value < 0) value = 0;
				_NB1Form_Top = value;
			}
		}

		public bool NB1Form_Visible
		{
			get {return _NB1Form_Visible;}
			set {_NB1Form_Visible = value;}
		}

		public int NB2Form_Left
		{
			get {return _NB2Form_Left;}
			set 
			{
				if(value < 0) value = 0;
				_NB2Form_Left = value;
			}
		}

		public int NB2Form_Top
		{
			get {return _NB2Form_Top;}
			set 
			{
				if(value < 0) value = 0;
				_NB2Form_Top = value;
			}
		}

		public bool NB2Form_Visible
		{
			get {return _NB2Form_Visible;}
			set {_NB2Form_Visible = value;}
		}

		public int NRForm_Left
		{
			get {return _NRForm_Left;}
			set 
			{
				if(value < 0) value = 0;
				_NRForm_Left = value;
			}
		}

		public int NRForm_Top
		{
			get {return _NRForm_Top;}
			set 
			{
				if(value < 0) value = 0;
				_NRForm_Top = value;
			}
		}

		public bool NRForm_Visible
		{
			get {return _NRForm_Visible;}
			set {_NRForm_Visible = value;}
		}

		public int ANFForm_Left
		{
			get {return _ANFForm_Left;}
			set 
			{
				if(value < 0) value = 0;
				_ANFForm_Left = value;
			}
		}

		public int ANFForm_Top
		{
			get {return _ANFForm_Top;}
			set 
			{
				if(value < 0) value = 0;
				_ANFForm_Top = value;
			}
		}

		public bool ANFForm_Visible
		{
			get {return _ANFForm_Visible;}
			set {_ANFForm_Visible = value;}
		}

		public int ServerForm_Left
		{
			get {return _ServerForm_Left;}
			set 
			{
				if(value < 0) value = 0;
				_ServerForm_Left = value;
			}
		}

		public int ServerForm_Top
		{
			get {return _ServerForm_Top;}
			set 
			{
				if(value < 0) value = 0;
				_ServerForm_Top = value;
			}
		}

		public bool ServerForm_Visible
		{
			get {return _ServerForm_Visible;}
			set {_ServerForm_Visible = value;}
		}
		/// <summary>
		/// The audio oscilloscope window keeps its size as well as its position. All four numbers
		/// use the same rule that negative values become 0.
		/// </summary>
		public int AudioOscilloForm_Left
		{
			get { return _AudioOscilloForm_Left; }
			set
			{
				if (value < 0) value = 0;
				_AudioOscilloForm_Left = value;
			}
		}
		public int AudioOscilloForm_Top
		{
			get { return _AudioOscilloForm_Top; }
			set
			{
				if (value < 0) value = 0;
				_AudioOscilloForm_Top = value;
			}
		}
		/// <summary>
		/// Only negatives are corrected, so a width of 0 is accepted and kept; there is no minimum
		/// window size here.
		/// </summary>
		public int AudioOscilloForm_Width
		{
			get { return _AudioOscilloForm_Width; }
			set
			{
				if (value < 0)
					value = 0;
				_AudioOscilloForm_Width = value;
			}
		}
		public int AudioOscilloForm_Height
		{
			get { return _AudioOscilloForm_Height; }
			set
			{
				if (value < 0) 
					value = 0;
				_AudioOscilloForm_Height = value;
			}
		}
		/// <summary>
		/// The flag is stored as given, like the other window visibility flags.
		/// </summary>
		public bool AudioOscilloForm_Visible
		{
			get { return _AudioOscilloForm_Visible; }
			set { _AudioOscilloForm_Visible = value; }
		}
		/// <summary>
		/// The getter returns the array object itself, and the setter stores the reference it is
		/// given. Changing elements through either reference changes the array the form holds, and
		/// assigning null is accepted.
		/// </summary>
		public bool[, ] Shape
        {
			get {return _shape;}
			set {_shape = value;}
		}
		#endregion
	} // End of Class FormMain
} // End of namespace
