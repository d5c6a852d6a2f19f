using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace SDRMAXII
{
    public partial class DisplaySettingsForm : Form
    {
        /// <summary>
        /// Paints both threshold thumbs on one PictureBox and draws a bar between their centres. It
        /// also rebuilds both thumb rectangles, which the mouse handlers then use for hit-testing.
        /// So a drag cannot start before the first paint.
        /// </summary>
        private void WaterfallThresholdRangeSlider_Paint(object sender, PaintEventArgs e)
        {
            // Check the arguments for null
            if (sender == null) return;
            // This is an exact type match, so a control derived from PictureBox is ignored here
            // and in every handler below.
            if (sender.GetType() != typeof(PictureBox)) return;

            // Cast the sender object back to the correct type.
            PictureBox senderPictureBox = (PictureBox)sender;

            // Calculate total space available for positioning the thumb by taking the width of the control and deducting the width of the thumb 
            float TotalWidthAvailable = senderPictureBox.Width - WaterfallThresholdRangeSlider_ThumbWidth;

            // Calculate what percentage along we are with 'down'...
            float Percentage = (float)(_WaterfallThresholdLow - (-170.0D)) / 170.0F;

            // Convert that percentage to linear distance from left of control
            // using the integer class rect instead of the float based one
            // because we deal in whole pixels here...
            WaterfallThresholdLowSlider_ThumbRect = new Rectangle();
            // The low thumb maps -170..0 onto 0..TotalWidthAvailable. For example, low = -85 gives
            // 0.5, and with a 200 px box and a 20 px thumb that puts X at 90.
            WaterfallThresholdLowSlider_ThumbRect.X = (int)Math.Round(Percentage * TotalWidthAvailable);
            WaterfallThresholdLowSlider_ThumbRect.Y = 0;
            WaterfallThresholdLowSlider_ThumbRect.Width = (int)WaterfallThresholdRangeSlider_ThumbWidth;
            // Y is 0, so the thumb always fills the full control height.
            WaterfallThresholdLowSlider_ThumbRect.Height = senderPictureBox.Height - WaterfallThresholdLowSlider_ThumbRect.Y * 2;

            // The high thumb maps -160..+10 onto the same pixel span. For example, high = -75
            // gives (85)/170 = 0.5, so it is drawn at the same X as a low value of -85.
            Percentage = (float)(_WaterfallThresholdHigh - (-160.0)) / 170.0F;
            WaterfallThresholdHighSlider_ThumbRect = new Rectangle();
            WaterfallThresholdHighSlider_ThumbRect.X = (int)Math.Round(Percentage * TotalWidthAvailable);
            WaterfallThresholdHighSlider_ThumbRect.Y = 0;
            WaterfallThresholdHighSlider_ThumbRect.Width = (int)WaterfallThresholdRangeSlider_ThumbWidth;
            WaterfallThresholdHighSlider_ThumbRect.Height = senderPictureBox.Height - WaterfallThresholdHighSlider_ThumbRect.Y * 2;

            // Draw a Center line between the two thumbs            
            float CenterY = (float)(senderPictureBox.Height / 2.0F);
            float CenterXLowSlider = (float)(WaterfallThresholdRangeSlider_ThumbWidth / 2.0F);
            float CenterXHihgSlider = (float)((WaterfallThresholdRangeSlider_ThumbWidth / 2.0F) + TotalWidthAvailable);
            // The bar runs from the centre of the low thumb to the centre of the high thumb, so it
            // is drawn first and the thumbs paint over its ends.
            CenterXLowSlider = (float)(WaterfallThresholdLowSlider_ThumbRect.X + WaterfallThresholdLowSlider_ThumbRect.Width / 2.0F);
            CenterXHihgSlider = (float)(WaterfallThresholdHighSlider_ThumbRect.X + WaterfallThresholdHighSlider_ThumbRect.Width / 2.0F);
            using (Pen CenterLinePen = new Pen(Color.FromArgb(80, 80, 80), 5.0F))
            {
                e.Graphics.DrawLine(CenterLinePen, CenterXLowSlider, CenterY, CenterXHihgSlider, CenterY);
            }
            // Blit the thumb
            // Dim it using a ColorMatrix if we are disabled...
            if (senderPictureBox.Enabled == true)
            {
                e.Graphics.DrawImage(SDRMAXII.Properties.Resources.SliderThumb, WaterfallThresholdLowSlider_ThumbRect.X, WaterfallThresholdLowSlider_ThumbRect.Y, WaterfallThresholdLowSlider_ThumbRect.Width, WaterfallThresholdLowSlider_ThumbRect.Height);
            }
            else
            {
                // The matrix scales R, G and B by 0.5 and keeps alpha at 1. The offset row t is 0
                // and the gamma d is 1, so the only effect is halving the colour, which gives the
                // disabled look.
                float a = 1f, c = 0.5f, d = 1f, t = a - 1;
                float[][] GreyscaleColorMatrix = new float[5][];
                GreyscaleColorMatrix[0] = new float[] { c, 0f, 0f, 0f, 0f };
                GreyscaleColorMatrix[1] = new float[] { 0f, c, 0f, 0f, 0f };
                GreyscaleColorMatrix[2] = new float[] { 0, 0, c, 0, 0 };
                GreyscaleColorMatrix[3] = new float[] { 0, 0, 0, 1, 0 };
                GreyscaleColorMatrix[4] = new float[] { t, t, t, 0, 1 };
                // The scratch bitmap takes the resource's size and pixel format, so the dimmed
                // copy lines up one-to-one with the source before it is stretched into the thumb
                // rectangle.
                Bitmap bmp = new Bitmap(SDRMAXII.Properties.Resources.SliderThumb.Width, SDRMAXII.Properties.Resources.SliderThumb.Height, SDRMAXII.Properties.Resources.SliderThumb.PixelFormat);
                var ia = new System.Drawing.Imaging.ImageAttributes();
                ia.ClearColorMatrix();
                ia.SetColorMatrix(new System.Drawing.Imaging.ColorMatrix(GreyscaleColorMatrix), System.Drawing.Imaging.ColorMatrixFlag.Default, System.Drawing.Imaging.ColorAdjustType.Bitmap);
                ia.SetGamma(d, System.Drawing.Imaging.ColorAdjustType.Bitmap);
                Graphics g = Graphics.FromImage(bmp);
                g.DrawImage(SDRMAXII.Properties.Resources.SliderThumb, new Rectangle(0, 0, bmp.Width, bmp.Height), 0, 0, bmp.Width, bmp.Height, GraphicsUnit.Pixel, ia);
                ia.Dispose();
                ia = null;
                e.Graphics.DrawImage(bmp, WaterfallThresholdLowSlider_ThumbRect.X, WaterfallThresholdLowSlider_ThumbRect.Y, WaterfallThresholdLowSlider_ThumbRect.Width, WaterfallThresholdLowSlider_ThumbRect.Height);
                bmp.Dispose();
                bmp = null;
            }

            if (senderPictureBox.Enabled == true)
            {
                e.Graphics.DrawImage(SDRMAXII.Properties.Resources.SliderThumb, WaterfallThresholdHighSlider_ThumbRect.X, WaterfallThresholdHighSlider_ThumbRect.Y, WaterfallThresholdHighSlider_ThumbRect.Width, WaterfallThresholdHighSlider_ThumbRect.Height);
            }
            else
            {
                float a = 1f, c = 0.5f, d = 1f, t = a - 1;
                float[][] GrayScaleColorMatrix = new float[5][];
                GrayScaleColorMatrix[0] = new float[] { c, 0f, 0f, 0f, 0f };
                GrayScaleColorMatrix[1] = new float[] { 0f, c, 0f, 0f, 0f };
                GrayScaleColorMatrix[2] = new float[] { 0, 0, c, 0, 0 };
                GrayScaleColorMatrix[3] = new float[] { 0, 0, 0, 1, 0 };
                GrayScaleColorMatrix[4] = new float[] { t, t, t, 0, 1 };
                Bitmap bmp = new Bitmap(SDRMAXII.Properties.Resources.SliderThumb.Width, SDRMAXII.Properties.Resources.SliderThumb.Height, SDRMAXII.Properties.Resources.SliderThumb.PixelFormat);
                var ia = new System.Drawing.Imaging.ImageAttributes();
                ia.ClearColorMatrix();
                ia.SetColorMatrix(new System.Drawing.Imaging.ColorMatrix(GrayScaleColorMatrix), System.Drawing.Imaging.ColorMatrixFlag.Default, System.Drawing.Imaging.ColorAdjustType.Bitmap);
                ia.SetGamma(d, System.Drawing.Imaging.ColorAdjustType.Bitmap);
                Graphics g = Graphics.FromImage(bmp);
                g.DrawImage(SDRMAXII.Properties.Resources.SliderThumb, new Rectangle(0, 0, bmp.Width, bmp.Height), 0, 0, bmp.Width, bmp.Height, GraphicsUnit.Pixel, ia);
                ia.Dispose();
                ia = null;
                e.Graphics.DrawImage(bmp, WaterfallThresholdHighSlider_ThumbRect.X, WaterfallThresholdHighSlider_ThumbRect.Y, WaterfallThresholdHighSlider_ThumbRect.Width, WaterfallThresholdHighSlider_ThumbRect.Height);
                bmp.Dispose();
                bmp = null;
            }
        }

        /// <summary>
        /// Starts a drag when the left button goes down inside a thumb. It records the pointer's
        /// offset from the thumb centre so that the thumb does not jump to the cursor.
        /// </summary>
        private void WaterfallThresholdRangeSlider_MouseDown(object sender, MouseEventArgs e)
        {
            // Check the arguments for null
            if (sender == null) return;
            if (sender.GetType() != typeof(PictureBox)) return;

            // Cast the sender object back to the correct type.
            PictureBox senderPictureBox = (PictureBox)sender;

            // Only concern ourselves with left button down
            if (e.Button != MouseButtons.Left) return;

            // Make sure the thumb is actually matching the current position
            // else there is nowhere we can logically move from
            if (WaterfallThresholdLowSlider_ThumbRect.IsEmpty) return;
            // Both rectangles are empty until the first Paint, and there is nothing to drag before
            // then.
            if (WaterfallThresholdHighSlider_ThumbRect.IsEmpty) return;

            // If coordinates are inside thumb rectangle...
            if (WaterfallThresholdLowSlider_ThumbRect.Contains(e.X, e.Y))
            {
                // Calculate 'position' of MouseDown point along thumb
                // This is subtracted from any future Mouse Move Coords
                // to get a smooth relative thumb movement...
                WaterfallThresholdRangeSlider_down_x = e.X - (WaterfallThresholdLowSlider_ThumbRect.Left + (WaterfallThresholdLowSlider_ThumbRect.Width / 2));
                WaterfallThresholdRangeSlider_down_y = e.Y - (WaterfallThresholdLowSlider_ThumbRect.Top + (WaterfallThresholdLowSlider_ThumbRect.Height / 2));
                WaterfallThresholdRangeMinimumSlider_down = true;
                senderPictureBox.Cursor = Cursors.Hand; // Set Mouse Cursor to Hand to denote thumb is dragable
            }
            // If coordinates are inside thumb rectangle...
            if (WaterfallThresholdHighSlider_ThumbRect.Contains(e.X, e.Y))
            {
                // Calculate 'position' of MouseDown point along thumb
                // This is subtracted from any future Mouse Move Coords
                // to get a smooth relative thumb movement...
                WaterfallThresholdRangeSlider_down_x = e.X - (WaterfallThresholdHighSlider_ThumbRect.Left + (WaterfallThresholdHighSlider_ThumbRect.Width / 2));
                WaterfallThresholdRangeSlider_down_y = e.Y - (WaterfallThresholdHighSlider_ThumbRect.Top + (WaterfallThresholdHighSlider_ThumbRect.Height / 2));
                // If the thumbs overlap and the point is inside both, both flags get set.
                // MouseMove tests the minimum flag first, so the low thumb moves in that case.
                WaterfallThresholdRangeMaximumSlider_down = true;
                senderPictureBox.Cursor = Cursors.Hand; // Set Mouse Cursor to Hand to denote thumb is dragable
            }
        }

        /// <summary>
        /// While dragging, this converts the pointer X back into a threshold and writes it to
        /// MainForm. Otherwise it only updates the cursor.
        /// </summary>
        private void WaterfallThresholdRangeSlider_MouseMove(object sender, MouseEventArgs e)
        {
            // Check the arguments for null
            if (sender == null) return;
            if (sender.GetType() != typeof(PictureBox)) return;

            // Cast the sender object back to the correct type.
            PictureBox senderPictureBox = (PictureBox)sender;

            // If we are draggin the thumb...
            if (WaterfallThresholdRangeMinimumSlider_down)
            {
                // Calculate where the dragged thumb should now be
                // by deducting any initial 'offset'
                // this will used to figure out a percentage of 'position'...
                int targetabsolutex = e.X - WaterfallThresholdRangeSlider_down_x;
                // This is the inverse of the Paint mapping. The thumb centre is (e.X minus the
                // grab offset), and half a thumb width is removed to get the left edge, which is
                // then divided by the travel width. For example, with a 200 px box and a 20 px
                // thumb, a centre at 100 gives (100 - 10) / 180 = 0.5.
                float targetpercentage = ((float)(targetabsolutex - WaterfallThresholdRangeSlider_ThumbWidth / 2.0F)) / (senderPictureBox.Width - WaterfallThresholdRangeSlider_ThumbWidth);

                // If percentage is outside of range 0-1, clamp it...
                if (targetpercentage < 0.0F)
                    targetpercentage = 0.0F;
                // Clamping keeps the value inside -170..0 even when the pointer leaves the
                // control.
                if (targetpercentage > 1.0F)
                    targetpercentage = 1.0F;

                // Convert the percentage to match between the start value and end values
                // for 'Low threshold' position...
                targetpercentage = (targetpercentage * 170) + (-170);

                // This keeps the low threshold at least 10 below the current high one, so the
                // thumbs can't cross. For example, with high = -50, low stops at -60.
                if (targetpercentage > _WaterfallThresholdHigh - 10)
                    targetpercentage = _WaterfallThresholdHigh - 10;

                // Calculate new position and update the state...
                int TargetWaterfallThresholdLow = (int)Math.Round(targetpercentage);

                // MainForm is only assigned when the rounded value actually changes, so sub-unit
                // pointer moves do not trigger repeated writes.
                if (MainForm.WaterfallThresholdLow != TargetWaterfallThresholdLow)
                    MainForm.WaterfallThresholdLow = TargetWaterfallThresholdLow;

            }
            else if (WaterfallThresholdRangeMaximumSlider_down)
            {
                // Calculate where the dragged thumb should now be
                // by deducting any initial 'offset'
                // this will used to figure out a percentage of 'position'...
                int targetabsolutex = e.X - WaterfallThresholdRangeSlider_down_x;
                float targetpercentage = ((float)(targetabsolutex - WaterfallThresholdRangeSlider_ThumbWidth / 2.0F)) / (senderPictureBox.Width - WaterfallThresholdRangeSlider_ThumbWidth);

                // If percentage is outside of range 0-1, clamp it...
                if (targetpercentage < 0.0F)
                    targetpercentage = 0.0F;
                if (targetpercentage > 1.0F)
                    targetpercentage = 1.0F;

                // Convert the percentage to match between the start value and end values
                // for 'High threshold' position...
                targetpercentage = (targetpercentage * 170) + (-160);

                // This keeps the high threshold at least 10 above the current low one. For
                // example, with low = -100, high cannot go below -90.
                if (targetpercentage < _WaterfallThresholdLow + 10)
                    targetpercentage = _WaterfallThresholdLow + 10;
                // Calculate new position and update the state...
                int TargetWaterfallThresholdHigh = (int)Math.Round(targetpercentage);

                // As with the low thumb, MainForm is only written on a change of the rounded
                // value.
                if (MainForm.WaterfallThresholdHigh != TargetWaterfallThresholdHigh)
                    MainForm.WaterfallThresholdHigh = TargetWaterfallThresholdHigh;

            }
            else
            {
                // Otherwise, user is just passing with the mouse, so check we have a thumb to 
                // drag and if we are inside the thumb, display 'drag hand',
                // else, nothing...
                if (true == !WaterfallThresholdLowSlider_ThumbRect.IsEmpty && WaterfallThresholdLowSlider_ThumbRect.Contains(e.X, e.Y))
                {
                    // The hand cursor shows over either thumb only when no drag is in progress.
                    senderPictureBox.Cursor = Cursors.Hand;
                }
                else if (true == !WaterfallThresholdHighSlider_ThumbRect.IsEmpty && WaterfallThresholdHighSlider_ThumbRect.Contains(e.X, e.Y))
                {
                    senderPictureBox.Cursor = Cursors.Hand;
                }
                else
                {
                    senderPictureBox.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Ends any drag on either thumb. The flags are cleared for every button, but the cursor is
        /// only reset for the left button.
        /// </summary>
        private void WaterfallThresholdRangeSlider_MouseUp(object sender, MouseEventArgs e)
        {
            // Check the arguments for null
            if (sender == null) return;
            if (sender.GetType() != typeof(PictureBox)) return;

            // Cast the sender object back to the correct type.
            PictureBox senderPictureBox = (PictureBox)sender;

            // Clear all our stored 'down' values for future calculations...
            WaterfallThresholdRangeMinimumSlider_down = false;
            WaterfallThresholdRangeMaximumSlider_down = false;
            // -1 marks that no drag offset is held.
            WaterfallThresholdRangeSlider_down_x = -1;
            WaterfallThresholdRangeSlider_down_y = -1;

            // Only concern ourselves whe the mouse button released is the left one...
            if (e.Button != MouseButtons.Left)
                return;

            // Restore mouse cursor back to normal on left mouse up...
            senderPictureBox.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Paints the single spectrum-average thumb and rebuilds its rectangle for hit-testing.
        /// </summary>
        private void SpectrumAverageCountSlider_Paint(object sender, PaintEventArgs e)
        {
            // Check the arguments for null
            if (sender == null) return;
            if (sender.GetType() != typeof(PictureBox)) return;

            // Cast the sender object back to the correct type.
            PictureBox senderPictureBox = (PictureBox)sender;

            // Calculate total space available for positioning the thumb by taking the width of the control and deducting the width of the thumb 
            float TotalWidthAvailable = senderPictureBox.Width - SpectrumAverageCountSlider_ThumbWidth;

            // Calculate what percentage along we are with 'down'...
            float Percentage = (float)(_SpectrumAverageCount - 1.0F) / 127.0F;

            // Convert that percentage to linear distance from left of control
            // using the integer class rect instead of the float based one
            // because we deal in whole pixels here...
            SpectrumAverageCountSlider_ThumbRect = new Rectangle();
            // The count runs from 1 to 128 across the travel. For example, a count of 64 gives
            // 63/127, which is about 0.496, so with 180 px of travel X is 89.
            SpectrumAverageCountSlider_ThumbRect.X = (int)Math.Round(Percentage * TotalWidthAvailable);
            SpectrumAverageCountSlider_ThumbRect.Y = 0;
            SpectrumAverageCountSlider_ThumbRect.Width = (int)SpectrumAverageCountSlider_ThumbWidth;
            SpectrumAverageCountSlider_ThumbRect.Height = senderPictureBox.Height - SpectrumAverageCountSlider_ThumbRect.Y * 2;

            float CenterY = (float)(senderPictureBox.Height / 2.0F);
            float x1 = (float)(SpectrumAverageCountSlider_ThumbWidth / 2.0F);

            // Blit the thumb
            // Dim it using a ColorMatrix if we are disabled...
            if (senderPictureBox.Enabled == true)
            {
                e.Graphics.DrawImage(SDRMAXII.Properties.Resources.SliderThumb, SpectrumAverageCountSlider_ThumbRect.X, SpectrumAverageCountSlider_ThumbRect.Y, SpectrumAverageCountSlider_ThumbRect.Width, SpectrumAverageCountSlider_ThumbRect.Height);
            }
            else
            {
                float a = 1f, c = 0.5f, d = 1f, t = a - 1;
                float[][] GrayScaleColorMatrix = new float[5][];
                GrayScaleColorMatrix[0] = new float[] { c, 0f, 0f, 0f, 0f };
                GrayScaleColorMatrix[1] = new float[] { 0f, c, 0f, 0f, 0f };
                GrayScaleColorMatrix[2] = new float[] { 0, 0, c, 0, 0 };
                GrayScaleColorMatrix[3] = new float[] { 0, 0, 0, 1, 0 };
                GrayScaleColorMatrix[4] = new float[] { t, t, t, 0, 1 };
                Bitmap bmp = new Bitmap(SDRMAXII.Properties.Resources.SliderThumb.Width, SDRMAXII.Properties.Resources.SliderThumb.Height, SDRMAXII.Properties.Resources.SliderThumb.PixelFormat);
                var ia = new System.Drawing.Imaging.ImageAttributes();
                ia.ClearColorMatrix();
                ia.SetColorMatrix(new System.Drawing.Imaging.ColorMatrix(GrayScaleColorMatrix), System.Drawing.Imaging.ColorMatrixFlag.Default, System.Drawing.Imaging.ColorAdjustType.Bitmap);
                ia.SetGamma(d, System.Drawing.Imaging.ColorAdjustType.Bitmap);
                Graphics g = Graphics.FromImage(bmp);
                g.DrawImage(SDRMAXII.Properties.Resources.SliderThumb, new Rectangle(0, 0, bmp.Width, bmp.Height), 0, 0, bmp.Width, bmp.Height, GraphicsUnit.Pixel, ia);
                ia.Dispose();
                ia = null;
                e.Graphics.DrawImage(bmp, SpectrumAverageCountSlider_ThumbRect.X, SpectrumAverageCountSlider_ThumbRect.Y, SpectrumAverageCountSlider_ThumbRect.Width, SpectrumAverageCountSlider_ThumbRect.Height);
                bmp.Dispose();
                bmp = null;
            }
        }

        /// <summary>
        /// Starts an average-count drag and stores the grab offset from the thumb centre.
        /// </summary>
        private void SpectrumAverageCountSlider_MouseDown(object sender, MouseEventArgs e)
        {
            // Check the arguments for null
            if (sender == null) return;
            if (sender.GetType() != typeof(PictureBox)) return;

            // Cast the sender object back to the correct type.
            PictureBox senderPictureBox = (PictureBox)sender;

            // Only concern ourselves with left button down
            if (e.Button != MouseButtons.Left) return;

            // Make sure the thumb is actually matching the current position
            // else there is nowhere we can logically move from
            if (SpectrumAverageCountSlider_ThumbRect.IsEmpty) return;

            // If coordinates are inside thumb rectangle...
            if (SpectrumAverageCountSlider_ThumbRect.Contains(e.X, e.Y))
            {
                // Calculate 'position' of MouseDown point along thumb
                // This is subtracted from any future Mouse Move Coords
                // to get a smooth relative thumb movement...
                SpectrumAverageCountSlider_down_x = e.X - (SpectrumAverageCountSlider_ThumbRect.Left + (SpectrumAverageCountSlider_ThumbRect.Width / 2));
                SpectrumAverageCountSlider_down_y = e.Y - (SpectrumAverageCountSlider_ThumbRect.Top + (SpectrumAverageCountSlider_ThumbRect.Height / 2));

                // Set the 'down' offset...
                SpectrumAverageCountSlider_down = true;

                // Set Mouse Cursor to Hand to denote thumb is dragable
                senderPictureBox.Cursor = Cursors.Hand;
            }
        }

        /// <summary>
        /// While dragging, this maps the pointer X back to a count in 1..128 and passes it to
        /// MainForm.
        /// </summary>
        private void SpectrumAverageCountSlider_MouseMove(object sender, MouseEventArgs e)
        {
            // Check the arguments for null
            if (sender == null) return;
            if (sender.GetType() != typeof(PictureBox)) return;

            // Cast the sender object back to the correct type.
            PictureBox senderPictureBox = (PictureBox)sender;

            // If we are draggin the thumb...
            if (SpectrumAverageCountSlider_down)
            {
                // Calculate where the dragged thumb should now be
                // by deducting any initial 'offset'
                // this will used to figure out a percentage of 'position'...
                int targetabsolutex = e.X - SpectrumAverageCountSlider_down_x;
                // This uses the same inverse mapping as the threshold sliders: the thumb centre
                // minus half a thumb, divided by the width left after the thumb.
                float targetpercentage = ((float)(targetabsolutex - SpectrumAverageCountSlider_ThumbWidth / 2.0F)) / (senderPictureBox.Width - SpectrumAverageCountSlider_ThumbWidth);

                // If percentage is outside of range 0-1, clamp it...
                if (targetpercentage < 0.0F)
                    targetpercentage = 0.0F;
                // The clamp keeps the count inside 1..128 when the pointer leaves the box.
                if (targetpercentage > 1.0F)
                    targetpercentage = 1.0F;

                // Convert the percentage to match between the start value and end values
                // for 'Average count' position...
                targetpercentage = (targetpercentage * (128.0F - 1.0F)) + 1.0F;

                // Calculate new position and update the state...
                int TargetSpectrumAverageCount = (int)Math.Round(targetpercentage);

                // Math.Round rounds halves to even, so 64.5 becomes 64. MainForm is only written
                // when the result differs.
                if (MainForm.SpectrumAverageCount != TargetSpectrumAverageCount)
                    MainForm.SpectrumAverageCount = TargetSpectrumAverageCount;

            }
            else
            {
                // Otherwise, user is just passing with the mouse, so check we have a thumb to 
                // drag and if we are inside the thumb, display 'drag hand',
                // else, nothing...
                if (true == !SpectrumAverageCountSlider_ThumbRect.IsEmpty && SpectrumAverageCountSlider_ThumbRect.Contains(e.X, e.Y))
                {
                    senderPictureBox.Cursor = Cursors.Hand;
                }
                else
                {
                    senderPictureBox.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Clears the drag state on any button, but resets the cursor only for the left button.
        /// </summary>
        private void SpectrumAverageCountSlider_MouseUp(object sender, MouseEventArgs e)
        {
            // Check the arguments for null
            if (sender == null) return;
            if (sender.GetType() != typeof(PictureBox)) return;

            // Cast the sender object back to the correct type.
            PictureBox senderPictureBox = (PictureBox)sender;

            // Clear all our stored 'down' values for future calculations...
            SpectrumAverageCountSlider_down = false;
            SpectrumAverageCountSlider_down_x = -1;
            SpectrumAverageCountSlider_down_y = -1;

            // Only concern ourselves whe the mouse button released is the left one...
            if (e.Button != MouseButtons.Left)
                return;

            // Restore mouse cursor back to normal on left mouse up...
            senderPictureBox.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Paints the waterfall-rate thumb from _WaterfallAverageCount over the range 1..25.
        /// </summary>
        private void WaterfallMaxUpdateRatePerSecSlider_Paint(object sender, PaintEventArgs e)
        {
            // Check the arguments for null
            if (sender == null) return;
            if (sender.GetType() != typeof(PictureBox)) return;

            // Cast the sender object back to the correct type.
            PictureBox senderPictureBox = (PictureBox)sender;

            // Calculate total space available for positioning the thumb by taking the width of the control and deducting the width of the thumb 
            float TotalWidthAvailable = senderPictureBox.Width - WaterfallMaxUpdateRatePerSecSlider_ThumbWidth;

            // Calculate what percentage along we are with 'down'...
            float Percentage = (float)(_WaterfallAverageCount - 1.0F) / 24.0F;

            // Convert that percentage to linear distance from left of control
            // using the integer class rect instead of the float based one
            // because we deal in whole pixels here...
            WaterfallMaxUpdateRatePerSecSlider_ThumbRect = new Rectangle();
            // For example, a value of 13 gives 12/24 = 0.5, which puts X at the middle of the
            // travel.
            WaterfallMaxUpdateRatePerSecSlider_ThumbRect.X = (int)Math.Round(Percentage * TotalWidthAvailable);
            WaterfallMaxUpdateRatePerSecSlider_ThumbRect.Y = 0;
            WaterfallMaxUpdateRatePerSecSlider_ThumbRect.Width = (int)WaterfallMaxUpdateRatePerSecSlider_ThumbWidth;
            WaterfallMaxUpdateRatePerSecSlider_ThumbRect.Height = senderPictureBox.Height - WaterfallMaxUpdateRatePerSecSlider_ThumbRect.Y * 2;

            float CenterY = (float)(senderPictureBox.Height / 2.0F);
            float x1 = (float)(WaterfallMaxUpdateRatePerSecSlider_ThumbWidth / 2.0F);

            // Blit the thumb
            // Dim it using a ColorMatrix if we are disabled...
            if (senderPictureBox.Enabled == true)
            {
                e.Graphics.DrawImage(SDRMAXII.Properties.Resources.SliderThumb, WaterfallMaxUpdateRatePerSecSlider_ThumbRect.X, WaterfallMaxUpdateRatePerSecSlider_ThumbRect.Y, WaterfallMaxUpdateRatePerSecSlider_ThumbRect.Width, WaterfallMaxUpdateRatePerSecSlider_ThumbRect.Height);
            }
            else
            {
                float a = 1f, c = 0.5f, d = 1f, t = a - 1;
                float[][] GrayScaleColorMatrix = new float[5][];
                GrayScaleColorMatrix[0] = new float[] { c, 0f, 0f, 0f, 0f };
                GrayScaleColorMatrix[1] = new float[] { 0f, c, 0f, 0f, 0f };
                GrayScaleColorMatrix[2] = new float[] { 0, 0, c, 0, 0 };
                GrayScaleColorMatrix[3] = new float[] { 0, 0, 0, 1, 0 };
                GrayScaleColorMatrix[4] = new float[] { t, t, t, 0, 1 };
                Bitmap bmp = new Bitmap(SDRMAXII.Properties.Resources.SliderThumb.Width, SDRMAXII.Properties.Resources.SliderThumb.Height, SDRMAXII.Properties.Resources.SliderThumb.PixelFormat);
                var ia = new System.Drawing.Imaging.ImageAttributes();
                ia.ClearColorMatrix();
                ia.SetColorMatrix(new System.Drawing.Imaging.ColorMatrix(GrayScaleColorMatrix), System.Drawing.Imaging.ColorMatrixFlag.Default, System.Drawing.Imaging.ColorAdjustType.Bitmap);
                ia.SetGamma(d, System.Drawing.Imaging.ColorAdjustType.Bitmap);
                Graphics g = Graphics.FromImage(bmp);
                g.DrawImage(SDRMAXII.Properties.Resources.SliderThumb, new Rectangle(0, 0, bmp.Width, bmp.Height), 0, 0, bmp.Width, bmp.Height, GraphicsUnit.Pixel, ia);
                ia.Dispose();
                ia = null;
                e.Graphics.DrawImage(bmp, WaterfallMaxUpdateRatePerSecSlider_ThumbRect.X, WaterfallMaxUpdateRatePerSecSlider_ThumbRect.Y, WaterfallMaxUpdateRatePerSecSlider_ThumbRect.Width, WaterfallMaxUpdateRatePerSecSlider_ThumbRect.Height);
                bmp.Dispose();
                bmp = null;
            }
        }

        /// <summary>
        /// Starts a drag on the waterfall-rate thumb and stores the grab offset.
        /// </summary>
        private void WaterfallMaxUpdateRatePerSecSlider_MouseDown(object sender, MouseEventArgs e)
        {
            // Check the arguments for null
            if (sender == null) return;
            if (sender.GetType() != typeof(PictureBox)) return;

            // Cast the sender object back to the correct type.
            PictureBox senderPictureBox = (PictureBox)sender;

            // Only concern ourselves with left button down
            if (e.Button != MouseButtons.Left) return;

            // Make sure the thumb is actually matching the current position
            // else there is nowhere we can logically move from
            if (WaterfallMaxUpdateRatePerSecSlider_ThumbRect.IsEmpty) return;

            // If coordinates are inside thumb rectangle...
            if (WaterfallMaxUpdateRatePerSecSlider_ThumbRect.Contains(e.X, e.Y))
            {
                // Calculate 'position' of MouseDown point along thumb
                // This is subtracted from any future Mouse Move Coords
                // to get a smooth relative thumb movement...
                WaterfallMaxUpdateRatePerSecSlider_down_x = e.X - (WaterfallMaxUpdateRatePerSecSlider_ThumbRect.Left + (WaterfallMaxUpdateRatePerSecSlider_ThumbRect.Width / 2));
                WaterfallMaxUpdateRatePerSecSlider_down_y = e.Y - (WaterfallMaxUpdateRatePerSecSlider_ThumbRect.Top + (WaterfallMaxUpdateRatePerSecSlider_ThumbRect.Height / 2));

                // Set the 'down' offset...
                WaterfallMaxUpdateRatePerSecSlider_down = true;

                // Set Mouse Cursor to Hand to denote thumb is dragable
                senderPictureBox.Cursor = Cursors.Hand;
            }
        }

        /// <summary>
        /// While dragging, this maps the pointer X to a value in 1..25 and passes it to
        /// MainForm.WaterfallAverageCount.
        /// </summary>
        private void WaterfallMaxUpdateRatePerSecSlider_MouseMove(object sender, MouseEventArgs e)
        {
            // Check the arguments for null
            if (sender == null) return;
            if (sender.GetType() != typeof(PictureBox)) return;

            // Cast the sender object back to the correct type.
            PictureBox senderPictureBox = (PictureBox)sender;

            // If we are draggin the thumb...
            if (WaterfallMaxUpdateRatePerSecSlider_down)
            {
                // Calculate where the dragged thumb should now be
                // by deducting any initial 'offset'
                // this will used to figure out a percentage of 'position'...
                int targetabsolutex = e.X - WaterfallMaxUpdateRatePerSecSlider_down_x;
                // This uses the same inverse pixel-to-fraction mapping as the other sliders.
                float targetpercentage = ((float)(targetabsolutex - WaterfallMaxUpdateRatePerSecSlider_ThumbWidth / 2.0F)) / (senderPictureBox.Width - WaterfallMaxUpdateRatePerSecSlider_ThumbWidth);

                // If percentage is outside of range 0-1, clamp it...
                if (targetpercentage < 0.0F)
                    targetpercentage = 0.0F;
                if (targetpercentage > 1.0F)
                    targetpercentage = 1.0F;

                // Convert the percentage to match between the start value and end values
                // for 'Average count' position...
                targetpercentage = (targetpercentage * (25.0F - 1.0F)) + 1.0F;

                // Anything within 0.5 of the top is forced to 25. Without this, 24.5 would round
                // to even and land on 24, so the top value would be harder to reach.
                if (Math.Abs(targetpercentage - 25.0) <= 0.5)
                    targetpercentage = 25;

                // Calculate new position and update the state...
                int TargetWaterfallAverageCount = (int)Math.Round(targetpercentage);

                // MainForm is only written when the rounded value changes.
                if (MainForm.WaterfallAverageCount != TargetWaterfallAverageCount)
                    MainForm.WaterfallAverageCount = TargetWaterfallAverageCount;

            }
            else
            {
                // Otherwise, user is just passing with the mouse, so check we have a thumb to 
                // drag and if we are inside the thumb, display 'drag hand',
                // else, nothing...
                if (true == !WaterfallMaxUpdateRatePerSecSlider_ThumbRect.IsEmpty && WaterfallMaxUpdateRatePerSecSlider_ThumbRect.Contains(e.X, e.Y))
                {
                    senderPictureBox.Cursor = Cursors.Hand;
                }
                else
                {
                    senderPictureBox.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Clears the drag state for every button, and restores the cursor only on a left release.
        /// </summary>
        private void WaterfallMaxUpdateRatePerSecSlider_MouseUp(object sender, MouseEventArgs e)
        {
            // Check the arguments for null
            if (sender == null) return;
            if (sender.GetType() != typeof(PictureBox)) return;

            // Cast the sender object back to the correct type.
            PictureBox senderPictureBox = (PictureBox)sender;

            // Clear all our stored 'down' values for future calculations...
            WaterfallMaxUpdateRatePerSecSlider_down = false;
            WaterfallMaxUpdateRatePerSecSlider_down_x = -1;
            WaterfallMaxUpdateRatePerSecSlider_down_y = -1;

            // Only concern ourselves whe the mouse button released is the left one...
            if (e.Button != MouseButtons.Left)
                return;

            // Restore mouse cursor back to normal on left mouse up...
            senderPictureBox.Cursor = Cursors.Default;
        }
    }
}
