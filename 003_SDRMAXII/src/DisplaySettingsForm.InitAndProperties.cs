/*
 * Builds the display settings window as a child owned by the main form, fills it from the main
 * form's current display values, and keeps its labels, check boxes and custom-drawn sliders in
 * step with those values. The constructor runs the designer setup, places the window, then calls
 * DoInit. DoInit copies each setting from MainForm through this form's property setters, and each
 * setter stores the value in a backing field and updates its matching control. Window events
 * report back to MainForm: a move records the position there, and closing calls FormOnClose. Each
 * picture-box slider handler forwards unchanged to a routine named without the pb prefix.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using SDRMAXII.Properties;

namespace SDRMAXII
{
	public partial class DisplaySettingsForm : System.Windows.Forms.Form
	{
        /// <summary>
        /// Creates the settings window for main_form at screen position (x, y). MainForm must be
        /// assigned before DoInit, and InitializeComponent must run before DoInit, because DoInit
        /// reads MainForm and the setters it triggers write to labels, check boxes and picture
        /// boxes that InitializeComponent creates.
        /// </summary>
        public DisplaySettingsForm(FormMain main_form, int x, int y)
		{
            // Stored first so that every later handler and DoInit can reach the main form; DoInit
            // returns at once if this is null.
            MainForm = main_form;
            //
			// Required for Windows Form Designer support
			//
            InitializeComponent();
            //
            this.Owner = main_form;
            //
            this.Left = x;
            // Left and Top are set after InitializeComponent so that any position the designer
            // sets is overwritten by the caller's coordinates.
            this.Top = y;
            //
            DoInit();
        }
        //
        #region Auto Generated Code
        #endregion
        #region Movement Routines
        private void DisplaySettingsForm_Activated(object sender, EventArgs e)
        {
            // Shows the focused title-bar image while this window is active, and turns on
            // KeyPreview so the form sees key events before its child controls do.
            pbTitleBar.BackgroundImage = Resources.TitleBarFocused;
            // Opacity is 1.0 in both the active and inactive handlers, so the window stays fully
            // opaque whether or not it has focus.
            this.Opacity = 1.0F;
            this.KeyPreview = true;
        }
        /// <summary>
        /// Reverses the Activated handler: swaps in the unfocused title-bar image and turns
        /// KeyPreview off, so keys go straight to the focused control while another window is
        /// active.
        /// </summary>
        private void DisplaySettingsForm_Deactivate(object sender, EventArgs e)
        {
            // Disposing is true while the form is being torn down; returning here keeps the
            // handler from setting images on a form that is being destroyed.
            if(this.Disposing == true) return;
            //
            pbTitleBar.BackgroundImage = Resources.TitleBar;
            this.Opacity = 1.0F;
            this.KeyPreview = false;
        }
        /// <summary>
        /// Lets the main form react to this window closing by passing itself to FormOnClose; the
        /// Disposing guard skips the call during teardown, and the null check covers a form built
        /// without a main form.
        /// </summary>
        private void DisplaySettingsForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            if(this.Disposing == true) return;
            //
            if(MainForm != null) MainForm.FormOnClose(this);
        }
        /// <summary>
        /// Each time the window moves, copies its new Left and Top into the main form's
        /// DisplaySettingsForm_Left and DisplaySettingsForm_Top fields, so the main form always has
        /// the latest position.
        /// </summary>
        private void DisplaySettingsForm_Move(object sender, System.EventArgs e)
        {
            if(this.Disposing == true) return;
            //
            if(MainForm != null)
            {
                // Both coordinates are written on every Move event, including the one raised when
                // the constructor sets Left and Top.
                MainForm.DisplaySettingsForm_Left = this.Left;
                MainForm.DisplaySettingsForm_Top = this.Top;
            }
        }
        #endregion
        #region Close Routine
        /// <summary>
        /// Starts empty; no code in this file reads or assigns it.
        /// </summary>
        Rectangle CloseRect = Rectangle.Empty;
        #endregion
        #region Local Init
        /// <summary>
        /// Copies the main form's display settings into this form in one pass. Each assignment goes
        /// through a property setter, so besides storing the value it updates the linked control;
        /// fields not assigned here keep their initialiser values.
        /// </summary>
        private void DoInit()
        {

            // Without a main form there is nothing to copy, so all controls keep the state set by
            // InitializeComponent and the field defaults.
            if(MainForm == null) return;
            //
            ColourScale = MainForm.ColourScale;
            // Minimum is assigned before Maximum, and each setter rebuilds the label from both
            // fields. With defaults -130 and -20 and main-form values -140 and -30, the label
            // reads "Grid Range: -140 to -20" after this line and "Grid Range: -140 to -30" after
            // the next.
            SpectrumGridMinimum = MainForm.SpectrumGridMinimum;
            SpectrumGridMaximum = MainForm.SpectrumGridMaximum;
            SpectrumGridStepSize = MainForm.SpectrumGridStepSize;
            // High is assigned before Low; as with the grid range, the label briefly pairs the new
            // high with the default low -120 until the next line runs.
            WaterfallThresholdHigh = MainForm.WaterfallThresholdHigh;
            WaterfallThresholdLow = MainForm.WaterfallThresholdLow;
            SpectrumSmoothing = MainForm.SpectrumSmoothing;
            SpectrumSmoothingValue = MainForm.SpectrumSmoothingValue;
            Zoom = MainForm.Zoom;
            ShadedBackGround = MainForm.ShadedBackGround;
            PeakHold = MainForm.PeakHold;
            PeakHoldTime = MainForm.PeakHoldTime;
            // AutoThresholdOn is copied after the two threshold values, and its setter enables or
            // disables the threshold range slider that those setters just redrew.
            AutoThresholdOn = MainForm.AutoThresholdOn;
            NoiseFloorFilter = MainForm.NoiseFloorFilter;
            // SpectrumAverageCount and WaterfallAverageCount are separate settings, each with its
            // own label and slider.
            SpectrumAverageCount = MainForm.SpectrumAverageCount;
            WaterfallAverageCount = MainForm.WaterfallAverageCount;
            MeterUpdateRate = MainForm.MeterUpdateRate;
            MeterAverageCount = MainForm.MeterAverageCount;
            SpectrumUpdateRate = MainForm.SpectrumUpdateRate;
            ShowBandMarkers = MainForm.ShowBandMarkers;
            ShowOtherRxs = MainForm.ShowOtherRxs;
            SpecAntiAlias = MainForm.SpecAntiAlias;
            WaterfallAutoBrightness = MainForm.WaterfallAutoBrightness;
            WaterfallAutoContrast = MainForm.WaterfallAutoContrast;
            PanaGridContrast = MainForm.PanaGridContrast;
            ShowNoiseFloor = MainForm.ShowNoiseFloor;
            ShowPanAdapterWidth = MainForm.ShowPanAdapterWidth;
            ShowMarkers = MainForm.ShowMarkers;
            GammaBoost = MainForm.GammaBoost;
            SpectrumLineColour = MainForm.SpectrumLineColour;
            // UTCDateTime is the last value copied; cbDateTimeMode_Click later writes this setting
            // straight to the main form.
            UTCDateTime = MainForm.UTCDateTime;
        }
        #endregion
        #region Button Support Routines
        /// <summary>
        /// Gives CheckBox and RadioButton controls a pressed or raised look based on Checked. The
        /// type test uses GetType() with ==, so only exact CheckBox and RadioButton instances
        /// match, not subclasses; any other sender is ignored.
        /// </summary>
        private void Button_CheckedChanged(object sender, System.EventArgs e)
        {
            if(sender == null) return;
            //
            if(sender.GetType() == typeof(CheckBox))
            {
                CheckBox b = (CheckBox)sender;
                // Unchecked check boxes get the ButtonUp1 image, the same raised image used for
                // radio buttons and plain buttons.
                if(b.Checked == false)
                {
                    //
                    b.BackgroundImage = Resources.ButtonUp1;                    
                    b.ForeColor = Color.White;
                }
                else
                {
                    // Checked check boxes use ButtonDown2, while checked radio buttons use
                    // ButtonDown1, so the two control types look different when selected.
                    b.BackgroundImage = Resources.ButtonDown2;                    
                    b.ForeColor = Color.White;
                }
                // Update repaints the control's invalidated area right away instead of waiting for
                // the next paint message, so the new image shows without delay.
                b.Update();
            }
            else if(sender.GetType() == typeof(RadioButton))
            {
                // Same switch as for check boxes, with ButtonDown1 as the checked image; ForeColor
                // is white in both branches.
                RadioButton b = (RadioButton)sender;
                if(b.Checked == false)
                {
                    //
                    b.BackgroundImage = Resources.ButtonUp1;                    
                    b.ForeColor = Color.White;
                }
                else
                {
                    // The radio-button down image is ButtonDown1; the check-box branch and
                    // Button_MouseDown use ButtonDown2.
                    b.BackgroundImage = Resources.ButtonDown1;                    
                    b.ForeColor = Color.White;
                }
                b.Update();
            }
        }
        /// <summary>
        /// Restores the raised image on a plain Button when the mouse is released; together with
        /// Button_MouseDown this gives plain buttons a press effect. Senders that are not exactly
        /// Button return early.
        /// </summary>
        private void Button_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if(sender == null) return;
            //
            if(sender.GetType() != typeof(Button)) return;
            //
            Button b = (Button)sender;
            //
            b.BackgroundImage = Resources.ButtonUp1;
            //
            b.ForeColor = Color.White;
        }
        /// <summary>
        /// Swaps in the pressed image ButtonDown2 while a mouse button is down on a plain Button;
        /// Button_MouseUp puts back ButtonUp1.
        /// </summary>
        private void Button_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if(sender == null) return;
            //
            if(sender.GetType() != typeof(Button)) return;
            //
            Button b = (Button)sender;
            //
            b.BackgroundImage = Resources.ButtonDown2;
            //
            b.ForeColor = Color.White;
        }
        #endregion
        #region Display
        #region Black
        /// <summary>
        /// Flips the UTC date-time flag on the main form directly, rather than through this form's
        /// UTCDateTime property.
        /// </summary>
        private void cbDateTimeMode_Click(object sender, System.EventArgs e)
        {
            // A second click flips the flag back, so each click toggles between the two modes.
            MainForm.UTCDateTime = !MainForm.UTCDateTime;
        }
        #region Colour Scheme
        /// <summary>
        /// Colour scheme number. The setter checks the one box of ColourScaleCheckBox1 to 6 whose
        /// number equals the value and unchecks the other five; a value outside 1 to 6, such as 0
        /// or 7, leaves all six unchecked.
        /// </summary>
        public int ColourScale
        {
            get {return _ColourScale;}
            // The backing field is written first so that any handler triggered by the Checked
            // changes below already sees the new value.
            set 
            {
                _ColourScale = value;
                //
                ColourScaleCheckBox1.Checked = (_ColourScale == 1);
                ColourScaleCheckBox2.Checked = (_ColourScale == 2);
                ColourScaleCheckBox3.Checked = (_ColourScale == 3);
                ColourScaleCheckBox4.Checked = (_ColourScale == 4);
                ColourScaleCheckBox5.Checked = (_ColourScale == 5);
                ColourScaleCheckBox6.Checked = (_ColourScale == 6);
                //
                ColourScalePictureBox.Invalidate();
            }
        }
        //
        Rectangle BreakColourRectB = Rectangle.Empty;
        /// <summary>
        /// Rectangle fields used by the colour-scale picture box; they all start empty.
        /// </summary>
        Rectangle BreakColourRectA = Rectangle.Empty;
        Rectangle ColourRect1 = Rectangle.Empty;
        Rectangle ColourRect2 = Rectangle.Empty;
        Rectangle ColourRect3 = Rectangle.Empty;
        Rectangle ColourRect4 = Rectangle.Empty;
        #endregion
        #region Grid Minimum and Maximum Sliders
        /// <summary>
        /// Default grid range is -130 to -20, shown in the label until DoInit or a slider assigns
        /// new values.
        /// </summary>
        private int _SpectrumGridMinimum = -130;
        private int _SpectrumGridMaximum = -20;
        /// <summary>
        /// Lower bound of the spectrum grid range. The setter stores the value as given, rebuilds
        /// the range label from both bounds, and repaints the shared two-thumb range slider.
        /// </summary>
        public int SpectrumGridMinimum
        {
            // Returns the stored value; the getter has no side effects.
            get {return _SpectrumGridMinimum;}
            set
            {
                // The field is updated before the label text is built, so the label shows the new
                // minimum with the current maximum.
                _SpectrumGridMinimum = value;
                //
                lblSpectrumGridRange.Text = "Grid Range: " + 
                    _SpectrumGridMinimum.ToString() + 
                    " to " + 
                    _SpectrumGridMaximum.ToString();
                // Setting Text only invalidates the label; Update paints it immediately so the new
                // range is visible while a slider is being dragged.
                lblSpectrumGridRange.Update();
                //
                pbSpectrumGridRangeSlider.Refresh();
            }
        }
        /// <summary>
        /// Upper bound of the grid range; the setter mirrors SpectrumGridMinimum and redraws the
        /// same label and slider.
        /// </summary>
        public int SpectrumGridMaximum
        {
            // Returns the stored maximum as last assigned.
            get {return _SpectrumGridMaximum;}
            set
            {
                // Stored before the label is rebuilt, so both bounds shown are current.
                _SpectrumGridMaximum = value;
                //
                lblSpectrumGridRange.Text = "Grid Range: " + 
                    _SpectrumGridMinimum.ToString() + 
                    " to " + 
                    _SpectrumGridMaximum.ToString();
                // Immediate repaint of the label, as in the minimum setter.
                lblSpectrumGridRange.Update();
                //
                pbSpectrumGridRangeSlider.Refresh();
            }
        }
        /// <summary>
        /// Grid step shown as "Grid Step: " followed by the value, for example "Grid Step: 10" for
        /// the default.
        /// </summary>
        public int SpectrumGridStepSize
        {
            // Returns the stored step; default 10.
            get {return _SpectrumGridStepSize;}
            set
            {
                // Stored as given, then the label and step slider are redrawn.
                _SpectrumGridStepSize = value;
                //
                lblSpectrumGridStep.Text = "Grid Step: " + _SpectrumGridStepSize;
                // Paints the label now instead of on the next paint cycle.
                lblSpectrumGridStep.Update();
                //
                pbSpectrumGridStepSizeSlider.Refresh();
            }
        }
        /// <summary>
        /// Rectangle and coordinates recorded for a mouse press on the colour scale; both
        /// coordinates start at -1.
        /// </summary>
        Rectangle ColourScaleMouseDownRect = Rectangle.Empty;
        int ColourScaleMouseDownX = -1;
        /// <summary>
        /// Paired with ColourScaleMouseDownX; starts at -1.
        /// </summary>
        int ColourScaleMouseDownY = -1;
        //
        Rectangle SpectrumGridMinimumSlider_ThumbRect = Rectangle.Empty;
        //
        Rectangle SpectrumGridMaxmimumSlider_ThumbRect = Rectangle.Empty;
        //
        private int SpectrumGridRangeSlider_down_x = -1;
        /// <summary>
        /// Press coordinates for the grid range slider, which has two thumbs, one for minimum and
        /// one for maximum; both start at -1.
        /// </summary>
        private int SpectrumGridRangeSlider_down_y = -1;
        /// <summary>
        /// The division is integer division done before conversion to float, so a thumb image 15
        /// pixels wide gives 7, not 7.5. The two-thumb range sliders use half the image width,
        /// while single-thumb sliders use the full width.
        /// </summary>
        private float SpectrumGridRangeSlider_ThumbWidth = Resources.SliderThumb.Width / 2;
        #region Grid Step Size
        /// <summary>
        /// Default step of 10, used until DoInit copies the main form's value.
        /// </summary>
        private int _SpectrumGridStepSize = 10;
        #endregion
        /// <summary>
        /// Thumb rectangle for the single-thumb step slider; starts empty.
        /// </summary>
        Rectangle SpectrumGridStepSizeSlider_ThumbRect = Rectangle.Empty;
        /// <summary>
        /// Press coordinates for the step slider; both start at -1.
        /// </summary>
        private int SpectrumGridStepSizeSlider_down_x = -1;
        /// <summary>
        /// Second coordinate of the step-slider press; -1 initially.
        /// </summary>
        private int SpectrumGridStepSizeSlider_down_y = -1;
        /// <summary>
        /// Division by 1 keeps the full thumb image width, unlike the halved width of the two-thumb
        /// sliders.
        /// </summary>
        private float SpectrumGridStepSizeSlider_ThumbWidth = Resources.SliderThumb.Width / 1;
        #endregion
        #region Gamma Boost
        #endregion
        #region Waterfall Threshold
        /// <summary>
        /// Default waterfall threshold range is -120 to -20.
        /// </summary>
        private int _WaterfallThresholdHigh = -20;
        /// <summary>
        /// Low default, shown first in the threshold label.
        /// </summary>
        private int _WaterfallThresholdLow = -120;
        /// <summary>
        /// Upper waterfall threshold. Unlike the grid setters, this uses Invalidate, which only
        /// marks the slider for a later repaint instead of drawing it at once.
        /// </summary>
        public int WaterfallThresholdHigh
        {
            // Returns the stored high threshold.
            get {return _WaterfallThresholdHigh;}
            set 
            {
                // Stored before the label text is rebuilt from both thresholds, low first.
                _WaterfallThresholdHigh = value;
                //
                WaterfallThresholdRangeLabel.Text = "Threshold Range: " + 
                    _WaterfallThresholdLow.ToString() + 
                    " to " + 
                    _WaterfallThresholdHigh.ToString();
                //
                pbWaterfallThresholdRangeSlider.Invalidate();
            }
        }
        /// <summary>
        /// Lower waterfall threshold; the setter rebuilds the same "Threshold Range: low to high"
        /// text as WaterfallThresholdHigh.
        /// </summary>
        public int WaterfallThresholdLow
        {
            // Returns the stored low threshold.
            get {return _WaterfallThresholdLow;}
            set 
            {
                // The new low is written first so the label built next shows it.
                _WaterfallThresholdLow = value;
                //
                WaterfallThresholdRangeLabel.Text = "Threshold Range: " + 
                    _WaterfallThresholdLow.ToString() + 
                    " to " + 
                    _WaterfallThresholdHigh.ToString();
                //
                pbWaterfallThresholdRangeSlider.Invalidate();
            }
        }
        /// <summary>
        /// Thumb rectangles for the two ends of the threshold range slider; both start empty.
        /// </summary>
        Rectangle WaterfallThresholdLowSlider_ThumbRect = Rectangle.Empty;
        //
        Rectangle WaterfallThresholdHighSlider_ThumbRect = Rectangle.Empty;
        //
        private int WaterfallThresholdRangeSlider_down_x = -1;
        /// <summary>
        /// Press coordinates for the threshold range slider; both start at -1.
        /// </summary>
        private int WaterfallThresholdRangeSlider_down_y = -1;
        /// <summary>
        /// Half the thumb image width, truncated by integer division, as for the grid range slider.
        /// </summary>
        private float WaterfallThresholdRangeSlider_ThumbWidth = Resources.SliderThumb.Width / 2;
        #region Spectrum Smoothing
        /// <summary>
        /// Smoothing starts on by default.
        /// </summary>
        private bool _SpectrumSmoothing = true;
        /// <summary>
        /// Smoothing on or off, kept in step with DisplaySmoothingCheckBox.
        /// </summary>
        public bool SpectrumSmoothing
        {
            // Returns the stored flag.
            get {return _SpectrumSmoothing;}
            set 
            {
                // The check box is set from the field, so assigning the property always leaves
                // them equal.
                _SpectrumSmoothing = value;
                //
                DisplaySmoothingCheckBox.Checked = _SpectrumSmoothing;
            }
        }
        /// <summary>
        /// Smoothing amount, shown as a whole percentage; starts at 0.
        /// </summary>
        private float _SpectrumSmoothingValue;
        /// <summary>
        /// Smoothing amount. The label formats it with "0" in the invariant culture, so 37.6 shows
        /// as "38%" whatever the user's locale.
        /// </summary>
        public float SpectrumSmoothingValue
        {
            // Returns the stored amount with its fractional part, not the rounded label value.
            get {return _SpectrumSmoothingValue;}
            set 
            {
                // Stored first, then the label is rebuilt and the slider repainted.
                _SpectrumSmoothingValue = value;
                //
                lblSmoothingValue.Text = _SpectrumSmoothingValue.ToString("0",CultureInfo.InvariantCulture) + "%";
                //
                pbSpectrumSmoothingSlider.Refresh();
            }
        }
        #endregion
        #region  Zoom
        /// <summary>
        /// Zoom starts at 1.0.
        /// </summary>
        private float _Zoom = 1.0f;
        /// <summary>
        /// Zoom factor, shown with two decimals in the invariant culture, so 1.5 reads "Zoom:
        /// 1.50".
        /// </summary>
        public float Zoom
        {
            // Returns the stored zoom.
            get {return _Zoom;}
            set 
            {
                // The field is updated before the label and slider read it.
                _Zoom = value;
                //
                ZoomLabel.Text = "Zoom: " + _Zoom.ToString("f2",CultureInfo.InvariantCulture);
                // Paints the label at once so it follows the slider while dragging.
                ZoomLabel.Update();
                //
                pbZoomSlider.Refresh();
            }
        }
        /// <summary>
        /// Shaded background starts off.
        /// </summary>
        private bool _ShadedBackGround = false;
        /// <summary>
        /// Shaded-background flag, kept in step with ShadedBackGroundCheckBox.
        /// </summary>
        public bool ShadedBackGround
        {
            // Returns the stored flag.
            get {return  _ShadedBackGround;}
            set 
            {
                // The check box takes the stored value.
                _ShadedBackGround = value;
                //
                ShadedBackGroundCheckBox.Checked = _ShadedBackGround;
            }
        }

        #endregion
        #region Peak Hold
        /// <summary>
        /// Peak hold starts off.
        /// </summary>
        private bool _PeakHold = false;
        /// <summary>
        /// Peak-hold flag, mirrored in PeakHoldCheckBox.
        /// </summary>
        public bool PeakHold
        {
            // Returns the stored flag.
            get {return _PeakHold;}
            set
            {
                // Stored, then the check box is set to match.
                _PeakHold = value;
                //
                PeakHoldCheckBox.Checked = _PeakHold;
            }
        }
        /// <summary>
        /// Peak hold time starts at 10.
        /// </summary>
        private int _PeakHoldTime = 10;
        /// <summary>
        /// Peak hold time, shown as "Peak Hold Time: " followed by the value.
        /// </summary>
        public int PeakHoldTime
        {
            // Returns the stored time.
            get {return _PeakHoldTime;}
            set
            {
                // Stored before the label and slider are redrawn.
                _PeakHoldTime = value;
                //
                PeakHoldTimeLabel.Text = "Peak Hold Time: " + _PeakHoldTime;
                // Paints the label right away.
                PeakHoldTimeLabel.Update();
                //
                pbPeakHoldTimeSlider.Refresh();
            }
        }
        #endregion
        #region Auto Threshold On/Off
        /// <summary>
        /// Automatic threshold starts on.
        /// </summary>
        private bool _AutoThresholdOn = true;
        /// <summary>
        /// Switches between automatic and manual waterfall thresholds: when on, the auto brightness
        /// and auto contrast sliders are enabled and the manual threshold range slider is disabled;
        /// when off, the reverse.
        /// </summary>
        public bool AutoThresholdOn
        {
            // Returns the stored flag.
            get {return _AutoThresholdOn;}
            set
            {
                // Stored first; the four control updates below all follow from it.
                _AutoThresholdOn = value;
                //
                pbWaterfallAutoBrightnessSlider.Enabled = _AutoThresholdOn;
                // Brightness and contrast sliders take the flag as is.
                pbWaterfallAutoContrastSlider.Enabled = _AutoThresholdOn;
                // The check box is kept equal to the flag.
                AutoThresholdCheckBox.Checked = _AutoThresholdOn;
                // The threshold range slider gets the opposite value, so only one set of threshold
                // controls is usable at a time.
                pbWaterfallThresholdRangeSlider.Enabled = !_AutoThresholdOn;
            }
        }
        #endregion
        #region Noise Floor Filter
        /// <summary>
        /// Noise floor filter starts on.
        /// </summary>
        private bool _NoiseFloorFilter = true;
        /// <summary>
        /// Noise floor filter flag, mirrored in NoiseFloorFilterCheckBox.
        /// </summary>
        public bool NoiseFloorFilter
        {
            // Returns the stored flag.
            get {return _NoiseFloorFilter;}
            set
            {
                // Stored, then the check box is set to match.
                _NoiseFloorFilter = value;
                //
                NoiseFloorFilterCheckBox.Checked = _NoiseFloorFilter;
            }
        }
        #endregion
        #region Spectrum Average Count Slider
        /// <summary>
        /// Spectrum average count starts at 4.
        /// </summary>
        private int _SpectrumAverageCount = 4;
        /// <summary>
        /// Number of spectra averaged, shown as "Average Count: 4" for the default.
        /// </summary>
        public int SpectrumAverageCount
        {
            // Returns the stored count.
            get {return _SpectrumAverageCount;}
            set
            {
                // Stored before the label and slider are updated.
                _SpectrumAverageCount = value;
                //
                SpectrumAverageCountLabel.Text = "Average Count: " + _SpectrumAverageCount.ToString();
                // Immediate label repaint.
                SpectrumAverageCountLabel.Update();
                //
                pbSpectrumAverageCountSlider.Refresh();
            }
        }
        /// <summary>
        /// Thumb rectangle for the spectrum average slider; starts empty.
        /// </summary>
        Rectangle SpectrumAverageCountSlider_ThumbRect = Rectangle.Empty;
        /// <summary>
        /// Press coordinates for this slider; both start at -1.
        /// </summary>
        private int SpectrumAverageCountSlider_down_x = -1;
        /// <summary>
        /// Second press coordinate; -1 initially.
        /// </summary>
        private int SpectrumAverageCountSlider_down_y = -1;
        /// <summary>
        /// Full thumb image width for this single-thumb slider.
        /// </summary>
        private float SpectrumAverageCountSlider_ThumbWidth = Resources.SliderThumb.Width / 1;
        #endregion
        #region Waterfall Update Rate
        /// <summary>
        /// Waterfall average count starts at 1.
        /// </summary>
        private int _WaterfallAverageCount = 1;
        /// <summary>
        /// Waterfall average count. It is shown on WaterfallUpdateRatePerSecLabel with the text
        /// "Average Count: " and drawn on pbWaterfallMaxUpdateRatePerSecSlider.
        /// </summary>
        public int WaterfallAverageCount
        {
            // Returns the stored count.
            get {return _WaterfallAverageCount;}
            set
            {
                // Stored first, then the label and slider named for update rate are redrawn.
                _WaterfallAverageCount = value;
                //
                WaterfallUpdateRatePerSecLabel.Text = "Average Count: " + _WaterfallAverageCount.ToString();
                // Paints the label at once.
                WaterfallUpdateRatePerSecLabel.Update();
                //
                pbWaterfallMaxUpdateRatePerSecSlider.Refresh();
            }
        }
        /// <summary>
        /// Drag state for the waterfall slider: an empty thumb rectangle and press coordinates
        /// starting at -1.
        /// </summary>
        Rectangle WaterfallMaxUpdateRatePerSecSlider_ThumbRect = Rectangle.Empty;
        /// <summary>
        /// Press x for the waterfall slider.
        /// </summary>
        private int WaterfallMaxUpdateRatePerSecSlider_down_x = -1;
        /// <summary>
        /// Press y for the waterfall slider.
        /// </summary>
        private int WaterfallMaxUpdateRatePerSecSlider_down_y = -1;
        /// <summary>
        /// Full thumb image width.
        /// </summary>
        private float WaterfallMaxUpdateRatePerSecSlider_ThumbWidth = Resources.SliderThumb.Width / 1;
        #endregion
        #region Meters Update Rate Slider
        /// <summary>
        /// Meter update rate starts at 15.
        /// </summary>
        private int _MeterUpdateRate = 15;
        /// <summary>
        /// Meter update rate, shown as "Max Update Rate: 15 per sec" for the default; the number is
        /// formatted in the invariant culture.
        /// </summary>
        public int MeterUpdateRate
        {
            // Returns the stored rate.
            get {return _MeterUpdateRate;}
            set
            {
                // Unlike most setters here, this one calls no label Update; only the slider is
                // refreshed at once.
                _MeterUpdateRate = value;
                //
                MeterUpdateRateLabel.Text = "Max Update Rate: " + _MeterUpdateRate.ToString(CultureInfo.InvariantCulture) + " per sec";
                // Refresh invalidates and repaints the slider immediately.
                pbMeterUpdateRateSlider.Refresh();
            }
        }
        /// <summary>
        /// Thumb rectangle for the meter rate slider; starts empty.
        /// </summary>
        Rectangle MeterUpdateRateSlider_ThumbRect = Rectangle.Empty;
        /// <summary>
        /// Press x; -1 initially.
        /// </summary>
        private int MeterUpdateRateSlider_down_x = -1;
        /// <summary>
        /// Press y; -1 initially.
        /// </summary>
        private int MeterUpdateRateSlider_down_y = -1;
        /// <summary>
        /// Full thumb image width.
        /// </summary>
        private float MeterUpdateRateSlider_ThumbWidth = Resources.SliderThumb.Width / 1;
        #endregion
        #region Meters Average Count Slider
        /// <summary>
        /// Meter average count starts at 1; its setter shows it as "Average Count: " followed by
        /// the value in invariant format and refreshes the meter average slider.
        /// </summary>
        private int _MeterAverageCount = 1;
        //
        public int MeterAverageCount
        {
            // Returns the stored count.
            get {return _MeterAverageCount;}
            set
            {
                // Stored before the label text is rebuilt.
                _MeterAverageCount = value;
                //
                MeterAverageCountLabel.Text = "Average Count: " + _MeterAverageCount.ToString(CultureInfo.InvariantCulture);
                // Only the slider is refreshed at once; the label repaints on the next paint
                // cycle.
                pbMeterAverageCountSlider.Refresh();
            }
        }
        /// <summary>
        /// Drag state for the meter average slider, starting empty and at -1.
        /// </summary>
        Rectangle MeterAverageCountSlider_ThumbRect = Rectangle.Empty;
        /// <summary>
        /// Press x; -1 initially.
        /// </summary>
        private int MeterAverageCountSlider_down_x = -1;
        /// <summary>
        /// Press y; -1 initially.
        /// </summary>
        private int MeterAverageCountSlider_down_y = -1;
        /// <summary>
        /// Full thumb image width.
        /// </summary>
        private float MeterAverageCountSlider_ThumbWidth = Resources.SliderThumb.Width / 1;
        #endregion
        #region PanAdapter Update Rate Slider
        /// <summary>
        /// Spectrum update rate starts at 20.
        /// </summary>
        private int _SpectrumUpdateRate = 20;
        /// <summary>
        /// Spectrum update rate, shown on PanAdapterUpdateRateLabel as "Max Update Rate: 20 per
        /// sec" for the default.
        /// </summary>
        public int SpectrumUpdateRate
        {
            // Returns the stored rate.
            get { return _SpectrumUpdateRate; }
            set
            {
                // Stored first, then the label and slider are updated.
                _SpectrumUpdateRate = value;
                //
                PanAdapterUpdateRateLabel.Text = "Max Update Rate: " + _SpectrumUpdateRate.ToString(CultureInfo.InvariantCulture) + " per sec";
                // Immediate slider repaint.
                pbSpectrumUpdateRateSlider.Refresh();
            }
        }
        /// <summary>
        /// Drag state for the spectrum rate slider.
        /// </summary>
        Rectangle SpectrumUpdateRateSlider_ThumbRect = Rectangle.Empty;
        /// <summary>
        /// Press x; -1 initially.
        /// </summary>
        private int SpectrumUpdateRateSlider_down_x = -1;
        /// <summary>
        /// Press y; -1 initially.
        /// </summary>
        private int SpectrumUpdateRateSlider_down_y = -1;
        /// <summary>
        /// Full thumb image width.
        /// </summary>
        private float SpectrumUpdateRateSlider_ThumbWidth = Resources.SliderThumb.Width / 1;
        #endregion
        #region Show Band Markers
		/// <summary>
		/// Band markers start shown.
		/// </summary>
		private bool _ShowBandMarkers = true;
		/// <summary>
		/// Band marker flag, mirrored in ShowBandMarkersCheckBox.
		/// </summary>
		public bool ShowBandMarkers
		{
			// Returns the stored flag.
			get {return _ShowBandMarkers;}
			set
			{
				// Stored, then the check box is set to match.
				_ShowBandMarkers = value;
				//
				ShowBandMarkersCheckBox.Checked = _ShowBandMarkers;
			}
		}
        #endregion
        #region Show Other RXs
        /// <summary>
        /// Backing field for ShowOtherRxs; starts true.
        /// </summary>
        private bool _ShowOtherRxs = true;
        #endregion
        #region Waterfall Auto Contrast
        /// <summary>
        /// Auto contrast starts at 1.0, the same value the contrast slider's double-click writes to
        /// the main form.
        /// </summary>
        private float _WaterfallAutoContrast = 1.0f;
        /// <summary>
        /// Drag state for the auto contrast slider: empty rectangle, press coordinates at -1 and
        /// full thumb width.
        /// </summary>
        Rectangle  WaterfallAutoContrastSlider_ThumbRect = Rectangle.Empty;
        /// <summary>
        /// Press x; -1 initially.
        /// </summary>
        private int WaterfallAutoContrastSlider_down_x = -1;
        /// <summary>
        /// Press y; -1 initially.
        /// </summary>
        private int WaterfallAutoContrastSlider_down_y = -1;
        /// <summary>
        /// Full thumb image width.
        /// </summary>
        private float WaterfallAutoContrastSlider_ThumbWidth = Resources.SliderThumb.Width / 1;
        #endregion
        #region Pana Grid Contrast
        /// <summary>
        /// Panadapter grid contrast starts at 32.
        /// </summary>
        private int _PanaGridContrast = 32;
        /// <summary>
        /// Drag state for the grid contrast slider.
        /// </summary>
        Rectangle  PanaGridContrastSlider_ThumbRect = Rectangle.Empty;
        /// <summary>
        /// Press x; -1 initially.
        /// </summary>
        private int PanaGridContrastSlider_down_x = -1;
        /// <summary>
        /// Press y; -1 initially.
        /// </summary>
        private int PanaGridContrastSlider_down_y = -1;
        /// <summary>
        /// Full thumb image width.
        /// </summary>
        private float PanaGridContrastSlider_ThumbWidth = Resources.SliderThumb.Width / 1;
        #endregion
        #region Show Noise Floor
        #endregion
        #region Show Adapter Width
        /// <summary>
        /// Panadapter width display starts on.
        /// </summary>
        private bool _ShowPanAdapterWidth = true;
        #endregion
        #region Show Markers
		/// <summary>
		/// Markers start shown.
		/// </summary>
		private bool _ShowMarkers = true;
		#endregion
        #region Spectrum Line Colour Combo Box
        /// <summary>
        /// Line colour starts at Global.SpectrumLineColourDefault.
        /// </summary>
        private Color _SpectrumLineColour = Global.SpectrumLineColourDefault;
        #endregion
        #endregion
        #region Spectrum Display Slider Routines
        #region Spectrum Update Rate Slider Routines
        /// <summary>
        /// Paint, MouseDown, MouseMove and MouseUp on this picture box each pass sender and event
        /// args unchanged to the matching SpectrumUpdateRateSlider_ routine.
        /// </summary>
        private void pbSpectrumUpdateRateSlider_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // Forwards the paint event.
            SpectrumUpdateRateSlider_Paint(sender, e);
        }
        /// <summary>
        /// Forwards the press.
        /// </summary>
        private void pbSpectrumUpdateRateSlider_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Passes the press on.
            SpectrumUpdateRateSlider_MouseDown(sender, e);
        }
        /// <summary>
        /// Forwards mouse movement.
        /// </summary>
        private void pbSpectrumUpdateRateSlider_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Passes the move on.
            SpectrumUpdateRateSlider_MouseMove(sender, e);
        }
        /// <summary>
        /// Forwards the release.
        /// </summary>
        private void pbSpectrumUpdateRateSlider_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Passes the release on.
            SpectrumUpdateRateSlider_MouseUp(sender, e);
        }
        #endregion
        #region Meter Update Rate Slider Routines
        /// <summary>
        /// The meter update rate picture box forwards its four events to the MeterUpdateRateSlider_
        /// routines in the same way.
        /// </summary>
        private void pbMeterUpdateRateSlider_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // Forwards the paint event.
            MeterUpdateRateSlider_Paint(sender, e);
        }
        /// <summary>
        /// Forwards the press.
        /// </summary>
        private void pbMeterUpdateRateSlider_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            MeterUpdateRateSlider_MouseDown(sender, e);
        }
        /// <summary>
        /// Forwards mouse movement.
        /// </summary>
        private void pbMeterUpdateRateSlider_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            MeterUpdateRateSlider_MouseMove(sender, e);
        }
        /// <summary>
        /// Forwards the release.
        /// </summary>
        private void pbMeterUpdateRateSlider_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            MeterUpdateRateSlider_MouseUp(sender, e);
        }
        #endregion
        #region Meter Average Count Slider Routines
        /// <summary>
        /// The meter average count picture box forwards its events to MeterAverageCountSlider_
        /// routines.
        /// </summary>
        private void pbMeterAverageCountSlider_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            MeterAverageCountSlider_Paint(sender, e);
        }
        /// <summary>
        /// Forwards the press.
        /// </summary>
        private void pbMeterAverageCountSlider_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            MeterAverageCountSlider_MouseDown(sender, e);
        }

        /// <summary>
        /// Forwards mouse movement.
        /// </summary>
        private void pbMeterAverageCountSlider_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            MeterAverageCountSlider_MouseMove(sender, e);
        }

        /// <summary>
        /// Forwards the release.
        /// </summary>
        private void pbMeterAverageCountSlider_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            MeterAverageCountSlider_MouseUp(sender, e);
        }
        #endregion
        #region Zoom Slider Routines
        /// <summary>
        /// The zoom picture box forwards its events to ZoomSlider_ routines.
        /// </summary>
        private void pbZoomSlider_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            ZoomSlider_Paint(sender, e);
        }
        /// <summary>
        /// Forwards the press.
        /// </summary>
        private void pbZoomSlider_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            ZoomSlider_MouseDown(sender, e);
        }
        /// <summary>
        /// Forwards mouse movement.
        /// </summary>
        private void pbZoomSlider_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            ZoomSlider_MouseMove(sender, e); 
        }
        /// <summary>
        /// Forwards the release.
        /// </summary>
        private void pbZoomSlider_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            ZoomSlider_MouseUp(sender, e);
        }
        /// <summary>
        /// Drag state for the zoom slider.
        /// </summary>
        Rectangle ZoomSlider_ThumbRect = Rectangle.Empty;
        /// <summary>
        /// Press x; -1 initially.
        /// </summary>
        private int ZoomSlider_down_x = -1;
        /// <summary>
        /// Press y; -1 initially.
        /// </summary>
        private int ZoomSlider_down_y = -1;
        /// <summary>
        /// Full thumb image width.
        /// </summary>
        private float ZoomSlider_ThumbWidth = Resources.SliderThumb.Width / 1;
        #endregion
        #region Spectrum Smoothing Slider Routines
        /// <summary>
        /// The smoothing picture box forwards its events to SpectrumSmoothingSlider_ routines.
        /// </summary>
        private void pbSpectrumSmoothingSlider_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            SpectrumSmoothingSlider_Paint(sender, e);
        }
        /// <summary>
        /// Forwards the press.
        /// </summary>
        private void pbSpectrumSmoothingSlider_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            SpectrumSmoothingSlider_MouseDown(sender, e);
        }
        /// <summary>
        /// Forwards mouse movement.
        /// </summary>
        private void pbSpectrumSmoothingSlider_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            SpectrumSmoothingSlider_MouseMove(sender, e); 
        }
        /// <summary>
        /// Forwards the release.
        /// </summary>
        private void pbSpectrumSmoothingSlider_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            SpectrumSmoothingSlider_MouseUp(sender, e);
        }
        /// <summary>
        /// Drag state for the smoothing slider.
        /// </summary>
        Rectangle SpectrumSmoothingSlider_ThumbRect = Rectangle.Empty;
        /// <summary>
        /// Press x; -1 initially.
        /// </summary>
        private int SpectrumSmoothingSlider_down_x = -1;
        /// <summary>
        /// Press y; -1 initially.
        /// </summary>
        private int SpectrumSmoothingSlider_down_y = -1;
        /// <summary>
        /// Full thumb image width.
        /// </summary>
        private float SpectrumSmoothingSlider_ThumbWidth = Resources.SliderThumb.Width / 1;
        #endregion
        #region Pana Grid Contrast
        /// <summary>
        /// The grid contrast picture box forwards its events to PanaGridContrastSlider_ routines,
        /// which use the drag fields declared with _PanaGridContrast.
        /// </summary>
        private void pbPanaGridContrastSlider_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            PanaGridContrastSlider_Paint(sender, e);
        }
        /// <summary>
        /// Forwards the press.
        /// </summary>
        private void pbPanaGridContrastSlider_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            PanaGridContrastSlider_MouseDown(sender, e);
        }
        /// <summary>
        /// Forwards mouse movement.
        /// </summary>
        private void pbPanaGridContrastSlider_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            PanaGridContrastSlider_MouseMove(sender, e);
        }
        /// <summary>
        /// Forwards the release.
        /// </summary>
        private void pbPanaGridContrastSlider_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            PanaGridContrastSlider_MouseUp(sender, e);
        }
        #endregion
        #region Peak Hold Time Slider Routines
        /// <summary>
        /// The peak hold time picture box forwards its events to PeakHoldTimeSlider_ routines.
        /// </summary>
        private void pbPeakHoldTimeSlider_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            PeakHoldTimeSlider_Paint(sender, e);
        }
        /// <summary>
        /// Forwards the press.
        /// </summary>
        private void pbPeakHoldTimeSlider_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            PeakHoldTimeSlider_MouseDown(sender, e);
        }
        /// <summary>
        /// Forwards mouse movement.
        /// </summary>
        private void pbPeakHoldTimeSlider_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            PeakHoldTimeSlider_MouseMove(sender, e);
        }
        /// <summary>
        /// Forwards the release.
        /// </summary>
        private void pbPeakHoldTimeSlider_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            PeakHoldTimeSlider_MouseUp(sender, e);
        }
        /// <summary>
        /// Drag state for the peak hold slider.
        /// </summary>
        Rectangle PeakHoldTimeSlider_ThumbRect = Rectangle.Empty;
        /// <summary>
        /// Press x; -1 initially.
        /// </summary>
        private int PeakHoldTimeSlider_down_x = -1;
        /// <summary>
        /// Press y; -1 initially.
        /// </summary>
        private int PeakHoldTimeSlider_down_y = -1;
        /// <summary>
        /// Full thumb image width.
        /// </summary>
        private float PeakHoldTimeSlider_ThumbWidth = Resources.SliderThumb.Width / 1;
        #endregion
        #region Spectrum Grid Step Size Slider Routines
        /// <summary>
        /// The grid step picture box forwards its events to SpectrumGridStepSizeSlider_ routines.
        /// </summary>
        private void pbSpectrumGridStepSizeSlider_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            SpectrumGridStepSizeSlider_Paint(sender, e);
        }
        /// <summary>
        /// Forwards the press.
        /// </summary>
        private void pbSpectrumGridStepSizeSlider_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            SpectrumGridStepSizeSlider_MouseDown(sender, e);
        }
        /// <summary>
        /// Forwards mouse movement.
        /// </summary>
        private void pbSpectrumGridStepSizeSlider_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            SpectrumGridStepSizeSlider_MouseMove(sender, e); 
        }
        /// <summary>
        /// Forwards the release.
        /// </summary>
        private void pbSpectrumGridStepSizeSlider_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            SpectrumGridStepSizeSlider_MouseUp(sender, e);
        }
        #endregion
        #region Waterfall Auto Contrast Slider Routines
        /// <summary>
        /// The auto contrast picture box forwards its events to WaterfallAutoContrastSlider_
        /// routines; a double-click is handled separately further down.
        /// </summary>
        private void pbWaterfallAutoContrastSlider_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            WaterfallAutoContrastSlider_Paint(sender, e);
        }
        /// <summary>
        /// Forwards the press.
        /// </summary>
        private void pbWaterfallAutoContrastSlider_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            WaterfallAutoContrastSlider_MouseDown(sender, e);
        }
        /// <summary>
        /// Forwards mouse movement.
        /// </summary>
        private void pbWaterfallAutoContrastSlider_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            WaterfallAutoContrastSlider_MouseMove(sender, e); 
        }
        /// <summary>
        /// Forwards the release.
        /// </summary>
        private void pbWaterfallAutoContrastSlider_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            WaterfallAutoContrastSlider_MouseUp(sender, e);
        }
        #endregion
        #region Waterfall Auto Brightness Slider Routines
        /// <summary>
        /// The auto brightness picture box forwards its events to WaterfallAutoBrightnessSlider_
        /// routines.
        /// </summary>
        private void pbWaterfallAutoBrightnessSlider_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            WaterfallAutoBrightnessSlider_Paint(sender, e);
        }
        /// <summary>
        /// Forwards the press.
        /// </summary>
        private void pbWaterfallAutoBrightnessSlider_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            WaterfallAutoBrightnessSlider_MouseDown(sender, e);
        }
        /// <summary>
        /// Forwards mouse movement.
        /// </summary>
        private void pbWaterfallAutoBrightnessSlider_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            WaterfallAutoBrightnessSlider_MouseMove(sender, e);
        }
        /// <summary>
        /// Forwards the release.
        /// </summary>
        private void pbWaterfallAutoBrightnessSlider_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            WaterfallAutoBrightnessSlider_MouseUp(sender, e);
        }
        /// <summary>
        /// Auto brightness starts at 0, the value a double-click on its slider writes to the main
        /// form.
        /// </summary>
        private float _WaterfallAutoBrightness = 0;
        /// <summary>
        /// Drag state for the brightness slider.
        /// </summary>
        Rectangle WaterfallAutoBrightnessSlider_ThumbRect = Rectangle.Empty;
        /// <summary>
        /// Press x; -1 initially.
        /// </summary>
        private int WaterfallAutoBrightnessSlider_down_x = -1;
        /// <summary>
        /// Press y; -1 initially.
        /// </summary>
        private int WaterfallAutoBrightnessSlider_down_y = -1;
        /// <summary>
        /// Full thumb image width.
        /// </summary>
        private float WaterfallAutoBrightnessSlider_ThumbWidth = Resources.SliderThumb.Width / 1;
        #endregion
        #region Spectrum Grid Range Slider Routines
        /// <summary>
        /// The grid range picture box, with its minimum and maximum thumbs, forwards its events to
        /// SpectrumGridRangeSlider_ routines.
        /// </summary>
        private void pbSpectrumGridRangeSlider_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            SpectrumGridRangeSlider_Paint(sender, e);
        }
        /// <summary>
        /// Forwards the press.
        /// </summary>
        private void pbSpectrumGridRangeSlider_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            SpectrumGridRangeSlider_MouseDown(sender, e);
        }
        /// <summary>
        /// Forwards mouse movement.
        /// </summary>
        private void pbSpectrumGridRangeSlider_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            SpectrumGridRangeSlider_MouseMove(sender, e); 
        }
        /// <summary>
        /// Forwards the release.
        /// </summary>
        private void pbSpectrumGridRangeSlider_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            SpectrumGridRangeSlider_MouseUp(sender, e);
        }
        #endregion
        #region 
        /// <summary>
        /// The threshold range picture box forwards its events to WaterfallThresholdRangeSlider_
        /// routines; AutoThresholdOn disables it while auto threshold is on.
        /// </summary>
        private void pbWaterfallThresholdRangeSlider_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            WaterfallThresholdRangeSlider_Paint(sender, e);
        }
        /// <summary>
        /// Forwards the press.
        /// </summary>
        private void pbWaterfallThresholdRangeSlider_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            WaterfallThresholdRangeSlider_MouseDown(sender, e);
        }
        /// <summary>
        /// Forwards mouse movement.
        /// </summary>
        private void pbWaterfallThresholdRangeSlider_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            WaterfallThresholdRangeSlider_MouseMove(sender, e);
        }
        /// <summary>
        /// Forwards the release.
        /// </summary>
        private void pbWaterfallThresholdRangeSlider_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            WaterfallThresholdRangeSlider_MouseUp(sender, e);
        }
        /// <summary>
        /// A double-click resets auto contrast to 1.0 by writing straight to the main form; this
        /// form's own contrast field is not touched here.
        /// </summary>
        private void pbWaterfallAutoContrastSlider_DoubleClick(object sender, System.EventArgs e)
        {
            // The value 1.0 matches the initialiser of _WaterfallAutoContrast.
            this.MainForm.WaterfallAutoContrast = 1.0f;
        }
        /// <summary>
        /// A double-click resets auto brightness to 0 on the main form, matching the initialiser of
        /// _WaterfallAutoBrightness.
        /// </summary>
        private void pbWaterfallAutoBrightnessSlider_DoubleClick(object sender, System.EventArgs e)
        {
            // Written to the main form directly rather than through a property of this form.
            this.MainForm.WaterfallAutoBrightness = 0;
        }
        #endregion
        #region Waterfall Update Rate Per Sec
        /// <summary>
        /// The waterfall picture box forwards its events to WaterfallMaxUpdateRatePerSecSlider_
        /// routines; the value it shows is WaterfallAverageCount.
        /// </summary>
        private void pbWaterfallMaxUpdateRatePerSecSlider_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            WaterfallMaxUpdateRatePerSecSlider_Paint(sender, e);
        }
        /// <summary>
        /// Forwards the press.
        /// </summary>
        private void pbWaterfallMaxUpdateRatePerSecSlider_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            WaterfallMaxUpdateRatePerSecSlider_MouseDown(sender, e);
        }
        /// <summary>
        /// Forwards mouse movement.
        /// </summary>
        private void pbWaterfallMaxUpdateRatePerSecSlider_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            WaterfallMaxUpdateRatePerSecSlider_MouseMove(sender, e); 
        }
        /// <summary>
        /// Forwards the release.
        /// </summary>
        private void pbWaterfallMaxUpdateRatePerSecSlider_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            WaterfallMaxUpdateRatePerSecSlider_MouseUp(sender, e);
        }
        #endregion
        #region Spectrum Average Count Slider Routines
        /// <summary>
        /// The spectrum average picture box forwards press, move, release and paint to
        /// SpectrumAverageCountSlider_ routines.
        /// </summary>
        private void pbSpectrumAverageCountSlider_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            SpectrumAverageCountSlider_MouseDown(sender, e);
        }
        /// <summary>
        /// Forwards mouse movement.
        /// </summary>
        private void pbSpectrumAverageCountSlider_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            SpectrumAverageCountSlider_MouseMove(sender, e);
        }
        /// <summary>
        /// Forwards the release.
        /// </summary>
        private void pbSpectrumAverageCountSlider_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            SpectrumAverageCountSlider_MouseUp(sender, e);
        }
        /// <summary>
        /// Forwards the paint event.
        /// </summary>
        private void pbSpectrumAverageCountSlider_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            SpectrumAverageCountSlider_Paint(sender, e);
        }
        #endregion
        #endregion
        #endregion
        #endregion
    }
}
