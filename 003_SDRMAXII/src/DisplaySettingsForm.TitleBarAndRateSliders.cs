/*
 * Draws and drives a custom title bar and four custom sliders on the display settings form, each
 * painted onto a PictureBox. The title bar paints the caption and a close box whose bounds,
 * CloseRect, are worked out during Paint and then hit-tested by the mouse handlers, so the close
 * box responds according to the last painted size. Dragging the bar moves the form by keeping the
 * offset between the screen cursor and the form's top-left corner taken at mouse down. Each
 * slider's Paint turns the current value into a thumb rectangle kept in a field. Its MouseDown
 * starts a drag only inside that rectangle, and its MouseMove, while the drag flag is set, turns
 * the cursor X back into a value written to MainForm.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SDRMAXII {
    /// <summary>
    /// Display settings form.
    /// </summary>
    public partial class DisplaySettingsForm : Form {

        #region Code

        /// <summary>
        /// Paints a shadowed caption and a close box, and stores the close box bounds in CloseRect
        /// for the mouse handlers; it returns early unless the sender is exactly a PictureBox, not
        /// a subclass.
        /// </summary>
        private void pbTitleBar_Paint(object sender, PaintEventArgs e) {
            if (sender == null) { return; }
            if (sender.GetType() != typeof(PictureBox)) { return; }
            PictureBox pb = (PictureBox)sender;
            e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            Font Font8R = new Font("Tahoma", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            string str = this.Text;
            // The caption comes from the form's Text, so changing Text changes the bar; only an
            // empty Text falls back to the built-in title.
            if (str == "") {
                str = Application.ProductName + " Display Settings";
            }
            SizeF SizeF__Str8 = e.Graphics.MeasureString(str, Font8R);
            int x = 5;
            // Centres the text vertically with one extra pixel downward; for a 20 pixel bar and
            // text 13 pixels high this gives y = 1 + (int)3.5 = 4.
            int y = 1 + (int)((pb.Height - SizeF__Str8.Height) / 2);
            // The black copy is drawn one pixel right and down first, so the beige copy drawn over
            // it shows a drop shadow.
            e.Graphics.DrawString(str, Font8R, new SolidBrush(Color.Black), x + 1, y + 1);
            e.Graphics.DrawString(str, Font8R, new SolidBrush(Color.Beige), x, y);
            // The close box is a square inset 2 pixels from the top, bottom and right edges and
            // sized from the bar height; a bar 300 wide and 20 high gives X 282, Y 2, 16 by 16.
            CloseRect.Y = 2;
            CloseRect.Width = pb.Height - CloseRect.Y * 2;
            CloseRect.Height = CloseRect.Width;
            CloseRect.X = pb.Width - CloseRect.Y - CloseRect.Width;
            // The hover highlight is a translucent white fill, alpha 100 of 255, drawn only while
            // the move handler has set TitleBarMouseOverClose.
            if (TitleBarMouseOverClose) {
                e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(100, 255, 255, 255)), CloseRect);
            }
            // Two diagonal lines inset 2 pixels inside CloseRect form the cross of the close box.
            e.Graphics.DrawLine(new Pen(Color.Beige, 1.8F), CloseRect.Left + 2, CloseRect.Top + 2, CloseRect.Right - 2, CloseRect.Bottom - 2);
            e.Graphics.DrawLine(new Pen(Color.Beige, 1.8F), CloseRect.Left + 2, CloseRect.Bottom - 2, CloseRect.Right - 2, CloseRect.Top + 2);
            e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.Default;
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
        }
        /// <summary>
        /// Brings the form forward for any button; with the left button it either closes the form,
        /// when the press is inside the close box, or starts a title bar drag.
        /// </summary>
        private void pbTitleBar_MouseDown(object sender, MouseEventArgs e) {
            this.BringToFront();
            if (e.Button == MouseButtons.Left) {
                // When CloseRect is empty the close test is skipped and a left press starts a drag
                // instead.
                if (!CloseRect.IsEmpty) {
                    if (CloseRect.Contains(e.X, e.Y)) {
                        this.Cursor = Cursors.Default;
                        // The flag on MainForm is cleared before Close, and the return leaves the
                        // drag fields untouched so no drag begins.
                        MainForm.DisplaySettingsForm_Visible = false;
                        Close();
                        return;
                    }
                }
                // The offsets use screen coordinates from Cursor.Position rather than e, because
                // the form moves under the cursor during the drag and control-relative coordinates
                // would shift with it; a cursor at 500 with the form's Left at 420 gives an offset
                // of 80.
                TitleBarMouseDownDx = Cursor.Position.X - this.Left;
                TitleBarMouseDownDy = Cursor.Position.Y - this.Top;
                TitleBarMouseDown = true;
                this.Cursor = Cursors.Hand;
            }
        }
        /// <summary>
        /// While dragging, repositions the form; otherwise tracks whether the pointer is over the
        /// close box to set the highlight and cursor.
        /// </summary>
        private void pbTitleBar_MouseMove(object sender, MouseEventArgs e) {
            if (TitleBarMouseDown) {
                // Any hover highlight is dropped once a drag is under way, repainting only when
                // the flag actually changes.
                if (TitleBarMouseOverClose) { TitleBarMouseOverClose = false; pbTitleBar.Invalidate(); }
                // Continuing the example, a cursor at 530 puts Left at 450, so the point grabbed
                // stays under the cursor.
                this.Left = Cursor.Position.X - TitleBarMouseDownDx;
                this.Top = Cursor.Position.Y - TitleBarMouseDownDy;
            } else {
                if (!CloseRect.IsEmpty) {
                    if (CloseRect.Contains(e.X, e.Y)) {
                        this.Cursor = Cursors.Hand;
                        // Invalidate runs only on the change into the hover state, so moving
                        // inside the box does not repaint the bar on every event.
                        if (!TitleBarMouseOverClose) { TitleBarMouseOverClose = true; pbTitleBar.Invalidate(); }
                        return;
                    }
                }
                // Leaving the close box while still over the bar removes the highlight, again
                // repainting only on a change.
                if (TitleBarMouseOverClose) { TitleBarMouseOverClose = false; pbTitleBar.Invalidate(); }
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Ends the drag for any button; later MouseMove events only do hover tracking.
        /// </summary>
        private void pbTitleBar_MouseUp(object sender, MouseEventArgs e) {
            TitleBarMouseDown = false;
            this.Cursor = Cursors.Default;
        }
        /// <summary>
        /// Clears the hover highlight and cursor when the pointer leaves the bar; a drag in
        /// progress is not ended here.
        /// </summary>
        private void pbTitleBar_MouseLeave(object sender, EventArgs e) {
            this.Cursor = Cursors.Default;
            if (TitleBarMouseOverClose) { TitleBarMouseOverClose = false; pbTitleBar.Invalidate(); }
        }

        /// <summary>
        /// Code to paint the slider.
        /// </summary>
        private void SpectrumUpdateRateSlider_Paint(object sender, PaintEventArgs e) {
            // Nothing is drawn unless the sender is exactly a PictureBox.
            if (sender == null) { return; }
            if (sender.GetType() != typeof(PictureBox)) { return; }
            PictureBox pb = (PictureBox)sender;
            // The thumb's left edge travels from 0 to the box width minus the thumb width, so at
            // the maximum value the thumb still ends at the right edge.
            float sw = pb.Width - SpectrumUpdateRateSlider_ThumbWidth;
            // Maps the rate over 0 to 40 to a fraction; a 200 pixel box, 20 pixel thumb and rate
            // 10 give 0.25 and X = round(0.25 * 180) = 45. Values outside 0 to 40 are not clamped
            // here and would place the thumb off the track.
            float sr = ((float)_SpectrumUpdateRate - 0F) / (40.0F);
            // The rectangle is rebuilt on every paint and kept in a field because MouseDown and
            // MouseMove hit-test against the last painted thumb.
            SpectrumUpdateRateSlider_ThumbRect = new Rectangle();
            SpectrumUpdateRateSlider_ThumbRect.X = (int)Math.Round(sr * sw);
            SpectrumUpdateRateSlider_ThumbRect.Y = 0;
            SpectrumUpdateRateSlider_ThumbRect.Width = (int)SpectrumUpdateRateSlider_ThumbWidth;
            // With Y at 0 the thumb fills the full height of the box.
            SpectrumUpdateRateSlider_ThumbRect.Height = pb.Height - SpectrumUpdateRateSlider_ThumbRect.Y * 2;
            float MidY = (float)pb.Height / 2.0F;
            float tMidX = (float)SpectrumUpdateRateSlider_ThumbWidth / 2.0F;
            // An enabled box draws the thumb image as it is; a disabled box draws a dimmed copy.
            if (pb.Enabled) {
                e.Graphics.DrawImage(Properties.Resources.SliderThumb, SpectrumUpdateRateSlider_ThumbRect.X, SpectrumUpdateRateSlider_ThumbRect.Y, SpectrumUpdateRateSlider_ThumbRect.Width, SpectrumUpdateRateSlider_ThumbRect.Height);
            } else {
                // Contrast 0.5 halves red, green and blue, brightness 1 gives an added offset of
                // 0, and alpha passes unchanged, so white becomes mid grey while transparent areas
                // stay transparent.
                float brightness = 1.0F;
                float contrast = 0.5F;    // 0 to 1.
                float gamma = 1.0F;       // No change in gamma.
                float adjustedBrightness = brightness - 1.0f;
                // Create the matrix which adjusts brightness.
                float[][] colorMatrix = {
                new float[] {contrast, 0, 0, 0, 0}, // Red.
                new float[] {0, contrast, 0, 0, 0}, // Green.
                new float[] {0, 0, contrast, 0, 0}, // Blue.
                new float[] {0, 0, 0, 1.0f, 0},
                new float[] {adjustedBrightness, adjustedBrightness, adjustedBrightness, 0, 1}
                };
                // The dimmed thumb is drawn at full size into a new bitmap with the same pixel
                // format through the image attributes, and that bitmap is then scaled into the
                // thumb rectangle.
                Bitmap bmp = new Bitmap(Properties.Resources.SliderThumb.Width, Properties.Resources.SliderThumb.Height, Properties.Resources.SliderThumb.PixelFormat);
                System.Drawing.Imaging.ImageAttributes ia = new System.Drawing.Imaging.ImageAttributes();
                ia.ClearColorMatrix();
                ia.SetColorMatrix(new System.Drawing.Imaging.ColorMatrix(colorMatrix), System.Drawing.Imaging.ColorMatrixFlag.Default, System.Drawing.Imaging.ColorAdjustType.Bitmap);
                ia.SetGamma(gamma, System.Drawing.Imaging.ColorAdjustType.Bitmap);
                Graphics gfx = Graphics.FromImage(bmp);
                gfx.DrawImage(Properties.Resources.SliderThumb, new Rectangle(0, 0, bmp.Width, bmp.Height), 0, 0, bmp.Width, bmp.Height, GraphicsUnit.Pixel, ia);
                // The attributes and the temporary bitmap are disposed within this paint call, so
                // every repaint of a disabled box builds them again.
                ia.Dispose();
                ia = null;
                e.Graphics.DrawImage(bmp, SpectrumUpdateRateSlider_ThumbRect.X, SpectrumUpdateRateSlider_ThumbRect.Y, SpectrumUpdateRateSlider_ThumbRect.Width, SpectrumUpdateRateSlider_ThumbRect.Height);
                bmp.Dispose();
                bmp = null;
            }
        }
        /// <summary>
        /// Code to handle mouse down event.
        /// </summary>
        private void SpectrumUpdateRateSlider_MouseDown(object sender, MouseEventArgs e) {
            // Starts a drag only for a left press inside the last painted thumb; a press on the
            // bare track does nothing and the thumb does not jump.
            if (sender == null) { return; }
            if (sender.GetType() != typeof(PictureBox)) { return; }
            PictureBox pb = (PictureBox)sender;
            if (e.Button != MouseButtons.Left) { return; }
            if (SpectrumUpdateRateSlider_ThumbRect.IsEmpty) { return; }
            if (SpectrumUpdateRateSlider_ThumbRect.Contains(e.X, e.Y) == false) { return; }
            // Stores how far the press lies from the thumb centre so the drag keeps that grab
            // point; a press 3 pixels right of centre gives down_x 3.
            SpectrumUpdateRateSlider_down_x = e.X - (SpectrumUpdateRateSlider_ThumbRect.Left + (SpectrumUpdateRateSlider_ThumbRect.Width / 2));
            SpectrumUpdateRateSlider_down_y = e.Y - (SpectrumUpdateRateSlider_ThumbRect.Top + (SpectrumUpdateRateSlider_ThumbRect.Height / 2));
            SpectrumUpdateRateSlider_down = true;
            pb.Cursor = System.Windows.Forms.Cursors.Hand;
        }
        /// <summary>
        /// Code to handle mouse move event.
        /// </summary>
        private void SpectrumUpdateRateSlider_MouseMove(object sender, MouseEventArgs e) {
            // While dragging, converts the cursor X back to a rate and writes it to MainForm;
            // otherwise it only shows a hand cursor over the thumb.
            if (sender == null) { return; }
            if (sender.GetType() != typeof(PictureBox)) { return; }
            PictureBox pb = (PictureBox)sender;
            if (SpectrumUpdateRateSlider_down) {
                // Subtracting the stored offset gives where the thumb centre should be, and the
                // next line's subtraction of half the thumb width gives its left edge.
                int sx = e.X - SpectrumUpdateRateSlider_down_x;
                // Dividing that left edge by the travel width reverses the paint mapping; a 200
                // pixel box, 20 pixel thumb and offset 0 turn e.X = 100 into (100 - 10) / 180 =
                // 0.5.
                float sr = (float)(sx - SpectrumUpdateRateSlider_ThumbWidth / 2) / (pb.Width - SpectrumUpdateRateSlider_ThumbWidth);
                // Clamping holds a drag past either end at the ends of the range instead of going
                // out of range.
                if (sr < 0.0F) { sr = 0.0F; }
                if (sr > 1.0F) { sr = 1.0F; }
                sr = sr * (40 - 0) + 0;
                // Rounding to nearest turns a fraction of 0.5 into rate 20, and 0.49 gives 19.6,
                // which becomes 20.
                int v = (int)Math.Round(sr);

                // MainForm is assigned only when the whole-number rate changes. This handler does
                // not invalidate the box; the thumb is drawn from _SpectrumUpdateRate on the next
                // paint.
                if (MainForm.SpectrumUpdateRate != v) {
                    MainForm.SpectrumUpdateRate = v;
                }
            } else {
                if (SpectrumUpdateRateSlider_ThumbRect.IsEmpty == false) {
                    if (SpectrumUpdateRateSlider_ThumbRect.Contains(e.X, e.Y) == true) {
                        pb.Cursor = System.Windows.Forms.Cursors.Hand;
                        return;
                    }
                }
                pb.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }
        /// <summary>
        /// Code to handle mouse up event.
        /// </summary>
        private void SpectrumUpdateRateSlider_MouseUp(object sender, MouseEventArgs e) {
            // Clears the drag state for any button, setting the offsets to -1, but resets the
            // cursor only for a left release.
            if (sender == null) { return; }
            if (sender.GetType() != typeof(PictureBox)) { return; }
            PictureBox pb = (PictureBox)sender;
            SpectrumUpdateRateSlider_down = false;
            SpectrumUpdateRateSlider_down_x = -1;
            SpectrumUpdateRateSlider_down_y = -1;

            if (e.Button != MouseButtons.Left) { return; }
            pb.Cursor = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Code to paint the slider.
        /// </summary>
        private void MeterUpdateRateSlider_Paint(object sender, PaintEventArgs e) {
            if (sender == null) { return; }
            if (sender.GetType() != typeof(PictureBox)) { return; }
            PictureBox pb = (PictureBox)sender;
            float sw = pb.Width - MeterUpdateRateSlider_ThumbWidth;
            // Uses the same 0 to 40 mapping as the spectrum rate slider, read from
            // _MeterUpdateRate.
            float sr = ((float)_MeterUpdateRate - 0F) / (40.0F);
            MeterUpdateRateSlider_ThumbRect = new Rectangle();
            MeterUpdateRateSlider_ThumbRect.X = (int)Math.Round(sr * sw);
            MeterUpdateRateSlider_ThumbRect.Y = 0;
            MeterUpdateRateSlider_ThumbRect.Width = (int)MeterUpdateRateSlider_ThumbWidth;
            MeterUpdateRateSlider_ThumbRect.Height = pb.Height - MeterUpdateRateSlider_ThumbRect.Y * 2;
            float MidY = (float)pb.Height / 2.0F;
            float tMidX = (float)MeterUpdateRateSlider_ThumbWidth / 2.0F;
            // Enabled boxes draw the plain thumb image; disabled ones draw the thumb dimmed to
            // half intensity as in the spectrum rate slider.
            if (pb.Enabled) {
                e.Graphics.DrawImage(Properties.Resources.SliderThumb, MeterUpdateRateSlider_ThumbRect.X, MeterUpdateRateSlider_ThumbRect.Y, MeterUpdateRateSlider_ThumbRect.Width, MeterUpdateRateSlider_ThumbRect.Height);
            } else {
                float brightness = 1.0F;
                float contrast = 0.5F;    // 0 to 1.
                float gamma = 1.0F;       // No change in gamma.
                float adjustedBrightness = brightness - 1.0f;
                // Create the matrix which adjusts brightness.
                float[][] colorMatrix = {
                new float[] {contrast, 0, 0, 0, 0}, // Red.
                new float[] {0, contrast, 0, 0, 0}, // Green.
                new float[] {0, 0, contrast, 0, 0}, // Blue.
                new float[] {0, 0, 0, 1.0f, 0},
                new float[] {adjustedBrightness, adjustedBrightness, adjustedBrightness, 0, 1}
                };
                Bitmap bmp = new Bitmap(Properties.Resources.SliderThumb.Width, Properties.Resources.SliderThumb.Height, Properties.Resources.SliderThumb.PixelFormat);
                System.Drawing.Imaging.ImageAttributes ia = new System.Drawing.Imaging.ImageAttributes();
                ia.ClearColorMatrix();
                ia.SetColorMatrix(new System.Drawing.Imaging.ColorMatrix(colorMatrix), System.Drawing.Imaging.ColorMatrixFlag.Default, System.Drawing.Imaging.ColorAdjustType.Bitmap);
                ia.SetGamma(gamma, System.Drawing.Imaging.ColorAdjustType.Bitmap);
                Graphics gfx = Graphics.FromImage(bmp);
                gfx.DrawImage(Properties.Resources.SliderThumb, new Rectangle(0, 0, bmp.Width, bmp.Height), 0, 0, bmp.Width, bmp.Height, GraphicsUnit.Pixel, ia);
                ia.Dispose();
                ia = null;
                e.Graphics.DrawImage(bmp, MeterUpdateRateSlider_ThumbRect.X, MeterUpdateRateSlider_ThumbRect.Y, MeterUpdateRateSlider_ThumbRect.Width, MeterUpdateRateSlider_ThumbRect.Height);
                bmp.Dispose();
                bmp = null;
            }
        }
        /// <summary>
        /// Code to handle mouse down event.
        /// </summary>
        private void MeterUpdateRateSlider_MouseDown(object sender, MouseEventArgs e) {
            // Any sender that is not exactly a PictureBox is ignored.
            if (sender == null) { return; }
            if (sender.GetType() != typeof(PictureBox)) { return; }
            PictureBox pb = (PictureBox)sender;
            if (e.Button != MouseButtons.Left) { return; }
            if (MeterUpdateRateSlider_ThumbRect.IsEmpty) { return; }
            if (MeterUpdateRateSlider_ThumbRect.Contains(e.X, e.Y) == false) { return; }
            // Records the press offset from the thumb centre, which MouseMove subtracts to keep
            // the grab point under the cursor.
            MeterUpdateRateSlider_down_x = e.X - (MeterUpdateRateSlider_ThumbRect.Left + (MeterUpdateRateSlider_ThumbRect.Width / 2));
            MeterUpdateRateSlider_down_y = e.Y - (MeterUpdateRateSlider_ThumbRect.Top + (MeterUpdateRateSlider_ThumbRect.Height / 2));
            MeterUpdateRateSlider_down = true;
            pb.Cursor = System.Windows.Forms.Cursors.Hand;
        }
        /// <summary>
        /// Code to handle mouse move event.
        /// </summary>
        private void MeterUpdateRateSlider_MouseMove(object sender, MouseEventArgs e) {
            if (sender == null) { return; }
            if (sender.GetType() != typeof(PictureBox)) { return; }
            PictureBox pb = (PictureBox)sender;
            if (MeterUpdateRateSlider_down) {
                int sx = e.X - MeterUpdateRateSlider_down_x;
                // Reverses the paint mapping as in the spectrum rate slider, giving a fraction
                // that the next lines clamp to 0 to 1.
                float sr = (float)(sx - MeterUpdateRateSlider_ThumbWidth / 2) / (pb.Width - MeterUpdateRateSlider_ThumbWidth);
                if (sr < 0.0F) { sr = 0.0F; }
                if (sr > 1.0F) { sr = 1.0F; }
                // The cast to int truncates before Math.Round, so the rate drops at each
                // whole-number boundary instead of rounding to nearest; a fraction of 0.49 gives
                // 19.6, stored as 19.
                sr = (int)(sr * (40 - 0) + 0);
                int v = (int)Math.Round(sr);

                // MainForm is written only when the whole-number rate differs from its current
                // value.
                if (MainForm.MeterUpdateRate != v) {
                    MainForm.MeterUpdateRate = v;
                }
            } else {
                // With no drag, a hand cursor over the thumb and the default elsewhere.
                if (MeterUpdateRateSlider_ThumbRect.IsEmpty == false) {
                    if (MeterUpdateRateSlider_ThumbRect.Contains(e.X, e.Y) == true) {
                        pb.Cursor = System.Windows.Forms.Cursors.Hand;
                        return;
                    }
                }
                pb.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }
        /// <summary>
        /// Code to handle mouse up event.
        /// </summary>
        private void MeterUpdateRateSlider_MouseUp(object sender, MouseEventArgs e) {
            if (sender == null) { return; }
            if (sender.GetType() != typeof(PictureBox)) { return; }
            PictureBox pb = (PictureBox)sender;
            // A release of any button ends the drag, while the cursor is reset only for the left
            // button.
            MeterUpdateRateSlider_down = false;
            MeterUpdateRateSlider_down_x = -1;
            MeterUpdateRateSlider_down_y = -1;

            if (e.Button != MouseButtons.Left) { return; }
            pb.Cursor = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Code to paint the slider.
        /// </summary>
        private void MeterAverageCountSlider_Paint(object sender, PaintEventArgs e) {
            if (sender == null) { return; }
            if (sender.GetType() != typeof(PictureBox)) { return; }
            PictureBox pb = (PictureBox)sender;
            float sw = pb.Width - MeterAverageCountSlider_ThumbWidth;
            // The count runs from 1 to 64, so 1 is subtracted and the span is 63; count 1 puts the
            // thumb at X 0 and count 64 at the full travel width.
            float sr = ((float)_MeterAverageCount - 1F) / (64.0F - 1.0F);
            MeterAverageCountSlider_ThumbRect = new Rectangle();
            MeterAverageCountSlider_ThumbRect.X = (int)Math.Round(sr * sw);
            MeterAverageCountSlider_ThumbRect.Y = 0;
            MeterAverageCountSlider_ThumbRect.Width = (int)MeterAverageCountSlider_ThumbWidth;
            MeterAverageCountSlider_ThumbRect.Height = pb.Height - MeterAverageCountSlider_ThumbRect.Y * 2;
            float MidY = (float)pb.Height / 2.0F;
            float tMidX = (float)MeterAverageCountSlider_ThumbWidth / 2.0F;
            // Enabled boxes draw the plain thumb image; disabled ones go through the same
            // half-intensity colour matrix.
            if (pb.Enabled) {
                e.Graphics.DrawImage(Properties.Resources.SliderThumb, MeterAverageCountSlider_ThumbRect.X, MeterAverageCountSlider_ThumbRect.Y, MeterAverageCountSlider_ThumbRect.Width, MeterAverageCountSlider_ThumbRect.Height);
            } else {
                float brightness = 1.0F;
                float contrast = 0.5F;    // 0 to 1.
                float gamma = 1.0F;       // No change in gamma.
                float adjustedBrightness = brightness - 1.0f;
                // Create the matrix which adjusts brightness.
                float[][] colorMatrix = {
                new float[] {contrast, 0, 0, 0, 0}, // Red.
                new float[] {0, contrast, 0, 0, 0}, // Green.
                new float[] {0, 0, contrast, 0, 0}, // Blue.
                new float[] {0, 0, 0, 1.0f, 0},
                new float[] {adjustedBrightness, adjustedBrightness, adjustedBrightness, 0, 1}
                };
                Bitmap bmp = new Bitmap(Properties.Resources.SliderThumb.Width, Properties.Resources.SliderThumb.Height, Properties.Resources.SliderThumb.PixelFormat);
                System.Drawing.Imaging.ImageAttributes ia = new System.Drawing.Imaging.ImageAttributes();
                ia.ClearColorMatrix();
                ia.SetColorMatrix(new System.Drawing.Imaging.ColorMatrix(colorMatrix), System.Drawing.Imaging.ColorMatrixFlag.Default, System.Drawing.Imaging.ColorAdjustType.Bitmap);
                ia.SetGamma(gamma, System.Drawing.Imaging.ColorAdjustType.Bitmap);
                Graphics gfx = Graphics.FromImage(bmp);
                gfx.DrawImage(Properties.Resources.SliderThumb, new Rectangle(0, 0, bmp.Width, bmp.Height), 0, 0, bmp.Width, bmp.Height, GraphicsUnit.Pixel, ia);
                ia.Dispose();
                ia = null;
                e.Graphics.DrawImage(bmp, MeterAverageCountSlider_ThumbRect.X, MeterAverageCountSlider_ThumbRect.Y, MeterAverageCountSlider_ThumbRect.Width, MeterAverageCountSlider_ThumbRect.Height);
                bmp.Dispose();
                bmp = null;
            }
        }
        /// <summary>
        /// Code to handle mouse down event.
        /// </summary>
        private void MeterAverageCountSlider_MouseDown(object sender, MouseEventArgs e) {
            // The sender must be exactly a PictureBox for the handler to run.
            if (sender == null) { return; }
            if (sender.GetType() != typeof(PictureBox)) { return; }
            PictureBox pb = (PictureBox)sender;
            if (e.Button != MouseButtons.Left) { return; }
            if (MeterAverageCountSlider_ThumbRect.IsEmpty) { return; }
            if (MeterAverageCountSlider_ThumbRect.Contains(e.X, e.Y) == false) { return; }
            // The press offset from the thumb centre is kept so the thumb does not jump to centre
            // on the cursor when the drag begins.
            MeterAverageCountSlider_down_x = e.X - (MeterAverageCountSlider_ThumbRect.Left + (MeterAverageCountSlider_ThumbRect.Width / 2));
            MeterAverageCountSlider_down_y = e.Y - (MeterAverageCountSlider_ThumbRect.Top + (MeterAverageCountSlider_ThumbRect.Height / 2));
            MeterAverageCountSlider_down = true;
            pb.Cursor = System.Windows.Forms.Cursors.Hand;
        }
        /// <summary>
        /// Code to handle mouse move event.
        /// </summary>
        private void MeterAverageCountSlider_MouseMove(object sender, MouseEventArgs e) {
            if (sender == null) { return; }
            if (sender.GetType() != typeof(PictureBox)) { return; }
            PictureBox pb = (PictureBox)sender;
            if (MeterAverageCountSlider_down) {
                int sx = e.X - MeterAverageCountSlider_down_x;
                // Same inverse mapping as the other sliders, turning the thumb's left edge into a
                // fraction of the travel width.
                float sr = (float)(sx - MeterAverageCountSlider_ThumbWidth / 2) / (pb.Width - MeterAverageCountSlider_ThumbWidth);
                if (sr < 0.0F) { sr = 0.0F; }
                if (sr > 1.0F) { sr = 1.0F; }
                // Scaling to 1 to 64 is truncated like the meter rate; a fraction of 0.5 gives
                // 32.5, stored as 32, and only a drag to the far right reaches 64.
                sr = (int)(sr * (64 - 1) + 1);
                int v = (int)Math.Round(sr);

                // Assigning only on a change keeps small moves within one step from writing
                // MainForm again.
                if (MainForm.MeterAverageCount != v) {
                    MainForm.MeterAverageCount = v;
                }
            } else {
                if (MeterAverageCountSlider_ThumbRect.IsEmpty == false) {
                    if (MeterAverageCountSlider_ThumbRect.Contains(e.X, e.Y) == true) {
                        pb.Cursor = System.Windows.Forms.Cursors.Hand;
                        return;
                    }
                }
                pb.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }
        /// <summary>
        /// Code to handle mouse up event.
        /// </summary>
        private void MeterAverageCountSlider_MouseUp(object sender, MouseEventArgs e) {
            if (sender == null) { return; }
            if (sender.GetType() != typeof(PictureBox)) { return; }
            PictureBox pb = (PictureBox)sender;
            // Clears the drag flag and offsets for any button; the cursor goes back to the default
            // only for a left release.
            MeterAverageCountSlider_down = false;
            MeterAverageCountSlider_down_x = -1;
            MeterAverageCountSlider_down_y = -1;

            if (e.Button != MouseButtons.Left) { return; }
            pb.Cursor = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Code to paint the slider.
        /// </summary>
        private void ZoomSlider_Paint(object sender, PaintEventArgs e) {
            if (sender == null) { return; }
            if (sender.GetType() != typeof(PictureBox)) { return; }
            PictureBox pb = (PictureBox)sender;
            float sw = pb.Width - ZoomSlider_ThumbWidth;
            // Zoom is a float from 1 to 16, span 15; zoom 4 on a 200 pixel box with a 20 pixel
            // thumb gives (4 - 1) / 15 = 0.2 and X = 36.
            float sr = ((float)_Zoom - 1.0F) / (16.0f - 1.0f);
            ZoomSlider_ThumbRect = new Rectangle();
            ZoomSlider_ThumbRect.X = (int)Math.Round(sr * sw);
            ZoomSlider_ThumbRect.Y = 0;
            ZoomSlider_ThumbRect.Width = (int)ZoomSlider_ThumbWidth;
            ZoomSlider_ThumbRect.Height = pb.Height - ZoomSlider_ThumbRect.Y * 2;
            float MidY = (float)pb.Height / 2.0F;
            float tMidX = (float)ZoomSlider_ThumbWidth / 2.0F;
            // Enabled boxes draw the plain thumb image; disabled ones draw the half-intensity
            // copy.
            if (pb.Enabled) {
                e.Graphics.DrawImage(Properties.Resources.SliderThumb, ZoomSlider_ThumbRect.X, ZoomSlider_ThumbRect.Y, ZoomSlider_ThumbRect.Width, ZoomSlider_ThumbRect.Height);
            } else {
                float brightness = 1.0F;
                float contrast = 0.5F;    // 0 to 1.
                float gamma = 1.0F;       // No change in gamma.
                float adjustedBrightness = brightness - 1.0f;
                // Create the matrix which adjusts brightness.
                float[][] colorMatrix = {
                new float[] {contrast, 0, 0, 0, 0}, // Red.
                new float[] {0, contrast, 0, 0, 0}, // Green.
                new float[] {0, 0, contrast, 0, 0}, // Blue.
                new float[] {0, 0, 0, 1.0f, 0},
                new float[] {adjustedBrightness, adjustedBrightness, adjustedBrightness, 0, 1}
                };
                Bitmap bmp = new Bitmap(Properties.Resources.SliderThumb.Width, Properties.Resources.SliderThumb.Height, Properties.Resources.SliderThumb.PixelFormat);
                System.Drawing.Imaging.ImageAttributes ia = new System.Drawing.Imaging.ImageAttributes();
                ia.ClearColorMatrix();
                ia.SetColorMatrix(new System.Drawing.Imaging.ColorMatrix(colorMatrix), System.Drawing.Imaging.ColorMatrixFlag.Default, System.Drawing.Imaging.ColorAdjustType.Bitmap);
                ia.SetGamma(gamma, System.Drawing.Imaging.ColorAdjustType.Bitmap);
                Graphics gfx = Graphics.FromImage(bmp);
                gfx.DrawImage(Properties.Resources.SliderThumb, new Rectangle(0, 0, bmp.Width, bmp.Height), 0, 0, bmp.Width, bmp.Height, GraphicsUnit.Pixel, ia);
                ia.Dispose();
                ia = null;
                e.Graphics.DrawImage(bmp, ZoomSlider_ThumbRect.X, ZoomSlider_ThumbRect.Y, ZoomSlider_ThumbRect.Width, ZoomSlider_ThumbRect.Height);
                bmp.Dispose();
                bmp = null;
            }
        }
        /// <summary>
        /// Code to handle mouse down event.
        /// </summary>
        private void ZoomSlider_MouseDown(object sender, MouseEventArgs e) {
            // Anything other than an exact PictureBox sender is ignored.
            if (sender == null) { return; }
            if (sender.GetType() != typeof(PictureBox)) { return; }
            PictureBox pb = (PictureBox)sender;
            if (e.Button != MouseButtons.Left) { return; }
            if (ZoomSlider_ThumbRect.IsEmpty) { return; }
            if (ZoomSlider_ThumbRect.Contains(e.X, e.Y) == false) { return; }
            // Keeps the press offset from the thumb centre for MouseMove to subtract while
            // dragging.
            ZoomSlider_down_x = e.X - (ZoomSlider_ThumbRect.Left + (ZoomSlider_ThumbRect.Width / 2));
            ZoomSlider_down_y = e.Y - (ZoomSlider_ThumbRect.Top + (ZoomSlider_ThumbRect.Height / 2));
            ZoomSlider_down = true;
            pb.Cursor = System.Windows.Forms.Cursors.Hand;
        }
        /// <summary>
        /// Code to handle mouse move event.
        /// </summary>
        private void ZoomSlider_MouseMove(object sender, MouseEventArgs e) {
            if (sender == null) { return; }
            if (sender.GetType() != typeof(PictureBox)) { return; }
            PictureBox pb = (PictureBox)sender;
            if (ZoomSlider_down) {
                int sx = e.X - ZoomSlider_down_x;
                // The cursor X is turned back into a fraction of the travel width as for the other
                // sliders.
                float sr = (float)(sx - ZoomSlider_ThumbWidth / 2) / (pb.Width - ZoomSlider_ThumbWidth);
                if (sr < 0.0F) { sr = 0.0F; }
                if (sr > 1.0F) { sr = 1.0F; }
                // Unlike the other sliders the zoom is not rounded, so it takes any value from 1
                // to 16; a fraction of 0.5 gives 8.5.
                sr = sr * (16.0f - 1.0f) + 1.0f;

                // MainForm.Zoom is assigned on every move during the drag, with no check for an
                // unchanged value.
                MainForm.Zoom = sr;
            } else {
                // With no drag, only the cursor changes: a hand over the thumb and the default
                // elsewhere.
                if (ZoomSlider_ThumbRect.IsEmpty == false) {
                    if (ZoomSlider_ThumbRect.Contains(e.X, e.Y) == true) {
                        pb.Cursor = System.Windows.Forms.Cursors.Hand;
                        return;
                    }
                }
                pb.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        #endregion
    }
}
