/*
 * Shows a borderless settings window with four custom-drawn sliders for the automatic noise/notch
 * filter: Delay and Taps as integers 1 to 512, Gain and Leak as floats from 1e-06 to 1.0. Each
 * slider's PictureBox forwards its Paint and mouse events to a matching set of private methods.
 * These draw a track line and a thumb image, start a drag only when the press lands on the thumb,
 * and turn the dragged position into a value written straight to FormMain. The form's own
 * ANFDelay, ANFTaps, ANFGain and ANFLeak properties hold what is drawn: setting one updates its
 * label and repaints its slider, and DoInit copies all four from FormMain once after construction.
 * A painted title bar stands in for the window frame, with dragging, a close box and focus
 * colouring, and window moves and closing are reported back to FormMain.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace SDRMAXII
{
    public partial class ANFForm : Form
    {
        #region Declarations

        /// <summary>
        /// Main window that receives slider values, the Default button's values, the window
        /// position and the visibility flag; it is checked for null in DoInit, Move and
        /// FormClosing.
        /// </summary>
        private FormMain MainForm;

        #region DelaySlider
        /// <summary>
        /// Thumb bounds in slider-box coordinates, rebuilt on every paint; it stays empty until the
        /// first paint, and mouse-down ignores presses while it is empty.
        /// </summary>
        private Rectangle ANFDelaySlider_ThumbRect = new Rectangle();

        /// <summary>
        /// True from a mouse-down on the thumb until the next mouse-up; while it is set, mouse
        /// moves drive the value instead of only the hover cursor.
        /// </summary>
        private bool ANFDelaySlider_down;
        /// <summary>
        /// Offset of the grab point from the thumb centre, so a drag keeps the thumb under the same
        /// spot of the pointer; reset to -1 on mouse-up.
        /// </summary>
        private int ANFDelaySlider_down_x = -1;
        private int ANFDelaySlider_down_y = -1;

        /// <summary>
        /// Thumb width in pixels, read from the SliderThumb resource; it is subtracted from the box
        /// width so the thumb's left edge travels only over width minus thumb width and the thumb
        /// stays inside the box.
        /// </summary>
        private float ANFDelaySlider_ThumbWidth = SDRMAXII.Properties.Resources.SliderThumb.Width / 1;
        #endregion

        #region TapsSlider
        /// <summary>
        /// Taps slider state, used exactly as the delay slider fields above.
        /// </summary>
        private Rectangle ANFTapsSlider_ThumbRect = new Rectangle();

        private bool ANFTapsSlider_down;
        private int ANFTapsSlider_down_x = -1;
        private int ANFTapsSlider_down_y = -1;

        private float ANFTapsSlider_ThumbWidth = SDRMAXII.Properties.Resources.SliderThumb.Width / 1;
        #endregion

        #region GainSlider
        /// <summary>
        /// Gain slider state, with the same roles as the delay slider fields.
        /// </summary>
        private Rectangle ANFGainSlider_ThumbRect = new Rectangle();

        private bool ANFGainSlider_down;
        private int ANFGainSlider_down_x = -1;
        private int ANFGainSlider_down_y = -1;

        private float ANFGainSlider_ThumbWidth = SDRMAXII.Properties.Resources.SliderThumb.Width / 1;
        #endregion

        #region LeakSlider
        /// <summary>
        /// Leak slider state, with the same roles as the delay slider fields.
        /// </summary>
        private Rectangle ANFLeakSlider_ThumbRect = new Rectangle();

        private bool ANFLeakSlider_down;
        private int ANFLeakSlider_down_x = -1;
        private int ANFLeakSlider_down_y = -1;

        private float ANFLeakSlider_ThumbWidth = SDRMAXII.Properties.Resources.SliderThumb.Width / 1;
        #endregion

        /// <summary>
        /// Values the sliders and labels currently show; they start at the same defaults the
        /// Default button writes to FormMain, and they should be changed through the public
        /// properties so the label and slider follow.
        /// </summary>
        private int _ANFDelay = 64;
        private int _ANFTaps = 256;
        private float _ANFGain = 0.005f;
        private float _ANFLeak = 0.01f;

        #endregion This

        #region Constructor

        //=======================================================
        //Constructor
        public ANFForm(FormMain main_form, int x, int y)
        {
            MainForm = main_form;
            // Must run before DoInit, because the property setters that DoInit calls write label
            // text and invalidate the slider boxes created here.
            InitializeComponent();
            // As an owned form, this window stays above the main window and is minimized and
            // closed along with it.
            this.Owner = main_form;
            // StartPosition is Manual in the designer, so these coordinates are used exactly as
            // given.
            this.Left = x;
            this.Top = y;

            DoInit();
        }

        #endregion

        #region Private Methods

        //======================================================
        //Form event handlers
        private void ANFForm_Activated(object sender, EventArgs e)
        {
            // Swaps in the focused title bar image; the title bar Paint draws the caption and
            // close box over whichever background is set.
            pbTitleBar.BackgroundImage = SDRMAXII.Properties.Resources.TitleBarFocused;
            this.Opacity = 1.0;
        }

        //======================================================
        private void ANFForm_Deactivate(object sender, EventArgs e)
        {
            // Deactivate can arrive while the form is being torn down; the guard keeps the title
            // bar untouched then.
            if (this.Disposing) return;
            pbTitleBar.BackgroundImage = SDRMAXII.Properties.Resources.TitleBar;
            this.Opacity = 1.0;
        }

        //======================================================
        //ANFForm event handlers
        private void ANFForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Hands this form to FormMain.FormOnClose before it closes; skipped while disposing or
            // when there is no main form.
            if (this.Disposing) return;
            if (MainForm != null) MainForm.FormOnClose(this);
        }

        private void ANFForm_Move(object sender, EventArgs e)
        {
            if (this.Disposing) return;
            if (MainForm != null)
            {
                // Keeps FormMain's copy of the window position current on every move, including
                // moves made by dragging the title bar.
                MainForm.ANFForm_Left = this.Left;
                MainForm.ANFForm_Top = this.Top;
            }
        }
        //======================================================
        // Initialization and Closing
        private void DoInit()
        {
            // Without a main form the field defaults stay in place and the value labels keep the
            // designer placeholder text, because no setter runs.
            if (MainForm == null) return;
            // Goes through the properties rather than the fields, so each label is filled and each
            // slider repainted.
            ANFDelay = MainForm.ANFDelay;
            ANFTaps = MainForm.ANFTaps;
            ANFGain = MainForm.ANFGain;
            ANFLeak = MainForm.ANFLeak;
        }


        //======================================================
        //Controls' handlers
        private void button_MouseDown(object sender, MouseEventArgs e)
        {
            // Shared press handler; the exact type test means only a plain Button sender changes,
            // not a subclass.
            if (sender == null) return;
            if (sender.GetType() != typeof(Button)) return;
            Button b = (Button)sender;
            // Pressed-look image; Update repaints the button at once instead of waiting for the
            // next paint cycle.
            b.BackgroundImage = SDRMAXII.Properties.Resources.ButtonDown2;
            b.ForeColor = Color.White;
            b.Update();
        }

        private void button_MouseUp(object sender, MouseEventArgs e)
        {
            if (sender == null) return;
            if (sender.GetType() != typeof(Button)) return;
            Button b = (Button)sender;
            // Restores the raised image that the designer sets.
            b.BackgroundImage = SDRMAXII.Properties.Resources.ButtonUp1;
            b.ForeColor = Color.White;
            b.Update();
        }
        
        private void ANFDefaultButton_Click(object sender, EventArgs e)
        {
            // Writes the defaults, which match the field initialisers, to FormMain only; this
            // form's thumbs and labels move only when its own ANFDelay, ANFTaps, ANFGain and
            // ANFLeak properties are set.
            MainForm.ANFDelay = 64;
            MainForm.ANFTaps = 256;
            MainForm.ANFGain = 0.005f;
            MainForm.ANFLeak = 0.01f;
        }

        private void pbANFDelaySlider_Paint(object sender, PaintEventArgs e)
        {
            // The pb-prefixed handlers are the ones the designer wires up; each forwards unchanged
            // to the slider method of the same name without the prefix.
            ANFDelaySlider_Paint(sender, e);
        }

        private void pbANFDelaySlider_MouseDown(object sender, MouseEventArgs e)
        {
            ANFDelaySlider_MouseDown(sender, e);
        }

        private void pbANFDelaySlider_MouseMove(object sender, MouseEventArgs e)
        {
            ANFDelaySlider_MouseMove(sender, e);
        }

        private void pbANFDelaySlider_MouseUp(object sender, MouseEventArgs e)
        {
            ANFDelaySlider_MouseUp(sender, e);
        }

        private void pbANFTapsSlider_Paint(object sender, PaintEventArgs e)
        {
            ANFTapsSlider_Paint(sender, e);
        }

        private void pbANFTapsSlider_MouseDown(object sender, MouseEventArgs e)
        {
            ANFTapsSlider_MouseDown(sender, e);
        }

        private void pbANFTapsSlider_MouseMove(object sender, MouseEventArgs e)
        {
            ANFTapsSlider_MouseMove(sender, e);
        }

        private void pbANFTapsSlider_MouseUp(object sender, MouseEventArgs e)
        {
            ANFTapsSlider_MouseUp(sender, e);
        }

        private void pbANFGainSlider_Paint(object sender, PaintEventArgs e)
        {
            ANFGainSlider_Paint(sender, e);
        }

        private void pbANFGainSlider_MouseDown(object sender, MouseEventArgs e)
        {
            ANFGainSlider_MouseDown(sender, e);
        }

        private void pbANFGainSlider_MouseMove(object sender, MouseEventArgs e)
        {
            ANFGainSlider_MouseMove(sender, e);
        }

        private void pbANFGainSlider_MouseUp(object sender, MouseEventArgs e)
        {
            ANFGainSlider_MouseUp(sender, e);
        }

        private void pbANFLeakSlider_Paint(object sender, PaintEventArgs e)
        {
            ANFLeakSlider_Paint(sender, e);
        }

        private void pbANFLeakSlider_MouseDown(object sender, MouseEventArgs e)
        {
            ANFLeakSlider_MouseDown(sender, e);
        }

        private void pbANFLeakSlider_MouseMove(object sender, MouseEventArgs e)
        {
            ANFLeakSlider_MouseMove(sender, e);
        }

        private void pbANFLeakSlider_MouseUp(object sender, MouseEventArgs e)
        {
            ANFLeakSlider_MouseUp(sender, e);
        }
        #endregion

        #region Slider Methods

        //======================================================
        //Delay slider
        private void ANFDelaySlider_Paint(object sender, PaintEventArgs e)
        {
            // The box size used for all layout comes from the sender, so any sender that is not
            // exactly a PictureBox is ignored.
            if (sender == null) return;
            if (sender.GetType() != typeof(PictureBox)) return;
            PictureBox pb = (PictureBox)sender;

            // Travel of the thumb's left edge: box width minus thumb width, so at pos 1 the
            // thumb's right edge meets the box edge.
            float range = pb.Width - ANFDelaySlider_ThumbWidth;
            // Maps Delay 1..512 onto 0..1; for the default 64, pos = 63/511 ≈ 0.1233, and with a
            // 198-pixel range the thumb's X becomes round(24.4) = 24. Values outside 1..512 are
            // not clamped and would put the thumb past the track ends.
            float pos = (_ANFDelay - 1f) / 511f;
            // Rebuilt on each paint so the hit-test rectangle used by the mouse handlers follows
            // both the value and the current box size.
            ANFDelaySlider_ThumbRect = new Rectangle();
            ANFDelaySlider_ThumbRect.X = (int)Math.Round((double)(pos * range));
            ANFDelaySlider_ThumbRect.Y = 0;
            ANFDelaySlider_ThumbRect.Width = (int)ANFDelaySlider_ThumbWidth;
            // Y is 0, so the thumb fills the whole box height, 10 pixels at the designer size.
            ANFDelaySlider_ThumbRect.Height = pb.Height - ANFDelaySlider_ThumbRect.Y * 2;

            // The track runs from the thumb centre at the minimum to the thumb centre at the
            // maximum, across the middle of the box.
            float lineY = pb.Height / 2f;
            float lineX1 = ANFDelaySlider_ThumbWidth / 2f;
            float lineX2 = lineX1 + range;
            e.Graphics.DrawLine(new Pen(Color.FromArgb(80, 80, 90)), lineX1, lineY, lineX2, lineY);

            // An enabled box draws the thumb image as is; the rest of the method runs only for a
            // disabled box.
            if (pb.Enabled)
            {
                e.Graphics.DrawImage(SDRMAXII.Properties.Resources.SliderThumb, ANFDelaySlider_ThumbRect.X, ANFDelaySlider_ThumbRect.Y, ANFDelaySlider_ThumbRect.Width, ANFDelaySlider_ThumbRect.Height);
                return;
            }

            //-------
            //Disabled: draw a dimmed thumb
            float brightness = 1.0f;
            // The colour matrix halves red, green and blue and keeps alpha; brightness 1.0 makes
            // the translation row all zeros and gamma 1.0 leaves tones unchanged, so a pixel of
            // (200, 180, 160) becomes (100, 90, 80).
            float contrast = 0.5f;
            float gamma = 1.0f;
            float adjustedBrightness = brightness - 1.0f;
            float[][] ptsArray =
            {
                new float[] { contrast, 0, 0, 0, 0 },
                new float[] { 0, contrast, 0, 0, 0 },
                new float[] { 0, 0, contrast, 0, 0 },
                new float[] { 0, 0, 0, 1.0f, 0 },
                new float[] { adjustedBrightness, adjustedBrightness, adjustedBrightness, 0, 1.0f }
            };
            // The dimmed copy is first rendered into a temporary bitmap with the thumb's size and
            // pixel format, then scaled into the thumb rectangle as in the enabled case.
            Bitmap thumb = SDRMAXII.Properties.Resources.SliderThumb;
            Bitmap bm = new Bitmap(thumb.Width, thumb.Height, thumb.PixelFormat);
            ImageAttributes imageAttributes = new ImageAttributes();
            imageAttributes.ClearColorMatrix();
            imageAttributes.SetColorMatrix(new ColorMatrix(ptsArray), ColorMatrixFlag.Default, ColorAdjustType.Bitmap);
            imageAttributes.SetGamma(gamma, ColorAdjustType.Bitmap);
            Graphics g = Graphics.FromImage(bm);
            // The source rectangle uses the new bitmap's size, which equals the thumb's, so the
            // whole image passes through the colour matrix.
            g.DrawImage(SDRMAXII.Properties.Resources.SliderThumb, new Rectangle(0, 0, bm.Width, bm.Height), 0, 0, bm.Width, bm.Height, GraphicsUnit.Pixel, imageAttributes);
            imageAttributes.Dispose();
            imageAttributes = null;
            e.Graphics.DrawImage(bm, ANFDelaySlider_ThumbRect.X, ANFDelaySlider_ThumbRect.Y, ANFDelaySlider_ThumbRect.Width, ANFDelaySlider_ThumbRect.Height);
            bm.Dispose();
            bm = null;
        }

        private void ANFDelaySlider_MouseDown(object sender, MouseEventArgs e)
        {
            if (sender == null) return;
            if (sender.GetType() != typeof(PictureBox)) return;
            PictureBox pb = (PictureBox)sender;

            // Only a left press can start a drag.
            if (e.Button != System.Windows.Forms.MouseButtons.Left) return;
            // Still empty before the first paint has placed the thumb.
            if (ANFDelaySlider_ThumbRect.IsEmpty) return;
            // Presses on the track outside the thumb do nothing; the thumb cannot be moved by
            // clicking beside it.
            if (ANFDelaySlider_ThumbRect.Contains(e.X, e.Y))
            {
                // Example: thumb at X 24 and width 10, press at x 27 gives an offset of 27 - (24 +
                // 5) = -2, which MouseMove subtracts back out.
                ANFDelaySlider_down_x = e.X - (ANFDelaySlider_ThumbRect.Left + ANFDelaySlider_ThumbRect.Width / 2);
                ANFDelaySlider_down_y = e.Y - (ANFDelaySlider_ThumbRect.Top + ANFDelaySlider_ThumbRect.Height / 2);
                ANFDelaySlider_down = true;
                pb.Cursor = Cursors.Hand;
            }
        }

        private void ANFDelaySlider_MouseMove(object sender, MouseEventArgs e)
        {
            if (sender == null) return;
            if (sender.GetType() != typeof(PictureBox)) return;
            PictureBox pb = (PictureBox)sender;

            // While dragging, the value follows the pointer; otherwise the method only updates the
            // hover cursor.
            if (ANFDelaySlider_down)
            {
                // Removing the grab offset gives the x where the thumb centre should be.
                int x = e.X - ANFDelaySlider_down_x;
                // Converts that centre to the thumb's left edge and divides by the travel range,
                // reversing the mapping in Paint; the pointer may leave the box during a drag, so
                // the result is clamped to 0..1 below.
                float pos = (x - ANFDelaySlider_ThumbWidth / 2f) / (pb.Width - ANFDelaySlider_ThumbWidth);
                if (pos < 0f) pos = 0f;
                if (pos > 1f) pos = 1f;
                // Maps 0..1 back onto 1..512; pos 0.5 gives 256.5, which Math.Round's default
                // to-even rounding turns into 256.
                pos = pos * 511f + 1f;
                int value = (int)Math.Round((double)pos);
                // FormMain is written only when the rounded value changes, so small moves within
                // one step make no call.
                if (MainForm.ANFDelay != value) MainForm.ANFDelay = value;
                return;
            }
            // Hover feedback: hand cursor over the thumb, default cursor elsewhere in the box.
            if (!ANFDelaySlider_ThumbRect.IsEmpty && ANFDelaySlider_ThumbRect.Contains(e.X, e.Y))
            {
                pb.Cursor = Cursors.Hand;
                return;
            }
            pb.Cursor = Cursors.Default;
        }

        private void ANFDelaySlider_MouseUp(object sender, MouseEventArgs e)
        {
            if (sender == null) return;
            if (sender.GetType() != typeof(PictureBox)) return;
            PictureBox pb = (PictureBox)sender;

            // Drag state is cleared when any button is released; the cursor reset below happens
            // only for the left button.
            ANFDelaySlider_down = false;
            ANFDelaySlider_down_x = -1;
            ANFDelaySlider_down_y = -1;
            if (e.Button != System.Windows.Forms.MouseButtons.Left) return;
            pb.Cursor = Cursors.Default;
        }

        //======================================================
        //Taps slider
        private void ANFTapsSlider_Paint(object sender, PaintEventArgs e)
        {
            // Same drawing as the delay slider, over the same 1..512 scale.
            if (sender == null) return;
            if (sender.GetType() != typeof(PictureBox)) return;
            PictureBox pb = (PictureBox)sender;

            float range = pb.Width - ANFTapsSlider_ThumbWidth;
            // The default 256 gives pos = 255/511 ≈ 0.499, so the thumb starts near the middle of
            // the track.
            float pos = (_ANFTaps - 1f) / 511f;
            ANFTapsSlider_ThumbRect = new Rectangle();
            ANFTapsSlider_ThumbRect.X = (int)Math.Round((double)(pos * range));
            ANFTapsSlider_ThumbRect.Y = 0;
            ANFTapsSlider_ThumbRect.Width = (int)ANFTapsSlider_ThumbWidth;
            ANFTapsSlider_ThumbRect.Height = pb.Height - ANFTapsSlider_ThumbRect.Y * 2;

            float lineY = pb.Height / 2f;
            float lineX1 = ANFTapsSlider_ThumbWidth / 2f;
            float lineX2 = lineX1 + range;
            e.Graphics.DrawLine(new Pen(Color.FromArgb(80, 80, 90)), lineX1, lineY, lineX2, lineY);

            if (pb.Enabled)
            {
                e.Graphics.DrawImage(SDRMAXII.Properties.Resources.SliderThumb, ANFTapsSlider_ThumbRect.X, ANFTapsSlider_ThumbRect.Y, ANFTapsSlider_ThumbRect.Width, ANFTapsSlider_ThumbRect.Height);
                return;
            }

            //-------
            //Disabled: draw a dimmed thumb
            float brightness = 1.0f;
            // Same half-intensity dimming as the delay slider.
            float contrast = 0.5f;
            float gamma = 1.0f;
            float adjustedBrightness = brightness - 1.0f;
            float[][] ptsArray =
            {
                new float[] { contrast, 0, 0, 0, 0 },
                new float[] { 0, contrast, 0, 0, 0 },
                new float[] { 0, 0, contrast, 0, 0 },
                new float[] { 0, 0, 0, 1.0f, 0 },
                new float[] { adjustedBrightness, adjustedBrightness, adjustedBrightness, 0, 1.0f }
            };
            Bitmap thumb = SDRMAXII.Properties.Resources.SliderThumb;
            Bitmap bm = new Bitmap(thumb.Width, thumb.Height, thumb.PixelFormat);
            ImageAttributes imageAttributes = new ImageAttributes();
            imageAttributes.ClearColorMatrix();
            imageAttributes.SetColorMatrix(new ColorMatrix(ptsArray), ColorMatrixFlag.Default, ColorAdjustType.Bitmap);
            imageAttributes.SetGamma(gamma, ColorAdjustType.Bitmap);
            Graphics g = Graphics.FromImage(bm);
            g.DrawImage(SDRMAXII.Properties.Resources.SliderThumb, new Rectangle(0, 0, bm.Width, bm.Height), 0, 0, bm.Width, bm.Height, GraphicsUnit.Pixel, imageAttributes);
            imageAttributes.Dispose();
            imageAttributes = null;
            e.Graphics.DrawImage(bm, ANFTapsSlider_ThumbRect.X, ANFTapsSlider_ThumbRect.Y, ANFTapsSlider_ThumbRect.Width, ANFTapsSlider_ThumbRect.Height);
            bm.Dispose();
            bm = null;
        }

        /// <summary>
        /// Same grab logic as the delay slider: only a left press on the thumb starts a drag.
        /// </summary>
        private void ANFTapsSlider_MouseDown(object sender, MouseEventArgs e)
        {
            if (sender == null) return;
            if (sender.GetType() != typeof(PictureBox)) return;
            PictureBox pb = (PictureBox)sender;

            if (e.Button != System.Windows.Forms.MouseButtons.Left) return;
            if (ANFTapsSlider_ThumbRect.IsEmpty) return;
            if (ANFTapsSlider_ThumbRect.Contains(e.X, e.Y))
            {
                ANFTapsSlider_down_x = e.X - (ANFTapsSlider_ThumbRect.Left + ANFTapsSlider_ThumbRect.Width / 2);
                ANFTapsSlider_down_y = e.Y - (ANFTapsSlider_ThumbRect.Top + ANFTapsSlider_ThumbRect.Height / 2);
                ANFTapsSlider_down = true;
                pb.Cursor = Cursors.Hand;
            }
        }

        private void ANFTapsSlider_MouseMove(object sender, MouseEventArgs e)
        {
            if (sender == null) return;
            if (sender.GetType() != typeof(PictureBox)) return;
            PictureBox pb = (PictureBox)sender;

            if (ANFTapsSlider_down)
            {
                // Same drag mapping as Delay; the rounded result always lies in 1..512 and reaches
                // FormMain.ANFTaps only when it changes.
                int x = e.X - ANFTapsSlider_down_x;
                float pos = (x - ANFTapsSlider_ThumbWidth / 2f) / (pb.Width - ANFTapsSlider_ThumbWidth);
                if (pos < 0f) pos = 0f;
                if (pos > 1f) pos = 1f;
                pos = pos * 511f + 1f;
                int value = (int)Math.Round((double)pos);
                if (MainForm.ANFTaps != value) MainForm.ANFTaps = value;
                return;
            }
            if (!ANFTapsSlider_ThumbRect.IsEmpty && ANFTapsSlider_ThumbRect.Contains(e.X, e.Y))
            {
                pb.Cursor = Cursors.Hand;
                return;
            }
            pb.Cursor = Cursors.Default;
        }

        private void ANFTapsSlider_MouseUp(object sender, MouseEventArgs e)
        {
            if (sender == null) return;
            if (sender.GetType() != typeof(PictureBox)) return;
            PictureBox pb = (PictureBox)sender;

            // Ends the drag whichever button was released.
            ANFTapsSlider_down = false;
            ANFTapsSlider_down_x = -1;
            ANFTapsSlider_down_y = -1;
            if (e.Button != System.Windows.Forms.MouseButtons.Left) return;
            pb.Cursor = Cursors.Default;
        }

        //======================================================
        //Gain slider
        private void ANFGainSlider_Paint(object sender, PaintEventArgs e)
        {
            // Same layout as the delay slider, but over a float scale from 1e-06 to 1.0.
            if (sender == null) return;
            if (sender.GetType() != typeof(PictureBox)) return;
            PictureBox pb = (PictureBox)sender;

            float range = pb.Width - ANFGainSlider_ThumbWidth;
            // Maps Gain from 1e-06..1.0 linearly onto 0..1; the default 0.005 gives pos ≈
            // 0.004999, so with a 198-pixel range the thumb sits at X = round(0.99) = 1, at the
            // left end.
            float pos = (_ANFGain - 1e-06f) / 0.999999f;
            ANFGainSlider_ThumbRect = new Rectangle();
            ANFGainSlider_ThumbRect.X = (int)Math.Round((double)(pos * range));
            ANFGainSlider_ThumbRect.Y = 0;
            ANFGainSlider_ThumbRect.Width = (int)ANFGainSlider_ThumbWidth;
            ANFGainSlider_ThumbRect.Height = pb.Height - ANFGainSlider_ThumbRect.Y * 2;

            float lineY = pb.Height / 2f;
            float lineX1 = ANFGainSlider_ThumbWidth / 2f;
            float lineX2 = lineX1 + range;
            e.Graphics.DrawLine(new Pen(Color.FromArgb(80, 80, 90)), lineX1, lineY, lineX2, lineY);

            if (pb.Enabled)
            {
                e.Graphics.DrawImage(SDRMAXII.Properties.Resources.SliderThumb, ANFGainSlider_ThumbRect.X, ANFGainSlider_ThumbRect.Y, ANFGainSlider_ThumbRect.Width, ANFGainSlider_ThumbRect.Height);
                return;
            }

            //-------
            //Disabled: draw a dimmed thumb
            float brightness = 1.0f;
            // Same half-intensity dimming as the delay slider.
            float contrast = 0.5f;
            float gamma = 1.0f;
            float adjustedBrightness = brightness - 1.0f;
            float[][] ptsArray =
            {
                new float[] { contrast, 0, 0, 0, 0 },
                new float[] { 0, contrast, 0, 0, 0 },
                new float[] { 0, 0, contrast, 0, 0 },
                new float[] { 0, 0, 0, 1.0f, 0 },
                new float[] { adjustedBrightness, adjustedBrightness, adjustedBrightness, 0, 1.0f }
            };
            Bitmap thumb = SDRMAXII.Properties.Resources.SliderThumb;
            Bitmap bm = new Bitmap(thumb.Width, thumb.Height, thumb.PixelFormat);
            ImageAttributes imageAttributes = new ImageAttributes();
            imageAttributes.ClearColorMatrix();
            imageAttributes.SetColorMatrix(new ColorMatrix(ptsArray), ColorMatrixFlag.Default, ColorAdjustType.Bitmap);
            imageAttributes.SetGamma(gamma, ColorAdjustType.Bitmap);
            Graphics g = Graphics.FromImage(bm);
            g.DrawImage(SDRMAXII.Properties.Resources.SliderThumb, new Rectangle(0, 0, bm.Width, bm.Height), 0, 0, bm.Width, bm.Height, GraphicsUnit.Pixel, imageAttributes);
            imageAttributes.Dispose();
            imageAttributes = null;
            e.Graphics.DrawImage(bm, ANFGainSlider_ThumbRect.X, ANFGainSlider_ThumbRect.Y, ANFGainSlider_ThumbRect.Width, ANFGainSlider_ThumbRect.Height);
            bm.Dispose();
            bm = null;
        }

        /// <summary>
        /// Same grab logic as the delay slider.
        /// </summary>
        private void ANFGainSlider_MouseDown(object sender, MouseEventArgs e)
        {
            if (sender == null) return;
            if (sender.GetType() != typeof(PictureBox)) return;
            PictureBox pb = (PictureBox)sender;

            if (e.Button != System.Windows.Forms.MouseButtons.Left) return;
            if (ANFGainSlider_ThumbRect.IsEmpty) return;
            if (ANFGainSlider_ThumbRect.Contains(e.X, e.Y))
            {
                ANFGainSlider_down_x = e.X - (ANFGainSlider_ThumbRect.Left + ANFGainSlider_ThumbRect.Width / 2);
                ANFGainSlider_down_y = e.Y - (ANFGainSlider_ThumbRect.Top + ANFGainSlider_ThumbRect.Height / 2);
                ANFGainSlider_down = true;
                pb.Cursor = Cursors.Hand;
            }
        }

        private void ANFGainSlider_MouseMove(object sender, MouseEventArgs e)
        {
            if (sender == null) return;
            if (sender.GetType() != typeof(PictureBox)) return;
            PictureBox pb = (PictureBox)sender;

            if (ANFGainSlider_down)
            {
                int x = e.X - ANFGainSlider_down_x;
                // Same pointer-to-fraction step as the integer sliders, clamped to 0..1 below.
                float pos = (x - ANFGainSlider_ThumbWidth / 2f) / (pb.Width - ANFGainSlider_ThumbWidth);
                if (pos < 0f) pos = 0f;
                if (pos > 1f) pos = 1f;
                // Maps 0..1 onto 1e-06..1.0, so the lowest reachable gain is 1e-06 rather than
                // zero; the middle of the track gives 0.5000005.
                pos = pos * 0.999999f + 1e-06f;
                // Unlike the integer sliders there is no rounding and no change check, so FormMain
                // receives a value on every mouse move during a drag.
                MainForm.ANFGain = pos;
                return;
            }
            if (!ANFGainSlider_ThumbRect.IsEmpty && ANFGainSlider_ThumbRect.Contains(e.X, e.Y))
            {
                pb.Cursor = Cursors.Hand;
                return;
            }
            pb.Cursor = Cursors.Default;
        }

        private void ANFGainSlider_MouseUp(object sender, MouseEventArgs e)
        {
            if (sender == null) return;
            if (sender.GetType() != typeof(PictureBox)) return;
            PictureBox pb = (PictureBox)sender;

            // Ends the drag whichever button was released.
            ANFGainSlider_down = false;
            ANFGainSlider_down_x = -1;
            ANFGainSlider_down_y = -1;
            if (e.Button != System.Windows.Forms.MouseButtons.Left) return;
            pb.Cursor = Cursors.Default;
        }

        //======================================================
        //Leak slider
        private void ANFLeakSlider_Paint(object sender, PaintEventArgs e)
        {
            // Same drawing as the gain slider, using the leak value.
            if (sender == null) return;
            if (sender.GetType() != typeof(PictureBox)) return;
            PictureBox pb = (PictureBox)sender;

            float range = pb.Width - ANFLeakSlider_ThumbWidth;
            // Same 1e-06..1.0 scale as Gain; the default 0.01 gives pos ≈ 0.00999, which with a
            // 198-pixel range puts the thumb at X = round(1.98) = 2.
            float pos = (_ANFLeak - 1e-06f) / 0.999999f;
            ANFLeakSlider_ThumbRect = new Rectangle();
            ANFLeakSlider_ThumbRect.X = (int)Math.Round((double)(pos * range));
            ANFLeakSlider_ThumbRect.Y = 0;
            ANFLeakSlider_ThumbRect.Width = (int)ANFLeakSlider_ThumbWidth;
            ANFLeakSlider_ThumbRect.Height = pb.Height - ANFLeakSlider_ThumbRect.Y * 2;

            float lineY = pb.Height / 2f;
            float lineX1 = ANFLeakSlider_ThumbWidth / 2f;
            float lineX2 = lineX1 + range;
            e.Graphics.DrawLine(new Pen(Color.FromArgb(80, 80, 90)), lineX1, lineY, lineX2, lineY);

            if (pb.Enabled)
            {
                e.Graphics.DrawImage(SDRMAXII.Properties.Resources.SliderThumb, ANFLeakSlider_ThumbRect.X, ANFLeakSlider_ThumbRect.Y, ANFLeakSlider_ThumbRect.Width, ANFLeakSlider_ThumbRect.Height);
                return;
            }

            //-------
            //Disabled: draw a dimmed thumb
            float brightness = 1.0f;
            // Same half-intensity dimming as the delay slider.
            float contrast = 0.5f;
            float gamma = 1.0f;
            float adjustedBrightness = brightness - 1.0f;
            float[][] ptsArray =
            {
                new float[] { contrast, 0, 0, 0, 0 },
                new float[] { 0, contrast, 0, 0, 0 },
                new float[] { 0, 0, contrast, 0, 0 },
                new float[] { 0, 0, 0, 1.0f, 0 },
                new float[] { adjustedBrightness, adjustedBrightness, adjustedBrightness, 0, 1.0f }
            };
            Bitmap thumb = SDRMAXII.Properties.Resources.SliderThumb;
            Bitmap bm = new Bitmap(thumb.Width, thumb.Height, thumb.PixelFormat);
            ImageAttributes imageAttributes = new ImageAttributes();
            imageAttributes.ClearColorMatrix();
            imageAttributes.SetColorMatrix(new ColorMatrix(ptsArray), ColorMatrixFlag.Default, ColorAdjustType.Bitmap);
            imageAttributes.SetGamma(gamma, ColorAdjustType.Bitmap);
            Graphics g = Graphics.FromImage(bm);
            g.DrawImage(SDRMAXII.Properties.Resources.SliderThumb, new Rectangle(0, 0, bm.Width, bm.Height), 0, 0, bm.Width, bm.Height, GraphicsUnit.Pixel, imageAttributes);
            imageAttributes.Dispose();
            imageAttributes = null;
            e.Graphics.DrawImage(bm, ANFLeakSlider_ThumbRect.X, ANFLeakSlider_ThumbRect.Y, ANFLeakSlider_ThumbRect.Width, ANFLeakSlider_ThumbRect.Height);
            bm.Dispose();
            bm = null;
        }

        /// <summary>
        /// Same grab logic as the delay slider.
        /// </summary>
        private void ANFLeakSlider_MouseDown(object sender, MouseEventArgs e)
        {
            if (sender == null) return;
            if (sender.GetType() != typeof(PictureBox)) return;
            PictureBox pb = (PictureBox)sender;

            if (e.Button != System.Windows.Forms.MouseButtons.Left) return;
            if (ANFLeakSlider_ThumbRect.IsEmpty) return;
            if (ANFLeakSlider_ThumbRect.Contains(e.X, e.Y))
            {
                ANFLeakSlider_down_x = e.X - (ANFLeakSlider_ThumbRect.Left + ANFLeakSlider_ThumbRect.Width / 2);
                ANFLeakSlider_down_y = e.Y - (ANFLeakSlider_ThumbRect.Top + ANFLeakSlider_ThumbRect.Height / 2);
                ANFLeakSlider_down = true;
                pb.Cursor = Cursors.Hand;
            }
        }

        private void ANFLeakSlider_MouseMove(object sender, MouseEventArgs e)
        {
            if (sender == null) return;
            if (sender.GetType() != typeof(PictureBox)) return;
            PictureBox pb = (PictureBox)sender;

            if (ANFLeakSlider_down)
            {
                int x = e.X - ANFLeakSlider_down_x;
                float pos = (x - ANFLeakSlider_ThumbWidth / 2f) / (pb.Width - ANFLeakSlider_ThumbWidth);
                if (pos < 0f) pos = 0f;
                if (pos > 1f) pos = 1f;
                // Same 1e-06..1.0 mapping as Gain; the far right end gives about 1.0, and the
                // value is sent to FormMain on every move.
                pos = pos * 0.999999f + 1e-06f;
                MainForm.ANFLeak = pos;
                return;
            }
            if (!ANFLeakSlider_ThumbRect.IsEmpty && ANFLeakSlider_ThumbRect.Contains(e.X, e.Y))
            {
                pb.Cursor = Cursors.Hand;
                return;
            }
            pb.Cursor = Cursors.Default;
        }

        private void ANFLeakSlider_MouseUp(object sender, MouseEventArgs e)
        {
            if (sender == null) return;
            if (sender.GetType() != typeof(PictureBox)) return;
            PictureBox pb = (PictureBox)sender;

            // Ends the drag whichever button was released.
            ANFLeakSlider_down = false;
            ANFLeakSlider_down_x = -1;
            ANFLeakSlider_down_y = -1;
            if (e.Button != System.Windows.Forms.MouseButtons.Left) return;
            pb.Cursor = Cursors.Default;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// The setter stores the value without any range check, shows it on the label and
        /// invalidates the slider so Paint moves the thumb to match.
        /// </summary>
        public int ANFDelay
        {
            get { return _ANFDelay; }
            set
            {
                _ANFDelay = value;
                ANFDelayLabel.Text = _ANFDelay.ToString();
                pbANFDelaySlider.Invalidate();
            }
        }

        /// <summary>
        /// Same pattern as ANFDelay, for the taps label and slider.
        /// </summary>
        public int ANFTaps
        {
            get { return _ANFTaps; }
            set
            {
                _ANFTaps = value;
                ANFTapsLabel.Text = _ANFTaps.ToString();
                pbANFTapsSlider.Invalidate();
            }
        }

        /// <summary>
        /// The label shows six decimals in the invariant culture, so 0.005 always reads 0.005000
        /// with a dot as separator.
        /// </summary>
        public float ANFGain
        {
            get { return _ANFGain; }
            set
            {
                _ANFGain = value;
                ANFGainLabel.Text = _ANFGain.ToString("f6", System.Globalization.NumberFormatInfo.InvariantInfo);
                pbANFGainSlider.Invalidate();
            }
        }

        /// <summary>
        /// Same display as ANFGain; the default 0.01 reads 0.010000.
        /// </summary>
        public float ANFLeak
        {
            get { return _ANFLeak; }
            set
            {
                _ANFLeak = value;
                ANFLeakLabel.Text = _ANFLeak.ToString("f6", System.Globalization.NumberFormatInfo.InvariantInfo);
                pbANFLeakSlider.Invalidate();
            }
        }

        #endregion

        #region Title Bar Related Methods and Event Handlers

        //======================================================
        //Variables
        //-----------
        private Rectangle CloseRect = Rectangle.Empty;

        //-----------
        private int TitleBarMouseDownDx;
        /// <summary>
        /// Together with TitleBarMouseDownDx, the pointer's offset from the form's top-left corner
        /// in screen coordinates, captured on mouse-down and held for the whole drag.
        /// </summary>
        private int TitleBarMouseDownDy;
        /// <summary>
        /// Set by a left press outside the close box; cleared by any mouse-up on the title bar.
        /// </summary>
        private bool TitleBarMouseDown;
        /// <summary>
        /// Whether the pointer is over the close box; each change invalidates the title bar so
        /// Paint adds or removes the highlight.
        /// </summary>
        private bool TitleBarMouseOverClose;


        //======================================================
        //Control's Handlers
        private void pbTitleBar_Paint(object sender, PaintEventArgs e)
        {
            if (sender == null) return;
            if (sender.GetType() != typeof(PictureBox)) return;
            PictureBox pb = (PictureBox)sender;

            // High-quality modes for the caption and the close cross; both are put back to Default
            // at the end of the method.
            e.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;

            //-------
            Font TitleFont = new Font("Tahoma", 8.0f, FontStyle.Regular, GraphicsUnit.Point, 0);
            // The caption is the form's Text, so changing Text changes what the bar shows.
            string text = this.Text;
            SizeF sizeText = e.Graphics.MeasureString(text, TitleFont);
            int dx = 5;
            // Centres the text vertically, then moves it one pixel down; on the 16-pixel bar with
            // text measuring 13 pixels, dy = 1 + 1 = 2.
            int dy = 1 + (int)((pb.Height - sizeText.Height) / 2);
            // A black copy one pixel down and to the right is drawn first, giving the beige
            // caption a shadow.
            e.Graphics.DrawString(text, TitleFont, new SolidBrush(Color.Black), dx + 1, dy + 1);
            e.Graphics.DrawString(text, TitleFont, new SolidBrush(Color.Beige), dx, dy);

            //-------
            CloseRect.Y = 2;
            // The close box is a square inset 2 pixels from the top, bottom and right; at the
            // designer size of 315 by 16 it is 12 by 12 at X = 315 - 2 - 12 = 301. It is only
            // computed here, so before the first paint it is empty.
            CloseRect.Width = pb.Height - CloseRect.Y * 2;
            CloseRect.Height = CloseRect.Width;
            CloseRect.X = pb.Width - CloseRect.Y - CloseRect.Width;

            if (TitleBarMouseOverClose)
            {

                // Translucent white fill marks the hovered close box.
                e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(100, 255, 255, 255)), CloseRect);
            }
            // Two diagonals inset 2 pixels inside the close box form the cross.
            e.Graphics.DrawLine(new Pen(Color.Beige, 1.8f), CloseRect.Left + 2, CloseRect.Top + 2, CloseRect.Right - 2, CloseRect.Bottom - 2);
            e.Graphics.DrawLine(new Pen(Color.Beige, 1.8f), CloseRect.Left + 2, CloseRect.Bottom - 2, CloseRect.Right - 2, CloseRect.Top + 2);

            e.Graphics.InterpolationMode = InterpolationMode.Default;
            e.Graphics.SmoothingMode = SmoothingMode.Default;
        }

        private void pbTitleBar_MouseDown(object sender, MouseEventArgs e)
        {
            // Any press on the title bar brings the form to the front first.
            this.BringToFront();
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                // CloseRect is empty before the first paint, so a press then always starts a drag.
                if (!CloseRect.IsEmpty)
                    if (CloseRect.Contains(e.X, e.Y))
                    {
                        this.Cursor = Cursors.Default;
                        // Tells FormMain the window is no longer meant to be shown before Close
                        // runs; Close then raises FormClosing, which calls FormMain.FormOnClose.
                        MainForm.ANFForm_Visible = false;
                        this.Close();
                        // Returns so no drag state is set on a form that is closing.
                        return;
                    }
                // Cursor.Position is in screen coordinates, so the offset stays valid while the
                // form, and the title bar with it, moves under the pointer.
                TitleBarMouseDownDx = Cursor.Position.X - this.Left;
                TitleBarMouseDownDy = Cursor.Position.Y - this.Top;
                TitleBarMouseDown = true;
                this.Cursor = Cursors.Hand;
            }
        }

        private void pbTitleBar_MouseMove(object sender, MouseEventArgs e)
        {
            if (TitleBarMouseDown)
            {
                // Dragging drops the close-box highlight.
                if (TitleBarMouseOverClose)
                {
                    TitleBarMouseOverClose = false;
                    pbTitleBar.Invalidate();
                }
                // Keeps the grab point under the pointer; each change of Left or Top also fires
                // the form's Move handler, which passes the position to FormMain.
                this.Left = Cursor.Position.X - TitleBarMouseDownDx;
                this.Top = Cursor.Position.Y - TitleBarMouseDownDy;
            }
            else
            {
                // Not dragging: the hover state follows whether the pointer is inside the close
                // box, and the bar is invalidated only when that state changes.
                if (!CloseRect.IsEmpty)
                    if (CloseRect.Contains(e.X, e.Y))
                    {
                        this.Cursor = Cursors.Hand;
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
                this.Cursor = Cursors.Default;
            }
        }

        private void pbTitleBar_MouseUp(object sender, MouseEventArgs e)
        {
            // Ends a drag whichever button was released.
            TitleBarMouseDown = false;
            this.Cursor = Cursors.Default;
        }

        private void pbTitleBar_MouseLeave(object sender, EventArgs e)
        {
            // Leaving the bar resets the cursor and clears the close-box highlight; the drag flag
            // itself is cleared only by MouseUp.
            this.Cursor = Cursors.Default;

            if (TitleBarMouseOverClose)
            {
                TitleBarMouseOverClose = false;
                pbTitleBar.Invalidate();
            }
        }

        #endregion
    }
}
