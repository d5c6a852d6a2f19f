/*
 * Declares the state of a Windows Forms display settings dialog. It holds a reference to the main
 * window, mouse-tracking fields for the title bar and the BreakColour A and B flags, and backing
 * values for display options. It also keeps one pressed flag per picture-box slider and the
 * control references, and overrides Dispose so the component container is released before the base
 * form cleans up.
 */
using System.ComponentModel;
using System.Drawing.Text;
using System.Windows.Forms;

namespace SDRMAXII {
	public partial class DisplaySettingsForm : Form {
		#region Variable Declarations

		/// <summary>
		/// Typed as FormMain rather than Form, so members specific to the main window can be
		/// reached through it.
		/// </summary>
		FormMain MainForm;

		/// <summary>
		/// Kept as fields rather than locals so the values survive between separate mouse events on
		/// the title bar.
		/// </summary>
		int TitleBarMouseDownDx;
		int TitleBarMouseDownDy;

		bool TitleBarMouseDown;
		bool TitleBarMouseOverClose;

		/// <summary>
		/// Separate mouse-down flags for B and A, so a press on one is never read as a press on the
		/// other.
		/// </summary>
		bool BreakColourMouseDownB;
		bool BreakColourMouseDownA;

		/// <summary>
		/// Backing fields for display options; until set, the bools default to false and
		/// _ColourScale to 0.
		/// </summary>
		int _ColourScale;
		bool _SpecAntiAlias;
		bool _ShowNoiseFloor;
		bool _GammaBoost;
		bool _UTCDateTime;

		#endregion

		/// <summary>
		/// Releases the component container only when disposing is true, which is the Dispose()
		/// path rather than the finalizer, because other managed objects may already be collected
		/// during finalization. The base call runs in both cases so the form and its child controls
		/// are still freed.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Display Settings Slider Variables

		/// <summary>
		/// One bool per picture-box slider, each starting false, so a pressed state on one slider
		/// never affects another.
		/// </summary>
		bool SpectrumUpdateRateSlider_down = false;
		bool MeterUpdateRateSlider_down = false;
		bool MeterAverageCountSlider_down = false;
		bool ZoomSlider_down = false;
		bool SpectrumSmoothingSlider_down = false;
		bool PanaGridContrastSlider_down = false;
		bool PeakHoldTimeSlider_down = false;
		bool SpectrumGridStepSizeSlider_down = false;
		bool WaterfallAutoBrightnessSlider_down = false;
		bool WaterfallAutoContrastSlider_down = false;
		bool SpectrumGridRangeMinimumSlider_down = false;
		bool SpectrumGridRangeMaximumSlider_down = false;
		bool WaterfallThresholdRangeMinimumSlider_down = false;
		bool WaterfallThresholdRangeMaximumSlider_down = false;
		bool SpectrumAverageCountSlider_down = false;
		bool WaterfallMaxUpdateRatePerSecSlider_down = false;

		#endregion

		#region Display Settings Sliders

		/// <summary>
		/// Dispose checks this container for null before releasing it.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private CheckBox ShowMarkersCheckBox;
		private CheckBox ShowPanaWidthCheckBox;
		private PictureBox pbMeterUpdateRateSlider;
		private PictureBox pbSpectrumGridRangeSlider;
		private Label label45;
		private PictureBox pbSpectrumGridStepSizeSlider;
		private PictureBox pbSpectrumSmoothingSlider;
		private PictureBox pbPeakHoldTimeSlider;
		private Label MeterUpdateRateLabel;
		private PictureBox pbPanaGridContrastSlider;
		private PictureBox pbSpectrumUpdateRateSlider;
		private Label PanAdapterUpdateRateLabel;
		private PictureBox pbZoomSlider;
		private Label PanaGridContrastLabel;
		private CheckBox NoiseFloorFilterCheckBox;
		private CheckBox GammaBoostCheckBox;
		private Label lblSpectrumGridStep;
		private CheckBox DisplaySmoothingCheckBox;
		private CheckBox ShowOtherRxsCheckBox;
		private Label ZoomLabel;
		private CheckBox ShowBandMarkersCheckBox;
		private PictureBox pbWaterfallMaxUpdateRatePerSecSlider;
		private CheckBox ShadedBackGroundCheckBox;
		private Label lblSmoothingValue;
		private CheckBox PeakHoldCheckBox;
		private PictureBox pbWaterfallThresholdRangeSlider;
		private CheckBox AASpecLineCheckBox;
		private Label label18;
		private Label lblSpectrumGridRange;
		private CheckBox ShowNoiseFloorCheckBox;
		private Label PeakHoldTimeLabel;
		private PictureBox pbWaterfallAutoBrightnessSlider;
		private PictureBox pbWaterfallAutoContrastSlider;
		private Label label16;
		private Label AutoContrastLabel;
		private CheckBox AutoThresholdCheckBox;
		private PictureBox ColourScalePictureBox;
		private Label AutoBrightnessLabel;
		private Label WaterfallUpdateRatePerSecLabel;
		private Label WaterfallThresholdRangeLabel;
		private Label label11;
		private Label label17;
		private PictureBox pbTitleBar;
		private CheckBox ColourScaleCheckBox1;
		private CheckBox ColourScaleCheckBox2;
		private CheckBox ColourScaleCheckBox4;
		private CheckBox ColourScaleCheckBox3;
		private CheckBox ColourScaleCheckBox6;
		private CheckBox ColourScaleCheckBox5;
		private ToolTip toolTip1;
		private PictureBox pbSpectrumAverageCountSlider;
		private Label SpectrumAverageCountLabel;
		private ColorDialog colorDialog1;
		private Button ColourScaleDefaultButton;
		private Label label1;
		private PictureBox pbSpecctrumLineColour;
		private CheckBox cbDateTimeMode;
		private Label label2;
		private PictureBox pbMeterAverageCountSlider;
		private Label MeterAverageCountLabel;
		#endregion
	}
}
