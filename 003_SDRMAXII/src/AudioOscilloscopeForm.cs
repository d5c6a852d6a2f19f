/*
 * Shows a two-channel audio waveform in a window owned by the main form. Buffers arrive through
 * NewAudioData, which may be called off the UI thread. In that case it copies them into fields,
 * invalidates the picture box and re-posts itself to the UI thread. The paint handler draws a
 * grid, then the left channel around the upper quarter line and the right channel around the lower
 * one. Every move or resize writes the window's bounds back to the main form, and closing notifies
 * it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SDRMAXII
{
    public partial class AudioOscilloscopeForm : Form
    {
        private FormMain MainForm;
        /// <summary>
        /// Copies of the last buffers received from another thread; null until the first one, so
        /// paint draws only the grid.
        /// </summary>
        private float[] AudioSamplesLeft;
        private float[] AudioSamplesRight;
        /// <summary>
        /// Reused between paints, one point per pixel column, and rebuilt whenever the picture box
        /// width changes.
        /// </summary>
        private Point[] points;

        /// <summary>
        /// InitializeComponent sets StartPosition to Manual, so the bounds assigned after it are
        /// kept.
        /// </summary>
        public AudioOscilloscopeForm(FormMain main_form, int x, int y, int w, int h)
        {
            MainForm = main_form;
            this.InitializeComponent();
            this.Owner = main_form;
            this.Left = x;
            this.Top = y;
            this.Width = w;
            this.Height = h;
            this.DoInit();
        }

        private void AudioOscilloscopeForm_Activated(object sender, EventArgs e)
        {           
        }

        private void AudioOscilloscopeForm_Deactivate(object sender, EventArgs e)
        {            
        }

        private void AudioOscilloscopeForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Skips the main form callbacks while the form is being torn down.
            if (this.Disposing) return;

            if (this.MainForm != null)
                this.MainForm.FormOnClose(this);
        }
        private void AudioOscilloscopeFormForm_Move(object sender, EventArgs e)
        {
            if (this.Disposing) return;

            if (this.MainForm != null)
            {
                this.MainForm.AudioOscilloForm_Left = this.Left;
                this.MainForm.AudioOscilloForm_Top = this.Top;
                this.MainForm.AudioOscilloForm_Width = this.Width;
                this.MainForm.AudioOscilloForm_Height = this.Height;
            }
        }
        /// <summary>
        /// Same bounds sync as Move, plus an invalidate so the grid and traces redraw at the new
        /// size.
        /// </summary>
        private void AudioOscilloscopeForm_Resize(object sender, EventArgs e)
        {
            if (this.Disposing) return;

            if (this.MainForm != null)
            {
                this.MainForm.AudioOscilloForm_Left = this.Left;
                this.MainForm.AudioOscilloForm_Top = this.Top;
                this.MainForm.AudioOscilloForm_Width = this.Width;
                this.MainForm.AudioOscilloForm_Height = this.Height;
            }
            this.pbOscilloscope.Invalidate();
        }
    
        private void DoInit()
        {
            if (this.MainForm == null) return;
        }

        private void CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (sender == null) return;
            // The exact type comparison means a CheckBox subclass is ignored.
            if (sender.GetType() != typeof(CheckBox)) return;

            CheckBox cb = (CheckBox)sender;

            if (cb.Checked == false)
                cb.BackgroundImage = Properties.Resources.ButtonUp1;
            else
                cb.BackgroundImage = Properties.Resources.ButtonDown2;

            cb.ForeColor = Color.White;

            // Repaints the button at once so the image swap shows without waiting for the message
            // loop.
            cb.Update();
        }

        delegate void NewAudioDataDelegate(float[] NewAudioBufferLeft, float[] NewAudioBufferRight);
        public void NewAudioData(float[] NewAudioBufferLeft, float[] NewAudioBufferRight)
        {
            // Hidden windows, null buffers and an active HOLD all drop the data, so the held trace
            // stays frozen.
            if (!this.Visible) return;
            if (this.pbOscilloscope == null) return;
            if (NewAudioBufferLeft == null || NewAudioBufferRight == null) return;

            if (this.cbHold.Checked) return;
            // The off-thread pass stores copies and queues this same call on the UI thread. There
            // InvokeRequired is false and Update forces the pending paint.
            if (this.InvokeRequired)
            {
                AudioSamplesLeft = (float[])NewAudioBufferLeft.Clone();
                AudioSamplesRight = (float[])NewAudioBufferRight.Clone();

                this.pbOscilloscope.Invalidate();
                this.BeginInvoke(new NewAudioDataDelegate(this.NewAudioData), new object[] { NewAudioBufferLeft, NewAudioBufferRight });
            }
            else
            {
                this.pbOscilloscope.Update();
            }
        }
        private void pbOscilloscope_Paint(object sender, PaintEventArgs e)
        {
            if (sender == null) return;
            if (sender.GetType() != typeof(PictureBox)) return;

            PictureBox pb = (PictureBox)sender;

            // Grid lines sit at a quarter, half and three quarters of the height; the middle one
            // is darker.
            int H1 = (int)((float)pb.Height * 0.25f);
            int H2 = (int)((float)pb.Height * 0.50f);
            int H3 = (int)((float)pb.Height * 0.75f);

            e.Graphics.DrawLine(new Pen(Color.FromArgb(64, 64, 64)), 0, H1, pb.Width, H1);
            e.Graphics.DrawLine(new Pen(Color.FromArgb(48, 48, 48)), 0, H2, pb.Width, H2);
            e.Graphics.DrawLine(new Pen(Color.FromArgb(64, 64, 64)), 0, H3, pb.Width, H3);

            if (AudioSamplesLeft == null || AudioSamplesRight == null) return;

            int NrSamples = AudioSamplesLeft.Length;
            if (this.points == null) this.points = new Point[pb.Width];
            if (this.points.Length != pb.Width) this.points = new Point[pb.Width];
            
            Pen pn = new Pen(Color.LightGreen, 0.2f);

            // Derived from the left buffer's length and applied to both channels. Example: 1024
            // samples over 478 pixels gives about 2.14, and pixel 477 reads index 1021.
            float SamplesPerPixel = NrSamples / (float)pb.Width;
            // A sample of 1.0 moves the trace one quarter of the height. Example: height 280 gives
            // 70, so 0.5 on the left plots at 70 − 35 = 35. Positive samples go upward.
            float PXP = pb.Height / 4f;

            this.points[0].X = 0;
            this.points[0].Y = (int)(H1 - AudioSamplesLeft[0] * PXP);

            for (int i = 0; i < pb.Width; i++)
            {
                int Idx = (int)Math.Truncate(i * SamplesPerPixel);

                int NewY = (int)(H1 - AudioSamplesLeft[Idx] * PXP);
                this.points[i].X = i;
                this.points[i].Y = NewY;
            }
            e.Graphics.DrawLines(pn, this.points);

            this.points[0].X = 0;
            this.points[0].Y = (int)(H3 - AudioSamplesRight[0] * PXP);

            for (int i = 0; i < pb.Width; i++)
            {
                int Idx = (int)Math.Truncate(i * SamplesPerPixel);

                int NewY = (int)(H3 - AudioSamplesRight[Idx] * PXP);
                this.points[i].X = i;
                this.points[i].Y = NewY;
            }
            e.Graphics.DrawLines(pn, this.points);

            // The grid pens above are created per paint and not disposed; only this one is.
            pn.Dispose();
            pn = null;
        }
    }
}
