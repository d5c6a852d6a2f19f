/*
 * Presents a small borderless window of automatic gain control settings: a row of mode buttons,
 * four hand-drawn sliders (max gain, fixed gain, hang time, slope) and a Default button. Values
 * come in through the public properties, which store the value, update the readout label or mode
 * buttons and repaint; DoInit seeds them from FormMain when the window is built. User input goes
 * the other way: mode clicks, slider drags and the Default button write to FormMain's properties,
 * not to this form's, so thumbs and labels here change only when these properties are set again.
 * Each slider keeps its own thumb rectangle, drag flag and press offset, rebuilt on paint and read
 * by its mouse handlers. A painted title bar handles dragging and a close box, and moves and
 * closes are reported back to FormMain.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.ComponentModel;
using System.Globalization;
using SDRMAXII.Properties;

namespace SDRMAXII
{
	/// <summary>
	/// Borderless tool window owned by FormMain; it keeps local copies of the settings only to
	/// drive drawing, labels and button states.
	/// </summary>
	public class AGCForm : Form
	{
		/// <summary>
		/// Close box area in title-bar coordinates; it stays empty until the title bar first
		/// paints, and the mouse handlers ignore it while empty.
		/// </summary>
		Rectangle CloseRect = Rectangle.Empty;

        private FormMain MainForm;
        /// <summary>
        /// Offset of the cursor from the form's top-left corner, in screen pixels, taken at the
        /// title-bar press so a drag moves the form without the corner jumping to the cursor.
        /// </summary>
        private int TitleBarMouseDownDx, TitleBarMouseDownDy;
        /// <summary>
        /// TitleBarMouseDown is true between a left press outside the close box and the next mouse
        /// up; TitleBarMouseOverClose drives the close-box highlight and is only changed together
        /// with a repaint.
        /// </summary>
        private bool TitleBarMouseDown, TitleBarMouseOverClose;

		/// <summary>
		/// Local copies shown by the controls; these starting values match the ones
		/// AGCDefaultButton_Click sends to FormMain.
		/// </summary>
		private AGCType _AGCMode = AGCType.agcLong;
		private int _AGCMaxGain = 105;
		private int _AGCFixedGain = 100;
		private float _AGCHangTime = 0.25f;
		private float _AGCSlope = 1.0f;

		/// <summary>
		/// Per-slider drag state, repeated for each of the four sliders: the thumb rectangle is
		/// rebuilt on every paint and used for hit tests, down_x holds the press point's horizontal
		/// offset from the thumb centre, and the down flag marks an active drag. The -1 values are
		/// the resting state restored on mouse up.
		/// </summary>
		Rectangle AGCMaxGainSlider_ThumbRect = new Rectangle();
		int AGCMaxGainSlider_down_x = -1;
		int AGCMaxGainSlider_down_y = -1;
		/// <summary>
		/// Thumb width in pixels, taken from the SliderThumb bitmap; the travel available for
		/// positions is the control width minus this.
		/// </summary>
		float AGCMaxGainSlider_ThumbWidth = Resources.SliderThumb.Width / 1;
		bool AGCMaxGainSlider_down = false;

		Rectangle AGCFixedGainSlider_ThumbRect = new Rectangle();
		int AGCFixedGainSlider_down_x = -1;
		int AGCFixedGainSlider_down_y = -1;
		float AGCFixedGainSlider_ThumbWidth = Resources.SliderThumb.Width / 1;
		bool AGCFixedGainSlider_down = false;

		Rectangle AGCHangTimeSlider_ThumbRect = new Rectangle();
		int AGCHangTimeSlider_down_x = -1;
		int AGCHangTimeSlider_down_y = -1;
		float AGCHangTimeSlider_ThumbWidth = Resources.SliderThumb.Width / 1;
		bool AGCHangTimeSlider_down = false;

		Rectangle AGCSlopeSlider_ThumbRect = new Rectangle();
		int AGCSlopeSlider_down_x = -1;
		int AGCSlopeSlider_down_y = -1;
		float AGCSlopeSlider_ThumbWidth = Resources.SliderThumb.Width / 1;
		bool AGCSlopeSlider_down = false;

		private IContainer components;
		private PictureBox pbTitleBar;

		/// <summary>
		/// Controls are built first because DoInit goes through the property setters, which touch
		/// labels, buttons and sliders that exist only after InitializeComponent. The position
		/// comes from the caller, since StartPosition is Manual.
		/// </summary>
		public AGCForm(FormMain main_form, int x, int y)
		{
			MainForm = main_form;

			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();

            // Making FormMain the owner keeps this window above it.
            Owner = main_form;

			Left = x;
			Top = y;

			DoInit();
		}

		/// <summary>
		/// Swaps the title bar image to show focus; opacity stays fully opaque in both the focused
		/// and unfocused states.
		/// </summary>
		private void AGCForm_Activated(object sender, EventArgs e)
		{
			pbTitleBar.BackgroundImage = Resources.TitleBarFocused;

			Opacity = 1.0;
		}

		/// <summary>
		/// Restores the unfocused title bar image.
		/// </summary>
		private void AGCForm_Deactivate(object sender, EventArgs e)
		{
			if (Disposing) return;

			pbTitleBar.BackgroundImage = Resources.TitleBar;

			Opacity = 1.0;
		}

		/// <summary>
		/// Tells FormMain this window is going away; the close-box path in pbTitleBar_MouseDown
		/// also ends up here through Close.
		/// </summary>
		private void AGCForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			if (Disposing) return;

			if (MainForm != null)
			{
				MainForm.FormOnClose(this);
			}
		}

		/// <summary>
		/// Records the new position on FormMain after every move, including moves made by dragging
		/// the title bar.
		/// </summary>
		private void AGCForm_Move(object sender, System.EventArgs e)
		{
			if (Disposing) return;

			if (MainForm != null)
			{
				MainForm.AGCForm_Left = this.Left;
				MainForm.AGCForm_Top = this.Top;
			}
		}

        /// <summary>
        /// Pulls all five settings from FormMain through the property setters so labels, mode
        /// buttons and thumbs match it; hang time and slope are read from the Server-prefixed
        /// properties.
        /// </summary>
        private void DoInit()
        {
            if (MainForm == null) return;

            AGCMode = MainForm.AGCMode;
            AGCMaxGain = MainForm.AGCMaxGain;
            AGCFixedGain = MainForm.AGCFixedGain;
            AGCHangTime = MainForm.ServerAGCHangTime;
            AGCSlope = MainForm.ServerAGCSlope;
        }

		/// <summary>
		/// Gives checked buttons the pressed image and unchecked ones the raised image. The mode
		/// buttons have AutoCheck off, so their Checked state, and with it this image, changes only
		/// through the AGCMode setter.
		/// </summary>
		private void Button_CheckedChanged(object sender, System.EventArgs e)
		{
			if (sender == null) return;

			if (sender.GetType() == typeof(CheckBox))
			{
				CheckBox b = (CheckBox)sender;

				if (!b.Checked)
				{
					b.BackgroundImage = Resources.ButtonUp1;
					b.ForeColor = Color.White;
				}
				else
				{
					b.BackgroundImage = Resources.ButtonDown2;
					b.ForeColor = Color.White;
				}

				b.Update();
			}
			else if (sender.GetType() == typeof(RadioButton))
			{
				RadioButton b = (RadioButton)sender;

				if (!b.Checked)
				{
					b.BackgroundImage = Resources.ButtonUp1;
					b.ForeColor = Color.White;
				}
				else
				{
					b.BackgroundImage = Resources.ButtonDown2;
					b.ForeColor = Color.White;
				}

				b.Update();
			}
		}

		/// <summary>
		/// Press-and-release look for the plain Default button; mouse up returns the raised image
		/// whether or not the click lands on the button.
		/// </summary>
		private void button_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (sender == null) return;

			if (sender.GetType() != typeof(Button)) return;

			Button b = (Button)sender;

			b.BackgroundImage = Resources.ButtonDown2;
			b.ForeColor = Color.White;
			b.Update();
		}

		private void button_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (sender == null) return;

			if (sender.GetType() != typeof(Button)) return;

			Button b = (Button)sender;

			b.BackgroundImage = Resources.ButtonUp1;
			b.ForeColor = Color.White;
			b.Update();
		}

		/// <summary>
		/// Resets by writing the defaults to FormMain, not to this form; the values match the field
		/// initialisers above.
		/// </summary>
		private void AGCDefaultButton_Click(object sender, System.EventArgs e)
		{
			if (MainForm != null)
			{
				MainForm.AGCMode = AGCType.agcLong;
				MainForm.AGCMaxGain = 105;
				MainForm.AGCFixedGain = 100;
				MainForm.AGCHangTime = 0.25f;
				MainForm.AGCSlope = 1.0f;
			}
		}

		/// <summary>
		/// Maps the clicked mode button to its mode and passes it to FormMain only. With AutoCheck
		/// off, the button does not look pressed until something sets AGCMode on this form.
		/// </summary>
		private void AGCModeButton_Click(object sender, System.EventArgs e)
		{
			if (sender == null) return;

			if (sender.GetType() != typeof(RadioButton)) return;

			RadioButton b = (RadioButton)sender;

			if (MainForm != null)
			{
				if (b == rbAGCOff) MainForm.AGCMode = AGCType.agcOff;
				if (b == rbAGCLong) MainForm.AGCMode = AGCType.agcLong;
				if (b == rbAGCSlow) MainForm.AGCMode = AGCType.agcSlow;
				if (b == rbAGCMedium) MainForm.AGCMode = AGCType.agcMedium;
				if (b == rbAGCFast) MainForm.AGCMode = AGCType.agcFast;
			}
		}

		/// <summary>
		/// The pb-prefixed handlers wired in InitializeComponent only forward to the slider
		/// routines below, in one group of four per slider.
		/// </summary>
		private void pbAGCMaxGainSlider_Paint(object sender, PaintEventArgs e)
		{
			AGCMaxGainSlider_Paint(sender, e);
		}

		private void pbAGCMaxGainSlider_MouseDown(object sender, MouseEventArgs e)
		{
			AGCMaxGainSlider_MouseDown(sender, e);
		}

		private void pbAGCMaxGainSlider_MouseMove(object sender, MouseEventArgs e)
		{
			AGCMaxGainSlider_MouseMove(sender, e);
		}

		private void pbAGCMaxGainSlider_MouseUp(object sender, MouseEventArgs e)
		{
			AGCMaxGainSlider_MouseUp(sender, e);
		}

		private void pbAGCFixedGainSlider_Paint(object sender, PaintEventArgs e)
		{
			AGCFixedGainSlider_Paint(sender, e);
		}

		private void pbAGCFixedGainSlider_MouseDown(object sender, MouseEventArgs e)
		{
			AGCFixedGainSlider_MouseDown(sender, e);
		}

		private void pbAGCFixedGainSlider_MouseMove(object sender, MouseEventArgs e)
		{
			AGCFixedGainSlider_MouseMove(sender, e);
		}

		private void pbAGCFixedGainSlider_MouseUp(object sender, MouseEventArgs e)
		{
			AGCFixedGainSlider_MouseUp(sender, e);
		}

		private void pbAGCHangTimeSlider_Paint(object sender, PaintEventArgs e)
		{
			AGCHangTimeSlider_Paint(sender, e);
		}

		private void pbAGCHangTimeSlider_MouseDown(object sender, MouseEventArgs e)
		{
			AGCHangTimeSlider_MouseDown(sender, e);
		}

		private void pbAGCHangTimeSlider_MouseMove(object sender, MouseEventArgs e)
		{
			AGCHangTimeSlider_MouseMove(sender, e);
		}

		private void pbAGCHangTimeSlider_MouseUp(object sender, MouseEventArgs e)
		{
			AGCHangTimeSlider_MouseUp(sender, e);
		}

		private void pbAGCSlopeSlider_Paint(object sender, PaintEventArgs e)
		{
			AGCSlopeSlider_Paint(sender, e);
		}

		private void pbAGCSlopeSlider_MouseDown(object sender, MouseEventArgs e)
		{
			AGCSlopeSlider_MouseDown(sender, e);
		}

		private void pbAGCSlopeSlider_MouseMove(object sender, MouseEventArgs e)
		{
			AGCSlopeSlider_MouseMove(sender, e);
		}

		private void pbAGCSlopeSlider_MouseUp(object sender, MouseEventArgs e)
		{
			AGCSlopeSlider_MouseUp(sender, e);
		}

		private Button AGCDefaultButton;
		private Label AGCSlopeLabel;
		private Label label24;
		private Label AGCHangTimeLabel;
		private Label label23;
		private Label AGCFixedGainLabel;
		private Label AGCMaxGainLabel;
		private Label label2;
		private Label label1;
		private PictureBox pbAGCSlopeSlider;
		private PictureBox pbAGCHangTimeSlider;
		private PictureBox pbAGCFixedGainSlider;
		private PictureBox pbAGCMaxGainSlider;

		private RadioButton rbAGCOff;
		private RadioButton rbAGCFast;
		private RadioButton rbAGCMedium;
		private RadioButton rbAGCSlow;
		private RadioButton rbAGCLong;

		/// <summary>
		/// Setting the mode checks the matching button and unchecks the other four, which fires
		/// Button_CheckedChanged to swap images. The fixed gain slider is enabled only in agcOff
		/// and the max gain slider in every other mode, so one gain slider takes input at a time;
		/// disabled sliders paint a dimmed thumb. The hang time and slope sliders are only
		/// repainted here.
		/// </summary>
		public AGCType AGCMode
		{
			get { return _AGCMode; }
			set
			{
				_AGCMode = value;

				rbAGCOff.Checked = _AGCMode == AGCType.agcOff;
				rbAGCLong.Checked = _AGCMode == AGCType.agcLong;
				rbAGCSlow.Checked = _AGCMode == AGCType.agcSlow;
				rbAGCMedium.Checked = _AGCMode == AGCType.agcMedium;
				rbAGCFast.Checked = _AGCMode == AGCType.agcFast;

				pbAGCFixedGainSlider.Enabled = (_AGCMode == AGCType.agcOff);
				pbAGCFixedGainSlider.Invalidate();

				pbAGCMaxGainSlider.Enabled = (_AGCMode != AGCType.agcOff);
				pbAGCMaxGainSlider.Invalidate();

				pbAGCHangTimeSlider.Invalidate();
				pbAGCSlopeSlider.Invalidate();
			}
		}

		/// <summary>
		/// Stores the value, shows it as a whole number and repaints; no range is enforced, and
		/// paint places 30 at the left end of the track and 120 at the right.
		/// </summary>
		public int AGCMaxGain
		{
			get { return _AGCMaxGain; }
			set
			{
				_AGCMaxGain = value;

				AGCMaxGainLabel.Text = _AGCMaxGain.ToString();
				pbAGCMaxGainSlider.Invalidate();
			}
		}

		/// <summary>
		/// Paint places 10 at the left end of the track and 100 at the right.
		/// </summary>
		public int AGCFixedGain
		{
			get { return _AGCFixedGain; }
			set
			{
				_AGCFixedGain = value;

				AGCFixedGainLabel.Text = _AGCFixedGain.ToString();
				pbAGCFixedGainSlider.Invalidate();
			}
		}

		/// <summary>
		/// Formatted with two decimals in the invariant culture, so 0.25 reads 0.25 in every
		/// locale; paint places 0.05 at the left end and 1.0 at the right.
		/// </summary>
		public float AGCHangTime
		{
			get { return _AGCHangTime; }
			set
			{
				_AGCHangTime = value;

				AGCHangTimeLabel.Text = _AGCHangTime.ToString("f2", NumberFormatInfo.InvariantInfo);
				pbAGCHangTimeSlider.Invalidate();
			}
		}

		/// <summary>
		/// Same invariant two-decimal formatting; paint places 0.1 at the left end and 3.0 at the
		/// right.
		/// </summary>
		public float AGCSlope
		{
			get { return _AGCSlope; }
			set
			{
				_AGCSlope = value;

				AGCSlopeLabel.Text = _AGCSlope.ToString("f2", NumberFormatInfo.InvariantInfo);
				pbAGCSlopeSlider.Invalidate();
			}
		}

		/// <summary>
		/// Draws the title text as a beige copy over a black copy one pixel down and right, then
		/// sizes the close box from the bar height and draws its X. With the 16-pixel, 294-wide bar
		/// from InitializeComponent, the box is 12 by 12 at (280, 2).
		/// </summary>
		private void pbTitleBar_Paint(object sender, PaintEventArgs e)
		{
			if (sender == null) return;

			if (sender.GetType() != typeof(PictureBox)) return;

			PictureBox my_control = (PictureBox)sender; // target control

			e.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
			e.Graphics.SmoothingMode = SmoothingMode.HighQuality;

			Font drawFont = new Font("Tahoma", 8);
			string sText = Text;
			SizeF stringSize = e.Graphics.MeasureString(sText, drawFont);

			int sx = 5;
			// Centres the text vertically, shifted one pixel down.
			int sy = (int)((my_control.Height - stringSize.Height) / 2) + 1;
			e.Graphics.DrawString(sText, drawFont, new SolidBrush(Color.Black), sx + 1, sy + 1);
			e.Graphics.DrawString(sText, drawFont, new SolidBrush(Color.Beige), sx, sy);

			CloseRect.Y = 2;
			CloseRect.Width = my_control.Height - CloseRect.Y * 2;
			CloseRect.Height = CloseRect.Width;
			CloseRect.X = my_control.Width - CloseRect.Y - CloseRect.Width;

			// A translucent white fill shows the hover state tracked by pbTitleBar_MouseMove.
			if (TitleBarMouseOverClose)
				e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(100, 255, 255, 255)), CloseRect);

			e.Graphics.DrawLine(new Pen(Color.Beige, 1.8f), CloseRect.Left + 2, CloseRect.Top + 2, CloseRect.Right - 2, CloseRect.Bottom - 2);
			e.Graphics.DrawLine(new Pen(Color.Beige, 1.8f), CloseRect.Left + 2, CloseRect.Bottom - 2, CloseRect.Right - 2, CloseRect.Top + 2);

			e.Graphics.InterpolationMode = InterpolationMode.Default;
			e.Graphics.SmoothingMode = SmoothingMode.Default;
		}

		/// <summary>
		/// A left press inside the close box hides the window; anywhere else on the bar it starts a
		/// drag.
		/// </summary>
		private void pbTitleBar_MouseDown(object sender, MouseEventArgs e)
		{
			BringToFront();

			if (e.Button == MouseButtons.Left)
			{
				if (!CloseRect.IsEmpty && CloseRect.Contains(e.X, e.Y))
				{
					Cursor = Cursors.Default;
					// Marked hidden on FormMain before Close, which then raises FormClosing and so
					// FormOnClose.
					MainForm.AGCForm_Visible = false;
					Close();
					return;
				}

				// Cursor.Position, Left and Top are all screen coordinates, so the difference is
				// the grab point inside the form.
				TitleBarMouseDownDx = (Cursor.Position.X - Left);
				TitleBarMouseDownDy = (Cursor.Position.Y - Top);
				TitleBarMouseDown = true;
				Cursor = Cursors.Hand;
			}
		}

		/// <summary>
		/// While dragging, keeps the grab point under the cursor and clears any close-box
		/// highlight; otherwise tracks hover over the close box, repainting only when the highlight
		/// actually changes.
		/// </summary>
		private void pbTitleBar_MouseMove(object sender, MouseEventArgs e)
		{
			if (TitleBarMouseDown)
			{
				if (TitleBarMouseOverClose)
				{
					TitleBarMouseOverClose = false;
					pbTitleBar.Invalidate();
				}

				Left = Cursor.Position.X - TitleBarMouseDownDx;
				Top = Cursor.Position.Y - TitleBarMouseDownDy;
			}
			else
			{
				if (!CloseRect.IsEmpty && CloseRect.Contains(e.X, e.Y))
				{
					Cursor = Cursors.Hand;

					if (!TitleBarMouseOverClose)
					{
						TitleBarMouseOverClose = true;
						pbTitleBar.Invalidate();
					}
				}
				else
				{
					if (TitleBarMouseOverClose)
					{
						TitleBarMouseOverClose = false;
						pbTitleBar.Invalidate();
					}

					Cursor = Cursors.Default;
				}
			}
		}

		/// <summary>
		/// Ends any drag; a press and release without movement leaves the form where it was.
		/// </summary>
		private void pbTitleBar_MouseUp(object sender, MouseEventArgs e)
		{
			TitleBarMouseDown = false;
			Cursor = Cursors.Default;
		}

		/// <summary>
		/// Clears the highlight on leaving the bar, because no further move events arrive to clear
		/// it.
		/// </summary>
		private void pbTitleBar_MouseLeave(object sender, EventArgs e)
		{
			Cursor = Cursors.Default;
			
			if (TitleBarMouseOverClose)
			{
				TitleBarMouseOverClose = false;
				pbTitleBar.Invalidate();
			}
		}

		/// <summary>
		/// Draws a grey track between the thumb centres at both ends, then the thumb at the stored
		/// value. With the 201-pixel control and a thumb 11 pixels wide, xspace is 190, and the
		/// default 105 gives pos (105 - 30) / 90 = 0.833 and X = round(158.3) = 158.
		/// </summary>
		private void AGCMaxGainSlider_Paint(object sender, PaintEventArgs e)
		{
			if (sender == null) return;

			if (sender.GetType() != typeof(PictureBox)) return;

			PictureBox my_control = (PictureBox)sender; // target control

			float xspace = my_control.Width - AGCMaxGainSlider_ThumbWidth;
			float pos = (((float)_AGCMaxGain - 30) / 90);

			// Rebuilt on each paint, so after a resize or value change the hit tests use the
			// thumb's new place.
			AGCMaxGainSlider_ThumbRect = new Rectangle();
			AGCMaxGainSlider_ThumbRect.X = (int)Math.Round(pos * xspace);
			AGCMaxGainSlider_ThumbRect.Y = 0;
			AGCMaxGainSlider_ThumbRect.Width = (int)AGCMaxGainSlider_ThumbWidth;
			AGCMaxGainSlider_ThumbRect.Height = my_control.Height - AGCMaxGainSlider_ThumbRect.Y * 2;

			float v = my_control.Height / 2f;
			float h1 = AGCMaxGainSlider_ThumbWidth / 2;
			float h2 = h1 + xspace;

			e.Graphics.DrawLine((new Pen(Color.FromArgb(80, 80, 90))), h1, v, h2, v);

			if (my_control.Enabled)
			{
				e.Graphics.DrawImage(Resources.SliderThumb, AGCMaxGainSlider_ThumbRect.X, AGCMaxGainSlider_ThumbRect.Y, AGCMaxGainSlider_ThumbRect.Width, AGCMaxGainSlider_ThumbRect.Height);
			}
			else
			{
				// A disabled slider's thumb goes through a colour matrix that halves red, green
				// and blue, keeps alpha and adds no offset since fTurnDown is zero; gamma 1 leaves
				// tones as they are, so the result is a dimmed thumb.
				float fIntensity = 1.0f;
				float fFade = 0.50f;
				float fGamma = 1.0f;
				float fTurnDown = fIntensity - 1;
				float[][] nMatrix =
				{
					new float[] {fFade, 0, 0, 0, 0} ,
					new float[] {0, fFade, 0, 0, 0} ,
					new float[] {0, 0, fFade, 0, 0},
					new float[] {0, 0, 0, 1, 0},
					new float[] {fTurnDown, fTurnDown, fTurnDown, 0, 1}
				};

				// The dimmed thumb is rendered into a temporary bitmap of the thumb's own size,
				// then scaled into the thumb rectangle like the enabled image.
				Bitmap newbitmap = new Bitmap(Resources.SliderThumb.Width, Resources.SliderThumb.Height, Resources.SliderThumb.PixelFormat);

				ImageAttributes imageAttributes = new ImageAttributes();
				imageAttributes.ClearColorMatrix();
				imageAttributes.SetColorMatrix(new ColorMatrix(nMatrix), ColorMatrixFlag.Default, ColorAdjustType.Bitmap);
				imageAttributes.SetGamma(fGamma, ColorAdjustType.Bitmap);

				Graphics newgraphics = Graphics.FromImage(newbitmap);
				newgraphics.DrawImage(Resources.SliderThumb, new Rectangle(0, 0, newbitmap.Width, newbitmap.Height), 0, 0, newbitmap.Width, newbitmap.Height, GraphicsUnit.Pixel, imageAttributes);
				imageAttributes.Dispose();
				imageAttributes = null;

				e.Graphics.DrawImage(newbitmap, AGCMaxGainSlider_ThumbRect.X, AGCMaxGainSlider_ThumbRect.Y, AGCMaxGainSlider_ThumbRect.Width, AGCMaxGainSlider_ThumbRect.Height);

				newbitmap.Dispose();
				newbitmap = null;
			}
		}

		/// <summary>
		/// Starts a drag only for a left press on the thumb itself; a press on the bare track does
		/// nothing. The offset from the thumb centre is kept so the thumb does not jump under the
		/// cursor.
		/// </summary>
		private void AGCMaxGainSlider_MouseDown(object sender, MouseEventArgs e)
		{
			if (sender == null) return;

			if (sender.GetType() != typeof(PictureBox)) return;

			PictureBox my_control = (PictureBox)sender; // target control

			if (e.Button != MouseButtons.Left) return;
			// Empty until the first paint has placed the thumb.
			if (AGCMaxGainSlider_ThumbRect.IsEmpty) return;

			if (AGCMaxGainSlider_ThumbRect.Contains(e.X, e.Y))
			{
				AGCMaxGainSlider_down_x = (e.X - (AGCMaxGainSlider_ThumbRect.Left + AGCMaxGainSlider_ThumbRect.Width / 2));
				AGCMaxGainSlider_down_y = (e.Y - (AGCMaxGainSlider_ThumbRect.Top + AGCMaxGainSlider_ThumbRect.Height / 2));
				AGCMaxGainSlider_down = true;
				my_control.Cursor = Cursors.Hand;
			}
		}

		/// <summary>
		/// While dragging, turns the cursor back into a value: subtract the press offset and half a
		/// thumb, divide by the travel, clamp to 0..1 and scale to 30..120. With an 11-pixel thumb,
		/// a centre grab dragged to X 100 gives (100 - 5.5) / 190 = 0.497, then 74.8, rounded to
		/// 75. When not dragging, it only shows a hand cursor over the thumb.
		/// </summary>
		private void AGCMaxGainSlider_MouseMove(object sender, MouseEventArgs e)
		{
			if (sender == null) return;

			if (sender.GetType() != typeof(PictureBox)) return;

			PictureBox my_control = (PictureBox)sender; // target control

			if (AGCMaxGainSlider_down)
			{
				int xn = e.X - AGCMaxGainSlider_down_x;

				float xnd = (float)(xn - AGCMaxGainSlider_ThumbWidth / 2) / (my_control.Width - AGCMaxGainSlider_ThumbWidth);
				if (xnd < 0) xnd = 0;
				if (xnd > 1) xnd = 1;
				xnd = xnd * 90 + 30;
				int new_val = (int)Math.Round(xnd);

				// Only a changed value is sent, and only to FormMain; the thumb here moves when
				// this form's AGCMaxGain is set.
				if (MainForm.AGCMaxGain != new_val)
					MainForm.AGCMaxGain = new_val;
			}
			else
			{
				if (!AGCMaxGainSlider_ThumbRect.IsEmpty && AGCMaxGainSlider_ThumbRect.Contains(e.X, e.Y))
				{
					my_control.Cursor = Cursors.Hand;
				}
				else
				{
					my_control.Cursor = Cursors.Default;
				}
			}
		}

		/// <summary>
		/// Drag state is cleared on any button release, but the cursor is reset only for the left
		/// button.
		/// </summary>
		private void AGCMaxGainSlider_MouseUp(object sender, MouseEventArgs e)
		{
			if (sender == null) return;

			if (sender.GetType() != typeof(PictureBox)) return;

			PictureBox my_control = (PictureBox)sender; // target control

			AGCMaxGainSlider_down = false;

			AGCMaxGainSlider_down_x = -1;
			AGCMaxGainSlider_down_y = -1;

			if (e.Button != MouseButtons.Left) return;

			my_control.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Same drawing as the max gain slider over 10..100; the default 100 gives pos 1, putting
		/// the thumb at X = xspace, the right end.
		/// </summary>
		private void AGCFixedGainSlider_Paint(object sender, PaintEventArgs e)
		{
			if (sender == null) return;

			if (sender.GetType() != typeof(PictureBox)) return;

			PictureBox my_control = (PictureBox)sender; // target control

			float xspace = my_control.Width - AGCFixedGainSlider_ThumbWidth;
			float pos = (((float)_AGCFixedGain - 10) / 90);

			AGCFixedGainSlider_ThumbRect = new Rectangle();
			AGCFixedGainSlider_ThumbRect.X = (int)Math.Round(pos * xspace);
			AGCFixedGainSlider_ThumbRect.Y = 0;
			AGCFixedGainSlider_ThumbRect.Width = (int)AGCFixedGainSlider_ThumbWidth;
			AGCFixedGainSlider_ThumbRect.Height = my_control.Height - AGCFixedGainSlider_ThumbRect.Y * 2;

			float v = my_control.Height / 2f;
			float h1 = AGCFixedGainSlider_ThumbWidth / 2;
			float h2 = h1 + xspace;

			e.Graphics.DrawLine((new Pen(Color.FromArgb(80, 80, 90))), h1, v, h2, v);

			if (my_control.Enabled)
			{
				e.Graphics.DrawImage(Resources.SliderThumb, AGCFixedGainSlider_ThumbRect.X, AGCFixedGainSlider_ThumbRect.Y, AGCFixedGainSlider_ThumbRect.Width, AGCFixedGainSlider_ThumbRect.Height);
			}
			else
			{
				float fIntensity = 1.0f;
				float fFade = 0.50f;
				float fGamma = 1.0f;
				float fTurnDown = fIntensity - 1;
				float[][] nMatrix =
				{
					new float[] {fFade, 0, 0, 0, 0} ,
					new float[] {0, fFade, 0, 0, 0} ,
					new float[] {0, 0, fFade, 0, 0},
					new float[] {0, 0, 0, 1, 0},
					new float[] {fTurnDown, fTurnDown, fTurnDown, 0, 1} 
				};

				Bitmap newbitmap = new Bitmap(Resources.SliderThumb.Width, Resources.SliderThumb.Height, Resources.SliderThumb.PixelFormat);

				ImageAttributes imageAttributes = new ImageAttributes();
				imageAttributes.ClearColorMatrix();
				imageAttributes.SetColorMatrix(new ColorMatrix(nMatrix), ColorMatrixFlag.Default, ColorAdjustType.Bitmap);
				imageAttributes.SetGamma(fGamma, ColorAdjustType.Bitmap);

				Graphics newgraphics = Graphics.FromImage(newbitmap);
				newgraphics.DrawImage(Resources.SliderThumb, new Rectangle(0, 0, newbitmap.Width, newbitmap.Height), 0, 0, newbitmap.Width, newbitmap.Height, GraphicsUnit.Pixel, imageAttributes);
				imageAttributes.Dispose();
				imageAttributes = null;

				e.Graphics.DrawImage(newbitmap, AGCFixedGainSlider_ThumbRect.X, AGCFixedGainSlider_ThumbRect.Y, AGCFixedGainSlider_ThumbRect.Width, AGCFixedGainSlider_ThumbRect.Height);

				newbitmap.Dispose();
				newbitmap = null;
			}
		}

		/// <summary>
		/// Same hit test and press offset as the max gain slider.
		/// </summary>
		private void AGCFixedGainSlider_MouseDown(object sender, MouseEventArgs e)
		{
			if (sender == null) return;

			if (sender.GetType() != typeof(PictureBox)) return;

			PictureBox my_control = (PictureBox)sender; // target control

			if (e.Button != MouseButtons.Left) return;
			if (AGCFixedGainSlider_ThumbRect.IsEmpty) return;

			if (AGCFixedGainSlider_ThumbRect.Contains(e.X, e.Y))
			{
				AGCFixedGainSlider_down_x = (e.X - (AGCFixedGainSlider_ThumbRect.Left + AGCFixedGainSlider_ThumbRect.Width / 2));
				AGCFixedGainSlider_down_y = (e.Y - (AGCFixedGainSlider_ThumbRect.Top + AGCFixedGainSlider_ThumbRect.Height / 2));
				AGCFixedGainSlider_down = true;
				my_control.Cursor = Cursors.Hand;
			}
		}

		/// <summary>
		/// Same conversion as the max gain drag, scaled to 10..100 and rounded to a whole number
		/// before being sent to FormMain.
		/// </summary>
		private void AGCFixedGainSlider_MouseMove(object sender, MouseEventArgs e)
		{
			if (sender == null) return;

			if (sender.GetType() != typeof(PictureBox)) return;

			PictureBox my_control = (PictureBox)sender; // target control

			if (AGCFixedGainSlider_down)
			{
				int xn = e.X - AGCFixedGainSlider_down_x;

				float xnd = (float)(xn - AGCFixedGainSlider_ThumbWidth / 2) / (my_control.Width - AGCFixedGainSlider_ThumbWidth);
				if (xnd < 0) xnd = 0;
				if (xnd > 1) xnd = 1;
				xnd = xnd * 90 + 10;
				int new_val = (int)Math.Round(xnd);

				if (MainForm.AGCFixedGain != new_val)
					MainForm.AGCFixedGain = new_val;
			}
			else
			{
				if (!AGCFixedGainSlider_ThumbRect.IsEmpty && AGCFixedGainSlider_ThumbRect.Contains(e.X, e.Y))
				{
					my_control.Cursor = Cursors.Hand;
				}
				else
				{
					my_control.Cursor = Cursors.Default;
				}
			}
		}

		private void AGCFixedGainSlider_MouseUp(object sender, MouseEventArgs e)
		{
			if (sender == null) return;

			if (sender.GetType() != typeof(PictureBox)) return;

			PictureBox my_control = (PictureBox)sender; // target control

			AGCFixedGainSlider_down = false;

			AGCFixedGainSlider_down_x = -1;
			AGCFixedGainSlider_down_y = -1;

			if (e.Button != MouseButtons.Left) return;

			my_control.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Same drawing over 0.05..1.0; with 190 pixels of travel, the default 0.25 gives 0.2 /
		/// 0.95 = 0.21 and X = 40.
		/// </summary>
		private void AGCHangTimeSlider_Paint(object sender, PaintEventArgs e)
		{
			if (sender == null) return;

			if (sender.GetType() != typeof(PictureBox)) return;

			PictureBox my_control = (PictureBox)sender; // target control

			float xspace = my_control.Width - AGCHangTimeSlider_ThumbWidth;
			float pos = (((float)_AGCHangTime - 0.05f) / 0.95f);

			AGCHangTimeSlider_ThumbRect = new Rectangle();
			AGCHangTimeSlider_ThumbRect.X = (int)Math.Round(pos * xspace);
			AGCHangTimeSlider_ThumbRect.Y = 0;
			AGCHangTimeSlider_ThumbRect.Width = (int)AGCHangTimeSlider_ThumbWidth;
			AGCHangTimeSlider_ThumbRect.Height = my_control.Height - AGCHangTimeSlider_ThumbRect.Y * 2;

			float v = my_control.Height / 2f;
			float h1 = AGCHangTimeSlider_ThumbWidth / 2;
			float h2 = h1 + xspace;

			e.Graphics.DrawLine((new Pen(Color.FromArgb(80, 80, 90))), h1, v, h2, v);

			if (my_control.Enabled)
			{
				e.Graphics.DrawImage(Resources.SliderThumb, AGCHangTimeSlider_ThumbRect.X, AGCHangTimeSlider_ThumbRect.Y, AGCHangTimeSlider_ThumbRect.Width, AGCHangTimeSlider_ThumbRect.Height);
			}
			else
			{
				float fIntensity = 1.0f;
				float fFade = 0.50f;
				float fGamma = 1.0f;
				float fTurnDown = fIntensity - 1;
				float[][] nMatrix =
				{
					new float[] {fFade, 0, 0, 0, 0} ,
					new float[] {0, fFade, 0, 0, 0} ,
					new float[] {0, 0, fFade, 0, 0},
					new float[] {0, 0, 0, 1, 0},
					new float[] {fTurnDown, fTurnDown, fTurnDown, 0, 1} 
				};

				Bitmap newbitmap = new Bitmap(Resources.SliderThumb.Width, Resources.SliderThumb.Height, Resources.SliderThumb.PixelFormat);

				ImageAttributes imageAttributes = new ImageAttributes();
				imageAttributes.ClearColorMatrix();
				imageAttributes.SetColorMatrix(new ColorMatrix(nMatrix), ColorMatrixFlag.Default, ColorAdjustType.Bitmap);
				imageAttributes.SetGamma(fGamma, ColorAdjustType.Bitmap);

				Graphics newgraphics = Graphics.FromImage(newbitmap);
				newgraphics.DrawImage(Resources.SliderThumb, new Rectangle(0, 0, newbitmap.Width, newbitmap.Height), 0, 0, newbitmap.Width, newbitmap.Height, GraphicsUnit.Pixel, imageAttributes);
				imageAttributes.Dispose();
				imageAttributes = null;

				e.Graphics.DrawImage(newbitmap, AGCHangTimeSlider_ThumbRect.X, AGCHangTimeSlider_ThumbRect.Y, AGCHangTimeSlider_ThumbRect.Width, AGCHangTimeSlider_ThumbRect.Height);

				newbitmap.Dispose();
				newbitmap = null;
			}
		}

		private void AGCHangTimeSlider_MouseDown(object sender, MouseEventArgs e)
		{
			if (sender == null) return;

			if (sender.GetType() != typeof(PictureBox)) return;

			PictureBox my_control = (PictureBox)sender; // target control

			if (e.Button != MouseButtons.Left) return;
			if (AGCHangTimeSlider_ThumbRect.IsEmpty) return;

			if (AGCHangTimeSlider_ThumbRect.Contains(e.X, e.Y))
			{
				AGCHangTimeSlider_down_x = (e.X - (AGCHangTimeSlider_ThumbRect.Left + AGCHangTimeSlider_ThumbRect.Width / 2));
				AGCHangTimeSlider_down_y = (e.Y - (AGCHangTimeSlider_ThumbRect.Top + AGCHangTimeSlider_ThumbRect.Height / 2));
				AGCHangTimeSlider_down = true;
				my_control.Cursor = Cursors.Hand;
			}
		}

		/// <summary>
		/// Hang time goes to FormMain as an unrounded float in 0.05..1.0 on every move while
		/// dragging, with no change check.
		/// </summary>
		private void AGCHangTimeSlider_MouseMove(object sender, MouseEventArgs e)
		{
			if (sender == null) return;

			if (sender.GetType() != typeof(PictureBox)) return;

			PictureBox my_control = (PictureBox)sender; // target control

			if (AGCHangTimeSlider_down)
			{
				int xn = e.X - AGCHangTimeSlider_down_x;

				float xnd = (float)(xn - AGCHangTimeSlider_ThumbWidth / 2) / (my_control.Width - AGCHangTimeSlider_ThumbWidth);
				if (xnd < 0) xnd = 0;
				if (xnd > 1) xnd = 1;
				xnd = xnd * 0.95f + 0.05f;

				MainForm.AGCHangTime = xnd;
			}
			else
			{
				if (!AGCHangTimeSlider_ThumbRect.IsEmpty && AGCHangTimeSlider_ThumbRect.Contains(e.X, e.Y))
				{
					my_control.Cursor = Cursors.Hand;
				}
				else
				{
					my_control.Cursor = Cursors.Default;
				}
			}
		}

		private void AGCHangTimeSlider_MouseUp(object sender, MouseEventArgs e)
		{
			if (sender == null) return;

			if (sender.GetType() != typeof(PictureBox)) return;

			PictureBox my_control = (PictureBox)sender; // target control

			AGCHangTimeSlider_down = false;

			AGCHangTimeSlider_down_x = -1;
			AGCHangTimeSlider_down_y = -1;

			if (e.Button != MouseButtons.Left) return;

			my_control.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Same drawing over 0.1..3.0; the default 1.0 gives 0.9 / 2.9 = 0.31 and, with 190 pixels
		/// of travel, X = 59.
		/// </summary>
		private void AGCSlopeSlider_Paint(object sender, PaintEventArgs e)
		{
			if (sender == null) return;

			if (sender.GetType() != typeof(PictureBox)) return;

			PictureBox my_control = (PictureBox)sender; // target control

			float xspace = my_control.Width - AGCSlopeSlider_ThumbWidth;
			float pos = (((float)_AGCSlope - 0.1f) / 2.9f);

			AGCSlopeSlider_ThumbRect = new Rectangle();
			AGCSlopeSlider_ThumbRect.X = (int)Math.Round(pos * xspace);
			AGCSlopeSlider_ThumbRect.Y = 0;
			AGCSlopeSlider_ThumbRect.Width = (int)AGCSlopeSlider_ThumbWidth;
			AGCSlopeSlider_ThumbRect.Height = my_control.Height - AGCSlopeSlider_ThumbRect.Y * 2;

			float v = my_control.Height / 2f;
			float h1 = AGCSlopeSlider_ThumbWidth / 2;
			float h2 = h1 + xspace;

			e.Graphics.DrawLine((new Pen(Color.FromArgb(80, 80, 90))), h1, v, h2, v);

			if (my_control.Enabled)
			{
				e.Graphics.DrawImage(Resources.SliderThumb, AGCSlopeSlider_ThumbRect.X, AGCSlopeSlider_ThumbRect.Y, AGCSlopeSlider_ThumbRect.Width, AGCSlopeSlider_ThumbRect.Height);
			}
			else
			{
				float fIntensity = 1.0f;
				float fFade = 0.50f;
				float fGamma = 1.0f;
				float fTurnDown = fIntensity - 1;
				float[][] nMatrix =
				{
					new float[] {fFade, 0, 0, 0, 0} ,
					new float[] {0, fFade, 0, 0, 0} ,
					new float[] {0, 0, fFade, 0, 0},
					new float[] {0, 0, 0, 1, 0},
					new float[] {fTurnDown, fTurnDown, fTurnDown, 0, 1} 
				};

				Bitmap newbitmap = new Bitmap(Resources.SliderThumb.Width, Resources.SliderThumb.Height, Resources.SliderThumb.PixelFormat);

				ImageAttributes imageAttributes = new ImageAttributes();
				imageAttributes.ClearColorMatrix();
				imageAttributes.SetColorMatrix(new ColorMatrix(nMatrix), ColorMatrixFlag.Default, ColorAdjustType.Bitmap);
				imageAttributes.SetGamma(fGamma, ColorAdjustType.Bitmap);

				Graphics newgraphics = Graphics.FromImage(newbitmap);
				newgraphics.DrawImage(Resources.SliderThumb, new Rectangle(0, 0, newbitmap.Width, newbitmap.Height), 0, 0, newbitmap.Width, newbitmap.Height, GraphicsUnit.Pixel, imageAttributes);
				imageAttributes.Dispose();
				imageAttributes = null;

				e.Graphics.DrawImage(newbitmap, AGCSlopeSlider_ThumbRect.X, AGCSlopeSlider_ThumbRect.Y, AGCSlopeSlider_ThumbRect.Width, AGCSlopeSlider_ThumbRect.Height);

				newbitmap.Dispose();
				newbitmap = null;
			}
		}

		private void AGCSlopeSlider_MouseDown(object sender, MouseEventArgs e)
		{
			if (sender == null) return;

			if (sender.GetType() != typeof(PictureBox)) return;

			PictureBox my_control = (PictureBox)sender; // target control

			if (e.Button != MouseButtons.Left) return;
			if (AGCSlopeSlider_ThumbRect.IsEmpty) return;

			if (AGCSlopeSlider_ThumbRect.Contains(e.X, e.Y))
			{
				AGCSlopeSlider_down_x = (e.X - (AGCSlopeSlider_ThumbRect.Left + AGCSlopeSlider_ThumbRect.Width / 2));
				AGCSlopeSlider_down_y = (e.Y - (AGCSlopeSlider_ThumbRect.Top + AGCSlopeSlider_ThumbRect.Height / 2));
				AGCSlopeSlider_down = true;
				my_control.Cursor = Cursors.Hand;
			}
		}

		/// <summary>
		/// Slope goes to FormMain unrounded in 0.1..3.0 on every move while dragging.
		/// </summary>
		private void AGCSlopeSlider_MouseMove(object sender, MouseEventArgs e)
		{
			if (sender == null) return;

			if (sender.GetType() != typeof(PictureBox)) return;

			PictureBox my_control = (PictureBox)sender; // target control

			if (AGCSlopeSlider_down)
			{
				int xn = e.X - AGCSlopeSlider_down_x;

				float xnd = (float)(xn - AGCSlopeSlider_ThumbWidth / 2) / (my_control.Width - AGCSlopeSlider_ThumbWidth);
				if (xnd < 0) xnd = 0;
				if (xnd > 1) xnd = 1;
				xnd = xnd * 2.9f + 0.1f;

				MainForm.AGCSlope = xnd;
			}
			else
			{
				if (!AGCSlopeSlider_ThumbRect.IsEmpty && AGCSlopeSlider_ThumbRect.Contains(e.X, e.Y))
				{
					my_control.Cursor = Cursors.Hand;
				}
				else
				{
					my_control.Cursor = Cursors.Default;
				}
			}
		}

		private void AGCSlopeSlider_MouseUp(object sender, MouseEventArgs e)
		{
			if (sender == null) return;

			if (sender.GetType() != typeof(PictureBox)) return;

			PictureBox my_control = (PictureBox)sender; // target control

			AGCSlopeSlider_down = false;

			AGCSlopeSlider_down_x = -1;
			AGCSlopeSlider_down_y = -1;

			if (e.Button != MouseButtons.Left) return;

			my_control.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Disposes the designer container when called with disposing true, then lets Form release
		/// the rest.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the fixed 294 by 88 layout: a 16-pixel title bar on top, four 201 by 10 slider
		/// boxes at x 59 with value labels at x 263, and five 46-pixel mode buttons plus the
		/// Default button at y 68, and wires every handler above. The form has no border, which is
		/// why the title bar and close box are drawn by hand. The hang time and slope slider boxes
		/// start disabled; AGCMode later sets which gain slider is enabled.
		/// </summary>
		private void InitializeComponent()
		{
			AGCSlopeLabel = new Label();
			label24 = new Label();
			AGCHangTimeLabel = new Label();
			label23 = new Label();
			AGCFixedGainLabel = new Label();
			AGCMaxGainLabel = new Label();
			label2 = new Label();
			label1 = new Label();
			pbAGCSlopeSlider = new PictureBox();
			pbAGCHangTimeSlider = new PictureBox();
			pbAGCFixedGainSlider = new PictureBox();
			pbAGCMaxGainSlider = new PictureBox();
			AGCDefaultButton = new Button();
			rbAGCOff = new RadioButton();
			rbAGCFast = new RadioButton();
			rbAGCMedium = new RadioButton();
			rbAGCSlow = new RadioButton();
			rbAGCLong = new RadioButton();
			pbTitleBar = new PictureBox();
			((ISupportInitialize)pbAGCSlopeSlider).BeginInit();
			((ISupportInitialize)pbAGCHangTimeSlider).BeginInit();
			((ISupportInitialize)pbAGCFixedGainSlider).BeginInit();
			((ISupportInitialize)pbAGCMaxGainSlider).BeginInit();
			((ISupportInitialize)pbTitleBar).BeginInit();
			SuspendLayout();
			// 
			// AGCSlopeLabel
			// 
			AGCSlopeLabel.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right);
			AGCSlopeLabel.AutoSize = true;
			AGCSlopeLabel.BackColor = Color.Transparent;
			AGCSlopeLabel.Font = new Font("Tahoma", 6.75F);
			AGCSlopeLabel.ForeColor = Color.Khaki;
			AGCSlopeLabel.Location = new Point(263, 53);
			AGCSlopeLabel.Name = "AGCSlopeLabel";
			AGCSlopeLabel.Size = new Size(29, 11);
			AGCSlopeLabel.TabIndex = 176;
			AGCSlopeLabel.Text = "#.##";
			AGCSlopeLabel.TextAlign = ContentAlignment.MiddleRight;
			// 
			// label24
			// 
			label24.AutoSize = true;
			label24.BackColor = Color.Transparent;
			label24.Font = new Font("Tahoma", 6.75F);
			label24.ForeColor = Color.LightGray;
			label24.Location = new Point(28, 52);
			label24.Name = "label24";
			label24.Size = new Size(28, 11);
			label24.TabIndex = 175;
			label24.Text = "Slope";
			label24.TextAlign = ContentAlignment.MiddleRight;
			// 
			// AGCHangTimeLabel
			// 
			AGCHangTimeLabel.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right);
			AGCHangTimeLabel.AutoSize = true;
			AGCHangTimeLabel.BackColor = Color.Transparent;
			AGCHangTimeLabel.Font = new Font("Tahoma", 6.75F);
			AGCHangTimeLabel.ForeColor = Color.Khaki;
			AGCHangTimeLabel.Location = new Point(263, 42);
			AGCHangTimeLabel.Name = "AGCHangTimeLabel";
			AGCHangTimeLabel.Size = new Size(29, 11);
			AGCHangTimeLabel.TabIndex = 173;
			AGCHangTimeLabel.Text = "#.##";
			AGCHangTimeLabel.TextAlign = ContentAlignment.MiddleRight;
			// 
			// label23
			// 
			label23.AutoSize = true;
			label23.BackColor = Color.Transparent;
			label23.Font = new Font("Tahoma", 6.75F);
			label23.ForeColor = Color.LightGray;
			label23.Location = new Point(5, 41);
			label23.Name = "label23";
			label23.Size = new Size(51, 11);
			label23.TabIndex = 172;
			label23.Text = "Hang Time";
			label23.TextAlign = ContentAlignment.MiddleRight;
			// 
			// AGCFixedGainLabel
			// 
			AGCFixedGainLabel.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right);
			AGCFixedGainLabel.AutoSize = true;
			AGCFixedGainLabel.BackColor = Color.Transparent;
			AGCFixedGainLabel.Font = new Font("Tahoma", 6.75F);
			AGCFixedGainLabel.ForeColor = Color.Khaki;
			AGCFixedGainLabel.Location = new Point(263, 31);
			AGCFixedGainLabel.Name = "AGCFixedGainLabel";
			AGCFixedGainLabel.Size = new Size(26, 11);
			AGCFixedGainLabel.TabIndex = 171;
			AGCFixedGainLabel.Text = "###";
			AGCFixedGainLabel.TextAlign = ContentAlignment.MiddleRight;
			// 
			// AGCMaxGainLabel
			// 
			AGCMaxGainLabel.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right);
			AGCMaxGainLabel.AutoSize = true;
			AGCMaxGainLabel.BackColor = Color.Transparent;
			AGCMaxGainLabel.Font = new Font("Tahoma", 6.75F);
			AGCMaxGainLabel.ForeColor = Color.Khaki;
			AGCMaxGainLabel.Location = new Point(263, 19);
			AGCMaxGainLabel.Name = "AGCMaxGainLabel";
			AGCMaxGainLabel.Size = new Size(26, 11);
			AGCMaxGainLabel.TabIndex = 170;
			AGCMaxGainLabel.Text = "###";
			AGCMaxGainLabel.TextAlign = ContentAlignment.MiddleRight;
			// 
			// label2
			// 
			label2.AutoSize = true;
			label2.BackColor = Color.Transparent;
			label2.Font = new Font("Tahoma", 6.75F);
			label2.ForeColor = Color.LightGray;
			label2.Location = new Point(7, 30);
			label2.Name = "label2";
			label2.Size = new Size(49, 11);
			label2.TabIndex = 169;
			label2.Text = "Fixed Gain";
			label2.TextAlign = ContentAlignment.MiddleRight;
			// 
			// label1
			// 
			label1.AutoSize = true;
			label1.BackColor = Color.Transparent;
			label1.Font = new Font("Tahoma", 6.75F);
			label1.ForeColor = Color.LightGray;
			label1.Location = new Point(12, 19);
			label1.Name = "label1";
			label1.Size = new Size(44, 11);
			label1.TabIndex = 165;
			label1.Text = "Max Gain";
			label1.TextAlign = ContentAlignment.MiddleRight;
			// 
			// pbAGCSlopeSlider
			// 
			pbAGCSlopeSlider.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			pbAGCSlopeSlider.BackColor = Color.Transparent;
			pbAGCSlopeSlider.BackgroundImageLayout = ImageLayout.Stretch;
			pbAGCSlopeSlider.Cursor = Cursors.Default;
			pbAGCSlopeSlider.Enabled = false;
			pbAGCSlopeSlider.Location = new Point(59, 53);
			pbAGCSlopeSlider.Margin = new Padding(0);
			pbAGCSlopeSlider.Name = "pbAGCSlopeSlider";
			pbAGCSlopeSlider.Size = new Size(201, 10);
			pbAGCSlopeSlider.TabIndex = 180;
			pbAGCSlopeSlider.TabStop = false;
			pbAGCSlopeSlider.MouseMove += pbAGCSlopeSlider_MouseMove;
			pbAGCSlopeSlider.MouseDown += pbAGCSlopeSlider_MouseDown;
			pbAGCSlopeSlider.Paint += pbAGCSlopeSlider_Paint;
			pbAGCSlopeSlider.MouseUp += pbAGCSlopeSlider_MouseUp;
			// 
			// pbAGCHangTimeSlider
			// 
			pbAGCHangTimeSlider.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			pbAGCHangTimeSlider.BackColor = Color.Transparent;
			pbAGCHangTimeSlider.BackgroundImageLayout = ImageLayout.Stretch;
			pbAGCHangTimeSlider.Cursor = Cursors.Default;
			pbAGCHangTimeSlider.Enabled = false;
			pbAGCHangTimeSlider.Location = new Point(59, 42);
			pbAGCHangTimeSlider.Margin = new Padding(0);
			pbAGCHangTimeSlider.Name = "pbAGCHangTimeSlider";
			pbAGCHangTimeSlider.Size = new Size(201, 10);
			pbAGCHangTimeSlider.TabIndex = 179;
			pbAGCHangTimeSlider.TabStop = false;
			pbAGCHangTimeSlider.MouseMove += pbAGCHangTimeSlider_MouseMove;
			pbAGCHangTimeSlider.MouseDown += pbAGCHangTimeSlider_MouseDown;
			pbAGCHangTimeSlider.Paint += pbAGCHangTimeSlider_Paint;
			pbAGCHangTimeSlider.MouseUp += pbAGCHangTimeSlider_MouseUp;
			// 
			// pbAGCFixedGainSlider
			// 
			pbAGCFixedGainSlider.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			pbAGCFixedGainSlider.BackColor = Color.Transparent;
			pbAGCFixedGainSlider.BackgroundImageLayout = ImageLayout.Stretch;
			pbAGCFixedGainSlider.Cursor = Cursors.Default;
			pbAGCFixedGainSlider.Location = new Point(59, 31);
			pbAGCFixedGainSlider.Margin = new Padding(0);
			pbAGCFixedGainSlider.Name = "pbAGCFixedGainSlider";
			pbAGCFixedGainSlider.Size = new Size(201, 10);
			pbAGCFixedGainSlider.TabIndex = 178;
			pbAGCFixedGainSlider.TabStop = false;
			pbAGCFixedGainSlider.MouseMove += pbAGCFixedGainSlider_MouseMove;
			pbAGCFixedGainSlider.MouseDown += pbAGCFixedGainSlider_MouseDown;
			pbAGCFixedGainSlider.Paint += pbAGCFixedGainSlider_Paint;
			pbAGCFixedGainSlider.MouseUp += pbAGCFixedGainSlider_MouseUp;
			// 
			// pbAGCMaxGainSlider
			// 
			pbAGCMaxGainSlider.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			pbAGCMaxGainSlider.BackColor = Color.Transparent;
			pbAGCMaxGainSlider.BackgroundImageLayout = ImageLayout.Stretch;
			pbAGCMaxGainSlider.Cursor = Cursors.Default;
			pbAGCMaxGainSlider.Location = new Point(59, 20);
			pbAGCMaxGainSlider.Margin = new Padding(0);
			pbAGCMaxGainSlider.Name = "pbAGCMaxGainSlider";
			pbAGCMaxGainSlider.Size = new Size(201, 10);
			pbAGCMaxGainSlider.TabIndex = 177;
			pbAGCMaxGainSlider.TabStop = false;
			pbAGCMaxGainSlider.MouseMove += pbAGCMaxGainSlider_MouseMove;
			pbAGCMaxGainSlider.MouseDown += pbAGCMaxGainSlider_MouseDown;
			pbAGCMaxGainSlider.Paint += pbAGCMaxGainSlider_Paint;
			pbAGCMaxGainSlider.MouseUp += pbAGCMaxGainSlider_MouseUp;
			// 
			// AGCDefaultButton
			// 
			AGCDefaultButton.BackColor = Color.Transparent;
			AGCDefaultButton.BackgroundImage = Resources.ButtonUp1;
			AGCDefaultButton.BackgroundImageLayout = ImageLayout.Stretch;
			AGCDefaultButton.Cursor = Cursors.Hand;
			AGCDefaultButton.FlatAppearance.BorderColor = Color.Black;
			AGCDefaultButton.FlatAppearance.BorderSize = 0;
			AGCDefaultButton.FlatStyle = FlatStyle.Flat;
			AGCDefaultButton.Font = new Font("Tahoma", 6.75F);
			AGCDefaultButton.ForeColor = Color.White;
			AGCDefaultButton.Location = new Point(230, 68);
			AGCDefaultButton.Margin = new Padding(0);
			AGCDefaultButton.Name = "AGCDefaultButton";
			AGCDefaultButton.Size = new Size(64, 20);
			AGCDefaultButton.TabIndex = 174;
			AGCDefaultButton.TabStop = false;
			AGCDefaultButton.Text = "Default";
			AGCDefaultButton.UseVisualStyleBackColor = false;
			AGCDefaultButton.Click += AGCDefaultButton_Click;
			AGCDefaultButton.MouseDown += button_MouseDown;
			AGCDefaultButton.MouseUp += button_MouseUp;
			// 
			// rbAGCOff
			// 
			rbAGCOff.Appearance = Appearance.Button;
			rbAGCOff.AutoCheck = false;
			rbAGCOff.BackColor = Color.Transparent;
			rbAGCOff.BackgroundImage = Resources.ButtonUp1;
			rbAGCOff.BackgroundImageLayout = ImageLayout.Stretch;
			rbAGCOff.Cursor = Cursors.Hand;
			rbAGCOff.FlatAppearance.BorderColor = Color.Black;
			rbAGCOff.FlatAppearance.BorderSize = 0;
			rbAGCOff.FlatStyle = FlatStyle.Flat;
			rbAGCOff.Font = new Font("Tahoma", 6.75F);
			rbAGCOff.ForeColor = Color.White;
			rbAGCOff.Location = new Point(0, 68);
			rbAGCOff.Margin = new Padding(0);
			rbAGCOff.Name = "rbAGCOff";
			rbAGCOff.Size = new Size(46, 20);
			rbAGCOff.TabIndex = 163;
			rbAGCOff.Text = "OFF";
			rbAGCOff.TextAlign = ContentAlignment.MiddleCenter;
			rbAGCOff.UseVisualStyleBackColor = false;
			rbAGCOff.Click += AGCModeButton_Click;
			rbAGCOff.CheckedChanged += Button_CheckedChanged;
			// 
			// rbAGCFast
			// 
			rbAGCFast.Appearance = Appearance.Button;
			rbAGCFast.AutoCheck = false;
			rbAGCFast.BackColor = Color.Transparent;
			rbAGCFast.BackgroundImage = Resources.ButtonUp1;
			rbAGCFast.BackgroundImageLayout = ImageLayout.Stretch;
			rbAGCFast.Cursor = Cursors.Hand;
			rbAGCFast.FlatAppearance.BorderColor = Color.Black;
			rbAGCFast.FlatAppearance.BorderSize = 0;
			rbAGCFast.FlatStyle = FlatStyle.Flat;
			rbAGCFast.Font = new Font("Tahoma", 6.75F);
			rbAGCFast.ForeColor = Color.White;
			rbAGCFast.Location = new Point(184, 68);
			rbAGCFast.Margin = new Padding(0);
			rbAGCFast.Name = "rbAGCFast";
			rbAGCFast.Size = new Size(46, 20);
			rbAGCFast.TabIndex = 168;
			rbAGCFast.Text = "FAST";
			rbAGCFast.TextAlign = ContentAlignment.MiddleCenter;
			rbAGCFast.UseVisualStyleBackColor = false;
			rbAGCFast.Click += AGCModeButton_Click;
			rbAGCFast.CheckedChanged += Button_CheckedChanged;
			// 
			// rbAGCMedium
			// 
			rbAGCMedium.Appearance = Appearance.Button;
			rbAGCMedium.AutoCheck = false;
			rbAGCMedium.BackColor = Color.Transparent;
			rbAGCMedium.BackgroundImage = Resources.ButtonUp1;
			rbAGCMedium.BackgroundImageLayout = ImageLayout.Stretch;
			rbAGCMedium.Cursor = Cursors.Hand;
			rbAGCMedium.FlatAppearance.BorderColor = Color.Black;
			rbAGCMedium.FlatAppearance.BorderSize = 0;
			rbAGCMedium.FlatStyle = FlatStyle.Flat;
			rbAGCMedium.Font = new Font("Tahoma", 6.75F);
			rbAGCMedium.ForeColor = Color.White;
			rbAGCMedium.Location = new Point(138, 68);
			rbAGCMedium.Margin = new Padding(0);
			rbAGCMedium.Name = "rbAGCMedium";
			rbAGCMedium.Size = new Size(46, 20);
			rbAGCMedium.TabIndex = 167;
			rbAGCMedium.Text = "MED";
			rbAGCMedium.TextAlign = ContentAlignment.MiddleCenter;
			rbAGCMedium.UseVisualStyleBackColor = false;
			rbAGCMedium.Click += AGCModeButton_Click;
			rbAGCMedium.CheckedChanged += Button_CheckedChanged;
			// 
			// rbAGCSlow
			// 
			rbAGCSlow.Appearance = Appearance.Button;
			rbAGCSlow.AutoCheck = false;
			rbAGCSlow.BackColor = Color.Transparent;
			rbAGCSlow.BackgroundImage = Resources.ButtonUp1;
			rbAGCSlow.BackgroundImageLayout = ImageLayout.Stretch;
			rbAGCSlow.Cursor = Cursors.Hand;
			rbAGCSlow.FlatAppearance.BorderColor = Color.Black;
			rbAGCSlow.FlatAppearance.BorderSize = 0;
			rbAGCSlow.FlatStyle = FlatStyle.Flat;
			rbAGCSlow.Font = new Font("Tahoma", 6.75F);
			rbAGCSlow.ForeColor = Color.White;
			rbAGCSlow.Location = new Point(92, 68);
			rbAGCSlow.Margin = new Padding(0);
			rbAGCSlow.Name = "rbAGCSlow";
			rbAGCSlow.Size = new Size(46, 20);
			rbAGCSlow.TabIndex = 166;
			rbAGCSlow.Text = "SLOW";
			rbAGCSlow.TextAlign = ContentAlignment.MiddleCenter;
			rbAGCSlow.UseVisualStyleBackColor = false;
			rbAGCSlow.Click += AGCModeButton_Click;
			rbAGCSlow.CheckedChanged += Button_CheckedChanged;
			// 
			// rbAGCLong
			// 
			rbAGCLong.Appearance = Appearance.Button;
			rbAGCLong.AutoCheck = false;
			rbAGCLong.BackColor = Color.Transparent;
			rbAGCLong.BackgroundImage = Resources.ButtonUp1;
			rbAGCLong.BackgroundImageLayout = ImageLayout.Stretch;
			rbAGCLong.Cursor = Cursors.Hand;
			rbAGCLong.FlatAppearance.BorderColor = Color.Black;
			rbAGCLong.FlatAppearance.BorderSize = 0;
			rbAGCLong.FlatStyle = FlatStyle.Flat;
			rbAGCLong.Font = new Font("Tahoma", 6.75F);
			rbAGCLong.ForeColor = Color.White;
			rbAGCLong.Location = new Point(46, 68);
			rbAGCLong.Margin = new Padding(0);
			rbAGCLong.Name = "rbAGCLong";
			rbAGCLong.Size = new Size(46, 20);
			rbAGCLong.TabIndex = 164;
			rbAGCLong.Text = "LONG";
			rbAGCLong.TextAlign = ContentAlignment.MiddleCenter;
			rbAGCLong.UseVisualStyleBackColor = false;
			rbAGCLong.Click += AGCModeButton_Click;
			rbAGCLong.CheckedChanged += Button_CheckedChanged;
			// 
			// pbTitleBar
			// 
			pbTitleBar.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			pbTitleBar.BackgroundImage = Resources.TitleBar;
			pbTitleBar.BackgroundImageLayout = ImageLayout.Stretch;
			pbTitleBar.Location = new Point(0, 0);
			pbTitleBar.Margin = new Padding(0);
			pbTitleBar.Name = "pbTitleBar";
			pbTitleBar.Size = new Size(294, 16);
			pbTitleBar.TabIndex = 162;
			pbTitleBar.TabStop = false;
			pbTitleBar.MouseLeave += pbTitleBar_MouseLeave;
			pbTitleBar.MouseMove += pbTitleBar_MouseMove;
			pbTitleBar.MouseDown += pbTitleBar_MouseDown;
			pbTitleBar.Paint += pbTitleBar_Paint;
			pbTitleBar.MouseUp += pbTitleBar_MouseUp;
			// 
			// AGCForm
			// 
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			AutoSize = true;
			BackColor = Color.Black;
			BackgroundImageLayout = ImageLayout.Stretch;
			ClientSize = new Size(294, 88);
			Controls.Add(pbAGCSlopeSlider);
			Controls.Add(pbAGCHangTimeSlider);
			Controls.Add(pbAGCFixedGainSlider);
			Controls.Add(pbAGCMaxGainSlider);
			Controls.Add(AGCSlopeLabel);
			Controls.Add(label24);
			Controls.Add(AGCDefaultButton);
			Controls.Add(AGCHangTimeLabel);
			Controls.Add(label23);
			Controls.Add(AGCFixedGainLabel);
			Controls.Add(AGCMaxGainLabel);
			Controls.Add(label2);
			Controls.Add(label1);
			Controls.Add(rbAGCOff);
			Controls.Add(rbAGCFast);
			Controls.Add(rbAGCMedium);
			Controls.Add(rbAGCSlow);
			Controls.Add(rbAGCLong);
			Controls.Add(pbTitleBar);
			DoubleBuffered = true;
			Font = new Font("Tahoma", 8.25F);
			ForeColor = Color.White;
			FormBorderStyle = FormBorderStyle.None;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "AGCForm";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.Manual;
			Text = "SDRMAXII AGC Settings";
			Deactivate += AGCForm_Deactivate;
			Activated += AGCForm_Activated;
			Move += new EventHandler(AGCForm_Move);
			FormClosing += AGCForm_FormClosing;
			((ISupportInitialize)pbAGCSlopeSlider).EndInit();
			((ISupportInitialize)pbAGCHangTimeSlider).EndInit();
			((ISupportInitialize)pbAGCFixedGainSlider).EndInit();
			((ISupportInitialize)pbAGCMaxGainSlider).EndInit();
			((ISupportInitialize)pbTitleBar).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
