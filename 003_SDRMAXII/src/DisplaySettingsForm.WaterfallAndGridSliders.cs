/*
 * Draws three custom sliders on PictureBox controls and drives them with the mouse: waterfall auto
 * brightness over -1..1, waterfall auto contrast over 0.1..4.0, and a two-thumb spectrum grid
 * range whose minimum spans -170..0 and maximum spans -160..10. Each Paint handler turns the
 * current value into a thumb rectangle and stores it in a field. MouseDown hit-tests against that
 * stored rectangle, so a slider cannot be grabbed until it has been painted at least once.
 * MouseMove turns the pointer position back into a value and writes it to MainForm, and MouseUp
 * clears the drag state. When a control is disabled, its thumbs are drawn at half brightness.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using SDRMAXII.Properties;

namespace SDRMAXII
{
	public partial class DisplaySettingsForm : Form
	{
		private void WaterfallAutoBrightnessSlider_Paint(object sender, PaintEventArgs e)
		{
			if (sender == null || sender.GetType() != typeof(PictureBox))
			{
				return;
			}
			PictureBox pictureBox = (PictureBox)sender;
			// Travel is the span the thumb's left edge can move. For example, a 220-pixel box with
			// a 20-pixel thumb gives 200, so the thumb never runs past the right edge.
			float travel = (float)pictureBox.Width - WaterfallAutoBrightnessSlider_ThumbWidth;
			// Maps brightness from -1..1 to 0..1. For example, 0 gives 0.5, which puts the thumb's
			// left edge at pixel 100 of a 200-pixel travel.
			float position = (_WaterfallAutoBrightness + 1f) / 2f;
			// The rectangle is kept in a field because MouseDown and MouseMove hit-test against
			// it. The checked cast throws on overflow instead of wrapping.
			WaterfallAutoBrightnessSlider_ThumbRect = new Rectangle(checked((int)Math.Round((double)(position * travel))), 0, checked((int)WaterfallAutoBrightnessSlider_ThumbWidth), pictureBox.Height);
			Image thumb = Resources.SliderThumb;
			if (pictureBox.Enabled)
			{
				e.Graphics.DrawImage(thumb, WaterfallAutoBrightnessSlider_ThumbRect.X, WaterfallAutoBrightnessSlider_ThumbRect.Y, WaterfallAutoBrightnessSlider_ThumbRect.Width, WaterfallAutoBrightnessSlider_ThumbRect.Height);
				return;
			}
			// Halves red, green and blue and leaves alpha alone, so a disabled thumb keeps its
			// shape but looks dimmed.
			ColorMatrix dimMatrix = new ColorMatrix(new float[][]
			{
				new float[] { 0.5f, 0f, 0f, 0f, 0f },
				new float[] { 0f, 0.5f, 0f, 0f, 0f },
				new float[] { 0f, 0f, 0.5f, 0f, 0f },
				new float[] { 0f, 0f, 0f, 1f, 0f },
				new float[] { 0f, 0f, 0f, 0f, 1f }
			});
			// The dimmed copy is rendered into a temporary bitmap of the same size and format as
			// the resource. It is disposed once it has been drawn, so a new one is built on every
			// disabled paint.
			using (Bitmap dimmed = new Bitmap(thumb.Width, thumb.Height, thumb.PixelFormat))
			{
				using (ImageAttributes attributes = new ImageAttributes())
				{
					attributes.SetColorMatrix(dimMatrix, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);
					// A gamma of 1 leaves gamma unchanged, so only the color matrix alters the
					// pixels.
					attributes.SetGamma(1f, ColorAdjustType.Bitmap);
					using (Graphics graphics = Graphics.FromImage(dimmed))
					{
						graphics.DrawImage(thumb, new Rectangle(0, 0, dimmed.Width, dimmed.Height), 0, 0, dimmed.Width, dimmed.Height, GraphicsUnit.Pixel, attributes);
					}
				}
				e.Graphics.DrawImage(dimmed, WaterfallAutoBrightnessSlider_ThumbRect.X, WaterfallAutoBrightnessSlider_ThumbRect.Y, WaterfallAutoBrightnessSlider_ThumbRect.Width, WaterfallAutoBrightnessSlider_ThumbRect.Height);
			}
		}

		private void WaterfallAutoBrightnessSlider_MouseDown(object sender, MouseEventArgs e)
		{
			if (sender == null || sender.GetType() != typeof(PictureBox))
			{
				return;
			}
			PictureBox pictureBox = (PictureBox)sender;
			if (e.Button != MouseButtons.Left)
			{
				return;
			}
			// An empty rectangle means Paint has not run yet, so there is nothing to hit-test.
			if (WaterfallAutoBrightnessSlider_ThumbRect.IsEmpty)
			{
				return;
			}
			if (WaterfallAutoBrightnessSlider_ThumbRect.Contains(e.X, e.Y))
			{
				// Records how far the press was from the thumb's centre. MouseMove subtracts this
				// offset so the thumb does not jump under the cursor. For example, with the left
				// edge at 100, a width of 20 and a press at 105, the offset is -5. The vertical
				// offset is stored, but MouseMove reads only the horizontal one.
				WaterfallAutoBrightnessSlider_down_x = e.X - (WaterfallAutoBrightnessSlider_ThumbRect.Left + WaterfallAutoBrightnessSlider_ThumbRect.Width / 2);
				WaterfallAutoBrightnessSlider_down_y = e.Y - (WaterfallAutoBrightnessSlider_ThumbRect.Top + WaterfallAutoBrightnessSlider_ThumbRect.Height / 2);
				WaterfallAutoBrightnessSlider_down = true;
				pictureBox.Cursor = Cursors.Hand;
			}
		}

		private void WaterfallAutoBrightnessSlider_MouseMove(object sender, MouseEventArgs e)
		{
			if (sender == null || sender.GetType() != typeof(PictureBox))
			{
				return;
			}
			PictureBox pictureBox = (PictureBox)sender;
			if (WaterfallAutoBrightnessSlider_down)
			{
				// Undoes the grab offset to recover where the thumb's centre should be. Continuing
				// the example, a pointer at 145 gives x = 150.
				int x = e.X - WaterfallAutoBrightnessSlider_down_x;
				// Converts the centre back to the left edge and divides by travel. For example,
				// (150 - 10) / 200 = 0.7.
				float value = (x - WaterfallAutoBrightnessSlider_ThumbWidth / 2f) / ((float)pictureBox.Width - WaterfallAutoBrightnessSlider_ThumbWidth);
				if (value < 0f)
				{
					value = 0f;
				}
				if (value > 1f)
				{
					value = 1f;
				}
				// Maps 0..1 back to -1..1. For example, 0.7 becomes 0.4.
				value = value * 2f + -1f;
				// Snaps values within 0.04 of zero to exactly 0, so the neutral setting is easy to
				// hit by dragging.
				if (Math.Abs(value) < 0.04)
				{
					value = 0f;
				}
				// The new value goes to MainForm, while Paint reads _WaterfallAutoBrightness. The
				// thumb therefore moves only once that field reflects the change and the control
				// is repainted.
				MainForm.WaterfallAutoBrightness = value;
			}
			else if (!WaterfallAutoBrightnessSlider_ThumbRect.IsEmpty && WaterfallAutoBrightnessSlider_ThumbRect.Contains(e.X, e.Y))
			{
				pictureBox.Cursor = Cursors.Hand;
			}
			else
			{
				pictureBox.Cursor = Cursors.Default;
			}
		}

		private void WaterfallAutoBrightnessSlider_MouseUp(object sender, MouseEventArgs e)
		{
			if (sender == null || sender.GetType() != typeof(PictureBox))
			{
				return;
			}
			PictureBox pictureBox = (PictureBox)sender;
			// Drag state is cleared for any button release. Only a left release resets the cursor.
			WaterfallAutoBrightnessSlider_down = false;
			WaterfallAutoBrightnessSlider_down_x = -1;
			WaterfallAutoBrightnessSlider_down_y = -1;
			if (e.Button == MouseButtons.Left)
			{
				pictureBox.Cursor = Cursors.Default;
			}
		}

		private void WaterfallAutoContrastSlider_Paint(object sender, PaintEventArgs e)
		{
			if (sender == null || sender.GetType() != typeof(PictureBox))
			{
				return;
			}
			PictureBox pictureBox = (PictureBox)sender;
			float travel = (float)pictureBox.Width - WaterfallAutoContrastSlider_ThumbWidth;
			// Maps contrast from 0.1..4.0 to 0..1. For example, a contrast of 1 gives 0.9 / 3.9,
			// about 0.23.
			float position = (_WaterfallAutoContrast - 0.1f) / 3.9f;
			WaterfallAutoContrastSlider_ThumbRect = new Rectangle(checked((int)Math.Round((double)(position * travel))), 0, checked((int)WaterfallAutoContrastSlider_ThumbWidth), pictureBox.Height);
			Image thumb = Resources.SliderThumb;
			if (pictureBox.Enabled)
			{
				e.Graphics.DrawImage(thumb, WaterfallAutoContrastSlider_ThumbRect.X, WaterfallAutoContrastSlider_ThumbRect.Y, WaterfallAutoContrastSlider_ThumbRect.Width, WaterfallAutoContrastSlider_ThumbRect.Height);
				return;
			}
			ColorMatrix dimMatrix = new ColorMatrix(new float[][]
			{
				new float[] { 0.5f, 0f, 0f, 0f, 0f },
				new float[] { 0f, 0.5f, 0f, 0f, 0f },
				new float[] { 0f, 0f, 0.5f, 0f, 0f },
				new float[] { 0f, 0f, 0f, 1f, 0f },
				new float[] { 0f, 0f, 0f, 0f, 1f }
			});
			using (Bitmap dimmed = new Bitmap(thumb.Width, thumb.Height, thumb.PixelFormat))
			{
				using (ImageAttributes attributes = new ImageAttributes())
				{
					attributes.SetColorMatrix(dimMatrix, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);
					attributes.SetGamma(1f, ColorAdjustType.Bitmap);
					using (Graphics graphics = Graphics.FromImage(dimmed))
					{
						graphics.DrawImage(thumb, new Rectangle(0, 0, dimmed.Width, dimmed.Height), 0, 0, dimmed.Width, dimmed.Height, GraphicsUnit.Pixel, attributes);
					}
				}
				e.Graphics.DrawImage(dimmed, WaterfallAutoContrastSlider_ThumbRect.X, WaterfallAutoContrastSlider_ThumbRect.Y, WaterfallAutoContrastSlider_ThumbRect.Width, WaterfallAutoContrastSlider_ThumbRect.Height);
			}
		}

		private void WaterfallAutoContrastSlider_MouseDown(object sender, MouseEventArgs e)
		{
			if (sender == null || sender.GetType() != typeof(PictureBox))
			{
				return;
			}
			PictureBox pictureBox = (PictureBox)sender;
			if (e.Button != MouseButtons.Left)
			{
				return;
			}
			// Same guard as the brightness slider: no thumb rectangle exists until the first
			// paint.
			if (WaterfallAutoContrastSlider_ThumbRect.IsEmpty)
			{
				return;
			}
			if (WaterfallAutoContrastSlider_ThumbRect.Contains(e.X, e.Y))
			{
				// Stores the press offset from the thumb centre, in the same way as the brightness
				// slider.
				WaterfallAutoContrastSlider_down_x = e.X - (WaterfallAutoContrastSlider_ThumbRect.Left + WaterfallAutoContrastSlider_ThumbRect.Width / 2);
				WaterfallAutoContrastSlider_down_y = e.Y - (WaterfallAutoContrastSlider_ThumbRect.Top + WaterfallAutoContrastSlider_ThumbRect.Height / 2);
				WaterfallAutoContrastSlider_down = true;
				pictureBox.Cursor = Cursors.Hand;
			}
		}

		private void WaterfallAutoContrastSlider_MouseMove(object sender, MouseEventArgs e)
		{
			if (sender == null || sender.GetType() != typeof(PictureBox))
			{
				return;
			}
			PictureBox pictureBox = (PictureBox)sender;
			if (WaterfallAutoContrastSlider_down)
			{
				int x = e.X - WaterfallAutoContrastSlider_down_x;
				float value = (x - WaterfallAutoContrastSlider_ThumbWidth / 2f) / ((float)pictureBox.Width - WaterfallAutoContrastSlider_ThumbWidth);
				if (value < 0f)
				{
					value = 0f;
				}
				if (value > 1f)
				{
					value = 1f;
				}
				// Maps 0..1 back to 0.1..4.0. For example, 0.23 gives about 1.0.
				value = value * 3.9f + 0.1f;
				// Snaps values within 0.06 of 1 to exactly 1, which makes unity contrast a detent
				// while dragging.
				if (Math.Abs((double)value - 1.0) < 0.06)
				{
					value = 1f;
				}
				MainForm.WaterfallAutoContrast = value;
			}
			else if (!WaterfallAutoContrastSlider_ThumbRect.IsEmpty && WaterfallAutoContrastSlider_ThumbRect.Contains(e.X, e.Y))
			{
				pictureBox.Cursor = Cursors.Hand;
			}
			else
			{
				pictureBox.Cursor = Cursors.Default;
			}
		}

		private void WaterfallAutoContrastSlider_MouseUp(object sender, MouseEventArgs e)
		{
			if (sender == null || sender.GetType() != typeof(PictureBox))
			{
				return;
			}
			PictureBox pictureBox = (PictureBox)sender;
			// Ends any contrast drag regardless of which button was released.
			WaterfallAutoContrastSlider_down = false;
			WaterfallAutoContrastSlider_down_x = -1;
			WaterfallAutoContrastSlider_down_y = -1;
			if (e.Button == MouseButtons.Left)
			{
				pictureBox.Cursor = Cursors.Default;
			}
		}

		private void SpectrumGridRangeSlider_Paint(object sender, PaintEventArgs e)
		{
			if (sender == null || sender.GetType() != typeof(PictureBox))
			{
				return;
			}
			PictureBox pictureBox = (PictureBox)sender;
			float travel = (float)pictureBox.Width - SpectrumGridRangeSlider_ThumbWidth;
			// The minimum thumb maps -170..0 to 0..1. For example, -100 gives 70 / 170, about
			// 0.41. This position comes from the form's own _SpectrumGridMinimum field.
			float position = ((float)_SpectrumGridMinimum + 170f) / 170f;
			SpectrumGridMinimumSlider_ThumbRect = new Rectangle(checked((int)Math.Round((double)(position * travel))), 0, checked((int)SpectrumGridRangeSlider_ThumbWidth), pictureBox.Height);
			// The maximum thumb maps -160..10 to 0..1. This position is read from
			// MainForm.SpectrumGridMaximum rather than a local field. Both thumbs share one
			// travel, so the two scales are offset from each other by 10.
			position = ((float)MainForm.SpectrumGridMaximum + 160f) / 170f;
			SpectrumGridMaxmimumSlider_ThumbRect = new Rectangle(checked((int)Math.Round((double)(position * travel))), 0, checked((int)SpectrumGridRangeSlider_ThumbWidth), pictureBox.Height);
			// A thick grey line joins the two thumb centres at mid-height to show the selected
			// range. It is drawn before the thumbs so they sit on top of it.
			float middle = (float)pictureBox.Height / 2f;
			float left = (float)SpectrumGridMinimumSlider_ThumbRect.X + (float)SpectrumGridMinimumSlider_ThumbRect.Width / 2f;
			float right = (float)SpectrumGridMaxmimumSlider_ThumbRect.X + (float)SpectrumGridMaxmimumSlider_ThumbRect.Width / 2f;
			using (Pen rangePen = new Pen(Color.FromArgb(80, 80, 80), 5f))
			{
				e.Graphics.DrawLine(rangePen, left, middle, right, middle);
			}
			Image thumb = Resources.SliderThumb;
			if (pictureBox.Enabled)
			{
				e.Graphics.DrawImage(thumb, SpectrumGridMinimumSlider_ThumbRect.X, SpectrumGridMinimumSlider_ThumbRect.Y, SpectrumGridMinimumSlider_ThumbRect.Width, SpectrumGridMinimumSlider_ThumbRect.Height);
				e.Graphics.DrawImage(thumb, SpectrumGridMaxmimumSlider_ThumbRect.X, SpectrumGridMaxmimumSlider_ThumbRect.Y, SpectrumGridMaxmimumSlider_ThumbRect.Width, SpectrumGridMaxmimumSlider_ThumbRect.Height);
				return;
			}
			ColorMatrix dimMatrix = new ColorMatrix(new float[][]
			{
				new float[] { 0.5f, 0f, 0f, 0f, 0f },
				new float[] { 0f, 0.5f, 0f, 0f, 0f },
				new float[] { 0f, 0f, 0.5f, 0f, 0f },
				new float[] { 0f, 0f, 0f, 1f, 0f },
				new float[] { 0f, 0f, 0f, 0f, 1f }
			});
			using (Bitmap dimmed = new Bitmap(thumb.Width, thumb.Height, thumb.PixelFormat))
			{
				using (ImageAttributes attributes = new ImageAttributes())
				{
					attributes.SetColorMatrix(dimMatrix, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);
					attributes.SetGamma(1f, ColorAdjustType.Bitmap);
					using (Graphics graphics = Graphics.FromImage(dimmed))
					{
						graphics.DrawImage(thumb, new Rectangle(0, 0, dimmed.Width, dimmed.Height), 0, 0, dimmed.Width, dimmed.Height, GraphicsUnit.Pixel, attributes);
					}
				}
				e.Graphics.DrawImage(dimmed, SpectrumGridMinimumSlider_ThumbRect.X, SpectrumGridMinimumSlider_ThumbRect.Y, SpectrumGridMinimumSlider_ThumbRect.Width, SpectrumGridMinimumSlider_ThumbRect.Height);
				e.Graphics.DrawImage(dimmed, SpectrumGridMaxmimumSlider_ThumbRect.X, SpectrumGridMaxmimumSlider_ThumbRect.Y, SpectrumGridMaxmimumSlider_ThumbRect.Width, SpectrumGridMaxmimumSlider_ThumbRect.Height);
			}
		}

		private void SpectrumGridRangeSlider_MouseDown(object sender, MouseEventArgs e)
		{
			if (sender == null || sender.GetType() != typeof(PictureBox))
			{
				return;
			}
			PictureBox pictureBox = (PictureBox)sender;
			if (e.Button != MouseButtons.Left)
			{
				return;
			}
			// Both thumb rectangles must exist before either one can be grabbed.
			if (SpectrumGridMinimumSlider_ThumbRect.IsEmpty)
			{
				return;
			}
			if (SpectrumGridMaxmimumSlider_ThumbRect.IsEmpty)
			{
				return;
			}
			// The two hit tests are independent. If the thumbs overlap and both contain the press,
			// both drag flags are set and the offset from the maximum thumb overwrites the one
			// from the minimum thumb.
			if (SpectrumGridMinimumSlider_ThumbRect.Contains(e.X, e.Y))
			{
				SpectrumGridRangeSlider_down_x = e.X - (SpectrumGridMinimumSlider_ThumbRect.Left + SpectrumGridMinimumSlider_ThumbRect.Width / 2);
				SpectrumGridRangeSlider_down_y = e.Y - (SpectrumGridMinimumSlider_ThumbRect.Top + SpectrumGridMinimumSlider_ThumbRect.Height / 2);
				SpectrumGridRangeMinimumSlider_down = true;
				pictureBox.Cursor = Cursors.Hand;
			}
			if (SpectrumGridMaxmimumSlider_ThumbRect.Contains(e.X, e.Y))
			{
				SpectrumGridRangeSlider_down_x = e.X - (SpectrumGridMaxmimumSlider_ThumbRect.Left + SpectrumGridMaxmimumSlider_ThumbRect.Width / 2);
				SpectrumGridRangeSlider_down_y = e.Y - (SpectrumGridMaxmimumSlider_ThumbRect.Top + SpectrumGridMaxmimumSlider_ThumbRect.Height / 2);
				SpectrumGridRangeMaximumSlider_down = true;
				pictureBox.Cursor = Cursors.Hand;
			}
		}

		private void SpectrumGridRangeSlider_MouseMove(object sender, MouseEventArgs e)
		{
			if (sender == null || sender.GetType() != typeof(PictureBox))
			{
				return;
			}
			PictureBox pictureBox = (PictureBox)sender;
			// The minimum branch is checked first, so it wins when both flags are set.
			if (SpectrumGridRangeMinimumSlider_down)
			{
				int x = e.X - SpectrumGridRangeSlider_down_x;
				float value = (x - SpectrumGridRangeSlider_ThumbWidth / 2f) / ((float)pictureBox.Width - SpectrumGridRangeSlider_ThumbWidth);
				if (value < 0f)
				{
					value = 0f;
				}
				if (value > 1f)
				{
					value = 1f;
				}
				// Maps 0..1 back to -170..0.
				value = value * 170f + -170f;
				// Keeps the minimum at least 10 below the maximum field. For example, with a
				// maximum of -50, the minimum cannot exceed -60.
				if (value > (float)(checked(_SpectrumGridMaximum - 10)))
				{
					value = (float)(checked(_SpectrumGridMaximum - 10));
				}
				// Rounds to a whole value. MainForm is written only when the rounded value
				// changes, which avoids repeated assignments while the pointer moves within one
				// step.
				int minimum = checked((int)Math.Round(value));
				if (MainForm.SpectrumGridMinimum != minimum)
				{
					MainForm.SpectrumGridMinimum = minimum;
				}
			}
			else if (SpectrumGridRangeMaximumSlider_down)
			{
				int x = e.X - SpectrumGridRangeSlider_down_x;
				float value = (x - SpectrumGridRangeSlider_ThumbWidth / 2f) / ((float)pictureBox.Width - SpectrumGridRangeSlider_ThumbWidth);
				if (value < 0f)
				{
					value = 0f;
				}
				if (value > 1f)
				{
					value = 1f;
				}
				// Maps 0..1 back to -160..10.
				value = value * 170f + -160f;
				// Keeps the maximum at least 10 above the minimum field. For example, with a
				// minimum of -120, the maximum cannot go below -110.
				if (value < (float)(checked(_SpectrumGridMinimum + 10)))
				{
					value = (float)(checked(_SpectrumGridMinimum + 10));
				}
				// Rounded in the same way as the minimum, and likewise written only when it
				// differs from MainForm's current value.
				int maximum = checked((int)Math.Round(value));
				if (MainForm.SpectrumGridMaximum != maximum)
				{
					MainForm.SpectrumGridMaximum = maximum;
				}
			}
			else if (!SpectrumGridMinimumSlider_ThumbRect.IsEmpty && SpectrumGridMinimumSlider_ThumbRect.Contains(e.X, e.Y))
			{
				pictureBox.Cursor = Cursors.Hand;
			}
			else if (!SpectrumGridMaxmimumSlider_ThumbRect.IsEmpty && SpectrumGridMaxmimumSlider_ThumbRect.Contains(e.X, e.Y))
			{
				pictureBox.Cursor = Cursors.Hand;
			}
			else
			{
				pictureBox.Cursor = Cursors.Default;
			}
		}

		private void SpectrumGridRangeSlider_MouseUp(object sender, MouseEventArgs e)
		{
			if (sender == null || sender.GetType() != typeof(PictureBox))
			{
				return;
			}
			PictureBox pictureBox = (PictureBox)sender;
			// Both drag flags are cleared together, since MouseDown may have set both.
			SpectrumGridRangeMinimumSlider_down = false;
			SpectrumGridRangeMaximumSlider_down = false;
			SpectrumGridRangeSlider_down_x = -1;
			SpectrumGridRangeSlider_down_y = -1;
			if (e.Button == MouseButtons.Left)
			{
				pictureBox.Cursor = Cursors.Default;
			}
		}
	}
}
