/*
 * Shows a small borderless tool window where the user sets a threshold between 1 and 30 with a
 * hand-drawn slider, plus a button that writes the value 4. Slider drags and the Default button
 * write to MainForm.NB2Threshold, not to this form's own property. In the shown code this form's
 * NB2Threshold is set only from DoInit, and that setter is what updates the label and repaints the
 * thumb. The title bar is painted by hand, and its close-box rectangle, worked out during paint,
 * is what the mouse handlers use for hit tests and window dragging. Window moves and closing are
 * reported back to the main form.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics.CodeAnalysis;
using System.Xml.Serialization;

namespace SDRMAXII
{
    public partial class NB2Form : Form
    {
        // VARIABLES, ENUMS, STRUCTS, ETC.
        private Rectangle CloseRect = Rectangle.Empty;

        /// <summary>
        /// Owning main form; handlers read and write its threshold, visibility and position
        /// properties.
        /// </summary>
        private FormMain MainForm;

        /// <summary>
        /// Offset from the cursor's screen position to the form's top-left corner, captured on a
        /// title-bar press, so the window keeps the same grip point while dragged.
        /// </summary>
        private int TitleBarMouseDownDx;
        private int TitleBarMouseDownDy;
        /// <summary>
        /// True from a left press outside the close box until mouse up; while set, MouseMove drags
        /// the window instead of tracking hover.
        /// </summary>
        private bool TitleBarMouseDown;
        /// <summary>
        /// Whether the close box is highlighted; changed only on transitions so the title bar is
        /// not repainted on every move.
        /// </summary>
        private bool TitleBarMouseOverClose;

        private int _NB2Threshold = 4;

        /// <summary>
        /// Recomputed on every slider paint; it stays empty until the first paint, so MouseDown
        /// ignores presses before then.
        /// </summary>
        private Rectangle NB2ThresholdSlider_ThumbRect = new Rectangle(); // rendered on demand
        private bool NB2ThresholdSlider_down;
        /// <summary>
        /// Grab point relative to the thumb centre, reset to -1 on mouse up.
        /// </summary>
        private int NB2ThresholdSlider_down_x = -1;
        private int NB2ThresholdSlider_down_y = -1;
        /// <summary>
        /// Taken from the thumb image and used both for drawing and for turning mouse positions
        /// back into values.
        /// </summary>
        private float NB2ThresholdSlider_ThumbWidth = Properties.Resources.SliderThumb.Width;

        // CONSTRUCTION
        public NB2Form(FormMain main_form, int x, int y)
        {
            MainForm = main_form;
            InitializeComponent();

            // As owner, the main form keeps this tool window above it.
            Owner = main_form;

            // StartPosition is Manual, so these coordinates take effect; each assignment raises
            // Move, which copies them back into the main form.
            Left = x;
            Top = y;

            // Runs after InitializeComponent because the property setter touches the label and
            // slider.
            DoInit();
        }

        // EVENT HANDLERS
        private void NB2Form_Activated(object sender, EventArgs e)
        {
            pbTitleBar.BackgroundImage = Properties.Resources.TitleBarFocused;
            Opacity = 1.0;
        }

        private void NB2Form_Deactivate(object sender, EventArgs e)
        {
            // Skips work while the form is being disposed.
            if (Disposing) return;

            pbTitleBar.BackgroundImage = Properties.Resources.TitleBar;
            Opacity = 1.0;
        }

        private void NB2Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (Disposing) return;

            if (MainForm != null)
            {
                // Also reached from the close box, since Close() raises FormClosing.
                MainForm.FormOnClose(this);
            }
        }

        private void NB2Form_Move(object sender, EventArgs e)
        {
            if (Disposing) return;

            if (MainForm != null)
            {
                MainForm.NB2Form_Left = Left;
                MainForm.NB2Form_Top = Top;
            }
        }

        // INTERNAL METHODS
        private void DoInit()
        {
            if (MainForm == null) return;

            // Goes through the property rather than the field so the label text and slider thumb
            // refresh.
            NB2Threshold = MainForm.NB2Threshold;
        }

        private void button_MouseDown(object sender, MouseEventArgs e)
        {
            if (sender == null) return;
            if (sender.GetType() != typeof(Button)) return;
            Button b = (Button)sender;

            // Pressed look; MouseUp restores ButtonUp1. The exact GetType check ignores Button
            // subclasses.
            b.BackgroundImage = Properties.Resources.ButtonDown2;
            b.ForeColor = Color.White;
            // Update repaints at once, so the pressed image shows before the Click handler runs.
            b.Update();
        }

        private void button_MouseUp(object sender, MouseEventArgs e)
        {
            if (sender == null) return;
            if (sender.GetType() != typeof(Button)) return;
            Button b = (Button)sender;

            b.BackgroundImage = Properties.Resources.ButtonUp1;
            b.ForeColor = Color.White;
            b.Update();
        }

        private void NB2DefaultButton_Click(object sender, EventArgs e)
        {
            // Writes to the main form only; this form's slider and label change only when its own
            // NB2Threshold is assigned.
            MainForm.NB2Threshold = 4;
        }

        private void pbNB2Slider_Paint(object sender, PaintEventArgs e)
        {
            NB2ThresholdSlider_Paint(sender, e);
        }

        private void pbNB2Slider_MouseDown(object sender, MouseEventArgs e)
        {
            NB2ThresholdSlider_MouseDown(sender, e);
        }

        private void pbNB2Slider_MouseMove(object sender, MouseEventArgs e)
        {
            NB2ThresholdSlider_MouseMove(sender, e);
        }

        private void pbNB2Slider_MouseUp(object sender, MouseEventArgs e)
        {
            NB2ThresholdSlider_MouseUp(sender, e);
        }

        // PROPERTIES
        public int NB2Threshold
        {
            get { return _NB2Threshold; }
            // No clamping here; a value of 4 gives the label text "THRESHOLD 4".
            set
            {
                _NB2Threshold = value;
                ThresholdLabel.Text = "THRESHOLD " + _NB2Threshold.ToString();

                // Invalidate triggers NB2ThresholdSlider_Paint, which places the thumb from the
                // new value.
                pbNB2Slider.Invalidate();
            }
        }

        private void pbTitleBar_Paint(object sender, PaintEventArgs e)
        {
            if (sender == null) return;
            if (sender.GetType() != typeof(PictureBox)) return;
            PictureBox control = (PictureBox)sender;

            e.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;

            Font f = new Font("Tahoma", 8, FontStyle.Regular, GraphicsUnit.Point);
            String s = Text;
            SizeF sz = e.Graphics.MeasureString(s, f);

            int sx = 5;
            // Centres the text vertically, e.g. a 16-pixel bar and 13-pixel text give 1 + (int)1.5
            // = 2.
            int sy = 1 + (int)((control.Height - sz.Height) / 2.0);

            // Draws a black copy one pixel down and right as a shadow under the beige text.
            e.Graphics.DrawString(s, f, new SolidBrush(Color.Black), sx + 1, sy + 1);
            e.Graphics.DrawString(s, f, new SolidBrush(Color.Beige), sx, sy);

            // Close box is a square inset 2 pixels from the top, bottom and right edge; for a
            // 220x16 bar it is 12x12 at X = 220 - 2 - 12 = 206.
            CloseRect.Y = 2;
            CloseRect.Width = control.Height - CloseRect.Y * 2;
            CloseRect.Height = CloseRect.Width;
            CloseRect.X = control.Width - CloseRect.Y - CloseRect.Width;

            if (TitleBarMouseOverClose)
            {
                e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(100, 255, 255, 255)), CloseRect);
            }

            // The two diagonals of the X are inset 2 more pixels inside the close box.
            e.Graphics.DrawLine(new Pen(Color.Beige, 1.8f), CloseRect.Left + 2, CloseRect.Top + 2, CloseRect.Right - 2, CloseRect.Bottom - 2);
            e.Graphics.DrawLine(new Pen(Color.Beige, 1.8f), CloseRect.Left + 2, CloseRect.Bottom - 2, CloseRect.Right - 2, CloseRect.Top + 2);


            // Restores default modes on the shared Graphics after drawing.
            e.Graphics.InterpolationMode = InterpolationMode.Default;
            e.Graphics.SmoothingMode = SmoothingMode.Default;
        }

        private void pbTitleBar_MouseDown(object sender, MouseEventArgs e)
        {
            BringToFront();

            if (e.Button == MouseButtons.Left)
            {
                // The main form's visibility flag is cleared before Close(), which then raises
                // FormClosing and FormOnClose.
                if (!CloseRect.IsEmpty && CloseRect.Contains(e.X, e.Y))
                {
                    Cursor = Cursors.Default;
                    MainForm.NB2Form_Visible = false;
                    Close();
                    return;
                }

                // Screen coordinates, e.g. cursor at 500 with Left 450 stores 50; a later cursor
                // at 600 then moves Left to 550.
                TitleBarMouseDownDx = Cursor.Position.X - Left;
                TitleBarMouseDownDy = Cursor.Position.Y - Top;
                TitleBarMouseDown = true;
                Cursor = Cursors.Hand;
            }
        }

        private void pbTitleBar_MouseMove(object sender, MouseEventArgs e)
        {
            if (TitleBarMouseDown)
            {
                // Dragging drops any close-box highlight.
                if (TitleBarMouseOverClose)
                {
                    TitleBarMouseOverClose = false;
                    pbTitleBar.Invalidate();
                }

                Left = Cursor.Position.X - TitleBarMouseDownDx;
                Top = Cursor.Position.Y - TitleBarMouseDownDy;

                return;
            }

            // e.X and e.Y are in title-bar coordinates, the same space CloseRect was computed in.
            if (!CloseRect.IsEmpty && CloseRect.Contains(e.X, e.Y))
            {
                Cursor = Cursors.Hand;

                if (!TitleBarMouseOverClose)
                {
                    TitleBarMouseOverClose = true;
                    pbTitleBar.Invalidate();
                }

                return;
            }

            if (TitleBarMouseOverClose)
            {
                TitleBarMouseOverClose = false;
                pbTitleBar.Invalidate();
            }

            Cursor = Cursors.Default;
        }

        private void pbTitleBar_MouseUp(object sender, MouseEventArgs e)
        {
            // Ends a drag for any mouse button.
            TitleBarMouseDown = false;
            Cursor = Cursors.Default;
        }

        private void pbTitleBar_MouseLeave(object sender, EventArgs e)
        {
            // Clears the highlight so it does not stay on after the pointer leaves.
            Cursor = Cursors.Default;

            if (TitleBarMouseOverClose)
            {
                TitleBarMouseOverClose = false;
                pbTitleBar.Invalidate();
            }
        }

        private void NB2ThresholdSlider_Paint(object sender, PaintEventArgs e)
        {
            if (sender == null) return;
            if (sender.GetType() != typeof(PictureBox)) return;
            PictureBox control = (PictureBox)sender;

            // trackw is how far the thumb's left edge can travel; values 1 to 30 map to 0 to 1 of
            // it. With a 20-pixel thumb in a 220-pixel box, 4 gives 3/29 * 200, rounded to X = 21.
            float trackw = control.Width - NB2ThresholdSlider_ThumbWidth;
            float barpos = (_NB2Threshold - 1.0f) / 29.0f; // 29 === num. steps

            NB2ThresholdSlider_ThumbRect = new Rectangle();
            NB2ThresholdSlider_ThumbRect.X = (int)Math.Round(barpos * trackw);
            NB2ThresholdSlider_ThumbRect.Y = 0;
            NB2ThresholdSlider_ThumbRect.Width = (int)NB2ThresholdSlider_ThumbWidth;
            NB2ThresholdSlider_ThumbRect.Height = control.Height - NB2ThresholdSlider_ThumbRect.Y * 2;

            // Track line runs between the thumb centres at the two ends.
            float sy = control.Height / 2.0f;
            float sx1 = NB2ThresholdSlider_ThumbWidth / 2.0f;
            float sx2 = sx1 + trackw;
            e.Graphics.DrawLine(new Pen(Color.FromArgb(80, 80, 90)), sx1, sy, sx2, sy);

            if (control.Enabled)
            {
                e.Graphics.DrawImage(Properties.Resources.SliderThumb,
                    NB2ThresholdSlider_ThumbRect.X, NB2ThresholdSlider_ThumbRect.Y,
                    NB2ThresholdSlider_ThumbRect.Width, NB2ThresholdSlider_ThumbRect.Height);
            }
            else
            {
                // matrix:
                //  n n n 0 0 
                //  n n n 0 0 
                //  n n n 0 0 
                //  0 0 0 1 0
                //  a b c 0 1

                float aNormal = 1.0f;
                // Scales red, green and blue by 0.5 and leaves alpha as is; a1 is 0 and gamma 1.0,
                // so nothing else changes, e.g. a channel of 200 becomes 100.
                float aGray = 0.5f;
                float aGamma = 1.0f; // 1.0=normal
                float a1 = aNormal - 1.0f;

                float[][] matrix = new float[5][];
                matrix[0] = new float[] { aGray, 0.0f, 0.0f, 0.0f, 0.0f };
                matrix[1] = new float[] { 0.0f, aGray, 0.0f, 0.0f, 0.0f };
                matrix[2] = new float[] { 0.0f, 0.0f, aGray, 0.0f, 0.0f };
                matrix[3] = new float[] { 0.0f, 0.0f, 0.0f, aNormal, 0.0f };
                matrix[4] = new float[] { a1, a1, a1, 0.0f, 1.0f };

                // Off-screen bitmap with the thumb's size and pixel format; the dimmed thumb is
                // drawn into it, then stretched into the thumb rectangle, then disposed.
                Bitmap bmp = new Bitmap(
                    Properties.Resources.SliderThumb.Width,
                    Properties.Resources.SliderThumb.Height,
                    Properties.Resources.SliderThumb.PixelFormat);

                ImageAttributes attributes = new ImageAttributes();
                attributes.ClearColorMatrix();
                attributes.SetColorMatrix(
                    new ColorMatrix(matrix),
                    ColorMatrixFlag.Default,
                    ColorAdjustType.Bitmap);
                attributes.SetGamma(
                    aGamma,
                    ColorAdjustType.Bitmap);

                Graphics gBmp = Graphics.FromImage(bmp);
                gBmp.DrawImage(
                    Properties.Resources.SliderThumb,
                    new Rectangle(0, 0, bmp.Width, bmp.Height),
                    0, 0, bmp.Width, bmp.Height,
                    GraphicsUnit.Pixel,
                    attributes);

                attributes.Dispose();
                attributes = null;

                e.Graphics.DrawImage(
                    bmp,
                    NB2ThresholdSlider_ThumbRect.X, NB2ThresholdSlider_ThumbRect.Y,
                    NB2ThresholdSlider_ThumbRect.Width, NB2ThresholdSlider_ThumbRect.Height);

                bmp.Dispose();
                bmp = null;
            }
        }

        private void NB2ThresholdSlider_MouseDown(object sender, MouseEventArgs e)
        {
            if (sender == null) return;
            if (sender.GetType() != typeof(PictureBox)) return;
            PictureBox control = (PictureBox)sender;

            if (e.Button != MouseButtons.Left) return;
            // Empty before the first paint, so there is nothing to grab yet.
            if (NB2ThresholdSlider_ThumbRect.IsEmpty) return;

            if (NB2ThresholdSlider_ThumbRect.Contains(e.X, e.Y)) // mouse is inside thumb area
            {
                // Offset of the click from the thumb centre, e.g. thumb X 21 with width 20 has
                // centre 31, so a click at 35 stores 4.
                NB2ThresholdSlider_down_x = e.X - (NB2ThresholdSlider_ThumbRect.Left + NB2ThresholdSlider_ThumbRect.Width / 2);
                NB2ThresholdSlider_down_y = e.Y - (NB2ThresholdSlider_ThumbRect.Top + NB2ThresholdSlider_ThumbRect.Height / 2);
                NB2ThresholdSlider_down = true;

                control.Cursor = Cursors.Hand;
            }
        }

        private void NB2ThresholdSlider_MouseMove(object sender, MouseEventArgs e)
        {
            if (sender == null) return;
            if (sender.GetType() != typeof(PictureBox)) return;
            PictureBox control = (PictureBox)sender;

            if (NB2ThresholdSlider_down)
            {
                int midx = e.X - NB2ThresholdSlider_down_x;

                // Inverse of the paint mapping, e.g. midx 31 with a 20-pixel thumb in 220 gives
                // 21/200 = 0.105, then 0.105 * 29 + 1 = 4.045, rounded to 4.
                float barpos = (midx - NB2ThresholdSlider_ThumbWidth / 2.0f) / (control.Width - NB2ThresholdSlider_ThumbWidth);
                if (barpos < 0f) barpos = 0f;
                if (barpos > 1f) barpos = 1f;
                barpos = barpos * 29.0f + 1.0f;

                int _thresh = (int)Math.Round(barpos);
                // Writes only when the rounded value changes.
                if (MainForm.NB2Threshold != _thresh) MainForm.NB2Threshold = _thresh;

                return;
            }

            // Hand cursor while hovering over the thumb without dragging.
            if (!NB2ThresholdSlider_ThumbRect.IsEmpty && NB2ThresholdSlider_ThumbRect.Contains(e.X, e.Y))
            {
                control.Cursor = Cursors.Hand;
                return;
            }

            control.Cursor = Cursors.Default;
        }

        private void NB2ThresholdSlider_MouseUp(object sender, MouseEventArgs e)
        {
            if (sender == null) return;
            if (sender.GetType() != typeof(PictureBox)) return;
            PictureBox control = (PictureBox)sender;

            // Drag state is cleared for any button; the cursor is reset only on a left release.
            NB2ThresholdSlider_down = false;
            NB2ThresholdSlider_down_x = -1;
            NB2ThresholdSlider_down_y = -1;

            if (e.Button != MouseButtons.Left) return;

            control.Cursor = Cursors.Default;
        }
    }
}
