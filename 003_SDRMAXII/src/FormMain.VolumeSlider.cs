/*
 * Draws a volume slider thumb in a picture box and lets the user drag it. Paint maps
 * MainVolumeLeft through asqr_scale to a horizontal position and stores the thumb rectangle, which
 * the mouse handlers then use for hit testing. Dragging maps the thumb position back through
 * sqr_scale and writes MainVolumeLeft. When the box is disabled, a darkened copy of the thumb is
 * drawn.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using SDRMAXII.Properties;
using System.Drawing.Imaging;

namespace SDRMAXII
{
    public partial class FormMain
    {
        #region Volume Slider

        private void VolumeSlider_Paint(object sender, PaintEventArgs e)
        {

            if (sender == null) { return; }
            if (sender.GetType() != typeof(PictureBox)) { return; }
            PictureBox pb = (PictureBox)sender;

            // w is the thumb's travel in pixels. With pos at 0 the thumb sits at the left edge,
            // and with pos at 1 its left edge sits at the box width minus the thumb width.
            float w = pb.Width - VolumeSlider_ThumbWidth;
            float h = pb.Height / 2.0f;

            float thumb_width = (float)VolumeSlider_ThumbWidth;
            float thumb_half_width = thumb_width / 2.0f;

            float pos = MainVolumeLeft;
            pos = (float)asqr_scale(100.0, pos);
            pos *= 10.0f;

            float ofs = pos * w;

            // The rectangle is rebuilt on every paint. The mouse handlers depend on it, so until
            // the first paint it is empty and presses are ignored.
            VolumeSlider_ThumbRect = new Rectangle();
            VolumeSlider_ThumbRect.X = (int)Math.Round((double)(ofs));
            VolumeSlider_ThumbRect.Y = 0;
            VolumeSlider_ThumbRect.Width = (int)VolumeSlider_ThumbWidth;
            VolumeSlider_ThumbRect.Height = pb.Height - (VolumeSlider_ThumbRect.Y * 2);

            if (pb.Enabled == true)
            {
                e.Graphics.DrawImage(Resources.SliderThumb, VolumeSlider_ThumbRect.X, VolumeSlider_ThumbRect.Y, VolumeSlider_ThumbRect.Width, VolumeSlider_ThumbRect.Height);
            }
            else
            {
                // The colour matrix multiplies red, green and blue by 0.5, keeps alpha, and adds a
                // zero offset. The gamma of 1.0 makes no further change, so the thumb is drawn at
                // half brightness.
                float u = 1.0f;
                float v = 0.5f;
                float dim = 1.0f;
                float gs = (float)(u - 1.0f);

                float[][] am_matrix ={
                   new float[] {v, 0, 0, 0, 0},
                   new float[] {0, v, 0, 0, 0},
                   new float[] {0, 0, v, 0, 0},
                   new float[] {0, 0, 0, 1, 0},
                   new float[] {gs, gs, gs, 0, 1}};

                Bitmap b = new Bitmap(Resources.SliderThumb.Width, Resources.SliderThumb.Height, Resources.SliderThumb.PixelFormat);
                ImageAttributes image_attributes = new ImageAttributes();
                image_attributes.ClearColorMatrix();
                image_attributes.SetColorMatrix(new ColorMatrix(am_matrix),
                ColorMatrixFlag.Default,
                ColorAdjustType.Bitmap);
                image_attributes.SetGamma(dim, ColorAdjustType.Bitmap);
                Graphics g = Graphics.FromImage(b);
                g.DrawImage(Resources.SliderThumb,
                   new Rectangle(0, 0, b.Width, b.Height),
                   0, 0, b.Width, b.Height, GraphicsUnit.Pixel,
                   image_attributes);

                image_attributes.Dispose();
                image_attributes = null;

                e.Graphics.DrawImage(b, VolumeSlider_ThumbRect.X, VolumeSlider_ThumbRect.Y, VolumeSlider_ThumbRect.Width, VolumeSlider_ThumbRect.Height);

                b.Dispose();
                b = null;
            }
        }

        /// <summary>
        /// A left press only starts a drag when it lands on the thumb. The offset from the thumb
        /// centre is stored so that grabbing off-centre does not make the thumb jump.
        /// </summary>
        private void VolumeSlider_MouseDown(object sender, MouseEventArgs e)
        {

            if (sender == null) { return; }
            if (sender.GetType() != typeof(PictureBox)) { return; }
            PictureBox pb = (PictureBox)sender;

            if (e.Button != MouseButtons.Left) { return; }
            if (VolumeSlider_ThumbRect.IsEmpty == true) { return; }
            if (VolumeSlider_ThumbRect.Contains(e.X, e.Y) == false) { return; }
            pb.Cursor = Cursors.Hand;

            VolumeSlider_down_x = e.X - (VolumeSlider_ThumbRect.Left + (VolumeSlider_ThumbRect.Width / 2));
            VolumeSlider_down_y = e.Y - (VolumeSlider_ThumbRect.Top + (VolumeSlider_ThumbRect.Height / 2));
            VolumeSlider_down = true;
        }

        private void VolumeSlider_MouseMove(object sender, MouseEventArgs e)
        {

            if (sender == null) { return; }
            if (sender.GetType() != typeof(PictureBox)) { return; }
            PictureBox pb = (PictureBox)sender;

            if (VolumeSlider_down == false)
            {
                if (VolumeSlider_ThumbRect.IsEmpty == false && VolumeSlider_ThumbRect.Contains(e.X, e.Y) == true)
                {
                    pb.Cursor = Cursors.Hand;
                }
                else
                {
                    pb.Cursor = Cursors.Default;
                }
                return;
            }

            // Subtracting the grab offset gives the thumb centre, and subtracting half the thumb
            // width gives its left edge. That position over the travel is clamped to 0..1, passed
            // through sqr_scale with 100, then divided by 100.
            int x = e.X - VolumeSlider_down_x;
            float pos = ((float)(x - (Resources.SliderThumb.Width / 2))) / (pb.Width - Resources.SliderThumb.Width);
            if (pos < 0.0f) { pos = 0.0f; }
            if (pos > 1.0f) { pos = 1.0f; }
            pos = (float)sqr_scale(100.0, pos);
            pos /= 100.0f;
            MainVolumeLeft = pos;
        }

        private void VolumeSlider_MouseUp(object sender, MouseEventArgs e)
        {
            if (sender == null) { return; }
            if (sender.GetType() != typeof(PictureBox)) { return; }
            PictureBox pb = (PictureBox)sender;

            // Drag state resets on any button release, but the cursor is reset only for the left
            // button.
            VolumeSlider_down = false;
            VolumeSlider_down_x = -1;
            VolumeSlider_down_y = -1;

            if (e.Button != MouseButtons.Left) { return; }

            pb.Cursor = Cursors.Default;
        }

        #endregion
    }
}
