/*
 * Runs a borderless child window where the user sets the receive filter's low and high edges and a
 * CW frequency. Edits go to the owning main form, either as preset widths through the radio
 * buttons or as dragged values from two owner-drawn sliders. The main form's values come back
 * through the MainRxFilterLow, MainRxFilterHigh and CWFreq properties, whose setters repaint the
 * sliders and re-check the matching preset button. Because the form has no system border, the
 * title bar picture box draws the caption and close cross and handles dragging. The form's
 * position is copied to the main form on every move.
 */
namespace SDRMAXII
{
	#region --- Using Directives ---

	using System;
	using System.Drawing;
	using System.Drawing.Imaging;
	using System.Drawing.Drawing2D;
	using System.Windows.Forms;
	using System.Xml.Serialization;
	using System.ComponentModel;

	#endregion

	public class FilterForm : Form
	{
		#region --- Constructor, Destructor ---

		/// <summary>
		/// MainForm is assigned before InitializeComponent, and DoInit runs last because the
		/// property setters it triggers touch pbFilter, the labels and every radio button, which
		/// exist only after InitializeComponent.
		/// </summary>
		public FilterForm(FormMain main_form, int x, int y)
		{
			MainForm = main_form;
			InitializeComponent();
			this.Owner = main_form;
			this.Left = x;
			this.Top = y;

			DoInit();
		}

		#endregion

		/// <summary>
		/// Owning form; it receives every filter and CW change and is told when this window moves
		/// or closes. Most handlers check it for null, but the title bar close click and the slider
		/// drags use it directly.
		/// </summary>
		private FormMain MainForm;

		/// <summary>
		/// Offset from the form's top-left corner to the screen cursor at the start of a title bar
		/// drag, so the form keeps the same grab point while it moves.
		/// </summary>
		private int TitleBarMouseDownDx;
		private int TitleBarMouseDownDy;
		private bool TitleBarMouseDown;
		/// <summary>
		/// True while the cursor is over the close cross; the title bar paint uses it to draw the
		/// highlight square.
		/// </summary>
		private bool TitleBarMouseOverClose;
		/// <summary>
		/// Empty until the title bar's first paint computes it, so close clicks and hover checks do
		/// nothing before then.
		/// </summary>
		private Rectangle CloseRect = Rectangle.Empty;

		private IContainer components;
		private PictureBox pbFilter;
		private RadioButton rb5k;
		private RadioButton rb20k;
		private Label FilterHighLabel;
		private Label FilterLowLabel;
		private RadioButton rb50;
		private RadioButton rb10k;
		private RadioButton rb6k;
		private RadioButton rb4k;
		private RadioButton rb100;
		private RadioButton rb3k;
		private RadioButton rb2_7k;
		private RadioButton rb2_1k;
		private RadioButton rb1k;
		private RadioButton rb800;
		private RadioButton rb250;
		private RadioButton rb500;
		private PictureBox pbTitleBar;
		private PictureBox pbCWFreqSlider;
		private Label lbCWFreq;

		private void FilterForm_Activated(object sender, EventArgs e)
		{
			pbTitleBar.BackgroundImage	 = SDRMAXII.Properties.Resources.TitleBarFocused;
			this.Opacity = 1.0;
		}

		private void FilterForm_Deactivate(object sender, EventArgs e)
		{
			// Changing the title bar image while the form is being torn down would touch controls
			// that may already be gone.
			if (this.Disposing) return;
			pbTitleBar.BackgroundImage = SDRMAXII.Properties.Resources.TitleBar;
			this.Opacity = 1.0;
		}

		private void FilterForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (this.Disposing) return;
			// Lets the main form drop or update its reference to this window.
			if (MainForm != null) MainForm.FormOnClose(this);
		}

		private void FilterForm_Move(object sender, EventArgs e)
		{
			if (this.Disposing) return;
			if (MainForm != null)
			{
				// Stored on every move so the main form can place the window at the same spot
				// later.
				MainForm.FilterSettingsForm_Left = this.Left;
				MainForm.FilterSettingsForm_Top = this.Top;
			}
		}

		private void DoInit()
		{
			// Without an owner the fields keep their initialisers, -4000, 4000 and 800.
			if (MainForm == null) return;
			// Assigned through the properties rather than the fields, so the sliders repaint, the
			// labels update and the preset button matching the width is checked.
			MainRxFilterLow		= MainForm.MainRxFilterLow;
			MainRxFilterHigh	= MainForm.MainRxFilterHigh;
			CWFreq				= MainForm.CWFreq;
		}

		/// <summary>
		/// Shared CheckedChanged handler that swaps the button image between up and down looks. It
		/// fires whenever code sets Checked, including the preset matching in the property setters,
		/// so the buttons follow the main form's values without further code.
		/// </summary>
		private void Button_CheckedChanged(object sender, EventArgs e)
		{
			if (sender == null) return;

			if (sender.GetType() == typeof(CheckBox))
			{
				CheckBox cb = (CheckBox)sender;
				if (!cb.Checked)
				{
					cb.BackgroundImage = SDRMAXII.Properties.Resources.ButtonUp1;
					cb.ForeColor = Color.White;
				}
				else
				{
					cb.BackgroundImage = SDRMAXII.Properties.Resources.ButtonDown2;
					cb.ForeColor = Color.White;
				}
				cb.Update();
			}
			else if (sender.GetType() == typeof(RadioButton))
			{
				RadioButton rb = (RadioButton)sender;
				if (!rb.Checked)
				{
					rb.BackgroundImage = SDRMAXII.Properties.Resources.ButtonUp1;
					rb.ForeColor = Color.White;
				}
				else
				{
					rb.BackgroundImage = SDRMAXII.Properties.Resources.ButtonDown2;
					rb.ForeColor = Color.White;
				}
				rb.Update();
			}
		}

		/// <summary>
		/// The radio buttons have AutoCheck off, so this handler checks the clicked button and
		/// unchecks the rest itself. The text is upper-cased, so "2.7k" matches "2.7K". A button
		/// whose text is not in the list leaves every button unchecked and sends no FilterChange.
		/// </summary>
		private void FilterButtons_Click(object sender, EventArgs e)
		{
			if (sender == null) return;
			if (sender.GetType() != typeof(RadioButton)) return;
			RadioButton rb = (RadioButton)sender;
			string name = rb.Text.ToUpper();

			rb20k.Checked = (name == "20K");
			rb10k.Checked = (name == "10K");
			rb6k.Checked = (name == "6K");
			rb5k.Checked = (name == "5K");
			rb4k.Checked = (name == "4K");
			rb3k.Checked = (name == "3K");
			rb2_7k.Checked = (name == "2.7K");
			rb2_1k.Checked = (name == "2.1K");
			rb1k.Checked = (name == "1K");
			rb800.Checked = (name == "800");
			rb500.Checked = (name == "500");
			rb250.Checked = (name == "250");
			rb100.Checked = (name == "100");
			rb50.Checked = (name == "50");

			if (MainForm != null)
			{
				// Maps the button text to a filter width in Hz for the main form, for example
				// "2.7K" to 2700.
				switch (name)
				{
					case "20K":
						MainForm.FilterChange(20000);
						break;
					case "10K":
						MainForm.FilterChange(10000);
						break;
					case "6K":
						MainForm.FilterChange(6000);
						break;
					case "5K":
						MainForm.FilterChange(5000);
						break;
					case "4K":
						MainForm.FilterChange(4000);
						break;
					case "3K":
						MainForm.FilterChange(3000);
						break;
					case "2.7K":
						MainForm.FilterChange(2700);
						break;
					case "2.1K":
						MainForm.FilterChange(2100);
						break;
					case "1K":
						MainForm.FilterChange(1000);
						break;
					case "800":
						MainForm.FilterChange(800);
						break;
					case "500":
						MainForm.FilterChange(500);
						break;
					case "250":
						MainForm.FilterChange(250);
						break;
					case "100":
						MainForm.FilterChange(100);
						break;
					case "50":
						MainForm.FilterChange(50);
						break;
				}
			}
		}

		/// <summary>
		/// The pbFilter and pbCWFreqSlider handlers below only forward to the slider routines,
		/// which take the sender as the picture box to draw on and measure against.
		/// </summary>
		private void pbFilter_MouseDown(object sender, MouseEventArgs e)
		{
			FilterSlider_MouseDown(sender, e);
		}

		private void pbFilter_MouseMove(object sender, MouseEventArgs e)
		{
			FilterSlider_MouseMove(sender, e);
		}

		private void pbFilter_MouseUp(object sender, MouseEventArgs e)
		{
			FilterSlider_MouseUp(sender, e);
		}

		private void pbFilter_Paint(object sender, PaintEventArgs e)
		{
			FilterSlider_Paint(sender, e);
		}

		private void pbCWFreqSlider_MouseDown(object sender, MouseEventArgs e)
		{
			CWFreqSlider_MouseDown(sender, e);
		}

		private void pbCWFreqSlider_MouseMove(object sender, MouseEventArgs e)
		{
			CWFreqSlider_MouseMove(sender, e);
		}

		private void pbCWFreqSlider_MouseUp(object sender, MouseEventArgs e)
		{
			CWFreqSlider_MouseUp(sender, e);
		}

		private void pbCWFreqSlider_Paint(object sender, PaintEventArgs e)
		{
			CWFreqSlider_Paint(sender, e);
		}

		/// <summary>
		/// Low filter edge in Hz, normally negative. When the main form is not in run mode the
		/// slider redraws at once if visible; otherwise the redraw is only queued.
		/// </summary>
		public int MainRxFilterLow
		{
			get { return _MainRxFilterLow; }
			set
			{
				_MainRxFilterLow = value;
				if(MainForm != null && !MainForm.RunMode)
				{
					if(pbFilter.Visible) pbFilter.Refresh();
				}
				else
				{
					pbFilter.Invalidate();
				}

				// The preset button is picked from the wider edge. Low -300 and high 2700 give lim
				// 2700 and check the 2.7K button. Widths matching no preset leave every button
				// unchecked.
				int lim = 0;
				if (Math.Abs(_MainRxFilterHigh) > Math.Abs(_MainRxFilterLow))
				{
					lim = Math.Abs(_MainRxFilterHigh);
				}
				else
				{
					lim = Math.Abs(_MainRxFilterLow);
				}

				rb20k.Checked = (lim == 20000);
				rb10k.Checked = (lim == 10000);
				rb6k.Checked = (lim == 6000);
				rb5k.Checked = (lim == 5000);
				rb4k.Checked = (lim == 4000);
				rb3k.Checked = (lim == 3000);
				rb2_7k.Checked = (lim == 2700);
				rb2_1k.Checked = (lim == 2100);
				rb1k.Checked = (lim == 1000);
				rb800.Checked = (lim == 800);
				rb500.Checked = (lim == 500);
				rb250.Checked = (lim == 250);
				rb100.Checked = (lim == 100);
				rb50.Checked = (lim == 50);
			}
		}
		/// <summary>
		/// High filter edge in Hz. It repaints and re-matches the presets exactly as
		/// MainRxFilterLow does, because either edge can decide which one is wider.
		/// </summary>
		public int MainRxFilterHigh
		{
			get { return _MainRxFilterHigh; }
			set
			{
				_MainRxFilterHigh = value;

				if(MainForm != null && !MainForm.RunMode)
				{
					if(pbFilter.Visible) pbFilter.Refresh();
				}
				else
				{
					pbFilter.Invalidate();
				}

				int lim = 0;
				if (Math.Abs(_MainRxFilterHigh) > Math.Abs(_MainRxFilterLow))
				{
					lim = Math.Abs(_MainRxFilterHigh);
				}
				else
				{
					lim = Math.Abs(_MainRxFilterLow);
				}

				rb20k.Checked = (lim == 20000);
				rb10k.Checked = (lim == 10000);
				rb6k.Checked = (lim == 6000);
				rb5k.Checked = (lim == 5000);
				rb4k.Checked = (lim == 4000);
				rb3k.Checked = (lim == 3000);
				rb2_7k.Checked = (lim == 2700);
				rb2_1k.Checked = (lim == 2100);
				rb1k.Checked = (lim == 1000);
				rb800.Checked = (lim == 800);
				rb500.Checked = (lim == 500);
				rb250.Checked = (lim == 250);
				rb100.Checked = (lim == 100);
				rb50.Checked = (lim == 50);
			}
		}
		/// <summary>
		/// CW frequency in Hz, clamped to 300 through 1500. A value of 200 is stored as 300. The
		/// label text is set here rather than in the slider paint.
		/// </summary>
		public int CWFreq
		{
			get { return _CWFreq; }
			set
			{
				if (value < 300) value = 300;
				if (value > 1500) value = 1500;
				_CWFreq = value;
				lbCWFreq.Text = "CW Freq: " + _CWFreq + "Hz";

				if (MainForm != null && !MainForm.RunMode)
				{
					if (pbCWFreqSlider.Visible) pbCWFreqSlider.Refresh();
				}
				else
				{
					pbCWFreqSlider.Invalidate();
				}
			}
		}

		/// <summary>
		/// Backing fields, public and written only through the properties in this class. Paint code
		/// reads them directly.
		/// </summary>
		public int _MainRxFilterLow = -4000;
		public int _MainRxFilterHigh = 4000;
		public int _CWFreq = 800;

		#region Titlebar

		/// <summary>
		/// Draws the caption and the close cross, because the form is borderless. The text is drawn
		/// twice, black one pixel down and right and then beige, which gives a shadow. It is
		/// centred vertically with MeasureString.
		/// </summary>
		private void pbTitleBar_Paint(object sender, PaintEventArgs e)
		{
			if (sender == null) return;
			if (sender.GetType() != typeof(PictureBox)) return;

			PictureBox pb = (PictureBox)sender;

			e.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
			e.Graphics.SmoothingMode = SmoothingMode.HighQuality;

			Font f = new Font("Tahoma", 8.0f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));

			string FormText = this.Text;
			SizeF size = e.Graphics.MeasureString(FormText, f);

			int x = 5;
			int y = 1 + (int)((float)(pb.Height - size.Height) / 2.0F);
			e.Graphics.DrawString(FormText, f, new SolidBrush(Color.Black), 1 + x, 1 + y);
			e.Graphics.DrawString(FormText, f, new SolidBrush(Color.Beige), x, y);

			// The close box is a square inset 2 pixels at the right end. With the designer's 504
			// by 16 bar it is 12 by 12 at X 490. It is recomputed on every paint, so it follows
			// resizing.
			CloseRect.Y = 2;
			CloseRect.Width = pb.Height - CloseRect.Y * 2;
			CloseRect.Height = CloseRect.Width;
			CloseRect.X = pb.Width - CloseRect.Y - CloseRect.Width;

			if (TitleBarMouseOverClose)
			{
				// The highlight is a translucent white fill with alpha 100, shown only while
				// hovering.
				e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(100, 255, 255, 255)), CloseRect);
			}

			e.Graphics.DrawLine(new Pen(Color.Beige, 1.8f), CloseRect.Left + 2, CloseRect.Top + 2, CloseRect.Right - 2, CloseRect.Bottom - 2);
			e.Graphics.DrawLine(new Pen(Color.Beige, 1.8f), CloseRect.Left + 2, CloseRect.Bottom - 2, CloseRect.Right - 2, CloseRect.Top + 2);

			e.Graphics.InterpolationMode = InterpolationMode.Default;
			e.Graphics.SmoothingMode = SmoothingMode.Default;
		}

		private void pbTitleBar_MouseDown(object sender, MouseEventArgs e)
		{
			// Any press raises the window. A left press on the close box closes it, and any other
			// left press starts a drag.
			this.BringToFront();
			if (e.Button == MouseButtons.Left)
			{
				if (!CloseRect.IsEmpty && CloseRect.Contains(e.X, e.Y))
				{
					this.Cursor = Cursors.Default;
					// The main form's visibility flag is cleared before Close, because FormClosing
					// only reports the close through FormOnClose.
					MainForm.FilterSettingsForm_Visible = false;
					Close();
					return;
				}
				TitleBarMouseDownDx = Cursor.Position.X - this.Left;
				TitleBarMouseDownDy = Cursor.Position.Y - this.Top;
				TitleBarMouseDown = true;
				this.Cursor = Cursors.Hand;
			}
		}

		private void pbTitleBar_MouseMove(object sender, MouseEventArgs e)
		{
			// During a drag the close highlight is dropped and the form moves with the screen
			// cursor, keeping the stored offset. Otherwise only the hover state and cursor shape
			// change, and the bar is invalidated only when the hover state actually flips.
			if (TitleBarMouseDown)
			{
				if (TitleBarMouseOverClose)
				{
					TitleBarMouseOverClose = false;
					pbTitleBar.Invalidate();
				}
				this.Left = Cursor.Position.X - TitleBarMouseDownDx;
				this.Top = Cursor.Position.Y - TitleBarMouseDownDy;
			}
			else
			{
				if (!CloseRect.IsEmpty && CloseRect.Contains(e.X, e.Y))
				{
					this.Cursor = Cursors.Hand;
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
					this.Cursor = Cursors.Default;
				}
			}
		}

		/// <summary>
		/// Ends a drag for any mouse button.
		/// </summary>
		private void pbTitleBar_MouseUp(object sender, MouseEventArgs e)
		{
			TitleBarMouseDown = false;
			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Clears the hover highlight when the cursor leaves the bar, since no MouseMove arrives
		/// outside it.
		/// </summary>
		private void pbTitleBar_MouseLeave(object sender, EventArgs e)
		{
			this.Cursor = Cursors.Default;
			if (TitleBarMouseOverClose)
			{
				TitleBarMouseOverClose = false;
				pbTitleBar.Invalidate();
			}
		}
		#endregion

		#region FilterSlider

		/// <summary>
		/// Thumb rectangles are rebuilt on every paint and used for hit testing, so they start
		/// empty and clicks are ignored until the first paint.
		/// </summary>
		private Rectangle FilterLowSlider_ThumbRect = new Rectangle();
		private Rectangle FilterHighSlider_ThumbRect = new Rectangle();
		/// <summary>
		/// Offset of the press point from the thumb centre, so the thumb does not jump to the
		/// cursor when grabbed.
		/// </summary>
		private int FilterSlider_down_x = -1;
		private int FilterSlider_down_y = -1;
		private bool FilterSliderLow_down = false;
		private bool FilterSliderHigh_down = false;
		/// <summary>
		/// Thumbs are drawn at a quarter of the thumb image's width. The track usable for thumb
		/// positions is the box width minus this.
		/// </summary>
		private float FilterSlider_ThumbWidth = SDRMAXII.Properties.Resources.SliderThumb.Width / 4;

		/// <summary>
		/// Maps each edge from -20000..20000 Hz to a track fraction using a fourth-root curve, so
		/// small widths near 0 Hz get most of the track. For -4000 Hz: 16000/40000 = 0.4, 2*0.4-1 =
		/// -0.2, fourth root of 0.2 is about 0.669, halved 0.334, and 0.5-0.334 gives 0.166 of the
		/// usable width.
		/// </summary>
		void FilterSlider_Paint(object sender, PaintEventArgs e)
		{
			if (sender == null) return;
			if (sender.GetType() != typeof(PictureBox)) return;

			PictureBox p = (PictureBox)sender;
			float width = p.Width - FilterSlider_ThumbWidth;
			float v = (float)(_MainRxFilterLow - (-20000)) / 40000;
			v = (v * 2) - 1;
			float y = (float)Math.Sqrt(Math.Sqrt(Math.Abs(v)));
			y *= 0.5f;
			if (v < 0) v = 0.5f - y;
			else v = 0.5f + y;
			FilterLowSlider_ThumbRect = new Rectangle();
			FilterLowSlider_ThumbRect.X = (int)Math.Round((double)(v * width));
			FilterLowSlider_ThumbRect.Y = 0;
			FilterLowSlider_ThumbRect.Width = (int)FilterSlider_ThumbWidth;
			FilterLowSlider_ThumbRect.Height = p.Height - FilterLowSlider_ThumbRect.Y * 2;

			v = (float)(_MainRxFilterHigh - (-20000)) / 40000;
			v = (v * 2) - 1;
			y = (float)Math.Sqrt(Math.Sqrt(Math.Abs(v)));
			y *= 0.5f;
			if (v < 0) v = 0.5f - y;
			else v = 0.5f + y;
			FilterHighSlider_ThumbRect = new Rectangle();
			FilterHighSlider_ThumbRect.X = (int)Math.Round((double)(v * width));
			FilterHighSlider_ThumbRect.Y = 0;
			FilterHighSlider_ThumbRect.Width = (int)FilterSlider_ThumbWidth;
			FilterHighSlider_ThumbRect.Height = p.Height - FilterHighSlider_ThumbRect.Y * 2;

			// Draws a thin full-length track, then a thick bar between the two thumb centres
			// showing the pass band, then a vertical line at the middle, where 0 Hz sits.
			y = (float)p.Height / 2.0f;
			float x1 = FilterSlider_ThumbWidth / 2.0f;
			float x2 = x1 + width;
			e.Graphics.DrawLine(new Pen(Color.FromArgb(80, 80, 90)), x1, y, x2, y);

			x1 = FilterLowSlider_ThumbRect.X + FilterLowSlider_ThumbRect.Width / 2.0f;
			x2 = FilterHighSlider_ThumbRect.X + FilterHighSlider_ThumbRect.Width / 2.0f;
			e.Graphics.DrawLine(new Pen(Color.FromArgb(80, 80, 80), 5), x1, y, x2, y);

			x1 = (float)p.Width / 2.0f;
			e.Graphics.DrawLine(new Pen(Color.FromArgb(128, 128, 180), 1f), x1, 0, x1, p.Height - 1);

			// When the box is disabled, the thumb is drawn from a temporary copy whose RGB is
			// halved by the colour matrix. Alpha is kept, the offset row is zero and gamma 1
			// changes nothing, so the thumb looks dimmed.
			if (p.Enabled)
			{
				e.Graphics.DrawImage(SDRMAXII.Properties.Resources.SliderThumb, FilterLowSlider_ThumbRect.X, FilterLowSlider_ThumbRect.Y, FilterLowSlider_ThumbRect.Width, FilterLowSlider_ThumbRect.Height);
			}
			else
			{
				float sin = 1.0f;
				float s = 0.5f;
				float gamma = 1.0f;
				float satSat = sin - 1.0f;
				float[][] matrixItems = {
					new float[] {s, 0, 0, 0, 0},
					new float[] {0, s, 0, 0, 0},
					new float[] {0, 0, s, 0, 0},
					new float[] {0,  0,  0,  1, 0},
					new float[] {satSat, satSat, satSat, 0, 1}};

				ColorMatrix colorMatrix = new ColorMatrix(matrixItems);
				Bitmap bm = new Bitmap(SDRMAXII.Properties.Resources.SliderThumb.Width, SDRMAXII.Properties.Resources.SliderThumb.Height, SDRMAXII.Properties.Resources.SliderThumb.PixelFormat);

				ImageAttributes imageAttributes = new ImageAttributes();
				imageAttributes.ClearColorMatrix();
				imageAttributes.SetColorMatrix(colorMatrix, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);
				imageAttributes.SetGamma(gamma, ColorAdjustType.Bitmap);
				Graphics g = Graphics.FromImage(bm);
				g.DrawImage(SDRMAXII.Properties.Resources.SliderThumb, new Rectangle(0, 0, bm.Width, bm.Height), 0, 0, bm.Width, bm.Height, GraphicsUnit.Pixel, imageAttributes);
				imageAttributes.Dispose();
				imageAttributes = null;

				e.Graphics.DrawImage(bm, FilterLowSlider_ThumbRect.X, FilterLowSlider_ThumbRect.Y, FilterLowSlider_ThumbRect.Width, FilterLowSlider_ThumbRect.Height);
				bm.Dispose();
				bm = null;
			}

			if (p.Enabled)
			{
				e.Graphics.DrawImage(SDRMAXII.Properties.Resources.SliderThumb, FilterHighSlider_ThumbRect.X, FilterHighSlider_ThumbRect.Y, FilterHighSlider_ThumbRect.Width, FilterHighSlider_ThumbRect.Height);
			}
			else
			{
				float sin = 1.0f;
				float s = 0.5f;
				float gamma = 1.0f;
				float satSat = sin - 1.0f;
				float[][] matrixItems = {
					new float[] {s, 0, 0, 0, 0},
					new float[] {0, s, 0, 0, 0},
					new float[] {0, 0, s, 0, 0},
					new float[] {0,  0,  0,  1, 0},
					new float[] {satSat, satSat, satSat, 0, 1}};

				ColorMatrix colorMatrix = new ColorMatrix(matrixItems);
				Bitmap bm = new Bitmap(SDRMAXII.Properties.Resources.SliderThumb.Width, SDRMAXII.Properties.Resources.SliderThumb.Height, SDRMAXII.Properties.Resources.SliderThumb.PixelFormat);

				ImageAttributes imageAttributes = new ImageAttributes();
				imageAttributes.ClearColorMatrix();
				imageAttributes.SetColorMatrix(colorMatrix, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);
				imageAttributes.SetGamma(gamma, ColorAdjustType.Bitmap);
				Graphics g = Graphics.FromImage(bm);
				g.DrawImage(SDRMAXII.Properties.Resources.SliderThumb, new Rectangle(0, 0, bm.Width, bm.Height), 0, 0, bm.Width, bm.Height, GraphicsUnit.Pixel, imageAttributes);
				imageAttributes.Dispose();
				imageAttributes = null;

				e.Graphics.DrawImage(bm, FilterHighSlider_ThumbRect.X, FilterHighSlider_ThumbRect.Y, FilterHighSlider_ThumbRect.Width, FilterHighSlider_ThumbRect.Height);
				bm.Dispose();
				bm = null;
			}
			// Each label shows its edge in Hz and is centred over its thumb, then clamped so it
			// stays inside the slider box's horizontal span.
			FilterHighLabel.Text = _MainRxFilterHigh + "Hz";
			int xx = FilterHighSlider_ThumbRect.X + FilterHighSlider_ThumbRect.Width / 2 - (FilterHighLabel.Width / 2);
			if (xx < p.Left) xx = p.Left;
			if (xx > p.Right - FilterHighLabel.Width) xx = p.Right - FilterHighLabel.Width;
			FilterHighLabel.Left = xx;
			FilterHighLabel.Update();

			FilterLowLabel.Text = _MainRxFilterLow + "Hz";
			xx = FilterLowSlider_ThumbRect.X + FilterLowSlider_ThumbRect.Width / 2 - (FilterLowLabel.Width / 2);
			if (xx < p.Left) xx = p.Left;
			if (xx > p.Right - FilterLowLabel.Width) xx = p.Right - FilterLowLabel.Width;
			FilterLowLabel.Left = xx;
			FilterLowLabel.Update();
		}

		/// <summary>
		/// Starts a drag on whichever thumb contains the press. If both thumbs overlap, both flags
		/// are set and MouseMove serves the low thumb first.
		/// </summary>
		void FilterSlider_MouseDown(object sender, MouseEventArgs e)
		{
			if (sender == null) return;
			if (sender.GetType() != typeof(PictureBox)) return;
			PictureBox p = (PictureBox)sender;

			if (e.Button != MouseButtons.Left) return;

			if (FilterLowSlider_ThumbRect.IsEmpty) return;
			if (FilterHighSlider_ThumbRect.IsEmpty) return;

			if (FilterLowSlider_ThumbRect.Contains(e.X, e.Y))
			{
				FilterSlider_down_x = e.X - (FilterLowSlider_ThumbRect.Left + FilterLowSlider_ThumbRect.Width / 2);
				FilterSlider_down_y = e.Y - (FilterLowSlider_ThumbRect.Top + FilterLowSlider_ThumbRect.Height / 2);
				FilterSliderLow_down = true;
				p.Cursor = Cursors.Hand;
			}
			if (FilterHighSlider_ThumbRect.Contains(e.X, e.Y))
			{
				FilterSlider_down_x = e.X - (FilterHighSlider_ThumbRect.Left + FilterHighSlider_ThumbRect.Width / 2);
				FilterSlider_down_y = e.Y - (FilterHighSlider_ThumbRect.Top + FilterHighSlider_ThumbRect.Height / 2);
				FilterSliderHigh_down = true;
				p.Cursor = Cursors.Hand;
			}
		}

		/// <summary>
		/// Turns the cursor back into Hz by inverting the paint curve. For fraction 0.166:
		/// 2*0.166-1 = -0.669, to the fourth power about 0.2, halved 0.1. The sign comes from v, so
		/// 0.5-0.1 = 0.4, and 0.4*40000-20000 = -4000 Hz.
		/// </summary>
		void FilterSlider_MouseMove(object sender, MouseEventArgs e)
		{
			if (sender == null) return;
			if (sender.GetType() != typeof(PictureBox)) return;
			PictureBox p = (PictureBox)sender;

			if (FilterSliderLow_down)
			{
				int x = e.X - FilterSlider_down_x;
				float v = (x - FilterSlider_ThumbWidth / 2.0f) / (p.Width - FilterSlider_ThumbWidth);
				if (v < 0) v = 0;
				if (v > 1) v = 1;
				v = (v * 2) - 1;
				float V2 = v * v * v * v;
				V2 *= 0.5f;
				if (v < 0) v = 0.5f - V2;
				else v = 0.5f + V2;
				v = (v * 40000) + (-20000);
				// Keeps the low edge at least 10 Hz below the high edge. High uses the same rule
				// mirrored.
				if (v > MainRxFilterHigh - 10) v = MainRxFilterHigh - 10;
				int new_val = (int)Math.Round((double)v);
				// Written to the main form, and only when the rounded value changed, so mouse
				// moves that stay on the same Hz send nothing.
				if (MainForm.MainRxFilterLow != new_val) MainForm.MainRxFilterLow = new_val;
			}
			else if (FilterSliderHigh_down)
			{
				int x = e.X - FilterSlider_down_x;
				float v = (x - FilterSlider_ThumbWidth / 2.0f) / (p.Width - FilterSlider_ThumbWidth);
				if (v < 0) v = 0;
				if (v > 1) v = 1;
				v = (v * 2) - 1;
				float V2 = v * v * v * v;
				V2 *= 0.5f;
				if (v < 0) v = 0.5f - V2;
				else v = 0.5f + V2;
				v = (v * 40000) + (-20000);
				if (v < MainRxFilterLow + 10) v = MainRxFilterLow + 10;
				int new_val = (int)Math.Round((double)v);
				if (MainForm.MainRxFilterHigh != new_val) MainForm.MainRxFilterHigh = new_val;
			}
			else
			{
				// With no drag active, only the cursor shape changes as a hint over a thumb.
				if (!FilterLowSlider_ThumbRect.IsEmpty && FilterLowSlider_ThumbRect.Contains(e.X, e.Y))
				{
					p.Cursor = Cursors.Hand;
				}
				else if (!FilterHighSlider_ThumbRect.IsEmpty && FilterHighSlider_ThumbRect.Contains(e.X, e.Y))
				{
					p.Cursor = Cursors.Hand;

				}
				else
				{
					p.Cursor = Cursors.Default;
				}
			}
		}

		/// <summary>
		/// Ends any drag for every button. The cursor is reset only on a left release.
		/// </summary>
		void FilterSlider_MouseUp(object sender, MouseEventArgs e)
		{
			if (sender == null) return;
			if (sender.GetType() != typeof(PictureBox)) return;
			PictureBox p = (PictureBox)sender;

			FilterSliderLow_down = false;
			FilterSliderHigh_down = false;
			FilterSlider_down_x = -1;
			FilterSlider_down_y = -1;

			if (e.Button != MouseButtons.Left) return;
			p.Cursor = Cursors.Default;
		}

		#endregion

		#region CWFreqSlider

		private Rectangle CWFreqSlider_ThumbRect = new Rectangle();
		private int CWFreqSlider_down_x = -1;
		private int CWFreqSlider_down_y = -1;
		private bool CWFreqSlider_down = false;
		/// <summary>
		/// The CW thumb uses the full image width, unlike the filter thumbs.
		/// </summary>
		private float CWFreqSlider_ThumbWidth = SDRMAXII.Properties.Resources.SliderThumb.Width /1;

		/// <summary>
		/// Linear map from 300..1500 Hz to the usable track. 800 Hz gives (800-300)/1200, about
		/// 0.417 of the width. There is no band or centre line here, and the label is updated by
		/// the CWFreq setter.
		/// </summary>
		void CWFreqSlider_Paint(object sender, PaintEventArgs e)
		{
			if (sender == null) return;
			if (sender.GetType() != typeof(PictureBox)) return;

			PictureBox pb = (PictureBox)sender;

			float width = pb.Width - CWFreqSlider_ThumbWidth;
			float v = (float)(_CWFreq - 300) / 1200;

			CWFreqSlider_ThumbRect = new Rectangle();
			CWFreqSlider_ThumbRect.X = (int)Math.Round((double)(v * width));
			CWFreqSlider_ThumbRect.Y = 0;
			CWFreqSlider_ThumbRect.Width = (int)CWFreqSlider_ThumbWidth;
			CWFreqSlider_ThumbRect.Height = pb.Height - CWFreqSlider_ThumbRect.Y * 2;

			float y = (float)pb.Height / 2.0f;
			float x1 = CWFreqSlider_ThumbWidth / 2.0f;
			float x2 = x1 + width;
			e.Graphics.DrawLine(new Pen(Color.FromArgb(80, 80, 90)), x1, y, x2, y);

			if(pb.Enabled)
			{
				e.Graphics.DrawImage(SDRMAXII.Properties.Resources.SliderThumb, CWFreqSlider_ThumbRect.X, CWFreqSlider_ThumbRect.Y, CWFreqSlider_ThumbRect.Width, CWFreqSlider_ThumbRect.Height);
			}
			else
			{
				float sin = 1.0f;
				float s = 0.5f;
				float gamma = 1.0f;
				float satSat = sin - 1.0f;
				float[][] matrixItems = {
					new float[] {s, 0, 0, 0, 0},
					new float[] {0, s, 0, 0, 0},
					new float[] {0, 0, s, 0, 0},
					new float[] {0,  0,  0,  1, 0},
					new float[] {satSat, satSat, satSat, 0, 1}};

				ColorMatrix colorMatrix = new ColorMatrix(matrixItems);
				Bitmap bm = new Bitmap(SDRMAXII.Properties.Resources.SliderThumb.Width, SDRMAXII.Properties.Resources.SliderThumb.Height, SDRMAXII.Properties.Resources.SliderThumb.PixelFormat);

				ImageAttributes imageAttributes = new ImageAttributes();
				imageAttributes.ClearColorMatrix();
				imageAttributes.SetColorMatrix(colorMatrix, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);
				imageAttributes.SetGamma(gamma, ColorAdjustType.Bitmap);
				Graphics g = Graphics.FromImage(bm);
				g.DrawImage(SDRMAXII.Properties.Resources.SliderThumb, new Rectangle(0, 0, bm.Width, bm.Height), 0, 0, bm.Width, bm.Height, GraphicsUnit.Pixel, imageAttributes);
				imageAttributes.Dispose();
				imageAttributes = null;

				e.Graphics.DrawImage(bm, CWFreqSlider_ThumbRect.X, CWFreqSlider_ThumbRect.Y, CWFreqSlider_ThumbRect.Width, CWFreqSlider_ThumbRect.Height);
				bm.Dispose();
				bm = null;
			}
		}

		/// <summary>
		/// Grabs the thumb only when the press lands inside it, recording the offset from its
		/// centre.
		/// </summary>
		void CWFreqSlider_MouseDown(object sender, MouseEventArgs e)
		{
			if (sender == null) return;
			if (sender.GetType() != typeof(PictureBox)) return;
			PictureBox p = (PictureBox)sender;

			if (e.Button != MouseButtons.Left) return;

			if (CWFreqSlider_ThumbRect.IsEmpty) return;

			if (CWFreqSlider_ThumbRect.Contains(e.X, e.Y))
			{
				CWFreqSlider_down_x = e.X - (CWFreqSlider_ThumbRect.Left + CWFreqSlider_ThumbRect.Width / 2);
				CWFreqSlider_down_y = e.Y - (CWFreqSlider_ThumbRect.Top + CWFreqSlider_ThumbRect.Height / 2);
				CWFreqSlider_down = true;
				p.Cursor = Cursors.Hand;
			}
		}

		void CWFreqSlider_MouseMove(object sender, MouseEventArgs e)
		{
			if (sender == null) return;
			if (sender.GetType() != typeof(PictureBox)) return;
			PictureBox p = (PictureBox)sender;

			// Inverse of the paint map: the fraction is clamped to 0..1 and scaled to 300..1500
			// Hz. The result goes to the main form only when the rounded value differs.
			if (CWFreqSlider_down)
			{
				int x = e.X - CWFreqSlider_down_x;
				float v = (x - CWFreqSlider_ThumbWidth / 2.0f) / (p.Width - CWFreqSlider_ThumbWidth);
				if (v < 0) v = 0;
				if (v > 1) v = 1;
				v = (v * 1200) + 300;
				int new_val = (int)Math.Round((double)v);
				if (MainForm.CWFreq != new_val) MainForm.CWFreq = new_val;
			}
			else
			{
				if (!CWFreqSlider_ThumbRect.IsEmpty && CWFreqSlider_ThumbRect.Contains(e.X, e.Y))
				{
					p.Cursor = Cursors.Hand;
				}
				else
				{
					p.Cursor = Cursors.Default;
				}
			}
		}

		/// <summary>
		/// Ends the CW drag for any button; as with the filter slider, the cursor is reset only for
		/// a left release.
		/// </summary>
		void CWFreqSlider_MouseUp(object sender, MouseEventArgs e)
		{
			if (sender == null) return;
			if (sender.GetType() != typeof(PictureBox)) return;
			PictureBox p = (PictureBox)sender;

			CWFreqSlider_down = false;
			CWFreqSlider_down_x = -1;
			CWFreqSlider_down_y = -1;

			if (e.Button != MouseButtons.Left) return;
			p.Cursor = Cursors.Default;
		}

		#endregion


		///Clean up any resources being used.
		protected override void Dispose(bool disposing)
		{
			if (disposing) if (components != null) components.Dispose();
			base.Dispose(disposing);
		}

		#region InitializeComponent
		/// <summary>
		/// Builds every control and wires its events. All fourteen preset buttons are button-styled
		/// RadioButtons with AutoCheck off, sharing FilterButtons_Click and Button_CheckedChanged.
		/// The form has no border, is not shown in the taskbar, is placed manually and is double
		/// buffered. Its text is the caption the title bar paint draws.
		/// </summary>
		private void InitializeComponent()
		{
			this.FilterHighLabel = new Label();
			this.FilterLowLabel = new Label();
			this.lbCWFreq = new Label();
			this.pbCWFreqSlider = new PictureBox();
			this.pbTitleBar = new PictureBox();
			this.pbFilter = new PictureBox();
			this.rb5k = new RadioButton();
			this.rb20k = new RadioButton();
			this.rb50 = new RadioButton();
			this.rb10k = new RadioButton();
			this.rb6k = new RadioButton();
			this.rb4k = new RadioButton();
			this.rb100 = new RadioButton();
			this.rb3k = new RadioButton();
			this.rb2_7k = new RadioButton();
			this.rb2_1k = new RadioButton();
			this.rb1k = new RadioButton();
			this.rb800 = new RadioButton();
			this.rb250 = new RadioButton();
			this.rb500 = new RadioButton();
			
			((ISupportInitialize)(this.pbCWFreqSlider)).BeginInit();
			((ISupportInitialize)(this.pbTitleBar)).BeginInit();
			((ISupportInitialize)(this.pbFilter)).BeginInit();
			this.SuspendLayout();
			// 
			// FilterHighLabel
			// 
			this.FilterHighLabel.AutoSize = true;
			this.FilterHighLabel.BackColor = Color.Transparent;
			this.FilterHighLabel.Font = new Font("Tahoma", 6.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.FilterHighLabel.ForeColor = Color.White;
			this.FilterHighLabel.Location = new Point(50, 17);
			this.FilterHighLabel.Margin = new Padding(0);
			this.FilterHighLabel.Name = "FilterHighLabel";
			this.FilterHighLabel.Size = new Size(66, 11);
			this.FilterHighLabel.TabIndex = 114;
			this.FilterHighLabel.Text = "FilterHighLabel";
			this.FilterHighLabel.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// FilterLowLabel
			// 
			this.FilterLowLabel.AutoSize = true;
			this.FilterLowLabel.BackColor = Color.Transparent;
			this.FilterLowLabel.Font = new Font("Tahoma", 6.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.FilterLowLabel.ForeColor = Color.White;
			this.FilterLowLabel.Location = new Point(50, 38);
			this.FilterLowLabel.Margin = new Padding(0);
			this.FilterLowLabel.Name = "FilterLowLabel";
			this.FilterLowLabel.Size = new Size(64, 11);
			this.FilterLowLabel.TabIndex = 113;
			this.FilterLowLabel.Text = "FilterLowLabel";
			this.FilterLowLabel.TextAlign = ContentAlignment.MiddleLeft;			
			// 
			// lbCWFreq
			// 
			this.lbCWFreq.AutoSize = true;
			this.lbCWFreq.BackColor = Color.Transparent;
			this.lbCWFreq.Font = new Font("Tahoma", 6.75f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.lbCWFreq.ForeColor = Color.White;
			this.lbCWFreq.Location = new Point(3, 53);
			this.lbCWFreq.Margin = new Padding(0);
			this.lbCWFreq.Name = "lbCWFreq";
			this.lbCWFreq.Size = new Size(48, 11);
			this.lbCWFreq.TabIndex = 121;
			this.lbCWFreq.Text = "CW Freq: ";
			this.lbCWFreq.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// pbCWFreqSlider
			// 
			this.pbCWFreqSlider.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
			this.pbCWFreqSlider.BackColor = Color.Transparent;
			this.pbCWFreqSlider.BackgroundImageLayout = ImageLayout.Stretch;
			this.pbCWFreqSlider.Cursor = Cursors.Default;
			this.pbCWFreqSlider.Location = new Point(84, 53);
			this.pbCWFreqSlider.Margin = new Padding(0);
			this.pbCWFreqSlider.Name = "pbCWFreqSlider";
			this.pbCWFreqSlider.Size = new Size(419, 10);
			this.pbCWFreqSlider.TabIndex = 120;
			this.pbCWFreqSlider.TabStop = false;
			this.pbCWFreqSlider.MouseMove += new MouseEventHandler(this.pbCWFreqSlider_MouseMove);
			this.pbCWFreqSlider.MouseDown += new MouseEventHandler(this.pbCWFreqSlider_MouseDown);
			this.pbCWFreqSlider.Paint += new PaintEventHandler(this.pbCWFreqSlider_Paint);
			this.pbCWFreqSlider.MouseUp += new MouseEventHandler(this.pbCWFreqSlider_MouseUp);
			// 
			// pbTitleBar
			// 
			this.pbTitleBar.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
			this.pbTitleBar.BackgroundImage = SDRMAXII.Properties.Resources.TitleBar;
			this.pbTitleBar.BackgroundImageLayout = ImageLayout.Stretch;
			this.pbTitleBar.Location = new Point(0, 0);
			this.pbTitleBar.Margin = new Padding(0);
			this.pbTitleBar.Name = "pbTitleBar";
			this.pbTitleBar.Size = new Size(504, 16);
			this.pbTitleBar.TabIndex = 119;
			this.pbTitleBar.TabStop = false;
			this.pbTitleBar.MouseLeave += new EventHandler(this.pbTitleBar_MouseLeave);
			this.pbTitleBar.MouseMove += new MouseEventHandler(this.pbTitleBar_MouseMove);
			this.pbTitleBar.MouseDown += new MouseEventHandler(this.pbTitleBar_MouseDown);
			this.pbTitleBar.Paint += new PaintEventHandler(this.pbTitleBar_Paint);
			this.pbTitleBar.MouseUp += new MouseEventHandler(this.pbTitleBar_MouseUp);
			// 
			// pbFilter
			// 
			this.pbFilter.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
			this.pbFilter.BackColor = Color.Transparent;
			this.pbFilter.BackgroundImageLayout = ImageLayout.Stretch;
			this.pbFilter.Cursor = Cursors.Default;
			this.pbFilter.Location = new Point(0, 28);
			this.pbFilter.Margin = new Padding(0);
			this.pbFilter.Name = "pbFilter";
			this.pbFilter.Size = new Size(503, 10);
			this.pbFilter.TabIndex = 117;
			this.pbFilter.TabStop = false;
			this.pbFilter.MouseMove += new MouseEventHandler(this.pbFilter_MouseMove);
			this.pbFilter.MouseDown += new MouseEventHandler(this.pbFilter_MouseDown);
			this.pbFilter.Paint += new PaintEventHandler(this.pbFilter_Paint);
			this.pbFilter.MouseUp += new MouseEventHandler(this.pbFilter_MouseUp);
			// 
			// rb5k
			// 
			this.rb5k.Appearance = Appearance.Button;
			this.rb5k.AutoCheck = false;
			this.rb5k.BackColor = Color.Transparent;
			this.rb5k.BackgroundImage = SDRMAXII.Properties.Resources.ButtonUp1;
			this.rb5k.BackgroundImageLayout = ImageLayout.Stretch;
			this.rb5k.Cursor = Cursors.Hand;
			this.rb5k.FlatAppearance.BorderColor = Color.Black;
			this.rb5k.FlatAppearance.BorderSize = 0;
			this.rb5k.FlatStyle = FlatStyle.Flat;
			this.rb5k.Font = new Font("Tahoma", 6.75f, FontStyle.Regular, GraphicsUnit.Point,((byte)(0)));
			this.rb5k.ForeColor = Color.White;
			this.rb5k.Location = new Point(360, 67);
			this.rb5k.Margin = new Padding(0);
			this.rb5k.Name = "rb5k";
			this.rb5k.Size = new Size(36, 20);
			this.rb5k.TabIndex = 116;
			this.rb5k.Text = "5K";
			this.rb5k.TextAlign = ContentAlignment.MiddleCenter;
			this.rb5k.UseVisualStyleBackColor = false;
			this.rb5k.Click += new EventHandler(this.FilterButtons_Click);
			this.rb5k.CheckedChanged += new EventHandler(this.Button_CheckedChanged);
			// 
			// rb20k
			// 
			this.rb20k.Appearance = Appearance.Button;
			this.rb20k.AutoCheck = false;
			this.rb20k.BackColor = Color.Transparent;
			this.rb20k.BackgroundImage = SDRMAXII.Properties.Resources.ButtonUp1;
			this.rb20k.BackgroundImageLayout = ImageLayout.Stretch;
			this.rb20k.Cursor = Cursors.Hand;
			this.rb20k.FlatAppearance.BorderColor = Color.Black;
			this.rb20k.FlatAppearance.BorderSize = 0;
			this.rb20k.FlatStyle = FlatStyle.Flat;
			this.rb20k.Font = new Font("Tahoma", 6.75f, FontStyle.Regular, GraphicsUnit.Point,((byte)(0)));
			this.rb20k.ForeColor = Color.White;
			this.rb20k.Location = new Point(468, 67);
			this.rb20k.Margin = new Padding(0);
			this.rb20k.Name = "rb20k";
			this.rb20k.Size = new Size(36, 20);
			this.rb20k.TabIndex = 115;
			this.rb20k.Text = "20K";
			this.rb20k.TextAlign = ContentAlignment.MiddleCenter;
			this.rb20k.UseVisualStyleBackColor = false;
			this.rb20k.Click += new EventHandler(this.FilterButtons_Click);
			this.rb20k.CheckedChanged += new EventHandler(this.Button_CheckedChanged);
			// 
			// rb50
			// 
			this.rb50.Appearance = Appearance.Button;
			this.rb50.AutoCheck = false;
			this.rb50.BackColor = Color.Transparent;
			this.rb50.BackgroundImage = SDRMAXII.Properties.Resources.ButtonUp1;
			this.rb50.BackgroundImageLayout = ImageLayout.Stretch;
			this.rb50.Cursor = Cursors.Hand;
			this.rb50.FlatAppearance.BorderColor = Color.Black;
			this.rb50.FlatAppearance.BorderSize = 0;
			this.rb50.FlatStyle = FlatStyle.Flat;
			this.rb50.Font = new Font("Tahoma", 6.75f, FontStyle.Regular, GraphicsUnit.Point,((byte)(0)));
			this.rb50.ForeColor = Color.White;
			this.rb50.Location = new Point(0, 67);
			this.rb50.Margin = new Padding(0);
			this.rb50.Name = "rb50";
			this.rb50.Size = new Size(36, 20);
			this.rb50.TabIndex = 112;
			this.rb50.Text = "50";
			this.rb50.TextAlign = ContentAlignment.MiddleCenter;
			this.rb50.UseVisualStyleBackColor = false;
			this.rb50.Click += new EventHandler(this.FilterButtons_Click);
			this.rb50.CheckedChanged += new EventHandler(this.Button_CheckedChanged);
			// 
			// rb10k
			// 
			this.rb10k.Appearance = Appearance.Button;
			this.rb10k.AutoCheck = false;
			this.rb10k.BackColor = Color.Transparent;
			this.rb10k.BackgroundImage = SDRMAXII.Properties.Resources.ButtonUp1;
			this.rb10k.BackgroundImageLayout = ImageLayout.Stretch;
			this.rb10k.Cursor = Cursors.Hand;
			this.rb10k.FlatAppearance.BorderColor = Color.Black;
			this.rb10k.FlatAppearance.BorderSize = 0;
			this.rb10k.FlatStyle = FlatStyle.Flat;
			this.rb10k.Font = new Font("Tahoma", 6.75f, FontStyle.Regular, GraphicsUnit.Point,((byte)(0)));
			this.rb10k.ForeColor = Color.White;
			this.rb10k.Location = new Point(432, 67);
			this.rb10k.Margin = new Padding(0);
			this.rb10k.Name = "rb10k";
			this.rb10k.Size = new Size(36, 20);
			this.rb10k.TabIndex = 101;
			this.rb10k.Text = "10K";
			this.rb10k.TextAlign = ContentAlignment.MiddleCenter;
			this.rb10k.UseVisualStyleBackColor = false;
			this.rb10k.Click += new EventHandler(this.FilterButtons_Click);
			this.rb10k.CheckedChanged += new EventHandler(this.Button_CheckedChanged);
			// 
			// rb6k
			// 
			this.rb6k.Appearance = Appearance.Button;
			this.rb6k.AutoCheck = false;
			this.rb6k.BackColor = Color.Transparent;
			this.rb6k.BackgroundImage = SDRMAXII.Properties.Resources.ButtonUp1;
			this.rb6k.BackgroundImageLayout = ImageLayout.Stretch;
			this.rb6k.Cursor = Cursors.Hand;
			this.rb6k.FlatAppearance.BorderColor = Color.Black;
			this.rb6k.FlatAppearance.BorderSize = 0;
			this.rb6k.FlatStyle = FlatStyle.Flat;
			this.rb6k.Font = new Font("Tahoma", 6.75f, FontStyle.Regular, GraphicsUnit.Point,((byte)(0)));
			this.rb6k.ForeColor = Color.White;
			this.rb6k.Location = new Point(396, 67);
			this.rb6k.Margin = new Padding(0);
			this.rb6k.Name = "rb6k";
			this.rb6k.Size = new Size(36, 20);
			this.rb6k.TabIndex = 102;
			this.rb6k.Text = "6K";
			this.rb6k.TextAlign = ContentAlignment.MiddleCenter;
			this.rb6k.UseVisualStyleBackColor = false;
			this.rb6k.Click += new EventHandler(this.FilterButtons_Click);
			this.rb6k.CheckedChanged += new EventHandler(this.Button_CheckedChanged);
			// 
			// rb4k
			// 
			this.rb4k.Appearance = Appearance.Button;
			this.rb4k.AutoCheck = false;
			this.rb4k.BackColor = Color.Transparent;
			this.rb4k.BackgroundImage = SDRMAXII.Properties.Resources.ButtonUp1;
			this.rb4k.BackgroundImageLayout = ImageLayout.Stretch;
			this.rb4k.Cursor = Cursors.Hand;
			this.rb4k.FlatAppearance.BorderColor = Color.Black;
			this.rb4k.FlatAppearance.BorderSize = 0;
			this.rb4k.FlatStyle = FlatStyle.Flat;
			this.rb4k.Font = new Font("Tahoma", 6.75f, FontStyle.Regular, GraphicsUnit.Point,((byte)(0)));
			this.rb4k.ForeColor = Color.White;
			this.rb4k.Location = new Point(324, 67);
			this.rb4k.Margin = new Padding(0);
			this.rb4k.Name = "rb4k";
			this.rb4k.Size = new Size(36, 20);
			this.rb4k.TabIndex = 103;
			this.rb4k.Text = "4K";
			this.rb4k.TextAlign = ContentAlignment.MiddleCenter;
			this.rb4k.UseVisualStyleBackColor = false;
			this.rb4k.Click += new EventHandler(this.FilterButtons_Click);
			this.rb4k.CheckedChanged += new EventHandler(this.Button_CheckedChanged);
			// 
			// rb100
			// 
			this.rb100.Appearance = Appearance.Button;
			this.rb100.AutoCheck = false;
			this.rb100.BackColor = Color.Transparent;
			this.rb100.BackgroundImage = SDRMAXII.Properties.Resources.ButtonUp1;
			this.rb100.BackgroundImageLayout = ImageLayout.Stretch;
			this.rb100.Cursor = Cursors.Hand;
			this.rb100.FlatAppearance.BorderColor = Color.Black;
			this.rb100.FlatAppearance.BorderSize = 0;
			this.rb100.FlatStyle = FlatStyle.Flat;
			this.rb100.Font = new Font("Tahoma", 6.75f, FontStyle.Regular, GraphicsUnit.Point,((byte)(0)));
			this.rb100.ForeColor = Color.White;
			this.rb100.Location = new Point(36, 67);
			this.rb100.Margin = new Padding(0);
			this.rb100.Name = "rb100";
			this.rb100.Size = new Size(36, 20);
			this.rb100.TabIndex = 111;
			this.rb100.Text = "100";
			this.rb100.TextAlign = ContentAlignment.MiddleCenter;
			this.rb100.UseVisualStyleBackColor = false;
			this.rb100.Click += new EventHandler(this.FilterButtons_Click);
			this.rb100.CheckedChanged += new EventHandler(this.Button_CheckedChanged);
			// 
			// rb3k
			// 
			this.rb3k.Appearance = Appearance.Button;
			this.rb3k.AutoCheck = false;
			this.rb3k.BackColor = Color.Transparent;
			this.rb3k.BackgroundImage = SDRMAXII.Properties.Resources.ButtonUp1;
			this.rb3k.BackgroundImageLayout = ImageLayout.Stretch;
			this.rb3k.Cursor = Cursors.Hand;
			this.rb3k.FlatAppearance.BorderColor = Color.Black;
			this.rb3k.FlatAppearance.BorderSize = 0;
			this.rb3k.FlatStyle = FlatStyle.Flat;
			this.rb3k.Font = new Font("Tahoma", 6.75f, FontStyle.Regular, GraphicsUnit.Point,((byte)(0)));
			this.rb3k.ForeColor = Color.White;
			this.rb3k.Location = new Point(288, 67);
			this.rb3k.Margin = new Padding(0);
			this.rb3k.Name = "rb3k";
			this.rb3k.Size = new Size(36, 20);
			this.rb3k.TabIndex = 104;
			this.rb3k.Text = "3K";
			this.rb3k.TextAlign = ContentAlignment.MiddleCenter;
			this.rb3k.UseVisualStyleBackColor = false;
			this.rb3k.Click += new EventHandler(this.FilterButtons_Click);
			this.rb3k.CheckedChanged += new EventHandler(this.Button_CheckedChanged);
			// 
			// rb2_7k
			// 
			this.rb2_7k.Appearance = Appearance.Button;
			this.rb2_7k.AutoCheck = false;
			this.rb2_7k.BackColor = Color.Transparent;
			this.rb2_7k.BackgroundImage = SDRMAXII.Properties.Resources.ButtonUp1;
			this.rb2_7k.BackgroundImageLayout = ImageLayout.Stretch;
			this.rb2_7k.Cursor = Cursors.Hand;
			this.rb2_7k.FlatAppearance.BorderColor = Color.Black;
			this.rb2_7k.FlatAppearance.BorderSize = 0;
			this.rb2_7k.FlatStyle = FlatStyle.Flat;
			this.rb2_7k.Font = new Font("Tahoma", 6.75f, FontStyle.Regular, GraphicsUnit.Point,((byte)(0)));
			this.rb2_7k.ForeColor = Color.White;
			this.rb2_7k.Location = new Point(252, 67);
			this.rb2_7k.Margin = new Padding(0);
			this.rb2_7k.Name = "rb2_7k";
			this.rb2_7k.Size = new Size(36, 20);
			this.rb2_7k.TabIndex = 105;
			this.rb2_7k.Text = "2.7K";
			this.rb2_7k.TextAlign = ContentAlignment.MiddleCenter;
			this.rb2_7k.UseVisualStyleBackColor = false;
			this.rb2_7k.Click += new EventHandler(this.FilterButtons_Click);
			this.rb2_7k.CheckedChanged += new EventHandler(this.Button_CheckedChanged);
			// 
			// rb2_1k
			// 
			this.rb2_1k.Appearance = Appearance.Button;
			this.rb2_1k.AutoCheck = false;
			this.rb2_1k.BackColor = Color.Transparent;
			this.rb2_1k.BackgroundImage = SDRMAXII.Properties.Resources.ButtonUp1;
			this.rb2_1k.BackgroundImageLayout = ImageLayout.Stretch;
			this.rb2_1k.Cursor = Cursors.Hand;
			this.rb2_1k.FlatAppearance.BorderColor = Color.Black;
			this.rb2_1k.FlatAppearance.BorderSize = 0;
			this.rb2_1k.FlatStyle = FlatStyle.Flat;
			this.rb2_1k.Font = new Font("Tahoma", 6.75f, FontStyle.Regular, GraphicsUnit.Point,((byte)(0)));
			this.rb2_1k.ForeColor = Color.White;
			this.rb2_1k.Location = new Point(216, 67);
			this.rb2_1k.Margin = new Padding(0);
			this.rb2_1k.Name = "rb2_1k";
			this.rb2_1k.Size = new Size(36, 20);
			this.rb2_1k.TabIndex = 106;
			this.rb2_1k.Text = "2.1K";
			this.rb2_1k.TextAlign = ContentAlignment.MiddleCenter;
			this.rb2_1k.UseVisualStyleBackColor = false;
			this.rb2_1k.Click += new EventHandler(this.FilterButtons_Click);
			this.rb2_1k.CheckedChanged += new EventHandler(this.Button_CheckedChanged);
			// 
			// rb1k
			// 
			this.rb1k.Appearance = Appearance.Button;
			this.rb1k.AutoCheck = false;
			this.rb1k.BackColor = Color.Transparent;
			this.rb1k.BackgroundImage = SDRMAXII.Properties.Resources.ButtonUp1;
			this.rb1k.BackgroundImageLayout = ImageLayout.Stretch;
			this.rb1k.Cursor = Cursors.Hand;
			this.rb1k.FlatAppearance.BorderColor = Color.Black;
			this.rb1k.FlatAppearance.BorderSize = 0;
			this.rb1k.FlatStyle = FlatStyle.Flat;
			this.rb1k.Font = new Font("Tahoma", 6.75f, FontStyle.Regular, GraphicsUnit.Point,((byte)(0)));
			this.rb1k.ForeColor = Color.White;
			this.rb1k.Location = new Point(180, 67);
			this.rb1k.Margin = new Padding(0);
			this.rb1k.Name = "rb1k";
			this.rb1k.Size = new Size(36, 20);
			this.rb1k.TabIndex = 107;
			this.rb1k.Text = "1K";
			this.rb1k.TextAlign = ContentAlignment.MiddleCenter;
			this.rb1k.UseVisualStyleBackColor = false;
			this.rb1k.Click += new EventHandler(this.FilterButtons_Click);
			this.rb1k.CheckedChanged += new EventHandler(this.Button_CheckedChanged);
			// 
			// rb800
			// 
			this.rb800.Appearance = Appearance.Button;
			this.rb800.AutoCheck = false;
			this.rb800.BackColor = Color.Transparent;
			this.rb800.BackgroundImage = SDRMAXII.Properties.Resources.ButtonUp1;
			this.rb800.BackgroundImageLayout = ImageLayout.Stretch;
			this.rb800.Cursor = Cursors.Hand;
			this.rb800.FlatAppearance.BorderColor = Color.Black;
			this.rb800.FlatAppearance.BorderSize = 0;
			this.rb800.FlatStyle = FlatStyle.Flat;
			this.rb800.Font = new Font("Tahoma", 6.75f, FontStyle.Regular, GraphicsUnit.Point,((byte)(0)));
			this.rb800.ForeColor = Color.White;
			this.rb800.Location = new Point(144, 67);
			this.rb800.Margin = new Padding(0);
			this.rb800.Name = "rb800";
			this.rb800.Size = new Size(36, 20);
			this.rb800.TabIndex = 108;
			this.rb800.Text = "800";
			this.rb800.TextAlign = ContentAlignment.MiddleCenter;
			this.rb800.UseVisualStyleBackColor = false;
			this.rb800.Click += new EventHandler(this.FilterButtons_Click);
			this.rb800.CheckedChanged += new EventHandler(this.Button_CheckedChanged);
			// 
			// rb250
			// 
			this.rb250.Appearance = Appearance.Button;
			this.rb250.AutoCheck = false;
			this.rb250.BackColor = Color.Transparent;
			this.rb250.BackgroundImage = SDRMAXII.Properties.Resources.ButtonUp1;
			this.rb250.BackgroundImageLayout = ImageLayout.Stretch;
			this.rb250.Cursor = Cursors.Hand;
			this.rb250.FlatAppearance.BorderColor = Color.Black;
			this.rb250.FlatAppearance.BorderSize = 0;
			this.rb250.FlatStyle = FlatStyle.Flat;
			this.rb250.Font = new Font("Tahoma", 6.75f, FontStyle.Regular, GraphicsUnit.Point,((byte)(0)));
			this.rb250.ForeColor = Color.White;
			this.rb250.Location = new Point(72, 67);
			this.rb250.Margin = new Padding(0);
			this.rb250.Name = "rb250";
			this.rb250.Size = new Size(36, 20);
			this.rb250.TabIndex = 110;
			this.rb250.Text = "250";
			this.rb250.TextAlign = ContentAlignment.MiddleCenter;
			this.rb250.UseVisualStyleBackColor = false;
			this.rb250.Click += new EventHandler(this.FilterButtons_Click);
			this.rb250.CheckedChanged += new EventHandler(this.Button_CheckedChanged);
			// 
			// rb500
			// 
			this.rb500.Appearance = Appearance.Button;
			this.rb500.AutoCheck = false;
			this.rb500.BackColor = Color.Transparent;
			this.rb500.BackgroundImage = SDRMAXII.Properties.Resources.ButtonUp1;
			this.rb500.BackgroundImageLayout = ImageLayout.Stretch;
			this.rb500.Cursor = Cursors.Hand;
			this.rb500.FlatAppearance.BorderColor = Color.Black;
			this.rb500.FlatAppearance.BorderSize = 0;
			this.rb500.FlatStyle = FlatStyle.Flat;
			this.rb500.Font = new Font("Tahoma", 6.75f, FontStyle.Regular, GraphicsUnit.Point,((byte)(0)));
			this.rb500.ForeColor = Color.White;
			this.rb500.Location = new Point(108, 67);
			this.rb500.Margin = new Padding(0);
			this.rb500.Name = "rb500";
			this.rb500.Size = new Size(36, 20);
			this.rb500.TabIndex = 109;
			this.rb500.Text = "500";
			this.rb500.TextAlign = ContentAlignment.MiddleCenter;
			this.rb500.UseVisualStyleBackColor = false;
			this.rb500.Click += new EventHandler(this.FilterButtons_Click);
			this.rb500.CheckedChanged += new EventHandler(this.Button_CheckedChanged);
			// 
			// FilterForm
			//
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.AutoSize = true;
			this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.BackColor = Color.Black;
			this.BackgroundImageLayout = ImageLayout.Stretch;
			this.ClientSize = new Size(504, 88);
			this.Controls.Add(this.lbCWFreq);
			this.Controls.Add(this.pbCWFreqSlider);
			this.Controls.Add(this.pbTitleBar);
			this.Controls.Add(this.pbFilter);
			this.Controls.Add(this.rb5k);
			this.Controls.Add(this.rb20k);
			this.Controls.Add(this.FilterHighLabel);
			this.Controls.Add(this.FilterLowLabel);
			this.Controls.Add(this.rb50);
			this.Controls.Add(this.rb10k);
			this.Controls.Add(this.rb6k);
			this.Controls.Add(this.rb4k);
			this.Controls.Add(this.rb100);
			this.Controls.Add(this.rb3k);
			this.Controls.Add(this.rb2_7k);
			this.Controls.Add(this.rb2_1k);
			this.Controls.Add(this.rb1k);
			this.Controls.Add(this.rb800);
			this.Controls.Add(this.rb250);
			this.Controls.Add(this.rb500);			
			this.DoubleBuffered = true;
			this.Font = new Font("Tahoma", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.ForeColor = Color.White;
			this.FormBorderStyle = FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FilterForm";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.Manual;
			this.Text = "SDRMAXII Filter Settings";
			
			this.Deactivate += new EventHandler(this.FilterForm_Deactivate);
			this.Activated += new EventHandler(this.FilterForm_Activated);
			this.Move += new EventHandler(this.FilterForm_Move);
			this.FormClosing += new FormClosingEventHandler(this.FilterForm_FormClosing);


			((ISupportInitialize)(this.pbCWFreqSlider)).EndInit();
			((ISupportInitialize)(this.pbTitleBar)).EndInit();
			((ISupportInitialize)(this.pbFilter)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
