/*
 * Holds the state of the main receiver window: mouse-drag positions for the sliders and displays,
 * six numbered colour sets, the pens, brushes and fonts used to draw the centre bar and the
 * PanAdapter, the settings that mirror the processing server, per-mode filter defaults, and the
 * record types for markers, band ranges and memories. The constructor and the Shown handler
 * bracket start-up with the Loading flag. Loading is true while InitializeComponent,
 * MainFormConstructor and MainFormShown run, and false only afterwards. The form and title-bar
 * event handlers forward straight to the matching MainForm… and TitleBar… methods. The button
 * MouseDown/MouseUp handlers give press feedback by swapping background images and text colours.
 */
using System;
using System.Threading;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Resources;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Net.Sockets;
using System.IO.Ports;

namespace SDRMAXII
{
    public partial class FormMain : Form
	{
        #region Title Bar

        /// <summary>
        /// Hit rectangle and press position for the volume slider thumb; both coordinates start at
        /// -1 before any press is recorded.
        /// </summary>
        private Rectangle VolumeSlider_ThumbRect = new Rectangle();
        private int VolumeSlider_down_x = -1;
        private int VolumeSlider_down_y = -1;
        /// <summary>
        /// Read once from the SliderThumb image when the form is constructed, so replacing that
        /// resource changes the thumb width without any code change.
        /// </summary>
        private float VolumeSlider_ThumbWidth = Properties.Resources.SliderThumb.Width;

        private int mouse_mode_other_rx = -1;
        private int step_filt = 10;

        #region Center Bar Display
        
        private int display_cursor_x = -1;
        private int display_cursor_y = -1;
        private int prev_display_cursor_x = -1;
        private int prev_display_cursor_y = -1;
        private int marker_number = -1;

        double marker_down_freq = -1.0;
        double marker_down_width = -1.0;
        /// <summary>
        /// Both events are created non-signalled (false), so a WaitOne blocks until Set is called;
        /// each Set releases a single waiter and resets automatically. response is the shared
        /// string that goes with them.
        /// </summary>
        private AutoResetEvent cmd_are_rx = new AutoResetEvent(false);
        private AutoResetEvent cmd_are_tx = new AutoResetEvent(false);
        private string response = "";

        private TimeSpan PrevTotalProcessorTime = TimeSpan.Zero;

        private double spec_scroll_speed_threshold = 1.0;

        private Color waterfall_background_colour = Color.Black;

        #region Center Bar Colours

        /// <summary>
        /// Active colour set, starting unset (-1 and Color.Empty); the six numbered sets below hold
        /// the per-mode values. In every numbered set the A break level is below the B level, e.g.
        /// 338 and 716 in set 1, 256 and 512 in set 6.
        /// </summary>
        private int CurrentColourMode = -1;
        public int BreakColourLevelA = -1;
        public int BreakColourLevelB = -1;
        public Color BaseColour = Color.Empty;
        public Color BreakColourA = Color.Empty;
        public Color BreakColourB = Color.Empty;
        public Color PeakColour = Color.Empty;

        public int BreakColourLevelA1 = 338;
        public int BreakColourLevelB1 = 716;
        public Color BaseColour1 = Global.BaseColourDefault1;
        public Color BreakColourA1 = Global.BreakColourDefaultA1;
        public Color BreakColourB1 = Global.BreakColourDefaultB1;
        public Color PeakColour1 = Global.PeakColourDefault1;

        public int BreakColourLevelA2 = 340;
        public int BreakColourLevelB2 = 700;
        public Color BaseColour2 = Global.BaseColourDefault2;
        public Color BreakColourA2 = Global.BreakColourDefaultA2;
        public Color BreakColourB2 = Global.BreakColourDefaultB2;
        public Color PeakColour2 = Global.PeakColourDefault2;

        public int BreakColourLevelA3 = 340;
        public int BreakColourLevelB3 = 700;
        public Color BaseColour3 = Global.BaseColourDefault3;
        public Color BreakColourA3 = Global.BreakColourDefaultA3;
        public Color BreakColourB3 = Global.BreakColourDefaultB3;
        public Color PeakColour3 = Global.PeakColourDefault3;

        public int BreakColourLevelA4 = 340;
        public int BreakColourLevelB4 = 700;
        public Color BaseColour4 = Global.BaseColourDefault4;
        public Color BreakColourA4 = Global.BreakColourDefaultA4;
        public Color BreakColourB4 = Global.BreakColourDefaultB4;
        public Color PeakColour4 = Global.PeakColourDefault4;

        public int BreakColourLevelA5 = 338;
        public int BreakColourLevelB5 = 818;
        public Color BaseColour5 = Global.BaseColourDefault5;
        public Color BreakColourA5 = Global.BreakColourDefaultA5;
        public Color BreakColourB5 = Global.BreakColourDefaultB5;
        public Color PeakColour5 = Global.PeakColourDefault5;

        public int BreakColourLevelA6 = 256;
        public int BreakColourLevelB6 = 512;
        public Color BaseColour6 = Global.BaseColourDefault6;
        public Color BreakColourA6 = Global.BreakColourDefaultA6;
        public Color BreakColourB6 = Global.BreakColourDefaultB6;
        public Color PeakColour6 = Global.PeakColourDefault6;

        #endregion

        #region Center Bar Resources

        /// <summary>
        /// 6.75 pt Tahoma with GdiCharSet 0; font_size further down holds the same 6.75 value.
        /// </summary>
        private Font center_bar_font = new Font("Tahoma", 6.75F,
            FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        private SolidBrush center_bar_grid_text_brush = new SolidBrush(Color.Khaki);
        private SolidBrush center_bar_grid_text_brush2 = new SolidBrush(Color.Black);
        private Pen center_bar_grid_pen = new Pen(Color.FromArgb(255, 255, 255), 3.0f);
        private Pen center_bar_grid2_pen = new Pen(Color.FromArgb(170, 170, 170), 1.0f);
        /// <summary>
        /// Alpha 48 of 255 makes the receive filter band about 19% opaque, so whatever is drawn
        /// beneath it stays visible.
        /// </summary>
        private SolidBrush center_bar_rx_filter_brush = new SolidBrush(Color.FromArgb(48, 255, 200, 200));

        #endregion
        #endregion

        #region Processing Server Variables

        private string _ServerVersion = "";
        private string _ServerOSVersion = "";
        private string _ServerHostAPI = "";
        /// <summary>
        /// 125.000e6 is 125 MHz; _EncodeClockFrequency further down starts at the same value.
        /// </summary>
        private double _QS1REncodeClockFrequency = 125.000e6;

        /// <summary>
        /// Meter, spectrum and audio ports follow the control port 55667 (_ServerControlPort) as
        /// 55668, 55669 and 55670.
        /// </summary>
        private int _ServerMeterPort = 55668;
        private int _ServerSpecPort = 55669;
        private int _ServerAudioPort = 55670;
        /// <summary>
        /// A spectrum block of 2048 samples at 62500 samples per second spans 2048 / 62500 ≈ 32.8
        /// ms.
        /// </summary>
        private float _ServerSpecSampleRate = 62500.0f;
        private float _ServerAudioSampleRate = 48000.0f;
        private int _ServerSpecBlockSize = 2048;
        /// <summary>
        /// Server-side VFO for each of the four channels, -1.0 until a value is stored.
        /// </summary>
        private double _Server_VFO_Ch0 = -1.0;
        private double _Server_VFO_Ch1 = -1.0;
        private double _Server_VFO_Ch2 = -1.0;
        private double _Server_VFO_Ch3 = -1.0;

        /// <summary>
        /// Server copies of the AGC settings; they start with the same values as the local _AGCMode
        /// … _AGCSlope fields further down.
        /// </summary>
        public AGCType _ServerAGCMode = AGCType.agcLong;
        public int _ServerAGCMaxGain = 105;
        public int _ServerAGCFixedGain = 100;
        public float _ServerAGCHangTime = 0.25f;
        public float _ServerAGCSlope = 1;

        /// <summary>
        /// Each receive counter starts at -1 and is paired with a Stopwatch, which stays stopped
        /// until Start is called.
        /// </summary>
        private int new_audio_stream_data_rx_num = -1;
        private Stopwatch audio_stream_stopwatch = new Stopwatch();
        private int new_waterfall_data_rx_num = -1;
        private Stopwatch spec_stopwatch = new Stopwatch();

        #endregion

        private Rectangle MainSpecBandwidthSlider_ThumbRect = new Rectangle();
        private int MainSpecBandwidthSlider_down_x = -1;
        private int MainSpecBandwidthSlider_down_y = -1;
        /// <summary>
        /// Taken from the same SliderThumb image as the volume slider, so both thumbs have the same
        /// width.
        /// </summary>
        private float MainSpecBandwidthSlider_ThumbWidth = Properties.Resources.SliderThumb.Width/1;

        /// <summary>
        /// Both mouse modes start at None, meaning no drag is in progress on the form or the title
        /// bar.
        /// </summary>
        private MainFormMouseMode main_form_mouse_mode = MainFormMouseMode.None;
        private TitileBarMouseMode title_bar_mouse_mode = TitileBarMouseMode.None;

        /// <summary>
        /// Hit areas for the title-bar buttons. Rectangle.Empty has zero width and height, so
        /// Contains returns false for every point until a real rectangle is assigned.
        /// </summary>
        private Rectangle AboutRect = Rectangle.Empty;
        private Rectangle CloseRect = Rectangle.Empty;
        private Rectangle MaximizeRect = Rectangle.Empty;
        private Rectangle MinimizeRect = Rectangle.Empty;

        #region Public Variables

        public double _EncodeClockFrequency = 125.000e6;

        /// <summary>
        /// Default filter edges per modulation mode, as offsets around the tuned frequency. Each
        /// pair keeps Lo below Hi. AM, SAM, FMN, DSB, CW, DRM, DRM12K and SPEC are symmetric; USB
        /// (10 … 2700) and LSB (-2700 … -10) mirror each other, and so do DIGU (300 … 2700) and
        /// DIGL (-2700 … -300). For example, USB passes 2700 - 10 = 2690 wide.
        /// </summary>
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
        private int _Filter_Hi_DRM = 6000;
        private int _Filter_Lo_DRM = -6000;
        private int _Filter_Hi_DRM12K = 5500;
        private int _Filter_Lo_DRM12K = -5500;
        private int _Filter_Hi_SPEC = 20000;
        private int _Filter_Lo_SPEC = -20000;

        /// <summary>
        /// The current receive filter starts equal to the AM pair above, -4000 … 4000.
        /// </summary>
        public int _MainRxFilterHigh = 4000;
        public int _MainRxFilterLow = -4000;
        public int _CWFreq = 800;
        /// <summary>
        /// _SpecCenterFreq and _RxVFO both start at 10e6 (10 MHz), so the receive VFO begins at the
        /// centre of the spectrum.
        /// </summary>
        public double _SpecCenterFreq = 10e6;
        public double _RxVFO = 10e6;
        /// <summary>
        /// Delay, taps, gain and leak parameters for the NR and ANF stages.
        /// </summary>
        public int _NRDelay = 100;
        public int _NRTaps = 320;
        public float _NRGain = 0.1f;
        public float _NRLeak = 0.3f;
        public int _ANFDelay = 64;
        public int _ANFTaps = 256;
        public float _ANFGain = 0.005f;
        public float _ANFLeak = 0.01f;
        public AGCType _AGCMode = AGCType.agcLong;
        public int _AGCMaxGain = 105;
        public int _AGCFixedGain = 100;
        public float _AGCHangTime = 0.25f;
        public float _AGCSlope = 1;
        public bool _ADCRandomMode = true;
        public bool _ADCPGAMode = true;
        public bool _SpectrumSmoothing = true;
        /// <summary>
        /// Left and right volume start equal at 0.1.
        /// </summary>
        public float _MainVolumeLeft = 0.1f;
        public float _MainVolumeRight = 0.1f;
        public int _ColourScale = 1;
        public float _Zoom = 1.0f;
        public int _WheelTuneIndex = 5;
        /// <summary>
        /// Waterfall thresholds and spectrum grid limits. The grid from -130 to -20 in steps of 10
        /// covers 110 units, which is eleven steps.
        /// </summary>
        public int _WaterfallThresholdHigh = -20;
        public int _WaterfallThresholdLow = -120;
        public int _SpectrumGridMinimum = -130;
        public int _SpectrumGridMaximum = -20;
        public int _SpectrumGridStepSize = 10;
        /// <summary>
        /// Both addresses default to the loopback address, so a fresh setup connects to a server on
        /// the same machine at control port 55667.
        /// </summary>
        public string _ServerIPAddress = "127.0.0.1";
        public int _ServerControlPort = 55667;
        public string _LocalIPAddress = "127.0.0.1";
        public string _FirmwareFilename = "";
        public string _FPGAFilename = "";
        public int _PeakHoldTime = 10;
        public bool _AutoScrollInertiaOn = true;
        public bool _VariTuneOn = true;
        public bool _AutoThresholdOn = true;
        public float _SquelchLevel = -100.0f;
        public int _SpectrumAverageCount = 4;
        public int _WaterfallAverageCount = 1;
        public int _MeterUpdateRate = 15;
        public int _MeterAverageCount = 1;
        public int _SpectrumUpdateRate = 20;
        public int _NB1Threshold = 4;
        public int _NB2Threshold = 4;
        public bool _Auto_AM_SAM = true;
        public float _WaterfallAutoContrast = 1.0f;

        public bool _ShowBandMarkers = true;
        public SMeterColourMode _SMeterColourMode = SMeterColourMode.Black;
        public bool _ServCmdWindowScroll = true;
        public int _PanaGridContrast = 32;
        public bool _ShowPanAdapterWidth = true;

        public bool _ShowMarkers = true;

        /// <summary>
        /// Color.Empty has all ARGB components zero.
        /// </summary>
        public Color _SpectrumLineColour = Color.Empty;

        public int _AudioOscilloForm_Width = 200;
        public int _AudioOscilloForm_Height = 200;

        #endregion

        #region Public Arrays

        /// <summary>
        /// Markers, band ranges and memories start as empty lists and are filled from their text
        /// files.
        /// </summary>
        public List<Markers> Marker = new List<Markers>();
        public List<BandRanges> BandRange = new List<BandRanges>();

        /// <summary>
        /// A marker shown in the PanAdapter, as kept in Markers.txt. freq is in MHz and width in
        /// Hz. dBm is the held or fixed level, rt_dBm the level of the current frame, and
        /// screen_x, screen_y and rect are where it was drawn last.
        /// </summary>
        public class Markers
        {
            public string name;
            public bool show;
            public bool locked;
            public bool fixed_level;
            public bool peak_hold;
            public double dBm;
            public double rt_dBm;
            public int hang_time;
            public double freq;
            public double width;
            public int screen_x;
            public int screen_y;
            public Rectangle rect;

            public Markers(string name, bool show, bool locked, bool fixed_level, double dBm, bool peak_hold, double freq, double width)
            {
                this.name = name;
                this.show = show;
                this.locked = locked;
                this.fixed_level = fixed_level;
                this.dBm = dBm;
                // rt_dBm starts equal to the given dBm, so the real-time and held levels agree
                // until a frame updates rt_dBm. screen_x and screen_y start at -1 because the
                // marker has not been drawn yet. hang_time and rect keep their zero defaults.
                this.rt_dBm = dBm;
                this.peak_hold = peak_hold;
                this.freq = freq;
                this.width = width;
                this.screen_x = -1;
                this.screen_y = -1;
            }
        }

        /// <summary>
        /// A band range from BandRanges.txt, in MHz. A high_freq of -1 marks a single frequency.
        /// </summary>
        public class BandRanges
        {
            public string name;
            public bool show;
            public double low_freq;
            public double high_freq;

            public BandRanges(string name, bool show, double low_freq, double high_freq)
            {
                // Values are stored as given. A high_freq of -1 is kept as is and marks a single
                // frequency.
                this.name = name;
                this.show = show;
                this.low_freq = low_freq;
                this.high_freq = high_freq;
            }
        }

        #endregion

        // external spectrum display (Pan Adapter)

        private SolidBrush pana_click_tune_filter_brush = new SolidBrush(Color.FromArgb(48, 255, 255, 255));    
        private SolidBrush pana_marker_brush_2 = new SolidBrush(Color.LightBlue);
        /// <summary>
        /// Pens and brushes created with Color.Empty have a fully transparent colour (ARGB 0) until
        /// their Color property is set.
        /// </summary>
        private Pen pana_cursor_pen = new Pen(Color.Empty);
        private Pen pana_long_cursor_pen = new Pen(Color.FromArgb(140, 140, 140));
        /// <summary>
        /// The alpha values of 160 and 128 used by the measure, marker, band-edge and filter-limit
        /// pens let the spectrum trace show through these overlays.
        /// </summary>
        private Pen pana_measure_vline_pen = new Pen(Color.FromArgb(160, 100, 140, 255));
        private Pen pana_measure_hline_pen = new Pen(Color.FromArgb(160, 140, 200, 255));
        /// <summary>
        /// The peak-line pen is built from a solid reddish brush with a width of 0.2.
        /// </summary>
        private Pen pana_peak_line_pen = new Pen(new SolidBrush(Color.FromArgb(255, 80, 80)), 0.2f);
         
        private Pen pana_spec_line_pen = new Pen(Color.Empty); 
        private Pen pana_nf_line_pen = new Pen(new SolidBrush(Color.FromArgb(255, 255, 80)));

        /// <summary>
        /// pana_marker_font, pana_band_edge_font, pana_grid_font and pana_font are four separate
        /// Font objects with identical 8 pt Tahoma settings.
        /// </summary>
        private Font pana_marker_font = new Font("Tahoma", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        private Color pana_marker_text_colour = Color.FromArgb(160, 255, 255, 255);
        private Pen pana_marker_line_pen = new Pen(Color.FromArgb(64, 255, 255, 255));
        private SolidBrush pana_marker_brush = new SolidBrush(Color.FromArgb(160, 255, 255, 255));
        private SolidBrush pana_marker_sprite_brush = new SolidBrush(Color.FromArgb(128, 255, 100, 100));

        private Font pana_band_edge_font = new Font("Tahoma", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        private Pen pana_band_edge_pen = new Pen(Color.FromArgb(128, 100, 180, 100));
        private SolidBrush pana_band_edge_brush = new SolidBrush(Color.FromArgb(100, 255, 100));
        private Pen pana_band_edge_pen_spot = new Pen(Color.FromArgb(220, 100, 100));
        private SolidBrush pana_band_edge_brush_spot = new SolidBrush(Color.FromArgb(255, 100, 100));

        private SolidBrush pana_status_brush = new SolidBrush(Color.Khaki);
        private SolidBrush pana_text_brush = new SolidBrush(Color.Khaki);
        private SolidBrush pana_grid_text_brush = new SolidBrush(Color.Khaki);
        private Pen pana_grid_pen = new Pen(Color.Empty);
        private Pen pana_grid2_pen = new Pen(Color.Empty);

        private Pen pana_vfo_pen = new Pen(Color.OrangeRed);
        private Pen pana_vfo2_pen = new Pen(Color.Lavender);

        private SolidBrush pana_rx_filter_brush1 = new SolidBrush(Color.Empty);
        private SolidBrush pana_rx_filter_brush2 = new SolidBrush(Color.Empty);
        private Pen pana_Filter_Limits_Pen = new Pen(Color.FromArgb(128, 255, 160, 160));
        private Pen pana_span_pen = new Pen(Color.FromArgb(128, 128, 128));
        private SolidBrush pana_span_brush = new SolidBrush(Color.FromArgb(220, 220, 200));

        private Font pana_grid_font = new Font("Tahoma", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        private Font pana_font = new Font("Tahoma", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));

        private SolidBrush pana_rx_text_brush = new SolidBrush(Color.FromArgb(180, 180, 100));
        
        /// <summary>
        /// Starts true.
        /// </summary>
        private bool update_spec_background = true;

        #endregion

        public FormMain()
        {
            // Loading stays true through InitializeComponent and MainFormConstructor. It is
            // cleared only in FormMain_Shown, after MainFormShown has returned.
            Loading = true;
            InitializeComponent();      // Required for Windows Forms Designer support
            MainFormConstructor();
        }

        private float meterval_dBm = -200f;
        private Stopwatch meter_stopwatch = new Stopwatch();

        #region Public Attributes

        public string BaseTitleString = "";
        public ModulationMode OldModulation = SDRMAXII.ModulationMode.SPEC;
        public int Auto_AM_SAM_Timer = 20;

        private int pbCenter_down_x = -1;
        private int pbCenter_down_y = -1;
        private int pbCenter_mouse_x = -1;
        private int pbCenter_mouse_y = -1;
        private bool PanaDisplayUpdate = true;
        private bool CenterDisplayUpdate = true;
        private bool WaterDisplayUpdate = true;

        #endregion

        private void FormMain_Load(object sender, EventArgs e)
        {
            MainFormLoad();
        }

        private void FormMain_Shown(object sender, EventArgs e)
        {
            MainFormShown();
            // Cleared after MainFormShown completes, so all of start-up up to and including the
            // Shown handling runs with Loading true.
            Loading = false;
        }

        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            MainFormClosing();
        }

        private void FormMain_Activated(object sender, EventArgs e)
        {
            MainForm_Activated(sender, e);
        }

        private void FormMain_Deactivate(object sender, EventArgs e)
        {
            MainForm_Deactivate(sender, e);
        }

        private void FormMain_MouseEnter(object sender, EventArgs e)
        {
            MainForm_MouseEnter(sender, e);
        }

        private void FormMain_MouseDown(object sender, MouseEventArgs e)
        {
            MainForm_MouseDown(sender, e);
        }

        private void FormMain_MouseMove(object sender, MouseEventArgs e)
        {
            MainForm_MouseMove(sender, e);
        }

        private void FormMain_MouseUp(object sender, MouseEventArgs e)
        {
            MainForm_MouseUp(sender, e);
        }

        private void FormMain_MouseLeave(object sender, EventArgs e)
        {
            MainForm_MouseLeave(sender, e);
        }

        private void pbTitleBar_DoubleClick(object sender, EventArgs e)
        {
            TitleBar_DoubleClick(sender, e);
        }

        private void pbTitleBar_MouseDown(object sender, MouseEventArgs e)
        {
            TitleBar_MouseDown(sender, e);
        }

        private void pbTitleBar_MouseEnter(object sender, EventArgs e)
        {
        }

        private void pbTitleBar_MouseLeave(object sender, EventArgs e)
        {
            TitleBar_MouseLeave(sender, e);
        }

        private void pbTitleBar_MouseMove(object sender, MouseEventArgs e)
        {
            TitleBar_MouseMove(sender, e);
        }

        private void pbTitleBar_MouseUp(object sender, MouseEventArgs e)
        {
            TitleBar_MouseUp(sender, e);
        }

        private void pbTitleBar_Paint(object sender, PaintEventArgs e)
        {
            TitleBar_Paint(sender, e);
        }

        /// <summary>
        /// The Style and ExStyle bits used here are standard Win32 values: 0x20000 is
        /// WS_MINIMIZEBOX, 0x00800000 is WS_BORDER, and 0x0100 in ExStyle is WS_EX_WINDOWEDGE.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // With WS_MINIMIZEBOX set, the window can be minimised through the system menu and
                // the taskbar.
                cp.Style |= 0x20000;	// minimise box
                // The later OR runs after this AND, so the final ExStyle has 0x0100 set whatever
                // the base value was.
                cp.ExStyle &= ~0x0100;	// clear window edge
                cp.Style &= ~0x00800000;	// no border
                cp.ExStyle |= 0x00000100;	// window edge
                return cp;
            }
        }

        /// <summary>
        /// Returning false means child controls are not rescaled when the form itself is scaled.
        /// </summary>
        protected override bool ScaleChildren
        {
            get { return false; }
        }

        private void frmMain_MouseWheel(object sender, MouseEventArgs e)
        {
            MouseWheelTuneEvent(sender, e);
        }

        private void ContextMenuStripMouseWheel_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            MouseWheelContextStripItemClicked(sender, e);
        }

        private void ContextMenuStripMouseWheel_Opening(object sender, CancelEventArgs e)
        {
            MouseWheelContextStripOpening(sender, e);
        }

        /// <summary>
        /// Counts calls and prompts only when the counter reaches exactly 100. Update first
        /// repaints any invalidated areas, so the form is drawn before the modal message box blocks
        /// the UI thread. Choosing Yes calls AttemptStartLocalServer and then resets the counter to
        /// 0, giving another 100 calls before the next prompt. Choosing No leaves the counter at
        /// 100, so later calls count past it and this branch does not run again unless
        /// disconnect_counter is reset.
        /// </summary>
        private void ShowDisconnectError()
        {
            disconnect_counter++;
            if (disconnect_counter == 100)
            {
                Update();

                // show connection details
                DialogResult result = MessageBox.Show("Disconnected from server at " + ServerIPAddress + ":" + ServerControlPort +
                    "\r\n\nDo you want to start local server?",
                    Application.ProductName,
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Warning);

                if (result != DialogResult.Yes) return;
                AttemptStartLocalServer();
                disconnect_counter = 0;
            }
        }

        /// <summary>
        /// Setting the text calls pbBottom.Refresh, which invalidates the control and repaints it
        /// at once, so the new status appears before the calling code continues.
        /// </summary>
        public string StatusText
        {
            get
            {
                return _StatusText;
            }
            set
            {
                _StatusText = value;
                pbBottom.Refresh();
            }
        }

        private string _StatusText = "";

        /// <summary>
        /// GetType is compared for exact types, so classes derived from Button, RadioButton or
        /// CheckBox get no feedback. RadioButton and CheckBox do not derive from Button, so at most
        /// one of the three branches runs. The assignments invalidate the control, and Update
        /// repaints it at once, so the pressed look appears while the button is still held down.
        /// </summary>
        private void button1_MouseDown(object sender, MouseEventArgs e)
        {
            if (sender == null) return;

            if (sender.GetType() == typeof(Button))
            {
                Button button = (Button)sender;
                button.BackgroundImage = Properties.Resources.ButtonDown1;
                button.ForeColor = Color.White;
                button.Update();
            }

            if (sender.GetType() == typeof(RadioButton))
            {
                RadioButton button = (RadioButton)sender;
                button.BackgroundImage = Properties.Resources.ButtonDown1;
                button.ForeColor = Color.White;
                button.Update();
            }

            if (sender.GetType() == typeof(CheckBox))
            {
                CheckBox button = (CheckBox)sender;
                button.BackgroundImage = Properties.Resources.ButtonDown1;
                button.ForeColor = Color.White;
                button.Update();
            }

        }

        /// <summary>
        /// Reverses button1_MouseDown for the same three exact types, restoring ButtonUp1 and Beige
        /// text.
        /// </summary>
        private void button1_MouseUp(object sender, MouseEventArgs e)
        {
            if (sender == null) return;

            if (sender.GetType() == typeof(Button))
            {
                Button button = (Button)sender;
                button.BackgroundImage = Properties.Resources.ButtonUp1;
                button.ForeColor = Color.Beige;
                button.Update();
            }

            if (sender.GetType() == typeof(RadioButton))
            {
                RadioButton button = (RadioButton)sender;
                button.BackgroundImage = Properties.Resources.ButtonUp1;
                button.ForeColor = Color.Beige;
                button.Update();
            }

            if (sender.GetType() == typeof(CheckBox))
            {
                CheckBox button = (CheckBox)sender;
                button.BackgroundImage = Properties.Resources.ButtonUp1;
                button.ForeColor = Color.Beige;
                button.Update();
            }
        }

        /// <summary>
        /// Handles only exact Button senders and uses the ButtonDown2 image. On release,
        /// button2_MouseUp restores ButtonUp1 but leaves the text White, unlike button1_MouseUp,
        /// which returns it to Beige.
        /// </summary>
        private void button2_MouseDown(object sender, MouseEventArgs e)
        {
            if (sender == null) return;
            if (sender.GetType() != typeof(Button)) return;

            Button button = (Button)sender;
            button.BackgroundImage = Properties.Resources.ButtonDown2;
            button.ForeColor = Color.White;

            button.Update();
        }

        private void button2_MouseUp(object sender, MouseEventArgs e)
        {
            if (sender == null) return;
            if (sender.GetType() != typeof(Button)) return;

            Button button = (Button)sender;
            button.BackgroundImage = Properties.Resources.ButtonUp1;
            button.ForeColor = Color.White;

            button.Update();
        }

        /// <summary>
        /// Swaps between the two close-icon images and leaves ForeColor unchanged.
        /// </summary>
        private void button3_MouseDown(object sender, MouseEventArgs e)
        {
            if (sender == null) return;
            if (sender.GetType() != typeof(Button)) return;

            Button button = (Button)sender;
            button.BackgroundImage = Properties.Resources.CloseIcon_down;
            button.Update();
        }

        private void button3_MouseUp(object sender, MouseEventArgs e)
        {
            if (sender == null) return;
            if (sender.GetType() != typeof(Button)) return;

            Button button = (Button)sender;
            button.BackgroundImage = Properties.Resources.CloseIcon;
            button.Update();
        }

        /// <summary>
        /// Same images and colours as button2_MouseDown and button2_MouseUp.
        /// </summary>
        private void button4_MouseDown(object sender, MouseEventArgs e)
        {
            if (sender == null) return;
            if (sender.GetType() != typeof(Button)) return;

            Button button = (Button)sender;
            button.BackgroundImage = Properties.Resources.ButtonDown2;
            button.ForeColor = Color.White;

            button.Update();
        }

        private void button4_MouseUp(object sender, MouseEventArgs e)
        {
            if (sender == null) return;
            if (sender.GetType() != typeof(Button)) return;

            Button button = (Button)sender;
            button.BackgroundImage = Properties.Resources.ButtonUp1;
            button.ForeColor = Color.White;

            button.Update();
        }

        /// <summary>
        /// Pressed state uses ButtonDown3; release returns to ButtonUp1 with White text.
        /// </summary>
        private void button5_MouseDown(object sender, MouseEventArgs e)
        {
            if (sender == null) return;
            if (sender.GetType() != typeof(Button)) return;

            Button button = (Button)sender;
            button.BackgroundImage = Properties.Resources.ButtonDown3;
            button.ForeColor = Color.White;

            button.Update();
        }

        private void button5_MouseUp(object sender, MouseEventArgs e)
        {
            if (sender == null) return;
            if (sender.GetType() != typeof(Button)) return;

            Button button = (Button)sender;
            button.BackgroundImage = Properties.Resources.ButtonUp1;
            button.ForeColor = Color.White;

            button.Update();
        }

        /// <summary>
        /// Handles only exact Button senders, with ButtonDown2 when pressed. On release it restores
        /// ButtonUp1 and Beige text, like button1.
        /// </summary>
        private void button6_MouseDown(object sender, MouseEventArgs e)
        {
            if (sender == null) return;

            if (sender.GetType() == typeof(Button))
            {
                Button button = (Button)sender;
                button.BackgroundImage = Properties.Resources.ButtonDown2;
                button.ForeColor = Color.White;
                button.Update();
            }
        }

        private void button6_MouseUp(object sender, MouseEventArgs e)
        {
            if (sender == null) return;

            if (sender.GetType() == typeof(Button))
            {
                Button button = (Button)sender;
                button.BackgroundImage = Properties.Resources.ButtonUp1;
                button.ForeColor = Color.Beige;
                button.Update();
            }
        }

        #region User Parameter Variables

        public List<Memories> Memory = new List<Memories>();

        /// <summary>
        /// A stored receiver setting from Memories.txt; freq and spec_center_freq are in Hz.
        /// </summary>
        public class Memories
        {
            public string category;
            public string name;
            public double freq;
            public ModulationMode modulation_mode;
            public int filt_low;
            public int filt_high;
            public float volume;
            public bool vfo_locked;
            public double freq_step_size;
            public float zoom;
            public double spec_center_freq;
            public bool squelch_enabled;
            public float squelch_level;

            /// <summary>
            /// Stores all thirteen values as given, without checking ranges such as filt_low below
            /// filt_high.
            /// </summary>
            public Memories(string category, string name, double freq, ModulationMode modulation_mode, int filt_low, int filt_high, float volume, bool vfo_locked, double freq_step_size, float zoom, double spec_center_freq, bool squelch_enabled, float squelch_level)
            {
                this.category = category;
                this.name = name;
                this.freq = freq;
                this.modulation_mode = modulation_mode;
                this.filt_low = filt_low;
                this.filt_high = filt_high;
                this.volume = volume;
                this.vfo_locked = vfo_locked;
                this.freq_step_size = freq_step_size;
                this.zoom = zoom;
                this.spec_center_freq = spec_center_freq;
                this.squelch_enabled = squelch_enabled;
                this.squelch_level = squelch_level;
            }
        }
        /// <summary>
        /// Starts empty, meaning no memory category has been chosen yet.
        /// </summary>
        public string CurrentMemoryCategory = "";

        private float font_size = 6.75f;
        private float meter_level_dBm = -150F;      // meter level calculated from sampled value
        private float needle_dBm = -150F;           // needle_level calculated from passed value   
        // and may be smoothed in repaint routine
        private int[] meter_level_dBm_counter = new int[160]; // histogram of sample values
        // -160 .. -1
        private float meter_low_hold_level_dBm = -150F;
        /// <summary>
        /// The low and high hold levels start at -150, the same as meter_level_dBm and needle_dBm.
        /// The moving-average buffer has 64 slots.
        /// </summary>
        private float meter_high_hold_level_dBm = -150F;
        private float[] meter_moving_average = new float[64];

        /// <summary>
        /// Starts at -1, a value that no positive _MeterAverageCount (default 1) equals.
        /// </summary>
        private int prev_MeterAverageCount = -1;

        #endregion

        #region Audio Streams

        /// <summary>
        /// Untyped ArrayList of command lines; entries are objects and must be cast when read.
        /// </summary>
        public ArrayList command_history = new ArrayList();
        public string command_line = "";

        public ArrayList Local_IP_List = new ArrayList();

        #endregion

        #region Private Attributes

        /// <summary>
        /// Initialised true before any constructor code runs.
        /// </summary>
        private bool Loading = true;

        /// <summary>
        /// DisplayMode starts at 2, and both minimum widths start at -1 until a value is stored.
        /// </summary>
        private int DisplayMode = 2;
        private int DisplayMode1_MinimumWidth = -1;
        private int DisplayMode2_MinimumWidth = -1;

        /// <summary>
        /// Multiplier and speed threshold (20.0) for cursor movement from the keyboard.
        /// </summary>
        private int key_cursor_mult = 1;
        private float key_cursor_speed_threshold = 20.0f;

        private int MemoriesListBoxCurrentSelectedIndexMemIdx = -1;

        private int smeter_mouse_down_x = -1;
        private int smeter_mouse_down_y = -1;

        /// <summary>
        /// Every remembered font colour starts as Color.Empty until a control's colour is recorded
        /// into it.
        /// </summary>
        private Color MarkersCheckBoxFontColour = Color.Empty;
        private Color CAT_Form_EnableColour = Color.Empty;
        private Color SquelchEnableCheckBoxFontColour = Color.Empty;
        private Color VFOLockCheckBoxFontColour = Color.Empty;
        private Color MemoriesCheckBoxFontColour = Color.Empty;
        private Color NB1CheckBoxFontColour = Color.Empty;
        private Color NB2CheckBoxFontColour = Color.Empty;
        private Color NRCheckBoxFontColour = Color.Empty;
        private Color ANFCheckBoxFontColour = Color.Empty;
        private Color RXEQCheckBoxFontColour = Color.Empty;
        private Color CATENABLEFontColour = Color.Empty;
        private Color RxTxFontColour = Color.Empty;
        private Color ContextMenuToolStripMenuItemFontColour = Color.Empty;

        /// <summary>
        /// Starts at -200, the same value meterval_dBm starts at.
        /// </summary>
        private float noise_floor_level = -200f;

        #endregion
    }
}
