/*
 * Holds one user's GUI state as a flat, serializable set of values: window positions and
 * visibility, CAT link numbers, display, DSP, panadapter, waterfall, colour, audio and filter
 * preset values. Every public property reads or writes exactly one private field, with no check,
 * conversion or change notification, so whatever is stored comes back unchanged. Most
 * receiver-related values exist as six parallel copies suffixed 1 to 6. A few of the same kind
 * exist only once, such as the AGC gains and the NR and ANF parameters. Defaults come only from
 * the field initializers, which run when the empty constructor builds an instance.
 */
using System;
using System.Windows.Forms;

namespace SDRMAXII
{
    // User settings that are different for each user, and stored locally.
    // GUILocalSettings are specific to the GUI
    [System.SerializableAttribute()]
    public class GUILocalSettings
    {
        // Form display settings
        private FormWindowState mainform_state;
        /// <summary>
        /// The main form's bounds have no initializer, so they start at 0. mainform_state, declared
        /// just above, starts at FormWindowState.Normal, the member whose value is 0. A fresh
        /// instance therefore describes a zero-sized window at the origin. The properties accept
        /// any int, including the negative coordinates Windows reports for a screen left of or
        /// above the primary one, so any test for a usable rectangle belongs where these values are
        /// applied.
        /// </summary>
        private int mainform_left;
        private int mainform_top;
        private int mainform_width;
        private int mainform_height;
        /// <summary>
        /// Each tool window below gets a Left, Top and Visible triple and nothing more, so only its
        /// position and whether it was open are kept, not its size. All of them start at 0, 0 and
        /// hidden. Adding a window means adding three fields here and three matching properties
        /// below. Because the class is marked serializable, the new field names also become part of
        /// what a field-based formatter writes.
        /// </summary>
        private int _DisplaySettingsForm_Left;
        private int _DisplaySettingsForm_Top;
        private bool _DisplaySettingsForm_Visible;
        private int _ModulationModeForm_Left;
        private int _ModulationModeForm_Top;
        private bool _ModulationModeForm_Visible;
        private int _FilterSettingsForm_Left;
        private int _FilterSettingsForm_Top;
        private bool _FilterSettingsForm_Visible;
        private int _ServerCommandLineForm_Left;
        private int _ServerCommandLineForm_Top;
        private bool _ServerCommandLineForm_Visible;
        private int _AGCForm_Left;
        private int _AGCForm_Top;
        private bool _AGCForm_Visible;
        private int _QS1RSettingsForm_Left;
        private int _QS1RSettingsForm_Top;
        private bool _QS1RSettingsForm_Visible;
        private int _BandSettingForm_Left;
        private int _BandSettingForm_Top;
        private bool _BandSettingForm_Visible;
        private int _KeypadForm_Left;
        private int _KeypadForm_Top;
        private bool _KeypadForm_Visible;
        private int _NB1Form_Left;
        private int _NB1Form_Top;
        private bool _NB1Form_Visible;
        private int _NB2Form_Left;
        private int _NB2Form_Top;
        private bool _NB2Form_Visible;
        private int _NRForm_Left;
        private int _NRForm_Top;
        private bool _NRForm_Visible;
        private int _ANFForm_Left;
        private int _ANFForm_Top;
        private bool _ANFForm_Visible;
        private int _ServerForm_Left;
        private int _ServerForm_Top;
        private bool _ServerForm_Visible;
        /// <summary>
        /// AudioOscilloForm is the one tool window that also keeps a width and height. It is
        /// therefore the only one whose size can be restored from these settings. Its 478 by 281
        /// default is the only non-zero default among the window geometry fields.
        /// </summary>
        private int _AudioOscilloForm_Left;
        private int _AudioOscilloForm_Top;
        private int _AudioOscilloForm_Width = 478;     // the window's designed size until it is resized
        private int _AudioOscilloForm_Height = 281;
        private bool _AudioOscilloForm_Visible;

        // CAT
        private int CAT_Type;
        /// <summary>
        /// The four CAT values are plain ints that start at 0, and this class gives them no
        /// meaning. The port and speed are numbers, not a port name or a rate enum, so any mapping
        /// from a stored value to an actual port or speed is made by the code that reads them.
        /// </summary>
        private int CAT_Port;
        private int CAT_Speed;
        private int CAT_CIV;

        // general display
        private bool serv_cmd_window_scroll = true;
        private bool autoscroll_inertia_on = true;
        private MouseMode _MouseMode;
        private bool _UTCDateTime;
        private bool _WaterfallDateTimeScale;
        private bool _Mute;
        private bool noise_floor_filter;
        private bool shaded_background;

        // display settings
        private bool varitune_on = true;
        private int peak_hold_time = 10;
        /// <summary>
        /// _QS1REncodeClockFrequency starts at 125,000,000, written as a full integer literal,
        /// while the frequencies further down use the exponent form 10e6 for 10,000,000. Both are
        /// doubles and both values are exactly representable, so the two styles give exact results.
        /// _BaseFrequency has no initializer and starts at 0.0.
        /// </summary>
        private double _QS1REncodeClockFrequency = 125000000;
        private double _BaseFrequency;
        private bool _FreqInvert;
        private bool _SidebandInvert;
        private bool _VFODragSnap;
        /// <summary>
        /// _StartLocalServerOnRun and _CloseServerOnExit both start false. This class never reads
        /// them itself, so they only take effect through whatever code checks them at start-up or
        /// exit.
        /// </summary>
        private bool _StartLocalServerOnRun;
        private bool _CloseServerOnExit;
        private bool _ClickTuneCenter;
        /// <summary>
        /// _ShowPanAdapterWidth, _ShowMarkers and _ShowBandMarkers start true. _ShowBandMarkers is
        /// a single flag, separate from the six numbered _ShowBandMarkers fields under receiver
        /// settings. Writing one leaves the others unchanged, so code that wants them in step must
        /// write each one.
        /// </summary>
        private bool _ShowPanAdapterWidth = true;
        private bool _ShowMarkers = true;
        private bool _ShowBandMarkers = true;
        /// <summary>
        /// _CWFreq starts at 800. It is one int for all numbered sets, while the modulation mode it
        /// would go with is kept per set in mode1 to mode6.
        /// </summary>
        private int _CWFreq = 800;
        private bool _Auto_AM_SAM;
        private bool _ShowOtherRxs;
        /// <summary>
        /// _SMeterColourMode is the only enum in this group given an explicit default, Black.
        /// _SMeterMode and _MouseWheel_Mode start at the value 0 of their enum types.
        /// </summary>
        private SMeterColourMode _SMeterColourMode = SMeterColourMode.Black;
        private SMeterMode _SMeterMode;
        private MouseWheelMode _MouseWheel_Mode;
        /// <summary>
        /// Averaging counts start at 4 for the spectrum, 1 for the waterfall and 1 for the meter.
        /// The update rates start at 15 for the meter and 20 for the spectrum, and no unit is fixed
        /// here. None of these ints has a lower bound, so 0 or a negative count is stored as given,
        /// and code that divides or loops by them must guard against that itself.
        /// </summary>
        private int _SpectrumAverageCount = 4;
        private int _WaterfallAverageCount = 1;
        private bool _SpecAntiAlias;
        private int _MeterUpdateRate = 15;
        private int _MeterAverageCount = 1;
        /// <summary>
        /// _NB1Threshold and _NB2Threshold both start at 4 and exist once. The matching on and off
        /// flags, nb1_mode1 to nb1_mode6 and nb2_mode1 to nb2_mode6, exist once per numbered set.
        /// </summary>
        private int _NB1Threshold = 4;
        private int _NB2Threshold = 4;
        private int _SpectrumUpdateRate = 20;
        /// <summary>
        /// receiver_index starts at 0 and has no bound. No member of this class looks anything up
        /// by it, because every numbered value has its own fixed property. Any mapping from this
        /// index to one of the suffixes 1 to 6 is therefore done outside the class.
        /// </summary>
        private int receiver_index;
        /// <summary>
        /// Both addresses start as the loopback address 127.0.0.1. They are kept as strings and are
        /// never parsed, so a malformed address or a null is stored as given. server_control_port
        /// starts at 55667. As an int it is not held to the 0 to 65535 port range.
        /// </summary>
        private string _LocalIPAddress = "127.0.0.1";
        private string server_ipaddress = "127.0.0.1";
        private int server_control_port = 55667;
        /// <summary>
        /// _PanaGridContrast starts at 32 with no range kept here. _ShowNoiseFloor is a separate
        /// flag from noise_floor_filter in the general display group, and the two are stored
        /// independently.
        /// </summary>
        private int _PanaGridContrast = 32;        
        private bool _ShowNoiseFloor;
        
        // DSP settings
        private int _NRDelay = 100;
        private int _NRTaps = 320;
        private float _NRGain = 0.1f;
        private float _NRLeak = 0.3f;
        private int _ANFDelay = 64;
        private int _ANFTaps = 256;
        private float _ANFGain = 0.005f;
        private float _ANFLeak = 0.01f;

        // panadapter settings
        private uint _SpectrumLineColour = ((uint)Global.SpectrumLineColourDefault.A << 24) |
                        ((uint)Global.SpectrumLineColourDefault.R << 16) |
                        ((uint)Global.SpectrumLineColourDefault.G << 8) |
                        Global.SpectrumLineColourDefault.B;
        /// <summary>
        /// Six brightness values start at 0 and six contrast values start at 1.0. AutoBrightness3
        /// goes with AutoContrast3 only through the shared suffix, since nothing in the class links
        /// the two lists.
        /// </summary>
        private float _AutoBrightness1;
        private float _AutoBrightness2;
        private float _AutoBrightness3;
        private float _AutoBrightness4;
        private float _AutoBrightness5;
        private float _AutoBrightness6;
        private float _AutoContrast1 = 1.0f;
        private float _AutoContrast2 = 1.0f;
        private float _AutoContrast3 = 1.0f;
        private float _AutoContrast4 = 1.0f;
        private float _AutoContrast5 = 1.0f;
        private float _AutoContrast6 = 1.0f;
        /// <summary>
        /// Each numbered set keeps a spectrum grid minimum, maximum and step, starting at -130, -20
        /// and 10. The default span is -20 - (-130) = 110, which the step of 10 divides into 11
        /// intervals. Nothing checks that the minimum stays below the maximum or that the step is
        /// positive, so a step of 0 or a reversed pair is stored as given.
        /// </summary>
        private int _SpectrumGridMinimum1 = -130;
        private int _SpectrumGridMinimum2 = -130;
        private int _SpectrumGridMinimum3 = -130;
        private int _SpectrumGridMinimum4 = -130;
        private int _SpectrumGridMinimum5 = -130;
        private int _SpectrumGridMinimum6 = -130;
        private int _SpectrumGridMaximum1 = -20;
        private int _SpectrumGridMaximum2 = -20;
        private int _SpectrumGridMaximum3 = -20;
        private int _SpectrumGridMaximum4 = -20;
        private int _SpectrumGridMaximum5 = -20;
        private int _SpectrumGridMaximum6 = -20;
        private int spectrum_grid_step_size1 = 10;
        private int spectrum_grid_step_size2 = 10;
        private int spectrum_grid_step_size3 = 10;
        private int spectrum_grid_step_size4 = 10;
        private int spectrum_grid_step_size5 = 10;
        private int spectrum_grid_step_size6 = 10;

        // waterfall settings
        private int _WaterfallLowThreshold1 = -120;
        private int _WaterfallLowThreshold2 = -120;
        private int _WaterfallLowThreshold3 = -120;
        private int _WaterfallLowThreshold4 = -120;
        private int _WaterfallLowThreshold5 = -120;
        private int _WaterfallLowThreshold6 = -120;
        private int _WaterfallHighThreshold1 = -20;
        private int _WaterfallHighThreshold2 = -20;
        private int _WaterfallHighThreshold3 = -20;
        private int _WaterfallHighThreshold4 = -20;
        private int _WaterfallHighThreshold5 = -20;
        private int _WaterfallHighThreshold6 = -20;
        /// <summary>
        /// Each wheel_tune_index starts at 5 and each auto_threshold_on flag starts true. The index
        /// has no bound here, so a reader that uses it to pick from a list must check it against
        /// that list's length.
        /// </summary>
        private int wheel_tune_index1 = 5;
        private int wheel_tune_index2 = 5;
        private int wheel_tune_index3 = 5;
        private int wheel_tune_index4 = 5;
        private int wheel_tune_index5 = 5;
        private int wheel_tune_index6 = 5;
        private bool auto_threshold_on1 = true;
        private bool auto_threshold_on2 = true;
        private bool auto_threshold_on3 = true;
        private bool auto_threshold_on4 = true;
        private bool auto_threshold_on5 = true;
        private bool auto_threshold_on6 = true;

        // receiver settings
        private double _SpecCenterFreq1 = 10e6;
        private double _SpecCenterFreq2 = 10e6;
        private double _SpecCenterFreq3 = 10e6;
        private double _SpecCenterFreq4 = 10e6;
        private double _SpecCenterFreq5 = 10e6;
        private double _SpecCenterFreq6 = 10e6;
        private double _RxVFO1 = 10e6;
        private double _RxVFO2 = 10e6;
        private double _RxVFO3 = 10e6;
        private double _RxVFO4 = 10e6;
        private double _RxVFO5 = 10e6;
        private double _RxVFO6 = 10e6;
        /// <summary>
        /// Per set, the VFO lock starts false, band markers start true and peak hold starts false.
        /// These six-field groups are independent of the single _ShowBandMarkers and peak_hold_time
        /// values in the display group.
        /// </summary>
        private bool _VFOLock1;
        private bool _VFOLock2;
        private bool _VFOLock3;
        private bool _VFOLock4;
        private bool _VFOLock5;
        private bool _VFOLock6;
        private bool _ShowBandMarkers1 = true;
        private bool _ShowBandMarkers2 = true;
        private bool _ShowBandMarkers3 = true;
        private bool _ShowBandMarkers4 = true;
        private bool _ShowBandMarkers5 = true;
        private bool _ShowBandMarkers6 = true;
        private bool peak_hold1;
        private bool peak_hold2;
        private bool peak_hold3;
        private bool peak_hold4;
        private bool peak_hold5;
        private bool peak_hold6;
        /// <summary>
        /// display_smoothing starts true in every set, but display_smoothing_value has no
        /// initializer and starts at 0f. A reader that finds smoothing on in a fresh instance
        /// therefore gets 0 as the value until one is stored.
        /// </summary>
        private bool display_smoothing1 = true;
        private bool display_smoothing2 = true;
        private bool display_smoothing3 = true;
        private bool display_smoothing4 = true;
        private bool display_smoothing5 = true;
        private bool display_smoothing6 = true;        
        private float display_smoothing_value1;
        private float display_smoothing_value2;
        private float display_smoothing_value3;
        private float display_smoothing_value4;
        private float display_smoothing_value5;
        private float display_smoothing_value6;
        /// <summary>
        /// mode1 to mode6 have no initializer and start at default(ModulationMode), the value 0.
        /// That is the first-declared member only if the enum leaves its values implicit.
        /// binaural_mode starts false in every set.
        /// </summary>
        private ModulationMode mode1;
        private ModulationMode mode2;
        private ModulationMode mode3;
        private ModulationMode mode4;
        private ModulationMode mode5;
        private ModulationMode mode6;
        private bool binaural_mode1;
        private bool binaural_mode2;
        private bool binaural_mode3;
        private bool binaural_mode4;
        private bool binaural_mode5;
        private bool binaural_mode6;
        /// <summary>
        /// Squelch starts disabled, with the level at -100.0f in every set. Turning squelch on
        /// without storing a level therefore uses -100. The level is a float with no clamp.
        /// </summary>
        private bool _SquelchEnabled1;
        private bool _SquelchEnabled2;
        private bool _SquelchEnabled3;
        private bool _SquelchEnabled4;
        private bool _SquelchEnabled5;
        private bool _SquelchEnabled6;
        private float _SquelchLevel1 = -100.0f;
        private float _SquelchLevel2 = -100.0f;
        private float _SquelchLevel3 = -100.0f;
        private float _SquelchLevel4 = -100.0f;
        private float _SquelchLevel5 = -100.0f;
        private float _SquelchLevel6 = -100.0f;

        // AGC settings (Rx)
        private AGCType _AGCMode1 = AGCType.agcLong;
        private AGCType _AGCMode2 = AGCType.agcLong;
        private AGCType _AGCMode3 = AGCType.agcLong;
        private AGCType _AGCMode4 = AGCType.agcLong;
        private AGCType _AGCMode5 = AGCType.agcLong;
        private AGCType _AGCMode6 = AGCType.agcLong;
        private int _AGCMaxGain = 105;
        private int _AGCFixedGain = 100;
        private float _AGCHangTime = 0.25f;
        private float _AGCSlope = 1.0f;

        // noise reduction modes (Rx)
        private bool nb1_mode1;
        private bool nb1_mode2;
        private bool nb1_mode3;
        private bool nb1_mode4;
        private bool nb1_mode5;
        private bool nb1_mode6;
        private bool nb2_mode1;
        private bool nb2_mode2;
        private bool nb2_mode3;
        private bool nb2_mode4;
        private bool nb2_mode5;
        private bool nb2_mode6;
        private bool nr_mode1;
        private bool nr_mode2;
        private bool nr_mode3;
        private bool nr_mode4;
        private bool nr_mode5;
        private bool nr_mode6;
        private bool anf_mode1;
        private bool anf_mode2;
        private bool anf_mode3;
        private bool anf_mode4;
        private bool anf_mode5;
        private bool anf_mode6;
        private bool rxeq_mode1;
        private bool rxeq_mode2;
        private bool rxeq_mode3;
        private bool rxeq_mode4;
        private bool rxeq_mode5;
        private bool rxeq_mode6;

        // colour settings
        private int colour_scale1 = 1;
        private int colour_scale2 = 1;
        private int colour_scale3 = 1;
        private int colour_scale4 = 1;
        private int colour_scale5 = 1;
        private int colour_scale6 = 1;
        /// <summary>
        /// Each set has two break levels, A below B in every default: 338 and 716 for set 1, 340
        /// and 700 for sets 2 to 4, 338 and 818 for set 5, and 256 and 512 for set 6. Each set also
        /// has four colours stored as int. Every colour default is the int that GetHashCode returns
        /// for the matching Global value, taken once when the instance is constructed. Later
        /// changes to those Global values do not reach an existing instance.
        /// </summary>
        private int _BreakColourLevelA1 = 338;
        private int _BreakColourLevelB1 = 716;
        private int _BaseColour1 = Global.BaseColourDefault1.GetHashCode();
        private int _BreakColourA1 = Global.BreakColourDefaultA1.GetHashCode();
        private int _BreakColourB1 = Global.BreakColourDefaultB1.GetHashCode();
        private int _PeakColour1 = Global.PeakColourDefault1.GetHashCode();
        private int _BreakColourLevelA2 = 340;
        private int _BreakColourLevelB2 = 700;
        private int _BaseColour2 = Global.BaseColourDefault2.GetHashCode();
        private int _BreakColourA2 = Global.BreakColourDefaultA2.GetHashCode();
        private int _BreakColourB2 = Global.BreakColourDefaultB2.GetHashCode();
        private int _PeakColour2 = Global.PeakColourDefault2.GetHashCode();
        private int _BreakColourLevelA3 = 340;
        private int _BreakColourLevelB3 = 700;
        private int _BaseColour3 = Global.BaseColourDefault3.GetHashCode();
        private int _BreakColourA3 = Global.BreakColourDefaultA3.GetHashCode();
        private int _BreakColourB3 = Global.BreakColourDefaultB3.GetHashCode();
        private int _PeakColour3 = Global.PeakColourDefault3.GetHashCode();
        private int _BreakColourLevelA4 = 340;
        private int _BreakColourLevelB4 = 700;
        private int _BaseColour4 = Global.BaseColourDefault4.GetHashCode();
        private int _BreakColourA4 = Global.BreakColourDefaultA4.GetHashCode();
        private int _BreakColourB4 = Global.BreakColourDefaultB4.GetHashCode();
        private int _PeakColour4 = Global.PeakColourDefault4.GetHashCode();
        private int _BreakColourLevelA5 = 338;
        private int _BreakColourLevelB5 = 818;
        private int _BaseColour5 = Global.BaseColourDefault5.GetHashCode();
        private int _BreakColourA5 = Global.BreakColourDefaultA5.GetHashCode();
        private int _BreakColourB5 = Global.BreakColourDefaultB5.GetHashCode();
        private int _PeakColour5 = Global.PeakColourDefault5.GetHashCode();
        private int _BreakColourLevelA6 = 256;
        private int _BreakColourLevelB6 = 512;
        private int _BaseColour6 = Global.BaseColourDefault6.GetHashCode();
        private int _BreakColourA6 = Global.BreakColourDefaultA6.GetHashCode();
        private int _BreakColourB6 = Global.BreakColourDefaultB6.GetHashCode();
        private int _PeakColour6 = Global.PeakColourDefault6.GetHashCode();

        // audio settings
        private float _MainVolumeLeft = 0.1f;
        private float _MainVolumeRight = 0.1f;
        private float mainvolume_left1 = 0.1f;
        private float mainvolume_left2 = 0.1f;
        private float mainvolume_left3 = 0.1f;
        private float mainvolume_left4 = 0.1f;
        private float mainvolume_left5 = 0.1f;
        private float mainvolume_left6 = 0.1f;
        private float mainvolume_right1 = 0.1f;
        private float mainvolume_right2 = 0.1f;
        private float mainvolume_right3 = 0.1f;
        private float mainvolume_right4 = 0.1f;
        private float mainvolume_right5 = 0.1f;
        private float mainvolume_right6 = 0.1f;

        // HPSDR C25+ specific
        private bool adc_random_mode1 = true;
        private bool adc_random_mode2 = true;
        private bool adc_random_mode3 = true;
        private bool adc_random_mode4 = true;
        private bool adc_random_mode5 = true;
        private bool adc_random_mode6 = true;
        private bool adc_pga_mode1 = true;
        private bool adc_pga_mode2 = true;
        private bool adc_pga_mode3 = true;
        private bool adc_pga_mode4 = true;
        private bool adc_pga_mode5 = true;
        private bool adc_pga_mode6 = true;

        // general
        private int main_rx_filter_low1 = -4000;
        private int main_rx_filter_high1 = 4000;
        private int main_rx_filter_low2 = -4000;
        private int main_rx_filter_high2 = 4000;
        private int main_rx_filter_low3 = -4000;
        private int main_rx_filter_high3 = 4000;
        private int main_rx_filter_low4 = -4000;
        private int main_rx_filter_high4 = 4000;
        private int main_rx_filter_low5 = -4000;
        private int main_rx_filter_high5 = 4000;
        private int main_rx_filter_low6 = -4000;
        private int main_rx_filter_high6 = 4000;
        /// <summary>
        /// _CenterDividerPos starts at -1 in every set, while every window position above starts at
        /// 0. The class attaches no meaning to -1 and accepts any int.
        /// </summary>
        private int _CenterDividerPos1 = -1;
        private int _CenterDividerPos2 = -1;
        private int _CenterDividerPos3 = -1;
        private int _CenterDividerPos4 = -1;
        private int _CenterDividerPos5 = -1;
        private int _CenterDividerPos6 = -1;
        /// <summary>
        /// _Zoom starts at 1 in every set. As an unchecked float it also accepts 0 or a negative
        /// value, which a reader that divides by the zoom has to handle itself.
        /// </summary>
        private float _Zoom1 = 1;
        private float _Zoom2 = 1;
        private float _Zoom3 = 1;
        private float _Zoom4 = 1;
        private float _Zoom5 = 1;
        private float _Zoom6 = 1;

        // gamma settings
        private bool _GammaBoost1 = false;
        private bool _GammaBoost2 = false;
        private bool _GammaBoost3 = false;
        private bool _GammaBoost4 = false;
        private bool _GammaBoost5 = false;
        private bool _GammaBoost6 = false;        
        
        // bandwidth
        private float _SpecBandwidth1 = 50000;
        private float _SpecBandwidth2 = 50000;
        private float _SpecBandwidth3 = 50000;
        private float _SpecBandwidth4 = 50000;
        private float _SpecBandwidth5 = 50000;
        private float _SpecBandwidth6 = 50000;

        //filter presets
        private int _Filter_Hi_AM = 4000;
        private int _Filter_Lo_AM = -4000;
        private int _Filter_Hi_SAM = 4000;
        private int _Filter_Lo_SAM = -4000;
        private int _Filter_Hi_FMN = 6000;
        private int _Filter_Lo_FMN = -6000;
        private int _Filter_Hi_DSB = 2700;
        private int _Filter_Lo_DSB = -2700;
        private int _Filter_Hi_USB = 2700;
        private int _Filter_Lo_USB = 10;
        private int _Filter_Hi_LSB = -10;
        private int _Filter_Lo_LSB = -2700;
        private int _Filter_Hi_CW = 100;
        private int _Filter_Lo_CW = -100;
        private int _Filter_Hi_DIGU = 2700;
        private int _Filter_Lo_DIGU = 300;
        private int _Filter_Hi_DIGL = -300;
        private int _Filter_Lo_DIGL = -2700;
        /// <summary>
        /// The widest defaults are DRM at 6000 - (-6000) = 12000, DRM12K at 5500 - (-5500) = 11000
        /// and SPEC at 20000 - (-20000) = 40000. All three are symmetric about 0, like AM, SAM, FMN
        /// and DSB.
        /// </summary>
        private int _Filter_Hi_DRM = 6000;
        private int _Filter_Lo_DRM = -6000;
        private int _Filter_Hi_DRM12K = 5500;
        private int _Filter_Lo_DRM12K = -5500;
        private int _Filter_Hi_SPEC = 20000;
        private int _Filter_Lo_SPEC = -20000;

        #region Constructor

        /// <summary>
        /// The constructor is empty, so a new instance holds exactly the field initializer values
        /// above, including the GetHashCode calls and the packed line colour, both of which read
        /// Global at that moment. A formatter that rebuilds an instance from serialized field data,
        /// such as BinaryFormatter, does not run the constructor or the initializers. Such a
        /// formatter records the private fields by name, so renaming or retyping a field changes
        /// what it reads and writes.
        /// </summary>
        public GUILocalSettings() { }

        #endregion 

        #region Properties

        /// <summary>
        /// Every property below is a plain pass-through. The getter returns its field and the
        /// setter stores the value as given, with no range check, clamping, rounding or event.
        /// Validation must therefore happen in the code that calls the setter, and a reader gets
        /// back exactly what was last written.
        /// </summary>
        public int CATType { get { return CAT_Type; } set { CAT_Type = value; } }
        public int CATPort { get { return CAT_Port; } set { CAT_Port = value; } }
        public int CATSpeed { get { return CAT_Speed; } set { CAT_Speed = value; } }
        public int CATCIV { get { return CAT_CIV; } set { CAT_CIV = value; } }

        /// <summary>
        /// The window state and the four bounds are independent properties. When the main form is
        /// maximized or minimized, the caller decides which bounds to store here, and a later
        /// restore gets back exactly that rectangle and state.
        /// </summary>
        public FormWindowState MainFormState { get { return mainform_state; } set { mainform_state = value; } }
        public int MainFormLeft { get { return mainform_left; } set { mainform_left = value; } }
        public int MainFormTop { get { return mainform_top; } set { mainform_top = value; } }
        public int MainFormWidth { get { return mainform_width; } set { mainform_width = value; } }
        public int MainFormHeight { get { return mainform_height; } set { mainform_height = value; } }

        /// <summary>
        /// Each tool-window property uses its field's name without the leading underscore, for
        /// example DisplaySettingsForm_Left for _DisplaySettingsForm_Left. The property name is the
        /// public name, so code that saves or binds by property name depends on these spellings,
        /// underscores included.
        /// </summary>
        public int DisplaySettingsForm_Left { get { return _DisplaySettingsForm_Left; } set { _DisplaySettingsForm_Left = value; } }
        public int DisplaySettingsForm_Top { get { return _DisplaySettingsForm_Top; } set { _DisplaySettingsForm_Top = value; } }
        public bool DisplaySettingsForm_Visible { get { return _DisplaySettingsForm_Visible; } set { _DisplaySettingsForm_Visible = value; } }
        public int ModulationModeForm_Left { get { return _ModulationModeForm_Left; } set { _ModulationModeForm_Left = value; } }
        public int ModulationModeForm_Top { get { return _ModulationModeForm_Top; } set { _ModulationModeForm_Top = value; } }
        public bool ModulationModeForm_Visible { get { return _ModulationModeForm_Visible; } set { _ModulationModeForm_Visible = value; } }
        public int FilterSettingsForm_Left { get { return _FilterSettingsForm_Left; } set { _FilterSettingsForm_Left = value; } }
        public int FilterSettingsForm_Top { get { return _FilterSettingsForm_Top; } set { _FilterSettingsForm_Top = value; } }
        public bool FilterSettingsForm_Visible { get { return _FilterSettingsForm_Visible; } set { _FilterSettingsForm_Visible = value; } }
        public int ServerCommandLineForm_Left { get { return _ServerCommandLineForm_Left; } set { _ServerCommandLineForm_Left = value; } }
        public int ServerCommandLineForm_Top { get { return _ServerCommandLineForm_Top; } set { _ServerCommandLineForm_Top = value; } }
        public bool ServerCommandLineForm_Visible { get { return _ServerCommandLineForm_Visible; } set { _ServerCommandLineForm_Visible = value; } }
        public int AGCForm_Left { get { return _AGCForm_Left; } set { _AGCForm_Left = value; } }
        public int AGCForm_Top { get { return _AGCForm_Top; } set { _AGCForm_Top = value; } }
        public bool AGCForm_Visible { get { return _AGCForm_Visible; } set { _AGCForm_Visible = value; } }
        public int QS1RSettingsForm_Left { get { return _QS1RSettingsForm_Left; } set { _QS1RSettingsForm_Left = value; } }
        public int QS1RSettingsForm_Top { get { return _QS1RSettingsForm_Top; } set { _QS1RSettingsForm_Top = value; } }
        public bool QS1RSettingsForm_Visible { get { return _QS1RSettingsForm_Visible; } set { _QS1RSettingsForm_Visible = value; } }
        public int BandSettingForm_Left { get { return _BandSettingForm_Left; } set { _BandSettingForm_Left = value; } }
        public int BandSettingForm_Top { get { return _BandSettingForm_Top; } set { _BandSettingForm_Top = value; } }
        public bool BandSettingForm_Visible { get { return _BandSettingForm_Visible; } set { _BandSettingForm_Visible = value; } }
        public int KeypadForm_Left { get { return _KeypadForm_Left; } set { _KeypadForm_Left = value; } }
        public int KeypadForm_Top { get { return _KeypadForm_Top; } set { _KeypadForm_Top = value; } }
        public bool KeypadForm_Visible { get { return _KeypadForm_Visible; } set { _KeypadForm_Visible = value; } }
        public int NB1Form_Left { get { return _NB1Form_Left; } set { _NB1Form_Left = value; } }
        public int NB1Form_Top { get { return _NB1Form_Top; } set { _NB1Form_Top = value; } }
        public bool NB1Form_Visible { get { return _NB1Form_Visible; } set { _NB1Form_Visible = value; } }
        public int NB2Form_Left { get { return _NB2Form_Left; } set { _NB2Form_Left = value; } }
        public int NB2Form_Top { get { return _NB2Form_Top; } set { _NB2Form_Top = value; } }
        public bool NB2Form_Visible { get { return _NB2Form_Visible; } set { _NB2Form_Visible = value; } }
        public int NRForm_Left { get { return _NRForm_Left; } set { _NRForm_Left = value; } }
        public int NRForm_Top { get { return _NRForm_Top; } set { _NRForm_Top = value; } }
        public bool NRForm_Visible { get { return _NRForm_Visible; } set { _NRForm_Visible = value; } }
        public int ANFForm_Left { get { return _ANFForm_Left; } set { _ANFForm_Left = value; } }
        public int ANFForm_Top { get { return _ANFForm_Top; } set { _ANFForm_Top = value; } }
        public bool ANFForm_Visible { get { return _ANFForm_Visible; } set { _ANFForm_Visible = value; } }
        public int ServerForm_Left { get { return _ServerForm_Left; } set { _ServerForm_Left = value; } }
        public int ServerForm_Top { get { return _ServerForm_Top; } set { _ServerForm_Top = value; } }
        public bool ServerForm_Visible { get { return _ServerForm_Visible; } set { _ServerForm_Visible = value; } }
        public int AudioOscilloForm_Left { get { return _AudioOscilloForm_Left; } set { _AudioOscilloForm_Left = value; } }
        public int AudioOscilloForm_Top { get { return _AudioOscilloForm_Top; } set { _AudioOscilloForm_Top = value; } }
        public int AudioOscilloForm_Width { get { return _AudioOscilloForm_Width; } set { _AudioOscilloForm_Width = value; } }
        public int AudioOscilloForm_Height { get { return _AudioOscilloForm_Height; } set { _AudioOscilloForm_Height = value; } }
        public bool AudioOscilloForm_Visible { get { return _AudioOscilloForm_Visible; } set { _AudioOscilloForm_Visible = value; } }

        /// <summary>
        /// The public names here do not always match their fields in style or case:
        /// ServCmdWindowScroll stores serv_cmd_window_scroll, ShadedBackGround stores
        /// shaded_background, and MouseWheel_Mode stores _MouseWheel_Mode. Renaming a property and
        /// renaming a field are separate changes, each affecting whatever works by that name.
        /// </summary>
        public bool ServCmdWindowScroll { get { return serv_cmd_window_scroll; } set { serv_cmd_window_scroll = value; } }
        public bool AutoScrollInertiaOn { get { return autoscroll_inertia_on; } set { autoscroll_inertia_on = value; } }
        /// <summary>
        /// The property MouseMode has the same name as its type, which C# allows. Inside this class
        /// the name refers to the type or to the property depending on where it is used.
        /// SMeterColourMode and SMeterMode below follow the same pattern.
        /// </summary>
        public MouseMode MouseMode { get { return _MouseMode; } set { _MouseMode = value; } }
        public bool VariTuneOn { get { return varitune_on; } set { varitune_on = value; } }
        public bool UTCDateTime { get { return _UTCDateTime; } set { _UTCDateTime = value; } }
        public bool WaterfallDateTimeScale { get { return _WaterfallDateTimeScale; } set { _WaterfallDateTimeScale = value; } }
        public int PeakHoldTime { get { return peak_hold_time; } set { peak_hold_time = value; } }
        public bool Mute { get { return _Mute; } set { _Mute = value; } }
        public bool NoiseFloorFilter { get { return noise_floor_filter; } set { noise_floor_filter = value; } }
        public bool ShadedBackGround { get { return shaded_background; } set { shaded_background = value; } }
        public double QS1REncodeClockFrequency { get { return _QS1REncodeClockFrequency; } set { _QS1REncodeClockFrequency = value; } }
        public double BaseFrequency { get { return _BaseFrequency; } set { _BaseFrequency = value; } }
        public bool FreqInvert { get { return _FreqInvert; } set { _FreqInvert = value; } }
        public bool SidebandInvert { get { return _SidebandInvert; } set { _SidebandInvert = value; } }
        public bool VFODragSnap { get { return _VFODragSnap; } set { _VFODragSnap = value; } }
        public bool StartLocalServerOnRun { get { return _StartLocalServerOnRun; } set { _StartLocalServerOnRun = value; } }
        public bool CloseServerOnExit { get { return _CloseServerOnExit; } set { _CloseServerOnExit = value; } }
        public bool ClickTuneCenter { get { return _ClickTuneCenter; } set { _ClickTuneCenter = value; } }
        public bool ShowPanAdapterWidth { get { return _ShowPanAdapterWidth; } set { _ShowPanAdapterWidth = value; } }
        public bool ShowMarkers { get { return _ShowMarkers; } set { _ShowMarkers = value; } }
        public bool ShowBandMarkers { get { return _ShowBandMarkers; } set { _ShowBandMarkers = value; } }
        public int CWFreq { get { return _CWFreq; } set { _CWFreq = value; } }
        public bool Auto_AM_SAM { get { return _Auto_AM_SAM; } set { _Auto_AM_SAM = value; } }
        public bool ShowOtherRxs { get { return _ShowOtherRxs; } set { _ShowOtherRxs = value; } }
        public SMeterColourMode SMeterColourMode { get { return _SMeterColourMode; } set { _SMeterColourMode = value; } }
        public SMeterMode SMeterMode { get { return _SMeterMode; } set { _SMeterMode = value; } }
        public MouseWheelMode MouseWheel_Mode { get { return _MouseWheel_Mode; } set { _MouseWheel_Mode = value; } }
        public int SpectrumAverageCount { get { return _SpectrumAverageCount; } set { _SpectrumAverageCount = value; } }
        public int WaterfallAverageCount { get { return _WaterfallAverageCount; } set { _WaterfallAverageCount = value; } }
        public bool SpecAntiAlias { get { return _SpecAntiAlias; } set { _SpecAntiAlias = value; } }
        public int MeterUpdateRate { get { return _MeterUpdateRate; } set { _MeterUpdateRate = value; } }
        public int MeterAverageCount { get { return _MeterAverageCount; } set { _MeterAverageCount = value; } }
        public int NB1Threshold { get { return _NB1Threshold; } set { _NB1Threshold = value; } }
        public int NB2Threshold { get { return _NB2Threshold; } set { _NB2Threshold = value; } }
        public int SpectrumUpdateRate { get { return _SpectrumUpdateRate; } set { _SpectrumUpdateRate = value; } }
        /// <summary>
        /// ReceiverIndex is stored as given. It never selects among the numbered properties in this
        /// class, because each of those is read through its own fixed name.
        /// </summary>
        public int ReceiverIndex { get { return receiver_index; } set { receiver_index = value; } }
        /// <summary>
        /// Both address setters accept any string, including null or an empty one, without parsing.
        /// Only the reader finds out whether the text is a usable address.
        /// </summary>
        public string LocalIPAddress { get { return _LocalIPAddress; } set { _LocalIPAddress = value; } }
        public string ServerIPAddress { get { return server_ipaddress; } set { server_ipaddress = value; } }
        public int ServerControlPort { get { return server_control_port; } set { server_control_port = value; } }
        public int PanaGridContrast { get { return _PanaGridContrast; } set { _PanaGridContrast = value; } }
        public bool ShowNoiseFloor { get { return _ShowNoiseFloor; } set { _ShowNoiseFloor = value; } }

        /// <summary>
        /// The NR and ANF parameters are a single set used for all numbered sets. Code that wants
        /// different values per set has nowhere here to keep them, because only the on and off
        /// flags are per set.
        /// </summary>
        public int NRDelay { get { return _NRDelay; } set { _NRDelay = value; } }
        public int NRTaps { get { return _NRTaps; } set { _NRTaps = value; } }
        public float NRGain { get { return _NRGain; } set { _NRGain = value; } }
        public float NRLeak { get { return _NRLeak; } set { _NRLeak = value; } }
        public int ANFDelay { get { return _ANFDelay; } set { _ANFDelay = value; } }
        public int ANFTaps { get { return _ANFTaps; } set { _ANFTaps = value; } }
        public float ANFGain { get { return _ANFGain; } set { _ANFGain = value; } }
        public float ANFLeak { get { return _ANFLeak; } set { _ANFLeak = value; } }

        /// <summary>
        /// The default colour is packed into one uint, with A in bits 24 to 31, R in 16 to 23, G in
        /// 8 to 15 and B in 0 to 7. For example, A 255, R 0, G 128 and B 64 give 0xFF008040. The
        /// casts to uint make the whole expression unsigned; without them an alpha of 128 or more
        /// would shift into the sign bit of an int. Any code that unpacks the stored value must use
        /// the same byte positions.
        /// </summary>
        public uint SpectrumLineColour { get { return _SpectrumLineColour; } set { _SpectrumLineColour = value; } }

        /// <summary>
        /// Brightness and contrast pair by suffix only. Setting AutoBrightness2 leaves
        /// AutoContrast2 and every other set untouched.
        /// </summary>
        public float AutoBrightness1 { get { return _AutoBrightness1; } set { _AutoBrightness1 = value; } }
        public float AutoBrightness2 { get { return _AutoBrightness2; } set { _AutoBrightness2 = value; } }
        public float AutoBrightness3 { get { return _AutoBrightness3; } set { _AutoBrightness3 = value; } }
        public float AutoBrightness4 { get { return _AutoBrightness4; } set { _AutoBrightness4 = value; } }
        public float AutoBrightness5 { get { return _AutoBrightness5; } set { _AutoBrightness5 = value; } }
        public float AutoBrightness6 { get { return _AutoBrightness6; } set { _AutoBrightness6 = value; } }
        public float AutoContrast1 { get { return _AutoContrast1; } set { _AutoContrast1 = value; } }
        public float AutoContrast2 { get { return _AutoContrast2; } set { _AutoContrast2 = value; } }
        public float AutoContrast3 { get { return _AutoContrast3; } set { _AutoContrast3 = value; } }
        public float AutoContrast4 { get { return _AutoContrast4; } set { _AutoContrast4 = value; } }
        public float AutoContrast5 { get { return _AutoContrast5; } set { _AutoContrast5 = value; } }
        public float AutoContrast6 { get { return _AutoContrast6; } set { _AutoContrast6 = value; } }

        /// <summary>
        /// Minimum and maximum are set by separate calls, so moving the grid can pass through a
        /// reversed pair. For example, raising the grid from -130 to -20 up to -50 to 10 by setting
        /// the minimum first briefly stores a minimum of -50 with a maximum of -20, which is fine,
        /// but setting a minimum of 0 first stores 0 above -20. Nothing here rejects either state.
        /// </summary>
        public int SpectrumGridMinimum1 { get { return _SpectrumGridMinimum1; } set { _SpectrumGridMinimum1 = value; } }
        public int SpectrumGridMinimum2 { get { return _SpectrumGridMinimum2; } set { _SpectrumGridMinimum2 = value; } }
        public int SpectrumGridMinimum3 { get { return _SpectrumGridMinimum3; } set { _SpectrumGridMinimum3 = value; } }
        public int SpectrumGridMinimum4 { get { return _SpectrumGridMinimum4; } set { _SpectrumGridMinimum4 = value; } }
        public int SpectrumGridMinimum5 { get { return _SpectrumGridMinimum5; } set { _SpectrumGridMinimum5 = value; } }
        public int SpectrumGridMinimum6 { get { return _SpectrumGridMinimum6; } set { _SpectrumGridMinimum6 = value; } }
        public int SpectrumGridMaximum1 { get { return _SpectrumGridMaximum1; } set { _SpectrumGridMaximum1 = value; } }
        public int SpectrumGridMaximum2 { get { return _SpectrumGridMaximum2; } set { _SpectrumGridMaximum2 = value; } }
        public int SpectrumGridMaximum3 { get { return _SpectrumGridMaximum3; } set { _SpectrumGridMaximum3 = value; } }
        public int SpectrumGridMaximum4 { get { return _SpectrumGridMaximum4; } set { _SpectrumGridMaximum4 = value; } }
        public int SpectrumGridMaximum5 { get { return _SpectrumGridMaximum5; } set { _SpectrumGridMaximum5 = value; } }
        public int SpectrumGridMaximum6 { get { return _SpectrumGridMaximum6; } set { _SpectrumGridMaximum6 = value; } }
        /// <summary>
        /// The step is stored as given. With the default span of 110, a step of 10 gives 11
        /// intervals and a step of 20 gives 5.5, so whether a step must divide the span is up to
        /// the reader.
        /// </summary>
        public int SpectrumGridStepSize1 { get { return spectrum_grid_step_size1; } set { spectrum_grid_step_size1 = value; } }
        public int SpectrumGridStepSize2 { get { return spectrum_grid_step_size2; } set { spectrum_grid_step_size2 = value; } }
        public int SpectrumGridStepSize3 { get { return spectrum_grid_step_size3; } set { spectrum_grid_step_size3 = value; } }
        public int SpectrumGridStepSize4 { get { return spectrum_grid_step_size4; } set { spectrum_grid_step_size4 = value; } }
        public int SpectrumGridStepSize5 { get { return spectrum_grid_step_size5; } set { spectrum_grid_step_size5 = value; } }
        public int SpectrumGridStepSize6 { get { return spectrum_grid_step_size6; } set { spectrum_grid_step_size6 = value; } }

        /// <summary>
        /// As with the grid, low and high are written one at a time, so a caller moving both values
        /// can leave a low above a high between the two calls.
        /// </summary>
        public int WaterfallLowThreshold1 { get { return _WaterfallLowThreshold1; } set { _WaterfallLowThreshold1 = value; } }
        public int WaterfallLowThreshold2 { get { return _WaterfallLowThreshold2; } set { _WaterfallLowThreshold2 = value; } }
        public int WaterfallLowThreshold3 { get { return _WaterfallLowThreshold3; } set { _WaterfallLowThreshold3 = value; } }
        public int WaterfallLowThreshold4 { get { return _WaterfallLowThreshold4; } set { _WaterfallLowThreshold4 = value; } }
        public int WaterfallLowThreshold5 { get { return _WaterfallLowThreshold5; } set { _WaterfallLowThreshold5 = value; } }
        public int WaterfallLowThreshold6 { get { return _WaterfallLowThreshold6; } set { _WaterfallLowThreshold6 = value; } }
        public int WaterfallHighThreshold1 { get { return _WaterfallHighThreshold1; } set { _WaterfallHighThreshold1 = value; } }
        public int WaterfallHighThreshold2 { get { return _WaterfallHighThreshold2; } set { _WaterfallHighThreshold2 = value; } }
        public int WaterfallHighThreshold3 { get { return _WaterfallHighThreshold3; } set { _WaterfallHighThreshold3 = value; } }
        public int WaterfallHighThreshold4 { get { return _WaterfallHighThreshold4; } set { _WaterfallHighThreshold4 = value; } }
        public int WaterfallHighThreshold5 { get { return _WaterfallHighThreshold5; } set { _WaterfallHighThreshold5 = value; } }
        public int WaterfallHighThreshold6 { get { return _WaterfallHighThreshold6; } set { _WaterfallHighThreshold6 = value; } }
        /// <summary>
        /// Each wheel tune index is an unbounded int per set. The value 5 is only the shared
        /// default, and its meaning comes from the reader.
        /// </summary>
        public int WheelTuneIndex1 { get { return wheel_tune_index1; } set { wheel_tune_index1 = value; } }
        public int WheelTuneIndex2 { get { return wheel_tune_index2; } set { wheel_tune_index2 = value; } }
        public int WheelTuneIndex3 { get { return wheel_tune_index3; } set { wheel_tune_index3 = value; } }
        public int WheelTuneIndex4 { get { return wheel_tune_index4; } set { wheel_tune_index4 = value; } }
        public int WheelTuneIndex5 { get { return wheel_tune_index5; } set { wheel_tune_index5 = value; } }
        public int WheelTuneIndex6 { get { return wheel_tune_index6; } set { wheel_tune_index6 = value; } }
        public bool AutoThresholdOn1 { get { return auto_threshold_on1; } set { auto_threshold_on1 = value; } }
        public bool AutoThresholdOn2 { get { return auto_threshold_on2; } set { auto_threshold_on2 = value; } }
        public bool AutoThresholdOn3 { get { return auto_threshold_on3; } set { auto_threshold_on3 = value; } }
        public bool AutoThresholdOn4 { get { return auto_threshold_on4; } set { auto_threshold_on4 = value; } }
        public bool AutoThresholdOn5 { get { return auto_threshold_on5; } set { auto_threshold_on5 = value; } }
        public bool AutoThresholdOn6 { get { return auto_threshold_on6; } set { auto_threshold_on6 = value; } }

        /// <summary>
        /// Centre and VFO are separate properties. Moving the centre does not move the VFO, and the
        /// reverse also holds, so code that keeps a VFO inside the visible span must write both
        /// itself.
        /// </summary>
        public double SpecCenterFreq1 { get { return _SpecCenterFreq1; } set { _SpecCenterFreq1 = value; } }
        public double SpecCenterFreq2 { get { return _SpecCenterFreq2; } set { _SpecCenterFreq2 = value; } }
        public double SpecCenterFreq3 { get { return _SpecCenterFreq3; } set { _SpecCenterFreq3 = value; } }
        public double SpecCenterFreq4 { get { return _SpecCenterFreq4; } set { _SpecCenterFreq4 = value; } }
        public double SpecCenterFreq5 { get { return _SpecCenterFreq5; } set { _SpecCenterFreq5 = value; } }
        public double SpecCenterFreq6 { get { return _SpecCenterFreq6; } set { _SpecCenterFreq6 = value; } }
        /// <summary>
        /// RxVFO values are doubles. Frequencies in the tens of millions, such as the 10,000,000
        /// default, are exact, and so is any whole number up to 2^53.
        /// </summary>
        public double RxVFO1 { get { return _RxVFO1; } set { _RxVFO1 = value; } }
        public double RxVFO2 { get { return _RxVFO2; } set { _RxVFO2 = value; } }
        public double RxVFO3 { get { return _RxVFO3; } set { _RxVFO3 = value; } }
        public double RxVFO4 { get { return _RxVFO4; } set { _RxVFO4 = value; } }
        public double RxVFO5 { get { return _RxVFO5; } set { _RxVFO5 = value; } }
        public double RxVFO6 { get { return _RxVFO6; } set { _RxVFO6 = value; } }
        public bool VFOLock1 { get { return _VFOLock1; } set { _VFOLock1 = value; } }
        public bool VFOLock2 { get { return _VFOLock2; } set { _VFOLock2 = value; } }
        public bool VFOLock3 { get { return _VFOLock3; } set { _VFOLock3 = value; } }
        public bool VFOLock4 { get { return _VFOLock4; } set { _VFOLock4 = value; } }
        public bool VFOLock5 { get { return _VFOLock5; } set { _VFOLock5 = value; } }
        public bool VFOLock6 { get { return _VFOLock6; } set { _VFOLock6 = value; } }
        public bool ShowBandMarkers1 { get { return _ShowBandMarkers1; } set { _ShowBandMarkers1 = value; } }
        public bool ShowBandMarkers2 { get { return _ShowBandMarkers2; } set { _ShowBandMarkers2 = value; } }
        public bool ShowBandMarkers3 { get { return _ShowBandMarkers3; } set { _ShowBandMarkers3 = value; } }
        public bool ShowBandMarkers4 { get { return _ShowBandMarkers4; } set { _ShowBandMarkers4 = value; } }
        public bool ShowBandMarkers5 { get { return _ShowBandMarkers5; } set { _ShowBandMarkers5 = value; } }
        public bool ShowBandMarkers6 { get { return _ShowBandMarkers6; } set { _ShowBandMarkers6 = value; } }
        public bool PeakHold1 { get { return peak_hold1; } set { peak_hold1 = value; } }
        public bool PeakHold2 { get { return peak_hold2; } set { peak_hold2 = value; } }
        public bool PeakHold3 { get { return peak_hold3; } set { peak_hold3 = value; } }
        public bool PeakHold4 { get { return peak_hold4; } set { peak_hold4 = value; } }
        public bool PeakHold5 { get { return peak_hold5; } set { peak_hold5 = value; } }
        public bool PeakHold6 { get { return peak_hold6; } set { peak_hold6 = value; } }
        public bool DisplaySmoothing1 { get { return display_smoothing1; } set { display_smoothing1 = value; } }
        public bool DisplaySmoothing2 { get { return display_smoothing2; } set { display_smoothing2 = value; } }
        public bool DisplaySmoothing3 { get { return display_smoothing3; } set { display_smoothing3 = value; } }
        public bool DisplaySmoothing4 { get { return display_smoothing4; } set { display_smoothing4 = value; } }
        public bool DisplaySmoothing5 { get { return display_smoothing5; } set { display_smoothing5 = value; } }
        public bool DisplaySmoothing6 { get { return display_smoothing6; } set { display_smoothing6 = value; } }
        public float DisplaySmoothingValue1 { get { return display_smoothing_value1; } set { display_smoothing_value1 = value; } }
        public float DisplaySmoothingValue2 { get { return display_smoothing_value2; } set { display_smoothing_value2 = value; } }
        public float DisplaySmoothingValue3 { get { return display_smoothing_value3; } set { display_smoothing_value3 = value; } }
        public float DisplaySmoothingValue4 { get { return display_smoothing_value4; } set { display_smoothing_value4 = value; } }
        public float DisplaySmoothingValue5 { get { return display_smoothing_value5; } set { display_smoothing_value5 = value; } }
        public float DisplaySmoothingValue6 { get { return display_smoothing_value6; } set { display_smoothing_value6 = value; } }
        /// <summary>
        /// Mode1 to Mode6 store any ModulationMode value, including a cast integer that matches no
        /// named member, because the setter does not check it.
        /// </summary>
        public ModulationMode Mode1 { get { return mode1; } set { mode1 = value; } }
        public ModulationMode Mode2 { get { return mode2; } set { mode2 = value; } }
        public ModulationMode Mode3 { get { return mode3; } set { mode3 = value; } }
        public ModulationMode Mode4 { get { return mode4; } set { mode4 = value; } }
        public ModulationMode Mode5 { get { return mode5; } set { mode5 = value; } }
        public ModulationMode Mode6 { get { return mode6; } set { mode6 = value; } }
        public bool BinauralMode1 { get { return binaural_mode1; } set { binaural_mode1 = value; } }
        public bool BinauralMode2 { get { return binaural_mode2; } set { binaural_mode2 = value; } }
        public bool BinauralMode3 { get { return binaural_mode3; } set { binaural_mode3 = value; } }
        public bool BinauralMode4 { get { return binaural_mode4; } set { binaural_mode4 = value; } }
        public bool BinauralMode5 { get { return binaural_mode5; } set { binaural_mode5 = value; } }
        public bool BinauralMode6 { get { return binaural_mode6; } set { binaural_mode6 = value; } }
        public bool SquelchEnabled1 { get { return _SquelchEnabled1; } set { _SquelchEnabled1 = value; } }
        public bool SquelchEnabled2 { get { return _SquelchEnabled2; } set { _SquelchEnabled2 = value; } }
        public bool SquelchEnabled3 { get { return _SquelchEnabled3; } set { _SquelchEnabled3 = value; } }
        public bool SquelchEnabled4 { get { return _SquelchEnabled4; } set { _SquelchEnabled4 = value; } }
        public bool SquelchEnabled5 { get { return _SquelchEnabled5; } set { _SquelchEnabled5 = value; } }
        public bool SquelchEnabled6 { get { return _SquelchEnabled6; } set { _SquelchEnabled6 = value; } }
        /// <summary>
        /// The squelch level is independent of its enabled flag. Disabling squelch keeps the stored
        /// level, so enabling it again restores the previous threshold.
        /// </summary>
        public float SquelchLevel1 { get { return _SquelchLevel1; } set { _SquelchLevel1 = value; } }
        public float SquelchLevel2 { get { return _SquelchLevel2; } set { _SquelchLevel2 = value; } }
        public float SquelchLevel3 { get { return _SquelchLevel3; } set { _SquelchLevel3 = value; } }
        public float SquelchLevel4 { get { return _SquelchLevel4; } set { _SquelchLevel4 = value; } }
        public float SquelchLevel5 { get { return _SquelchLevel5; } set { _SquelchLevel5 = value; } }
        public float SquelchLevel6 { get { return _SquelchLevel6; } set { _SquelchLevel6 = value; } }

        /// <summary>
        /// Six AGC modes are each set alone, while AGCMaxGain, AGCFixedGain, AGCHangTime and
        /// AGCSlope apply once. A caller changing the hang time for one set changes the one stored
        /// value.
        /// </summary>
        public AGCType AGCMode1 { get { return _AGCMode1; } set { _AGCMode1 = value; } }
        public AGCType AGCMode2 { get { return _AGCMode2; } set { _AGCMode2 = value; } }
        public AGCType AGCMode3 { get { return _AGCMode3; } set { _AGCMode3 = value; } }
        public AGCType AGCMode4 { get { return _AGCMode4; } set { _AGCMode4 = value; } }
        public AGCType AGCMode5 { get { return _AGCMode5; } set { _AGCMode5 = value; } }
        public AGCType AGCMode6 { get { return _AGCMode6; } set { _AGCMode6 = value; } }
        public int AGCMaxGain { get { return _AGCMaxGain; } set { _AGCMaxGain = value; } }
        public int AGCFixedGain { get { return _AGCFixedGain; } set { _AGCFixedGain = value; } }
        public float AGCHangTime { get { return _AGCHangTime; } set { _AGCHangTime = value; } }
        public float AGCSlope { get { return _AGCSlope; } set { _AGCSlope = value; } }

        /// <summary>
        /// The noise flags are thirty separate bools. Turning NR on for set 2 through NRMode2
        /// leaves every other set's NR flag and all the NB1, NB2, ANF and RXEQ flags unchanged.
        /// </summary>
        public bool NB1Mode1 { get { return nb1_mode1; } set { nb1_mode1 = value; } }
        public bool NB1Mode2 { get { return nb1_mode2; } set { nb1_mode2 = value; } }
        public bool NB1Mode3 { get { return nb1_mode3; } set { nb1_mode3 = value; } }
        public bool NB1Mode4 { get { return nb1_mode4; } set { nb1_mode4 = value; } }
        public bool NB1Mode5 { get { return nb1_mode5; } set { nb1_mode5 = value; } }
        public bool NB1Mode6 { get { return nb1_mode6; } set { nb1_mode6 = value; } }
        public bool NB2Mode1 { get { return nb2_mode1; } set { nb2_mode1 = value; } }
        public bool NB2Mode2 { get { return nb2_mode2; } set { nb2_mode2 = value; } }
        public bool NB2Mode3 { get { return nb2_mode3; } set { nb2_mode3 = value; } }
        public bool NB2Mode4 { get { return nb2_mode4; } set { nb2_mode4 = value; } }
        public bool NB2Mode5 { get { return nb2_mode5; } set { nb2_mode5 = value; } }
        public bool NB2Mode6 { get { return nb2_mode6; } set { nb2_mode6 = value; } }
        public bool NRMode1 { get { return nr_mode1; } set { nr_mode1 = value; } }
        public bool NRMode2 { get { return nr_mode2; } set { nr_mode2 = value; } }
        public bool NRMode3 { get { return nr_mode3; } set { nr_mode3 = value; } }
        public bool NRMode4 { get { return nr_mode4; } set { nr_mode4 = value; } }
        public bool NRMode5 { get { return nr_mode5; } set { nr_mode5 = value; } }
        public bool NRMode6 { get { return nr_mode6; } set { nr_mode6 = value; } }
        public bool ANFMode1 { get { return anf_mode1; } set { anf_mode1 = value; } }
        public bool ANFMode2 { get { return anf_mode2; } set { anf_mode2 = value; } }
        public bool ANFMode3 { get { return anf_mode3; } set { anf_mode3 = value; } }
        public bool ANFMode4 { get { return anf_mode4; } set { anf_mode4 = value; } }
        public bool ANFMode5 { get { return anf_mode5; } set { anf_mode5 = value; } }
        public bool ANFMode6 { get { return anf_mode6; } set { anf_mode6 = value; } }
        public bool RXEQMode1 { get { return rxeq_mode1; } set { rxeq_mode1 = value; } }
        public bool RXEQMode2 { get { return rxeq_mode2; } set { rxeq_mode2 = value; } }
        public bool RXEQMode3 { get { return rxeq_mode3; } set { rxeq_mode3 = value; } }
        public bool RXEQMode4 { get { return rxeq_mode4; } set { rxeq_mode4 = value; } }
        public bool RXEQMode5 { get { return rxeq_mode5; } set { rxeq_mode5 = value; } }
        public bool RXEQMode6 { get { return rxeq_mode6; } set { rxeq_mode6 = value; } }

        /// <summary>
        /// ColourScale takes any int, and the default is 1 in every set.
        /// </summary>
        public int ColourScale1 { get { return colour_scale1; } set { colour_scale1 = value; } }
        public int ColourScale2 { get { return colour_scale2; } set { colour_scale2 = value; } }
        public int ColourScale3 { get { return colour_scale3; } set { colour_scale3 = value; } }
        public int ColourScale4 { get { return colour_scale4; } set { colour_scale4 = value; } }
        public int ColourScale5 { get { return colour_scale5; } set { colour_scale5 = value; } }
        public int ColourScale6 { get { return colour_scale6; } set { colour_scale6 = value; } }
        /// <summary>
        /// Each break level pair is written one value at a time, with nothing holding A below B.
        /// The four colour ints are whatever the caller stores, or the GetHashCode results taken at
        /// construction.
        /// </summary>
        public int BreakColourLevelA1 { get { return _BreakColourLevelA1; } set { _BreakColourLevelA1 = value; } }
        public int BreakColourLevelB1 { get { return _BreakColourLevelB1; } set { _BreakColourLevelB1 = value; } }
        public int BaseColour1 { get { return _BaseColour1; } set { _BaseColour1 = value; } }
        public int BreakColourA1 { get { return _BreakColourA1; } set { _BreakColourA1 = value; } }
        public int BreakColourB1 { get { return _BreakColourB1; } set { _BreakColourB1 = value; } }
        public int PeakColour1 { get { return _PeakColour1; } set { _PeakColour1 = value; } }
        public int BreakColourLevelA2 { get { return _BreakColourLevelA2; } set { _BreakColourLevelA2 = value; } }
        public int BreakColourLevelB2 { get { return _BreakColourLevelB2; } set { _BreakColourLevelB2 = value; } }
        public int BaseColour2 { get { return _BaseColour2; } set { _BaseColour2 = value; } }
        public int BreakColourA2 { get { return _BreakColourA2; } set { _BreakColourA2 = value; } }
        public int BreakColourB2 { get { return _BreakColourB2; } set { _BreakColourB2 = value; } }
        public int PeakColour2 { get { return _PeakColour2; } set { _PeakColour2 = value; } }
        public int BreakColourLevelA3 { get { return _BreakColourLevelA3; } set { _BreakColourLevelA3 = value; } }
        public int BreakColourLevelB3 { get { return _BreakColourLevelB3; } set { _BreakColourLevelB3 = value; } }
        public int BaseColour3 { get { return _BaseColour3; } set { _BaseColour3 = value; } }
        public int BreakColourA3 { get { return _BreakColourA3; } set { _BreakColourA3 = value; } }
        public int BreakColourB3 { get { return _BreakColourB3; } set { _BreakColourB3 = value; } }
        public int PeakColour3 { get { return _PeakColour3; } set { _PeakColour3 = value; } }
        public int BreakColourLevelA4 { get { return _BreakColourLevelA4; } set { _BreakColourLevelA4 = value; } }
        public int BreakColourLevelB4 { get { return _BreakColourLevelB4; } set { _BreakColourLevelB4 = value; } }
        public int BaseColour4 { get { return _BaseColour4; } set { _BaseColour4 = value; } }
        public int BreakColourA4 { get { return _BreakColourA4; } set { _BreakColourA4 = value; } }
        public int BreakColourB4 { get { return _BreakColourB4; } set { _BreakColourB4 = value; } }
        public int PeakColour4 { get { return _PeakColour4; } set { _PeakColour4 = value; } }
        public int BreakColourLevelA5 { get { return _BreakColourLevelA5; } set { _BreakColourLevelA5 = value; } }
        public int BreakColourLevelB5 { get { return _BreakColourLevelB5; } set { _BreakColourLevelB5 = value; } }
        public int BaseColour5 { get { return _BaseColour5; } set { _BaseColour5 = value; } }
        public int BreakColourA5 { get { return _BreakColourA5; } set { _BreakColourA5 = value; } }
        public int BreakColourB5 { get { return _BreakColourB5; } set { _BreakColourB5 = value; } }
        public int PeakColour5 { get { return _PeakColour5; } set { _PeakColour5 = value; } }
        public int BreakColourLevelA6 { get { return _BreakColourLevelA6; } set { _BreakColourLevelA6 = value; } }
        public int BreakColourLevelB6 { get { return _BreakColourLevelB6; } set { _BreakColourLevelB6 = value; } }
        public int BaseColour6 { get { return _BaseColour6; } set { _BaseColour6 = value; } }
        public int BreakColourA6 { get { return _BreakColourA6; } set { _BreakColourA6 = value; } }
        public int BreakColourB6 { get { return _BreakColourB6; } set { _BreakColourB6 = value; } }
        public int PeakColour6 { get { return _PeakColour6; } set { _PeakColour6 = value; } }

        /// <summary>
        /// MainVolumeLeft and MainVolumeRight are one pair, apart from the six per-set pairs below.
        /// Writing MainVolumeLeft leaves MainVolumeLeft1 to MainVolumeLeft6 as they were, and each
        /// is an unclamped float.
        /// </summary>
        public float MainVolumeLeft { get { return _MainVolumeLeft; } set { _MainVolumeLeft = value; } }
        public float MainVolumeRight { get { return _MainVolumeRight; } set { _MainVolumeRight = value; } }
        public float MainVolumeLeft1 { get { return mainvolume_left1; } set { mainvolume_left1 = value; } }
        public float MainVolumeLeft2 { get { return mainvolume_left2; } set { mainvolume_left2 = value; } }
        public float MainVolumeLeft3 { get { return mainvolume_left3; } set { mainvolume_left3 = value; } }
        public float MainVolumeLeft4 { get { return mainvolume_left4; } set { mainvolume_left4 = value; } }
        public float MainVolumeLeft5 { get { return mainvolume_left5; } set { mainvolume_left5 = value; } }
        public float MainVolumeLeft6 { get { return mainvolume_left6; } set { mainvolume_left6 = value; } }
        public float MainVolumeRight1 { get { return mainvolume_right1; } set { mainvolume_right1 = value; } }
        public float MainVolumeRight2 { get { return mainvolume_right2; } set { mainvolume_right2 = value; } }
        public float MainVolumeRight3 { get { return mainvolume_right3; } set { mainvolume_right3 = value; } }
        public float MainVolumeRight4 { get { return mainvolume_right4; } set { mainvolume_right4 = value; } }
        public float MainVolumeRight5 { get { return mainvolume_right5; } set { mainvolume_right5 = value; } }
        public float MainVolumeRight6 { get { return mainvolume_right6; } set { mainvolume_right6 = value; } }

        /// <summary>
        /// The ADC random and PGA flags are per set and independent. Each starts true, so a set
        /// reads as on until a caller clears it.
        /// </summary>
        public bool ADCRandomMode1 { get { return adc_random_mode1; } set { adc_random_mode1 = value; } }
        public bool ADCRandomMode2 { get { return adc_random_mode2; } set { adc_random_mode2 = value; } }
        public bool ADCRandomMode3 { get { return adc_random_mode3; } set { adc_random_mode3 = value; } }
        public bool ADCRandomMode4 { get { return adc_random_mode4; } set { adc_random_mode4 = value; } }
        public bool ADCRandomMode5 { get { return adc_random_mode5; } set { adc_random_mode5 = value; } }
        public bool ADCRandomMode6 { get { return adc_random_mode6; } set { adc_random_mode6 = value; } }
        public bool ADCPGAMode1 { get { return adc_pga_mode1; } set { adc_pga_mode1 = value; } }
        public bool ADCPGAMode2 { get { return adc_pga_mode2; } set { adc_pga_mode2 = value; } }
        public bool ADCPGAMode3 { get { return adc_pga_mode3; } set { adc_pga_mode3 = value; } }
        public bool ADCPGAMode4 { get { return adc_pga_mode4; } set { adc_pga_mode4 = value; } }
        public bool ADCPGAMode5 { get { return adc_pga_mode5; } set { adc_pga_mode5 = value; } }
        public bool ADCPGAMode6 { get { return adc_pga_mode6; } set { adc_pga_mode6 = value; } }

        /// <summary>
        /// The filter properties are listed as interleaved low and high pairs per set. Moving a
        /// filter from -4000 to 4000 over to 100 to 5000 by setting low first stores 100 to 4000 in
        /// between, which stays ordered, but going to 5000 to 6000 the same way briefly stores a
        /// low of 5000 above a high of 4000.
        /// </summary>
        public int MainRxFilterLow1 { get { return main_rx_filter_low1; } set { main_rx_filter_low1 = value; } }
        public int MainRxFilterHigh1 { get { return main_rx_filter_high1; } set { main_rx_filter_high1 = value; } }
        public int MainRxFilterLow2 { get { return main_rx_filter_low2; } set { main_rx_filter_low2 = value; } }
        public int MainRxFilterHigh2 { get { return main_rx_filter_high2; } set { main_rx_filter_high2 = value; } }
        public int MainRxFilterLow3 { get { return main_rx_filter_low3; } set { main_rx_filter_low3 = value; } }
        public int MainRxFilterHigh3 { get { return main_rx_filter_high3; } set { main_rx_filter_high3 = value; } }
        public int MainRxFilterLow4 { get { return main_rx_filter_low4; } set { main_rx_filter_low4 = value; } }
        public int MainRxFilterHigh4 { get { return main_rx_filter_high4; } set { main_rx_filter_high4 = value; } }
        public int MainRxFilterLow5 { get { return main_rx_filter_low5; } set { main_rx_filter_low5 = value; } }
        public int MainRxFilterHigh5 { get { return main_rx_filter_high5; } set { main_rx_filter_high5 = value; } }
        public int MainRxFilterLow6 { get { return main_rx_filter_low6; } set { main_rx_filter_low6 = value; } }
        public int MainRxFilterHigh6 { get { return main_rx_filter_high6; } set { main_rx_filter_high6 = value; } }
        /// <summary>
        /// CenterDividerPos keeps -1 until a caller stores something else, and any int is accepted
        /// in its place.
        /// </summary>
        public int CenterDividerPos1 { get { return _CenterDividerPos1; } set { _CenterDividerPos1 = value; } }
        public int CenterDividerPos2 { get { return _CenterDividerPos2; } set { _CenterDividerPos2 = value; } }
        public int CenterDividerPos3 { get { return _CenterDividerPos3; } set { _CenterDividerPos3 = value; } }
        public int CenterDividerPos4 { get { return _CenterDividerPos4; } set { _CenterDividerPos4 = value; } }
        public int CenterDividerPos5 { get { return _CenterDividerPos5; } set { _CenterDividerPos5 = value; } }
        public int CenterDividerPos6 { get { return _CenterDividerPos6; } set { _CenterDividerPos6 = value; } }
        /// <summary>
        /// Zoom values are floats starting at 1. No minimum is enforced, so a stored 0 comes back
        /// as 0.
        /// </summary>
        public float Zoom1 { get { return _Zoom1; } set { _Zoom1 = value; } }
        public float Zoom2 { get { return _Zoom2; } set { _Zoom2 = value; } }
        public float Zoom3 { get { return _Zoom3; } set { _Zoom3 = value; } }
        public float Zoom4 { get { return _Zoom4; } set { _Zoom4 = value; } }
        public float Zoom5 { get { return _Zoom5; } set { _Zoom5 = value; } }
        public float Zoom6 { get { return _Zoom6; } set { _Zoom6 = value; } }

        /// <summary>
        /// GammaBoost is a per-set on and off flag, starting false in all six.
        /// </summary>
        public bool GammaBoost1 { get { return _GammaBoost1; } set { _GammaBoost1 = value; } }
        public bool GammaBoost2 { get { return _GammaBoost2; } set { _GammaBoost2 = value; } }
        public bool GammaBoost3 { get { return _GammaBoost3; } set { _GammaBoost3 = value; } }
        public bool GammaBoost4 { get { return _GammaBoost4; } set { _GammaBoost4 = value; } }
        public bool GammaBoost5 { get { return _GammaBoost5; } set { _GammaBoost5 = value; } }
        public bool GammaBoost6 { get { return _GammaBoost6; } set { _GammaBoost6 = value; } }

        /// <summary>
        /// Each spectrum bandwidth is kept apart from the centre frequency, so changing one never
        /// rescales the other.
        /// </summary>
        public float SpecBandwidth1 { get { return _SpecBandwidth1; } set { _SpecBandwidth1 = value; } }
        public float SpecBandwidth2 { get { return _SpecBandwidth2; } set { _SpecBandwidth2 = value; } }
        public float SpecBandwidth3 { get { return _SpecBandwidth3; } set { _SpecBandwidth3 = value; } }
        public float SpecBandwidth4 { get { return _SpecBandwidth4; } set { _SpecBandwidth4 = value; } }
        public float SpecBandwidth5 { get { return _SpecBandwidth5; } set { _SpecBandwidth5 = value; } }
        public float SpecBandwidth6 { get { return _SpecBandwidth6; } set { _SpecBandwidth6 = value; } }

        /// <summary>
        /// Each preset pair is set by two calls, so changing a preset can pass through a reversed
        /// pair. Setting USB's low to 3000 before raising its high from 2700 gives a low above its
        /// high until the second call. Width is always whatever high minus low gives at the moment
        /// of reading.
        /// </summary>
        public int Filter_Hi_AM { get { return _Filter_Hi_AM; } set { _Filter_Hi_AM = value; } }
        public int Filter_Lo_AM { get { return _Filter_Lo_AM; } set { _Filter_Lo_AM = value; } }
        public int Filter_Hi_SAM { get { return _Filter_Hi_SAM; } set { _Filter_Hi_SAM = value; } }
        public int Filter_Lo_SAM { get { return _Filter_Lo_SAM; } set { _Filter_Lo_SAM = value; } }
        public int Filter_Hi_FMN { get { return _Filter_Hi_FMN; } set { _Filter_Hi_FMN = value; } }
        public int Filter_Lo_FMN { get { return _Filter_Lo_FMN; } set { _Filter_Lo_FMN = value; } }
        public int Filter_Hi_DSB { get { return _Filter_Hi_DSB; } set { _Filter_Hi_DSB = value; } }
        public int Filter_Lo_DSB { get { return _Filter_Lo_DSB; } set { _Filter_Lo_DSB = value; } }
        public int Filter_Hi_USB { get { return _Filter_Hi_USB; } set { _Filter_Hi_USB = value; } }
        public int Filter_Lo_USB { get { return _Filter_Lo_USB; } set { _Filter_Lo_USB = value; } }
        public int Filter_Hi_LSB { get { return _Filter_Hi_LSB; } set { _Filter_Hi_LSB = value; } }
        public int Filter_Lo_LSB { get { return _Filter_Lo_LSB; } set { _Filter_Lo_LSB = value; } }
        public int Filter_Hi_CW { get { return _Filter_Hi_CW; } set { _Filter_Hi_CW = value; } }
        public int Filter_Lo_CW { get { return _Filter_Lo_CW; } set { _Filter_Lo_CW = value; } }
        public int Filter_Hi_DIGU { get { return _Filter_Hi_DIGU; } set { _Filter_Hi_DIGU = value; } }
        public int Filter_Lo_DIGU { get { return _Filter_Lo_DIGU; } set { _Filter_Lo_DIGU = value; } }
        public int Filter_Hi_DIGL { get { return _Filter_Hi_DIGL; } set { _Filter_Hi_DIGL = value; } }
        public int Filter_Lo_DIGL { get { return _Filter_Lo_DIGL; } set { _Filter_Lo_DIGL = value; } }
        /// <summary>
        /// DRM and DRM12K are stored separately, with defaults of 12000 and 11000 wide. SPEC is the
        /// widest at 40000 wide. All six edges accept any int.
        /// </summary>
        public int Filter_Hi_DRM { get { return _Filter_Hi_DRM; } set { _Filter_Hi_DRM = value; } }
        public int Filter_Lo_DRM { get { return _Filter_Lo_DRM; } set { _Filter_Lo_DRM = value; } }
        public int Filter_Hi_DRM12K { get { return _Filter_Hi_DRM12K; } set { _Filter_Hi_DRM12K = value; } }
        public int Filter_Lo_DRM12K { get { return _Filter_Lo_DRM12K; } set { _Filter_Lo_DRM12K = value; } }
        public int Filter_Hi_SPEC { get { return _Filter_Hi_SPEC; } set { _Filter_Hi_SPEC = value; } }
        public int Filter_Lo_SPEC { get { return _Filter_Lo_SPEC; } set { _Filter_Lo_SPEC = value; } }

        #endregion
    }
}
