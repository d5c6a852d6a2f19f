/*
 * Draws and drags custom horizontal sliders built on PictureBox controls for four display
 * settings: spectrum smoothing (0–100, float), grid contrast (0–255), peak hold time (1–50) and
 * spectrum grid step size (1–20). It also holds the mouse-up handler of a zoom slider. Each Paint
 * handler places the thumb image from the form's current value and stores its rectangle in a
 * per-slider field. Each MouseDown hit-tests that stored rectangle, so a drag can start only after
 * the slider has been painted at least once. While MouseDown's per-slider down flag is set,
 * MouseMove turns the pointer position back into a value and writes it to MainForm, and MouseUp
 * clears the flag and offsets. None of these handlers repaints a slider, so a thumb moves only
 * when its control is painted again from the form's field.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SDRMAXII.Properties;

namespace SDRMAXII
{
    public partial class DisplaySettingsForm : Form
    {
        /// <summary>
        /// Ends a zoom-slider drag. The down flag and both offsets are reset to false and -1 before
        /// the button is checked, so releasing any button stops a drag. Only a left-button release
        /// puts the cursor back to the default arrow.
        /// </summary>
        private void ZoomSlider_MouseUp(object sender, MouseEventArgs e)
        {
            // Integer arithmetic inside a checked block throws OverflowException instead of
            // wrapping; every handler in this file uses the same wrapper.
            checked
            {
                if (sender == null)
                {
                    return;
                }
                // The exact runtime type is compared, so a control derived from PictureBox is
                // ignored here, as in every handler below.
                if (sender.GetType() != typeof(PictureBox))
                {
                    return;
                }
                PictureBox sliderPictureBox = (PictureBox)sender;

                ZoomSlider_down = false;
                ZoomSlider_down_x = -1;
                ZoomSlider_down_y = -1;
                if (e.Button != MouseButtons.Left)
                {
                    return;
                }

                sliderPictureBox.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Positions and draws the smoothing thumb. The 0–100 value is scaled to 0–1 and spread
        /// over the control width minus one thumb width, so for values in that range the thumb's
        /// left edge runs from 0 to Width − ThumbWidth. For example, a 200-pixel control, a
        /// 20-pixel thumb and a value of 50 give a free width of 180, a fraction of 0.5 and X = 90.
        /// </summary>
        private void SpectrumSmoothingSlider_Paint(object sender, PaintEventArgs e)
        {
            checked
            {
                if (sender == null)
                {
                    return;
                }
                if (sender.GetType() != typeof(PictureBox))
                {
                    return;
                }
                PictureBox sliderPictureBox = (PictureBox)sender;

                float AvailableSliderWidth = sliderPictureBox.Width - SpectrumSmoothingSlider_ThumbWidth;
                // Subtracting the minimum and dividing by the span maps the setting onto 0–1; the
                // other sliders use the same form with their own minimum and span.
                float current_value_scaled01 = (_SpectrumSmoothingValue - 0f) / 100f;

                // The rectangle is rebuilt on every paint and kept in a field for the mouse
                // handlers; with Y fixed at 0, the height works out to the full control height.
                SpectrumSmoothingSlider_ThumbRect = default(Rectangle);
                SpectrumSmoothingSlider_ThumbRect.X = (int)Math.Round(current_value_scaled01 * AvailableSliderWidth);
                SpectrumSmoothingSlider_ThumbRect.Y = 0;
                SpectrumSmoothingSlider_ThumbRect.Width = (int)SpectrumSmoothingSlider_ThumbWidth;
                SpectrumSmoothingSlider_ThumbRect.Height = sliderPictureBox.Height - SpectrumSmoothingSlider_ThumbRect.Y * 2;

                float ThumbCenterY = sliderPictureBox.Height / 2f;
                float ThumbCenterX = SpectrumSmoothingSlider_ThumbWidth / 2f;

                // An enabled slider draws the thumb bitmap as is, stretched to the rectangle; the
                // dimmed path below runs only for a disabled control.
                if (sliderPictureBox.Enabled)
                {
                    e.Graphics.DrawImage(Resources.SliderThumb, SpectrumSmoothingSlider_ThumbRect.X, SpectrumSmoothingSlider_ThumbRect.Y, SpectrumSmoothingSlider_ThumbRect.Width, SpectrumSmoothingSlider_ThumbRect.Height);
                    return;
                }

                float brightness = 1f; // no change
                float contrast = 0.5f;
                float gamma = 1f; // no change
                // adjustedBrightness is 0 here, so the fifth (translation) row of the matrix adds
                // nothing. Only the 0.5 factor on red, green and blue acts, halving each colour
                // channel while alpha, and with it the thumb's transparent areas, passes through
                // unchanged.
                float adjustedBrightness = brightness - 1.0f;

                // create a color matrix object  
                float[][] colorMatix = {
                  new float[] {contrast, 0, 0, 0, 0},
                  new float[] {0, contrast, 0, 0, 0},
                  new float[] {0, 0, contrast, 0, 0},
                  new float[] {0, 0, 0, 1.0f, 0},
                  new float[] {adjustedBrightness, adjustedBrightness, adjustedBrightness, 0, 1}
                };

                // The dimmed thumb is rendered into a scratch bitmap with the resource's size and
                // pixel format, and that bitmap is then drawn into the slider; both the bitmap and
                // the attributes are disposed within this paint.
                Bitmap TempBitmap = new Bitmap(Resources.SliderThumb.Width, Resources.SliderThumb.Height, Resources.SliderThumb.PixelFormat);

                System.Drawing.Imaging.ImageAttributes attributes = new System.Drawing.Imaging.ImageAttributes();

                // set the color matrix attribute  
                attributes.ClearColorMatrix();
                // ColorAdjustType.Bitmap applies the matrix and the gamma of 1 to bitmap drawing,
                // which is what the next DrawImage does.
                attributes.SetColorMatrix(new System.Drawing.Imaging.ColorMatrix(colorMatix), System.Drawing.Imaging.ColorMatrixFlag.Default, System.Drawing.Imaging.ColorAdjustType.Bitmap);
                attributes.SetGamma(gamma, System.Drawing.Imaging.ColorAdjustType.Bitmap);

                Graphics gfx = Graphics.FromImage(TempBitmap);
                // This DrawImage overload, with a pixel source rectangle and the attributes,
                // applies the colour matrix; source and destination are the same size, so nothing
                // is scaled in this step.
                gfx.DrawImage(Resources.SliderThumb, new Rectangle(0, 0, TempBitmap.Width, TempBitmap.Height), 0, 0, TempBitmap.Width, TempBitmap.Height, GraphicsUnit.Pixel, attributes);
                attributes.Dispose();
                attributes = null;

                // Scaling to the thumb rectangle happens here, as in the enabled path.
                e.Graphics.DrawImage(TempBitmap, SpectrumSmoothingSlider_ThumbRect.X, SpectrumSmoothingSlider_ThumbRect.Y, SpectrumSmoothingSlider_ThumbRect.Width, SpectrumSmoothingSlider_ThumbRect.Height);

                TempBitmap.Dispose();
                TempBitmap = null;
            }
        }

        /// <summary>
        /// Starts a drag only on a left-button press inside the thumb rectangle stored by the last
        /// paint. A press on the track outside the thumb does nothing. The grip offset is the
        /// pointer's distance from the thumb centre, so grabbing off-centre doesn't make the thumb
        /// jump. With the thumb at X = 90 and width 20, a press at x = 95 gives down_x = 95 − 100 =
        /// −5.
        /// </summary>
        private void SpectrumSmoothingSlider_MouseDown(object sender, MouseEventArgs e)
        {
            checked
            {
                if (sender == null)
                {
                    return;
                }
                if (sender.GetType() != typeof(PictureBox))
                {
                    return;
                }
                PictureBox sliderPictureBox = (PictureBox)sender;

                if (e.Button != MouseButtons.Left)
                {
                    return;
                }
                // Rectangle.IsEmpty is true only when all four fields are zero, so this skips
                // hit-testing against a rectangle that no paint has set.
                if (SpectrumSmoothingSlider_ThumbRect.IsEmpty)
                {
                    return;
                }
                // Contains includes the left and top edges but not the right and bottom ones, so x
                // = X + Width is outside the thumb.
                if (SpectrumSmoothingSlider_ThumbRect.Contains(e.X, e.Y))
                {
                    // Width / 2 and Height / 2 are integer divisions, so for an odd size the
                    // centre is rounded down.
                    SpectrumSmoothingSlider_down_x = e.X - (SpectrumSmoothingSlider_ThumbRect.Left + SpectrumSmoothingSlider_ThumbRect.Width / 2);
                    SpectrumSmoothingSlider_down_y = e.Y - (SpectrumSmoothingSlider_ThumbRect.Top + SpectrumSmoothingSlider_ThumbRect.Height / 2);
                    SpectrumSmoothingSlider_down = true;
                    sliderPictureBox.Cursor = Cursors.Hand;
                    return;
                }
            }
        }

        /// <summary>
        /// While a drag is active, maps the pointer to a smoothing value from 0 to 100 and writes
        /// it to MainForm.SpectrumSmoothingValue on every move event. Without a drag, it only
        /// switches the cursor to a hand over the thumb and back to the default elsewhere. Unlike
        /// the other three sliders, the value is passed on as an unrounded float and is assigned
        /// even when it has not changed.
        /// </summary>
        private void SpectrumSmoothingSlider_MouseMove(object sender, MouseEventArgs e)
        {
            checked
            {
                if (sender == null)
                {
                    return;
                }
                if (sender.GetType() != typeof(PictureBox))
                {
                    return;
                }
                PictureBox sliderPictureBox = (PictureBox)sender;

                if (SpectrumSmoothingSlider_down)
                {
                    // e.X minus the grip offset is the X of the thumb centre.
                    int SliderThumbX = e.X - SpectrumSmoothingSlider_down_x;
                    // Subtracting half a thumb gives the thumb's left edge, and dividing by the
                    // free track width undoes the paint calculation. Continuing the example, a −5
                    // offset with the pointer at 125 gives a centre of 130 and a left edge of 120.
                    // That is 120 / 180 ≈ 0.667, so the value becomes about 66.7.
                    float SliderValue01 = (SliderThumbX - SpectrumSmoothingSlider_ThumbWidth / 2f) / (sliderPictureBox.Width - SpectrumSmoothingSlider_ThumbWidth);

                    // Dragging past either end of the track clamps the fraction to 0 or 1, keeping
                    // the value between 0 and 100.
                    if (SliderValue01 < 0f)
                    {
                        SliderValue01 = 0f;
                    }
                    if (SliderValue01 > 1f)
                    {
                        SliderValue01 = 1f;
                    }

                    SliderValue01 = (SliderValue01 * 100f) + 0f;
                    // The value goes to MainForm rather than to the _SpectrumSmoothingValue field
                    // that the paint reads.
                    MainForm.SpectrumSmoothingValue = SliderValue01;
                }
                else if (!SpectrumSmoothingSlider_ThumbRect.IsEmpty && SpectrumSmoothingSlider_ThumbRect.Contains(e.X, e.Y))
                {
                    sliderPictureBox.Cursor = Cursors.Hand;
                    return;
                }
                else
                {
                    sliderPictureBox.Cursor = Cursors.Default;
                    return;
                }
            }
        }

        /// <summary>
        /// Works like the zoom slider's release: any button ends the drag and sets both offsets to
        /// -1, but only a left release restores the default cursor.
        /// </summary>
        private void SpectrumSmoothingSlider_MouseUp(object sender, MouseEventArgs e)
        {
            checked
            {
                if (sender == null)
                {
                    return;
                }
                if (sender.GetType() != typeof(PictureBox))
                {
                    return;
                }
                PictureBox sliderPictureBox = (PictureBox)sender;

                SpectrumSmoothingSlider_down = false;
                SpectrumSmoothingSlider_down_x = -1;
                SpectrumSmoothingSlider_down_y = -1;
                if (e.Button != MouseButtons.Left)
                {
                    return;
                }

                sliderPictureBox.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Uses the same layout as the smoothing thumb, but over 0–255. A contrast of 51 on a
        /// 200-pixel control with a 20-pixel thumb gives 51 / 255 = 0.2 and X = Math.Round(0.2 ×
        /// 180) = 36.
        /// </summary>
        private void PanaGridContrastSlider_Paint(object sender, PaintEventArgs e)
        {
            checked
            {
                if (sender == null)
                {
                    return;
                }
                if (sender.GetType() != typeof(PictureBox))
                {
                    return;
                }
                PictureBox sliderPictureBox = (PictureBox)sender;

                float AvailableSliderWidth = sliderPictureBox.Width - PanaGridContrastSlider_ThumbWidth;
                float current_value_scaled01 = (_PanaGridContrast - 0f) / 255f;

                PanaGridContrastSlider_ThumbRect = default(Rectangle);
                PanaGridContrastSlider_ThumbRect.X = (int)Math.Round(current_value_scaled01 * AvailableSliderWidth);
                PanaGridContrastSlider_ThumbRect.Y = 0;
                PanaGridContrastSlider_ThumbRect.Width = (int)PanaGridContrastSlider_ThumbWidth;
                PanaGridContrastSlider_ThumbRect.Height = sliderPictureBox.Height - PanaGridContrastSlider_ThumbRect.Y * 2;

                float ThumbCenterY = sliderPictureBox.Height / 2f;
                float ThumbCenterX = PanaGridContrastSlider_ThumbWidth / 2f;

                // Disabled sliders take the half-brightness path below, which matches the
                // smoothing slider's.
                if (sliderPictureBox.Enabled)
                {
                    e.Graphics.DrawImage(Resources.SliderThumb, PanaGridContrastSlider_ThumbRect.X, PanaGridContrastSlider_ThumbRect.Y, PanaGridContrastSlider_ThumbRect.Width, PanaGridContrastSlider_ThumbRect.Height);
                    return;
                }

                float brightness = 1f; // no change
                float contrast = 0.5f;
                float gamma = 1f; // no change
                float adjustedBrightness = brightness - 1.0f;

                // create a color matrix object  
                float[][] colorMatix = {
                  new float[] {contrast, 0, 0, 0, 0},
                  new float[] {0, contrast, 0, 0, 0},
                  new float[] {0, 0, contrast, 0, 0},
                  new float[] {0, 0, 0, 1.0f, 0},
                  new float[] {adjustedBrightness, adjustedBrightness, adjustedBrightness, 0, 1}
                };

                Bitmap TempBitmap = new Bitmap(Resources.SliderThumb.Width, Resources.SliderThumb.Height, Resources.SliderThumb.PixelFormat);

                System.Drawing.Imaging.ImageAttributes attributes = new System.Drawing.Imaging.ImageAttributes();

                // set the color matrix attribute  
                attributes.ClearColorMatrix();
                attributes.SetColorMatrix(new System.Drawing.Imaging.ColorMatrix(colorMatix), System.Drawing.Imaging.ColorMatrixFlag.Default, System.Drawing.Imaging.ColorAdjustType.Bitmap);
                attributes.SetGamma(gamma, System.Drawing.Imaging.ColorAdjustType.Bitmap);

                Graphics gfx = Graphics.FromImage(TempBitmap);
                gfx.DrawImage(Resources.SliderThumb, new Rectangle(0, 0, TempBitmap.Width, TempBitmap.Height), 0, 0, TempBitmap.Width, TempBitmap.Height, GraphicsUnit.Pixel, attributes);
                attributes.Dispose();
                attributes = null;

                e.Graphics.DrawImage(TempBitmap, PanaGridContrastSlider_ThumbRect.X, PanaGridContrastSlider_ThumbRect.Y, PanaGridContrastSlider_ThumbRect.Width, PanaGridContrastSlider_ThumbRect.Height);

                TempBitmap.Dispose();
                TempBitmap = null;
            }
        }

        /// <summary>
        /// Arms a contrast drag on a left press inside the stored thumb rectangle. It keeps the
        /// pointer's offset from the thumb centre, so later moves follow the grip point instead of
        /// snapping the centre to the pointer.
        /// </summary>
        private void PanaGridContrastSlider_MouseDown(object sender, MouseEventArgs e)
        {
            checked
            {
                if (sender == null)
                {
                    return;
                }
                if (sender.GetType() != typeof(PictureBox))
                {
                    return;
                }
                PictureBox sliderPictureBox = (PictureBox)sender;

                if (e.Button != MouseButtons.Left)
                {
                    return;
                }
                if (PanaGridContrastSlider_ThumbRect.IsEmpty)
                {
                    return;
                }
                if (PanaGridContrastSlider_ThumbRect.Contains(e.X, e.Y))
                {
                    // For a 20×16 thumb at X = 36 the centre is (46, 8), so a press at (40, 5)
                    // stores offsets −6 and −3.
                    PanaGridContrastSlider_down_x = e.X - (PanaGridContrastSlider_ThumbRect.Left + PanaGridContrastSlider_ThumbRect.Width / 2);
                    PanaGridContrastSlider_down_y = e.Y - (PanaGridContrastSlider_ThumbRect.Top + PanaGridContrastSlider_ThumbRect.Height / 2);
                    PanaGridContrastSlider_down = true;
                    sliderPictureBox.Cursor = Cursors.Hand;
                    return;
                }
            }
        }

        /// <summary>
        /// During a drag, converts the pointer to a whole contrast from 0 to 255 and hands it to
        /// MainForm only when it differs from the current value, so moves that round to the same
        /// step assign nothing.
        /// </summary>
        private void PanaGridContrastSlider_MouseMove(object sender, MouseEventArgs e)
        {
            checked
            {
                if (sender == null)
                {
                    return;
                }
                if (sender.GetType() != typeof(PictureBox))
                {
                    return;
                }
                PictureBox sliderPictureBox = (PictureBox)sender;

                if (PanaGridContrastSlider_down)
                {
                    // Pointer x minus the stored offset gives back the thumb centre, as in the
                    // smoothing slider.
                    int SliderThumbX = e.X - PanaGridContrastSlider_down_x;
                    float SliderValue01 = (SliderThumbX - PanaGridContrastSlider_ThumbWidth / 2f) / (sliderPictureBox.Width - PanaGridContrastSlider_ThumbWidth);

                    if (SliderValue01 < 0f)
                    {
                        SliderValue01 = 0f;
                    }
                    if (SliderValue01 > 1f)
                    {
                        SliderValue01 = 1f;
                    }

                    // Math.Round on a double rounds halves to the even neighbour, so the midpoint
                    // fraction 0.5 gives 127.5, which rounds to 128.
                    SliderValue01 = (SliderValue01 * 255f) + 0f;
                    int NewPanaGridContrast = (int)Math.Round(SliderValue01);

                    if (MainForm.PanaGridContrast != NewPanaGridContrast)
                    {
                        MainForm.PanaGridContrast = NewPanaGridContrast;
                    }
                }
                else if (!PanaGridContrastSlider_ThumbRect.IsEmpty && PanaGridContrastSlider_ThumbRect.Contains(e.X, e.Y))
                {
                    sliderPictureBox.Cursor = Cursors.Hand;
                    return;
                }
                else
                {
                    sliderPictureBox.Cursor = Cursors.Default;
                    return;
                }
            }
        }

        /// <summary>
        /// Ends a contrast drag. The drag state is reset for any button, but the cursor is reset
        /// only on a left release.
        /// </summary>
        private void PanaGridContrastSlider_MouseUp(object sender, MouseEventArgs e)
        {
            checked
            {
                if (sender == null)
                {
                    return;
                }
                if (sender.GetType() != typeof(PictureBox))
                {
                    return;
                }
                PictureBox sliderPictureBox = (PictureBox)sender;

                PanaGridContrastSlider_down = false;
                PanaGridContrastSlider_down_x = -1;
                PanaGridContrastSlider_down_y = -1;
                if (e.Button != MouseButtons.Left)
                {
                    return;
                }

                sliderPictureBox.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Peak hold time runs from 1 to 50, so 1 is subtracted before dividing by the 49-unit
        /// span: 1 puts the thumb at X = 0 and 50 at the right end. A value of 25 on a 180-pixel
        /// free track gives 24 / 49 ≈ 0.49 and X = Math.Round(88.16) = 88.
        /// </summary>
        private void PeakHoldTimeSlider_Paint(object sender, PaintEventArgs e)
        {
            checked
            {
                if (sender == null)
                {
                    return;
                }
                if (sender.GetType() != typeof(PictureBox))
                {
                    return;
                }
                PictureBox sliderPictureBox = (PictureBox)sender;

                float AvailableSliderWidth = sliderPictureBox.Width - PeakHoldTimeSlider_ThumbWidth;
                float current_value_scaled01 = (_PeakHoldTime - 1f) / 49f;

                PeakHoldTimeSlider_ThumbRect = default(Rectangle);
                PeakHoldTimeSlider_ThumbRect.X = (int)Math.Round(current_value_scaled01 * AvailableSliderWidth);
                PeakHoldTimeSlider_ThumbRect.Y = 0;
                PeakHoldTimeSlider_ThumbRect.Width = (int)PeakHoldTimeSlider_ThumbWidth;
                PeakHoldTimeSlider_ThumbRect.Height = sliderPictureBox.Height - PeakHoldTimeSlider_ThumbRect.Y * 2;

                float ThumbCenterY = sliderPictureBox.Height / 2f;
                float ThumbCenterX = PeakHoldTimeSlider_ThumbWidth / 2f;

                if (sliderPictureBox.Enabled)
                {
                    e.Graphics.DrawImage(Resources.SliderThumb, PeakHoldTimeSlider_ThumbRect.X, PeakHoldTimeSlider_ThumbRect.Y, PeakHoldTimeSlider_ThumbRect.Width, PeakHoldTimeSlider_ThumbRect.Height);
                    return;
                }

                float brightness = 1f; // no change
                float contrast = 0.5f;
                float gamma = 1f; // no change
                float adjustedBrightness = brightness - 1.0f;

                // create a color matrix object  
                float[][] colorMatix = {
                  new float[] {contrast, 0, 0, 0, 0},
                  new float[] {0, contrast, 0, 0, 0},
                  new float[] {0, 0, contrast, 0, 0},
                  new float[] {0, 0, 0, 1.0f, 0},
                  new float[] {adjustedBrightness, adjustedBrightness, adjustedBrightness, 0, 1}
                };

                Bitmap TempBitmap = new Bitmap(Resources.SliderThumb.Width, Resources.SliderThumb.Height, Resources.SliderThumb.PixelFormat);

                System.Drawing.Imaging.ImageAttributes attributes = new System.Drawing.Imaging.ImageAttributes();

                // set the color matrix attribute  
                attributes.ClearColorMatrix();
                attributes.SetColorMatrix(new System.Drawing.Imaging.ColorMatrix(colorMatix), System.Drawing.Imaging.ColorMatrixFlag.Default, System.Drawing.Imaging.ColorAdjustType.Bitmap);
                attributes.SetGamma(gamma, System.Drawing.Imaging.ColorAdjustType.Bitmap);

                Graphics gfx = Graphics.FromImage(TempBitmap);
                gfx.DrawImage(Resources.SliderThumb, new Rectangle(0, 0, TempBitmap.Width, TempBitmap.Height), 0, 0, TempBitmap.Width, TempBitmap.Height, GraphicsUnit.Pixel, attributes);
                attributes.Dispose();
                attributes = null;

                e.Graphics.DrawImage(TempBitmap, PeakHoldTimeSlider_ThumbRect.X, PeakHoldTimeSlider_ThumbRect.Y, PeakHoldTimeSlider_ThumbRect.Width, PeakHoldTimeSlider_ThumbRect.Height);

                TempBitmap.Dispose();
                TempBitmap = null;
            }
        }

        /// <summary>
        /// Begins a peak-hold drag on a left press inside the last painted thumb. A press
        /// elsewhere, with another button or against an all-zero rectangle returns without setting
        /// the down flag.
        /// </summary>
        private void PeakHoldTimeSlider_MouseDown(object sender, MouseEventArgs e)
        {
            checked
            {
                if (sender == null)
                {
                    return;
                }
                if (sender.GetType() != typeof(PictureBox))
                {
                    return;
                }
                PictureBox sliderPictureBox = (PictureBox)sender;

                if (e.Button != MouseButtons.Left)
                {
                    return;
                }
                if (PeakHoldTimeSlider_ThumbRect.IsEmpty)
                {
                    return;
                }
                if (PeakHoldTimeSlider_ThumbRect.Contains(e.X, e.Y))
                {
                    PeakHoldTimeSlider_down_x = e.X - (PeakHoldTimeSlider_ThumbRect.Left + PeakHoldTimeSlider_ThumbRect.Width / 2);
                    PeakHoldTimeSlider_down_y = e.Y - (PeakHoldTimeSlider_ThumbRect.Top + PeakHoldTimeSlider_ThumbRect.Height / 2);
                    PeakHoldTimeSlider_down = true;
                    sliderPictureBox.Cursor = Cursors.Hand;
                    return;
                }
            }
        }

        /// <summary>
        /// Maps the drag position back onto 1–50 and writes MainForm.PeakHoldTime only when it
        /// changes; with no drag active it just tracks hover for the cursor.
        /// </summary>
        private void PeakHoldTimeSlider_MouseMove(object sender, MouseEventArgs e)
        {
            checked
            {
                if (sender == null)
                {
                    return;
                }
                if (sender.GetType() != typeof(PictureBox))
                {
                    return;
                }
                PictureBox sliderPictureBox = (PictureBox)sender;

                if (PeakHoldTimeSlider_down)
                {
                    int SliderThumbX = e.X - PeakHoldTimeSlider_down_x;
                    float SliderValue01 = (SliderThumbX - PeakHoldTimeSlider_ThumbWidth / 2f) / (sliderPictureBox.Width - PeakHoldTimeSlider_ThumbWidth);

                    if (SliderValue01 < 0f)
                    {
                        SliderValue01 = 0f;
                    }
                    if (SliderValue01 > 1f)
                    {
                        SliderValue01 = 1f;
                    }

                    // Scaling by 49 and adding 1 undoes the paint mapping, and the two ends give
                    // exactly 1 and 50. Halfway gives 25.5, which Math.Round takes to the even 26.
                    SliderValue01 = (SliderValue01 * 49f) + 1f;
                    int NewPeakHoldTime = (int)Math.Round(SliderValue01);

                    if (MainForm.PeakHoldTime != NewPeakHoldTime)
                    {
                        MainForm.PeakHoldTime = NewPeakHoldTime;
                    }
                }
                else if (!PeakHoldTimeSlider_ThumbRect.IsEmpty && PeakHoldTimeSlider_ThumbRect.Contains(e.X, e.Y))
                {
                    sliderPictureBox.Cursor = Cursors.Hand;
                    return;
                }
                else
                {
                    sliderPictureBox.Cursor = Cursors.Default;
                    return;
                }
            }
        }

        /// <summary>
        /// Clears the peak-hold drag for any button. After a non-left release the hand cursor stays
        /// until a later move outside the thumb resets it.
        /// </summary>
        private void PeakHoldTimeSlider_MouseUp(object sender, MouseEventArgs e)
        {
            checked
            {
                if (sender == null)
                {
                    return;
                }
                if (sender.GetType() != typeof(PictureBox))
                {
                    return;
                }
                PictureBox sliderPictureBox = (PictureBox)sender;

                PeakHoldTimeSlider_down = false;
                PeakHoldTimeSlider_down_x = -1;
                PeakHoldTimeSlider_down_y = -1;
                if (e.Button != MouseButtons.Left)
                {
                    return;
                }

                sliderPictureBox.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Grid step size spans 1 to 20. A step of 11 gives (11 − 1) / 19 ≈ 0.526 and, on a
        /// 180-pixel free track, X = Math.Round(94.74) = 95.
        /// </summary>
        private void SpectrumGridStepSizeSlider_Paint(object sender, PaintEventArgs e)
        {
            checked
            {
                if (sender == null)
                {
                    return;
                }
                if (sender.GetType() != typeof(PictureBox))
                {
                    return;
                }
                PictureBox sliderPictureBox = (PictureBox)sender;

                float AvailableSliderWidth = sliderPictureBox.Width - SpectrumGridStepSizeSlider_ThumbWidth;
                float current_value_scaled01 = (_SpectrumGridStepSize - 1f) / 19f;

                SpectrumGridStepSizeSlider_ThumbRect = default(Rectangle);
                SpectrumGridStepSizeSlider_ThumbRect.X = (int)Math.Round(current_value_scaled01 * AvailableSliderWidth);
                SpectrumGridStepSizeSlider_ThumbRect.Y = 0;
                SpectrumGridStepSizeSlider_ThumbRect.Width = (int)SpectrumGridStepSizeSlider_ThumbWidth;
                SpectrumGridStepSizeSlider_ThumbRect.Height = sliderPictureBox.Height - SpectrumGridStepSizeSlider_ThumbRect.Y * 2;

                float ThumbCenterY = sliderPictureBox.Height / 2f;
                float ThumbCenterX = SpectrumGridStepSizeSlider_ThumbWidth / 2f;

                if (sliderPictureBox.Enabled)
                {
                    e.Graphics.DrawImage(Resources.SliderThumb, SpectrumGridStepSizeSlider_ThumbRect.X, SpectrumGridStepSizeSlider_ThumbRect.Y, SpectrumGridStepSizeSlider_ThumbRect.Width, SpectrumGridStepSizeSlider_ThumbRect.Height);
                    return;
                }

                float brightness = 1f; // no change
                float contrast = 0.5f;
                float gamma = 1f; // no change
                float adjustedBrightness = brightness - 1.0f;

                // create a color matrix object  
                float[][] colorMatix = {
                  new float[] {contrast, 0, 0, 0, 0},
                  new float[] {0, contrast, 0, 0, 0},
                  new float[] {0, 0, contrast, 0, 0},
                  new float[] {0, 0, 0, 1.0f, 0},
                  new float[] {adjustedBrightness, adjustedBrightness, adjustedBrightness, 0, 1}
                };

                Bitmap TempBitmap = new Bitmap(Resources.SliderThumb.Width, Resources.SliderThumb.Height, Resources.SliderThumb.PixelFormat);

                System.Drawing.Imaging.ImageAttributes attributes = new System.Drawing.Imaging.ImageAttributes();

                // set the color matrix attribute  
                attributes.ClearColorMatrix();
                attributes.SetColorMatrix(new System.Drawing.Imaging.ColorMatrix(colorMatix), System.Drawing.Imaging.ColorMatrixFlag.Default, System.Drawing.Imaging.ColorAdjustType.Bitmap);
                attributes.SetGamma(gamma, System.Drawing.Imaging.ColorAdjustType.Bitmap);

                Graphics gfx = Graphics.FromImage(TempBitmap);
                gfx.DrawImage(Resources.SliderThumb, new Rectangle(0, 0, TempBitmap.Width, TempBitmap.Height), 0, 0, TempBitmap.Width, TempBitmap.Height, GraphicsUnit.Pixel, attributes);
                attributes.Dispose();
                attributes = null;

                e.Graphics.DrawImage(TempBitmap, SpectrumGridStepSizeSlider_ThumbRect.X, SpectrumGridStepSizeSlider_ThumbRect.Y, SpectrumGridStepSizeSlider_ThumbRect.Width, SpectrumGridStepSizeSlider_ThumbRect.Height);

                TempBitmap.Dispose();
                TempBitmap = null;
            }
        }

        /// <summary>
        /// Arms a grid-step drag under the same conditions as the other sliders: a left press
        /// inside a non-empty stored thumb rectangle.
        /// </summary>
        private void SpectrumGridStepSizeSlider_MouseDown(object sender, MouseEventArgs e)
        {
            checked
            {
                if (sender == null)
                {
                    return;
                }
                if (sender.GetType() != typeof(PictureBox))
                {
                    return;
                }
                PictureBox sliderPictureBox = (PictureBox)sender;

                if (e.Button != MouseButtons.Left)
                {
                    return;
                }
                if (SpectrumGridStepSizeSlider_ThumbRect.IsEmpty)
                {
                    return;
                }
                if (SpectrumGridStepSizeSlider_ThumbRect.Contains(e.X, e.Y))
                {
                    // The horizontal offset is taken from the integer centre Left + Width / 2, the
                    // same point the move handler adds the offset back to.
                    SpectrumGridStepSizeSlider_down_x = e.X - (SpectrumGridStepSizeSlider_ThumbRect.Left + SpectrumGridStepSizeSlider_ThumbRect.Width / 2);
                    SpectrumGridStepSizeSlider_down_y = e.Y - (SpectrumGridStepSizeSlider_ThumbRect.Top + SpectrumGridStepSizeSlider_ThumbRect.Height / 2);
                    SpectrumGridStepSizeSlider_down = true;
                    sliderPictureBox.Cursor = Cursors.Hand;
                    return;
                }
            }
        }

        /// <summary>
        /// Converts the drag position into a whole grid step from 1 to 20 and writes
        /// MainForm.SpectrumGridStepSize only when the step changes, so moves within one step
        /// assign nothing.
        /// </summary>
        private void SpectrumGridStepSizeSlider_MouseMove(object sender, MouseEventArgs e)
        {
            checked
            {
                if (sender == null)
                {
                    return;
                }
                if (sender.GetType() != typeof(PictureBox))
                {
                    return;
                }
                PictureBox sliderPictureBox = (PictureBox)sender;

                if (SpectrumGridStepSizeSlider_down)
                {
                    int SliderThumbX = e.X - SpectrumGridStepSizeSlider_down_x;
                    float SliderValue01 = (SliderThumbX - SpectrumGridStepSizeSlider_ThumbWidth / 2f) / (sliderPictureBox.Width - SpectrumGridStepSizeSlider_ThumbWidth);

                    if (SliderValue01 < 0f)
                    {
                        SliderValue01 = 0f;
                    }
                    if (SliderValue01 > 1f)
                    {
                        SliderValue01 = 1f;
                    }

                    // Halfway along the track gives 0.5 × 19 + 1 = 10.5, which rounds to the even
                    // 10; the clamped ends give exactly 1 and 20.
                    SliderValue01 = (SliderValue01 * 19f) + 1f;
                    int NewSpectrumGridStepSize = (int)Math.Round(SliderValue01);

                    if (MainForm.SpectrumGridStepSize != NewSpectrumGridStepSize)
                    {
                        MainForm.SpectrumGridStepSize = NewSpectrumGridStepSize;
                    }
                }
                else if (!SpectrumGridStepSizeSlider_ThumbRect.IsEmpty && SpectrumGridStepSizeSlider_ThumbRect.Contains(e.X, e.Y))
                {
                    sliderPictureBox.Cursor = Cursors.Hand;
                    return;
                }
                else
                {
                    sliderPictureBox.Cursor = Cursors.Default;
                    return;
                }
            }
        }

        /// <summary>
        /// Ends a grid-step drag by resetting the down flag and both offsets whatever button was
        /// released; the cursor is reset only on a left release.
        /// </summary>
        private void SpectrumGridStepSizeSlider_MouseUp(object sender, MouseEventArgs e)
        {
            checked
            {
                if (sender == null)
                {
                    return;
                }
                if (sender.GetType() != typeof(PictureBox))
                {
                    return;
                }
                PictureBox sliderPictureBox = (PictureBox)sender;

                SpectrumGridStepSizeSlider_down = false;
                SpectrumGridStepSizeSlider_down_x = -1;
                SpectrumGridStepSizeSlider_down_y = -1;
                if (e.Button != MouseButtons.Left)
                {
                    return;
                }

                sliderPictureBox.Cursor = Cursors.Default;
            }
        }
    }
}
