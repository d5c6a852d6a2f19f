/*
 * A borderless tool window for viewing and setting a noise-blanker threshold that lives on
 * FormMain. It paints its own title bar, with a close widget and drag-to-move, and draws a slider
 * inside a PictureBox. Slider drags and the Default button write only to FormMain.NB1Threshold.
 * This form's own NB1Threshold setter refreshes the label and the slider, and it is first called
 * from FormMain's value through DoInit during construction. Every move copies the window position
 * to FormMain, and closing reports to FormMain.FormOnClose.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.ConstrainedExecution;
using System.Security;

namespace SDRMAXII
{
    public class NB1Form : Form
    {
        /// <summary>
        /// Several handlers check this for null before using it.
        /// </summary>
        private FormMain MainForm;
        /// <summary>
        /// Stays empty until the first title-bar paint computes it, and the hit tests skip it while
        /// it is empty.
        /// </summary>
        private Rectangle CloseRect = Rectangle.Empty;
        /// <summary>
        /// Screen-space offset from the form's top-left corner to the cursor at mouse down, so the
        /// form keeps the same grab point while it is dragged.
        /// </summary>
        private int TitleBarMouseDownDx;
        private int TitleBarMouseDownDy;
        private bool TitleBarMouseDown;
        private bool TitleBarMouseOverClose;
        /// <summary>
        /// Backing value for the slider, which maps 1 to 30 across its track. The setter does not
        /// clamp this value.
        /// </summary>
        private int _NB1Threshold = 4;
        private Rectangle NB1ThresholdSlider_ThumbRect = new Rectangle();
        /// <summary>
        /// Thumb width in pixels, taken from the SliderThumb image. It is used both to paint the
        /// thumb and to map the mouse position back to a value.
        /// </summary>
        private float NB1ThresholdSlider_ThumbWidth = SDRMAXII.Properties.Resources.SliderThumb.Width / 1;
        /// <summary>
        /// Offset of the grab point from the thumb centre, or -1 when no drag is active.
        /// </summary>
        private int NB1ThresholdSlider_down_x = -1;
        private int NB1ThresholdSlider_down_y = -1;
        private bool NB1ThresholdSlider_down = false;// indicates the mouse is down on one of the controls

        private IContainer components;
        private PictureBox pbTitleBar;
        private PictureBox pbNB1Slider;
        private Button NB1DefaultButton;
        private Label ThresholdLabel;

        /// <summary>
        /// DoInit must run after InitializeComponent, because the NB1Threshold setter touches
        /// ThresholdLabel and pbNB1Slider. The x and y values take effect because StartPosition is
        /// Manual.
        /// </summary>
        public NB1Form(FormMain main_form, int x, int y)
        {
            MainForm = main_form;
            InitializeComponent();
            Owner = main_form;
            Left = x;
            Top = y;

            DoInit();
        }

        private void NB1Form_Activated(object sender, EventArgs e)
        {
            pbTitleBar.BackgroundImage = SDRMAXII.Properties.Resources.TitleBarFocused;
            // 100.00 / 100 is 1.0, so the form stays fully opaque whether or not it is focused.
            this.Opacity = 100.00 / 100;
        }

        private void NB1Form_Deactivate(object sender, EventArgs e)
        {
            // Skips work while the form is being torn down, when the PictureBox may already be
            // gone.
            if (this.Disposing) return;
            pbTitleBar.BackgroundImage = SDRMAXII.Properties.Resources.TitleBar;
            this.Opacity = 100.00 / 100;
        }

        private void NB1Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.Disposing) return;
            if (MainForm != null) MainForm.FormOnClose(this);
        }

        private void NB1Form_Move(object sender, EventArgs e)
        {
            if (this.Disposing) return;
            if (MainForm != null)
            {
                // Runs for every position change, including each step of a title-bar drag.
                MainForm.NB1Form_Left = this.Left;
                MainForm.NB1Form_Top = this.Top;            
            }
        }

        #region General Subroutines

        private void DoInit()
        {
            if (MainForm == null) return;
            // Goes through the property rather than the field so the label and slider refresh.
            NB1Threshold = MainForm.NB1Threshold;
        }

        #endregion

        #region Private Event Handlers

        private void button_MouseDown(object sender, MouseEventArgs e)
        {
            if (sender == null) return;
            // This is an exact type check, so subclasses of Button are ignored.
            if (sender.GetType() != typeof(Button)) return;
            Button b = (Button)sender;
            b.BackgroundImage = SDRMAXII.Properties.Resources.ButtonDown2;
            b.ForeColor = Color.White;
            b.Update();
        }

        private void button_MouseUp(object sender, MouseEventArgs e)
        {
            if (sender == null) return;
            if (sender.GetType() != typeof(Button)) return;
            Button b = (Button)sender;
            b.BackgroundImage = SDRMAXII.Properties.Resources.ButtonUp1;
            b.ForeColor = Color.White;
            b.Update();
        }

        private void NB1DefaultButton_Click(object sender, EventArgs e)
        {
             // Writes the default of 4 to FormMain only. This form's label and slider are not
             // touched here.
             MainForm.NB1Threshold = 4;
        }

        private void pbNB1Slider_Paint(object sender, PaintEventArgs e)
        {
            NB1ThresholdSlider_Paint(sender, e);
        }

        private void pbNB1Slider_MouseDown(object sender, MouseEventArgs e)
        {
            NB1ThresholdSlider_MouseDown(sender, e);
        }

        private void pbNB1Slider_MouseMove(object sender, MouseEventArgs e)
        {
            NB1ThresholdSlider_MouseMove(sender, e);
        }

        private void pbNB1Slider_MouseUp(object sender, MouseEventArgs e)
        {
            NB1ThresholdSlider_MouseUp(sender, e);
        }

        #endregion

        #region Public Properties

        public int NB1Threshold
        {
            get { return _NB1Threshold; }
            set
            {
                _NB1Threshold = value;
                // For example, a value of 4 shows "THRESHOLD 4".
                ThresholdLabel.Text = "THRESHOLD " + (_NB1Threshold).ToString();
                // Repainting recomputes the thumb rectangle that the mouse handlers hit-test
                // against.
                pbNB1Slider.Invalidate();
            }
        }

        #endregion

        #region Title Bar

        private void pbTitleBar_Paint(object sender, PaintEventArgs e)
        {
            if (sender == null) return;
            if (sender.GetType() != typeof(PictureBox)) return;
            PictureBox pb = (PictureBox)sender;
            e.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;

            Font f2 = new Font("Tahoma", 8.0F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));

            // first, the title on the title bar
            string s = this.Text;
            SizeF size = e.Graphics.MeasureString(s, f2);
            int x = 5;
            // Centres the text vertically. With a 16-pixel bar and 13-pixel text, y = 1 + (int)1.5
            // = 2.
            int y = 1 + (int)((pb.Height - size.Height) / 2);
            // A black copy offset by one pixel is drawn first to act as a shadow under the beige
            // text.
            e.Graphics.DrawString(s, f2, new SolidBrush(Color.Black), x + 1, y + 1);
            e.Graphics.DrawString(s, f2, new SolidBrush(Color.Beige), x, y);

            // now the close window widget (on the right border)
            CloseRect.Y = 2;
            // A square inset 2 pixels from the top, bottom and right edges. With a 220 by 16 bar,
            // the square is 12 by 12 at X = 220 - 2 - 12 = 206.
            CloseRect.Width = pb.Height - CloseRect.Y * 2;
            CloseRect.Height = CloseRect.Width;
            CloseRect.X = pb.Width - CloseRect.Y - CloseRect.Width;
            // A translucent white highlight appears only while the cursor hovers over the close
            // square.
            if (TitleBarMouseOverClose) e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(100, 255, 255, 255)), CloseRect);

            // Close "X"
            e.Graphics.DrawLine(new Pen(Color.Beige, 1.8f), CloseRect.Left + 2, CloseRect.Top + 2, CloseRect.Right - 2, CloseRect.Bottom - 2);
            e.Graphics.DrawLine(new Pen(Color.Beige, 1.8f), CloseRect.Left + 2, CloseRect.Bottom - 2, CloseRect.Right - 2, CloseRect.Top + 2);

            // return graphics attributes to their previous settings
            e.Graphics.InterpolationMode = InterpolationMode.Default;
            e.Graphics.SmoothingMode = SmoothingMode.Default;
        }

        private void pbTitleBar_MouseDown(object sender, MouseEventArgs e)
        {
            this.BringToFront();
            if (e.Button == MouseButtons.Left)
            {
                // Clears FormMain's visibility flag before closing. Close then raises FormClosing,
                // which calls FormMain.FormOnClose.
                if (CloseRect.IsEmpty == false && CloseRect.Contains(e.X, e.Y))
                {
                    this.Cursor = Cursors.Default;
                    MainForm.NB1Form_Visible = false;
                    this.Close();
                    return;
                }

                // Uses screen coordinates, because the form itself moves under the cursor and
                // local e.X values would shift during the drag.
                TitleBarMouseDownDx = Cursor.Position.X - this.Left;
                TitleBarMouseDownDy = Cursor.Position.Y - this.Top;
                TitleBarMouseDown = true;
                this.Cursor = Cursors.Hand;
            }
        }

        private void pbTitleBar_MouseMove(object sender, MouseEventArgs e)
        {
            // While dragging, hover feedback is dropped and only the position is updated.
            if (TitleBarMouseDown)
            {
                // no special X button hover
                if (TitleBarMouseOverClose)
                {
                    TitleBarMouseOverClose = false;
                    pbTitleBar.Invalidate();
                }

                // move the form
                this.Left = Cursor.Position.X - TitleBarMouseDownDx;
                this.Top = Cursor.Position.Y - TitleBarMouseDownDy;
                return;
            }

            // see if this is a mouse over event (for special items)
            if (CloseRect.IsEmpty == false && CloseRect.Contains(e.X, e.Y))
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

        private void pbTitleBar_MouseUp(object sender, MouseEventArgs e)
        {
            // Ends any drag, whichever button was released.
            TitleBarMouseDown = false;
            this.Cursor = Cursors.Default;
        }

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

        #region Slider functions

        private void NB1ThresholdSlider_Paint(object sender, PaintEventArgs e)
        {
            if (sender == null) return;
            if (sender.GetType() != typeof(PictureBox)) return;
            PictureBox pb = (PictureBox)sender;

            // The distance the thumb's left edge can travel. A threshold of 4 gives reading = 3/29
            // ≈ 0.103, so X ≈ 0.103 × (pb.Width − thumb width).
            float drawWidth = pb.Width - NB1ThresholdSlider_ThumbWidth;
            float reading = (_NB1Threshold - 1) / 29.0f;

            NB1ThresholdSlider_ThumbRect = new Rectangle();
            NB1ThresholdSlider_ThumbRect.X = (int)Math.Round(reading * drawWidth);
            NB1ThresholdSlider_ThumbRect.Y = 0;
            NB1ThresholdSlider_ThumbRect.Width = (int)NB1ThresholdSlider_ThumbWidth;
            // With Y at 0, the thumb fills the full height of the slider box.
            NB1ThresholdSlider_ThumbRect.Height = pb.Height - NB1ThresholdSlider_ThumbRect.Y * 2;

            // draw the groove that the thumb slides on
            float y = pb.Height / 2.0f;
            // The groove runs from the thumb's centre at the minimum position to its centre at the
            // maximum.
            float x1 = NB1ThresholdSlider_ThumbWidth / 2;
            float x2 = x1 + drawWidth;
            e.Graphics.DrawLine(new Pen(Color.FromArgb(80, 80, 90)), x1, y, x2, y);

            // draw the thumb
            if (pb.Enabled)
            {
                // if the pb is enabled, just draw it directly to the graphics context
                e.Graphics.DrawImage(SDRMAXII.Properties.Resources.SliderThumb, NB1ThresholdSlider_ThumbRect.X,
                    NB1ThresholdSlider_ThumbRect.Y, NB1ThresholdSlider_ThumbRect.Width, NB1ThresholdSlider_ThumbRect.Height);
            }
            else
            {
                // if the pb is disabled, make a dimmed version of it before painting
                float[][] array = {
						new float[5]{.5f, 0, 0, 0, 0},
						new float[5]{0, .5f, 0, 0, 0},
						new float[5]{0, 0, .5f, 0, 0},
						new float[5]{0, 0, 0, 1, 0},
						new float[5]{ (100.00f / 100.0f - 1), (100.00f / 100.0f - 1), (100.00f / 100.0f - 1), 0, 1}
				};
                // The matrix above halves red, green and blue and keeps alpha. Its last row adds
                // 100/100 − 1 = 0, so no colour offset is applied.
                ImageAttributes attributes = new ImageAttributes();
                attributes.ClearColorMatrix();
                attributes.SetColorMatrix(new ColorMatrix(array), ColorMatrixFlag.Default, ColorAdjustType.Bitmap);
                attributes.SetGamma(1.0f, ColorAdjustType.Bitmap);
                // A temporary bitmap of the thumb's size and format receives the dimmed image,
                // which is then scaled into the thumb rectangle.
                Bitmap bitmap = new Bitmap(SDRMAXII.Properties.Resources.SliderThumb.Width, SDRMAXII.Properties.Resources.SliderThumb.Height, SDRMAXII.Properties.Resources.SliderThumb.PixelFormat);
                Graphics gg = Graphics.FromImage(bitmap);
                gg.DrawImage(SDRMAXII.Properties.Resources.SliderThumb, new Rectangle(0, 0, bitmap.Width, bitmap.Height), 0, 0, bitmap.Width, bitmap.Height, GraphicsUnit.Pixel, attributes);
                attributes.Dispose();
                attributes = null;
                e.Graphics.DrawImage(bitmap, NB1ThresholdSlider_ThumbRect.X,
                    NB1ThresholdSlider_ThumbRect.Y, NB1ThresholdSlider_ThumbRect.Width, NB1ThresholdSlider_ThumbRect.Height);
                bitmap.Dispose();
                bitmap = null;
            }
        }

        private void NB1ThresholdSlider_MouseDown(object sender, MouseEventArgs e)
        {
            if (sender == null) return;
            if (sender.GetType() != typeof(PictureBox)) return;
            PictureBox pb = (PictureBox)sender;

            if (e.Button != MouseButtons.Left) return;                      // ignore the wrong mouse buttons

            // ignore any mouse downs where the thumb hasn't been drawn
            if (NB1ThresholdSlider_ThumbRect.IsEmpty) return;

            // Only presses on the thumb start a drag, so clicks on the bare groove do nothing.
            if (NB1ThresholdSlider_ThumbRect.Contains(e.X, e.Y))
            {
                // Records how far from the thumb centre it was grabbed, so the thumb does not jump
                // to the cursor on the first move.
                NB1ThresholdSlider_down_x = e.X - (NB1ThresholdSlider_ThumbRect.Left + NB1ThresholdSlider_ThumbRect.Width / 2);
                NB1ThresholdSlider_down_y = e.Y - (NB1ThresholdSlider_ThumbRect.Top + NB1ThresholdSlider_ThumbRect.Height / 2);
                NB1ThresholdSlider_down = true;
                pb.Cursor = Cursors.Hand;
            }
        }

        private void NB1ThresholdSlider_MouseMove(object sender, MouseEventArgs e)
        {
            if (sender == null) return;
            if (sender.GetType() != typeof(PictureBox)) return;
            PictureBox pb = (PictureBox)sender;

            if (NB1ThresholdSlider_down)
            {
                // Gives the intended thumb centre.
                int x = e.X - NB1ThresholdSlider_down_x;

                // This inverts the paint mapping: a centre at ThumbWidth/2 gives 0, and one
                // drawWidth further gives 1. A centre halfway gives 0.5 × 29 + 1 = 15.5, which
                // Math.Round rounds to 16.
                float read = (x - NB1ThresholdSlider_ThumbWidth / 2.0f) / (pb.Width - NB1ThresholdSlider_ThumbWidth);

                if (read < 0) read = 0;
                if (read > 1) read = 1;
                read = read * 29.0f + 1.0f;
                int new_th = (int)Math.Round(read);
                // Writes only when the value changes. The slider here repaints only when this
                // form's NB1Threshold setter runs.
                if (MainForm.NB1Threshold != new_th) MainForm.NB1Threshold = new_th;
            }
            else
            {
                // see if this is a mouse over event (for special items)
                if (NB1ThresholdSlider_ThumbRect.IsEmpty == false && NB1ThresholdSlider_ThumbRect.Contains(e.X, e.Y))
                {
                    pb.Cursor = Cursors.Hand;
                    return;
                }

                pb.Cursor = Cursors.Default;
            }
        }

        private void NB1ThresholdSlider_MouseUp(object sender, MouseEventArgs e)
        {
            if (sender == null) return;
            if (sender.GetType() != typeof(PictureBox)) return;
            PictureBox pb = (PictureBox)sender;

            // Drag state is cleared for any button, before the left-button filter below.
            NB1ThresholdSlider_down = false;
            NB1ThresholdSlider_down_x = -1;
            NB1ThresholdSlider_down_y = -1;

            if (e.Button != MouseButtons.Left) return;                      // ignore the wrong mouse buttons

            pb.Cursor = Cursors.Default;
        }

        #endregion

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            // Releases designer-created components before the base form disposes itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a 220 by 54 client area with a 16-pixel title bar at the top and the 10-pixel
        /// slider at y 20. The Default button and threshold label sit below them. It also wires up
        /// every event handler used by this form.
        /// </summary>
        private void InitializeComponent()
        {
            this.pbTitleBar = new PictureBox();
            this.pbNB1Slider = new PictureBox();
            this.NB1DefaultButton = new Button();
            this.ThresholdLabel = new Label();
            ((ISupportInitialize)(this.pbTitleBar)).BeginInit();
            ((ISupportInitialize)(this.pbNB1Slider)).BeginInit();
            this.SuspendLayout();
            // 
            // pbTitleBar
            // 
            this.pbTitleBar.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.pbTitleBar.BackgroundImage = SDRMAXII.Properties.Resources.TitleBar;
            this.pbTitleBar.BackgroundImageLayout = ImageLayout.Stretch;
            this.pbTitleBar.Location = new Point(0, 0);
            this.pbTitleBar.Margin = new Padding(0);
            this.pbTitleBar.Name = "pbTitleBar";
            this.pbTitleBar.Size = new Size(220, 16);
            this.pbTitleBar.TabIndex = 121;
            this.pbTitleBar.TabStop = false;
            this.pbTitleBar.MouseLeave += new EventHandler(this.pbTitleBar_MouseLeave);
            this.pbTitleBar.MouseMove += new MouseEventHandler(this.pbTitleBar_MouseMove);
            this.pbTitleBar.MouseDown += new MouseEventHandler(this.pbTitleBar_MouseDown);
            this.pbTitleBar.Paint += new PaintEventHandler(this.pbTitleBar_Paint);
            this.pbTitleBar.MouseUp += new MouseEventHandler(this.pbTitleBar_MouseUp);
            // 
            // pbNB1Slider
            // 
            this.pbNB1Slider.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.pbNB1Slider.BackColor = Color.Transparent;
            this.pbNB1Slider.BackgroundImageLayout = ImageLayout.Stretch;
            this.pbNB1Slider.Cursor = Cursors.Default;
            this.pbNB1Slider.Location = new Point(0, 20);
            this.pbNB1Slider.Margin = new Padding(0);
            this.pbNB1Slider.Name = "pbNB1Slider";
            this.pbNB1Slider.Size = new Size(220, 10);
            this.pbNB1Slider.TabIndex = 124;
            this.pbNB1Slider.TabStop = false;
            this.pbNB1Slider.MouseMove += new MouseEventHandler(this.pbNB1Slider_MouseMove);
            this.pbNB1Slider.MouseDown += new MouseEventHandler(this.pbNB1Slider_MouseDown);
            this.pbNB1Slider.Paint += new PaintEventHandler(this.pbNB1Slider_Paint);
            this.pbNB1Slider.MouseUp += new MouseEventHandler(this.pbNB1Slider_MouseUp);
            // 
            // NB1DefaultButton
            // 
            this.NB1DefaultButton.BackgroundImage = SDRMAXII.Properties.Resources.ButtonUp1;
            this.NB1DefaultButton.BackgroundImageLayout = ImageLayout.Stretch;
            this.NB1DefaultButton.Cursor = Cursors.Hand;
            this.NB1DefaultButton.FlatAppearance.BorderColor = Color.Black;
            this.NB1DefaultButton.FlatAppearance.BorderSize = 0;
            this.NB1DefaultButton.FlatStyle = FlatStyle.Flat;
            this.NB1DefaultButton.Font = new Font("Tahoma", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.NB1DefaultButton.ForeColor = Color.White;
            this.NB1DefaultButton.Location = new Point(156, 34);
            this.NB1DefaultButton.Margin = new Padding(0);
            this.NB1DefaultButton.Name = "NB1DefaultButton";
            this.NB1DefaultButton.Size = new Size(64, 20);
            this.NB1DefaultButton.TabIndex = 123;
            this.NB1DefaultButton.TabStop = false;
            this.NB1DefaultButton.Text = "Default";
            this.NB1DefaultButton.UseVisualStyleBackColor = false;
            this.NB1DefaultButton.Click += new EventHandler(this.NB1DefaultButton_Click);
            this.NB1DefaultButton.MouseDown += new MouseEventHandler(this.button_MouseDown);
            this.NB1DefaultButton.MouseUp += new MouseEventHandler(this.button_MouseUp);
            // 
            // ThresholdLabel
            // 
            this.ThresholdLabel.AutoSize = true;
            this.ThresholdLabel.BackColor = Color.Transparent;
            this.ThresholdLabel.Font = new Font("Tahoma", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ThresholdLabel.ForeColor = Color.White;
            this.ThresholdLabel.Location = new Point(5, 38);
            this.ThresholdLabel.Margin = new Padding(0);
            this.ThresholdLabel.Name = "ThresholdLabel";
            this.ThresholdLabel.Size = new Size(62, 11);
            this.ThresholdLabel.TabIndex = 122;
            this.ThresholdLabel.Text = "THRESHOLD";
            // 
            // NB1Form
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Black;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.ClientSize = new Size(220, 54);
            this.Controls.Add(this.pbNB1Slider);
            this.Controls.Add(this.NB1DefaultButton);
            this.Controls.Add(this.ThresholdLabel);
            this.Controls.Add(this.pbTitleBar);
            this.DoubleBuffered = true;
            this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = Color.White;
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NB1Form";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "SDRMAXII Noise Blanker 1";
            this.Deactivate += new EventHandler(this.NB1Form_Deactivate);
            this.Activated += new EventHandler(this.NB1Form_Activated);
            this.Move += new EventHandler(this.NB1Form_Move);
            this.FormClosing += new FormClosingEventHandler(this.NB1Form_FormClosing);
            ((ISupportInitialize)(this.pbTitleBar)).EndInit();
            ((ISupportInitialize)(this.pbNB1Slider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
