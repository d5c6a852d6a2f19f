/*
 * A borderless floating keypad window where a frequency in MHz is typed and the main form is tuned
 * to it. On-screen buttons (KeyButton_Click) and keyboard keys (ProcessCmdKey) both edit one entry
 * string through AddString, AddDecimalPoint, BackSpace or a clear. Each edit goes through the
 * ManualFreq setter, so the label always matches the entry. Enter parses the entry, passes it to
 * MainForm in Hz via SetFrequency, then closes through CloseKeypad. The title bar is drawn by hand
 * in a PictureBox, with dragging and a close box whose hit area is worked out during paint, and
 * every move is copied back into MainForm.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Drawing2D;

namespace SDRMAXII
{
    public class KeypadForm : Form
    {
        /// <summary>
        /// May be null, so every use below checks it first.
        /// </summary>
        private FormMain MainForm;
        /// <summary>
        /// Stays Empty until the first title bar paint, then is worked out again on every paint, so
        /// the hit test follows the bar's current width.
        /// </summary>
        private Rectangle CloseRect = Rectangle.Empty;
        /// <summary>
        /// Offset from the form's top-left to the cursor at the press, in screen coordinates.
        /// Example: Left 100 and cursor X 130 give 30, and a cursor at X 200 then puts Left at 170,
        /// so the grab point stays under the cursor.
        /// </summary>
        private int TitleBarMouseDownDx;
        private int TitleBarMouseDownDy;
        private bool TitleBarMouseDown;
        private bool TitleBarMouseOverClose;
        /// <summary>
        /// Starts as "" rather than null, so Contains, Length and Substring work on the first key.
        /// </summary>
        private string _ManualFreq = "";

        private IContainer components;
        private PictureBox pbTitleBar;
        private Label FreqLabel;

        /// <summary>
        /// x and y are screen coordinates, and they hold because InitializeComponent sets
        /// StartPosition to Manual. Setting Owner keeps the keypad above the main form and
        /// minimizes it with the main form.
        /// </summary>
        public KeypadForm(FormMain main_form, int x, int y)
        {
            MainForm = main_form;
            InitializeComponent();
            Owner = main_form;
            Left = x;
            Top = y;
        }

        private void KeypadForm_Activated(object sender, EventArgs e)
        {
            pbTitleBar.BackgroundImage = SDRMAXII.Properties.Resources.TitleBarFocused;
        }

        private void KeypadForm_Deactivate(object sender, EventArgs e)
        {
            // Skips the image swap while the form is being torn down.
            if (this.Disposing) return;
            pbTitleBar.BackgroundImage = SDRMAXII.Properties.Resources.TitleBar;
        }

        private void KeypadForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.Disposing) return;
            if (MainForm != null) MainForm.FormOnClose(this);
        }

        private void KeypadForm_Move(object sender, EventArgs e)
        {
            if (this.Disposing) return;
            if (MainForm != null)
            {
                // The Move handler is already wired here, so the constructor's Left and Top
                // assignments also write x and y back to MainForm.
                MainForm.KeypadForm_Left = this.Left;
                MainForm.KeypadForm_Top = this.Top;
            }
        }

        #region Public Properties and Methods

        /// <summary>
        /// The frequency typed so far, in MHz. Setting "" clears the entry.
        /// </summary>
        public string ManualFreq
        {
            get { return _ManualFreq; }
            set
            {
                _ManualFreq = value;
                // An empty entry shows " MHz", the same as the designer's starting text.
                FreqLabel.Text = _ManualFreq + " MHz";
            }
        }

        public void AddString(string digit)
        {
            // The text is not checked here, so callers decide what counts as a digit.
            ManualFreq = _ManualFreq + digit;
        }

        /// <summary>
        /// Only the first decimal point is taken, so the entry always stays a number.
        /// </summary>
        public void AddDecimalPoint()
        {
            if (!_ManualFreq.Contains(".")) ManualFreq = _ManualFreq + ".";
        }

        public void BackSpace()
        {
            // Does nothing on an empty entry.
            if (_ManualFreq.Length > 0) ManualFreq = _ManualFreq.Substring(0, _ManualFreq.Length - 1);
        }

        /// <summary>
        /// Tunes to the typed frequency, in MHz, as the band buttons do: the spectrum centre and
        /// the receive frequency both move there unless the VFO is locked. An entry that is not a
        /// number is ignored.
        /// </summary>
        public void SetFrequency()
        {
            double mhz;
            if (MainForm == null) return;
            // The invariant culture makes "." the decimal separator under any locale. An empty
            // entry or a lone "." fails to parse and is ignored, but Enter still closes the
            // keypad.
            if (!Double.TryParse(_ManualFreq, NumberStyles.Float, NumberFormatInfo.InvariantInfo, out mhz)) return;
            // Converts MHz to whole Hz, for example 7.0745 becomes 7074500.
            double f = Math.Round(mhz * 1000000.0);
            MainForm.AutoScrollStop();
            if (MainForm.VFOLock == false) MainForm.SpecCenterFreq = f;
            if (MainForm.VFOLock == false) MainForm.RxVFO = f;
        }

        #endregion

        #region Private Event Handlers

        /// <summary>
        /// The keys work here as on the main form: digits and the decimal point add to the entry,
        /// Backspace takes the last character off, Enter tunes and closes, Escape closes.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // keyData carries modifier flags, so Shift+5 has a value above D9, misses every branch
            // and goes to the base class. Subtracting D0 gives the digit, for example D7 gives 7.
            if (keyData >= Keys.D0 && keyData <= Keys.D9) AddString(((int)(keyData - Keys.D0)).ToString());
            else if (keyData >= Keys.NumPad0 && keyData <= Keys.NumPad9) AddString(((int)(keyData - Keys.NumPad0)).ToString());
            else if (keyData == Keys.Decimal || keyData == Keys.OemPeriod) AddDecimalPoint();
            else if (keyData == Keys.Back) BackSpace();
            else if (keyData == Keys.Divide) ManualFreq = "";
            else if (keyData == Keys.Return) { SetFrequency(); CloseKeypad(); }
            else if (keyData == Keys.Escape) { ManualFreq = ""; CloseKeypad(); }
            else return base.ProcessCmdKey(ref msg, keyData);
            // Returning true marks the key as handled, so it does not also reach a button or other
            // control.
            return true;
        }

        private void KeyButton_Click(object sender, EventArgs e)
        {
            // Dispatch goes by the button caption, so these strings must match the captions in
            // InitializeComponent. Any other caption is added as a digit.
            string key = ((Button)sender).Text;
            if (key == ".") AddDecimalPoint();
            else if (key == "BS") BackSpace();
            else if (key == "CLR") ManualFreq = "";
            else if (key == "ENTER") { SetFrequency(); CloseKeypad(); }
            else AddString(key);
        }

        /// <summary>
        /// Visibility is cleared on MainForm before Close, so the keypad does not open again at
        /// the next start.
        /// </summary>
        private void CloseKeypad()
        {
            if (MainForm != null) MainForm.KeypadForm_Visible = false;
            this.Close();
        }

        private void button_MouseDown(object sender, MouseEventArgs e)
        {
            if (sender == null) return;
            // The exact type is required; a subclass of Button is ignored.
            if (sender.GetType() != typeof(Button)) return;
            Button b = (Button)sender;
            b.BackgroundImage = SDRMAXII.Properties.Resources.ButtonDown2;
            b.ForeColor = Color.White;
            // Repaints at once instead of waiting for the next idle paint, so the press shows at
            // once.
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
            // Centers the text vertically with one pixel of slack. A 16-pixel bar and 13-pixel
            // text give 1 + (int)1.5 = 2.
            int y = 1 + (int)((pb.Height - size.Height) / 2);
            // A black copy one pixel down and right is drawn first, as a shadow under the beige
            // text.
            e.Graphics.DrawString(s, f2, new SolidBrush(Color.Black), x + 1, y + 1);
            e.Graphics.DrawString(s, f2, new SolidBrush(Color.Beige), x, y);

            // now the close window widget (on the right border)
            CloseRect.Y = 2;
            // A square inset 2 pixels from the top, bottom and right. With the designer's 150x16
            // bar, the width is 12 and X is 150 - 2 - 12 = 136.
            CloseRect.Width = pb.Height - CloseRect.Y * 2;
            CloseRect.Height = CloseRect.Width;
            CloseRect.X = pb.Width - CloseRect.Y - CloseRect.Width;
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
                // A press on the close box closes the form and starts no drag.
                if (CloseRect.IsEmpty == false && CloseRect.Contains(e.X, e.Y))
                {
                    this.Cursor = Cursors.Default;
                    CloseKeypad();
                    return;
                }

                // Cursor.Position and Left/Top are both screen coordinates, so the offset stays
                // valid while e.X, which is relative to the bar, changes.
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
                // no special X button hover
                if (TitleBarMouseOverClose)
                {
                    TitleBarMouseOverClose = false;
                    // The close box highlight is dropped while dragging.
                    pbTitleBar.Invalidate();
                }

                // move the form
                this.Left = Cursor.Position.X - TitleBarMouseDownDx;
                this.Top = Cursor.Position.Y - TitleBarMouseDownDy;
                return;
            }

            // see if this is a mouse over event (for special items)
            bool over = CloseRect.IsEmpty == false && CloseRect.Contains(e.X, e.Y);
            this.Cursor = over ? Cursors.Hand : Cursors.Default;
            // The bar is invalidated only when the hover state flips, not on every mouse move.
            if (TitleBarMouseOverClose != over)
            {
                TitleBarMouseOverClose = over;
                pbTitleBar.Invalidate();
            }
        }

        private void pbTitleBar_MouseUp(object sender, MouseEventArgs e)
        {
            // Any button release ends the drag.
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

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The keys fill three 50-pixel columns of 22-pixel rows from y 40. Index i goes to column
        /// i % 3 and row i / 3, so CLR (12) sits at column 0 and ENTER (13) at column 1 of row 4 (y
        /// 128). ENTER is 100 wide, so it spans columns 1 and 2 and ends at the 150-pixel client
        /// bottom.
        /// </summary>
        private void InitializeComponent()
        {
            this.pbTitleBar = new PictureBox();
            this.FreqLabel = new Label();
            ((ISupportInitialize)(this.pbTitleBar)).BeginInit();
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
            this.pbTitleBar.Size = new Size(150, 16);
            this.pbTitleBar.TabStop = false;
            this.pbTitleBar.MouseLeave += new EventHandler(this.pbTitleBar_MouseLeave);
            this.pbTitleBar.MouseMove += new MouseEventHandler(this.pbTitleBar_MouseMove);
            this.pbTitleBar.MouseDown += new MouseEventHandler(this.pbTitleBar_MouseDown);
            this.pbTitleBar.Paint += new PaintEventHandler(this.pbTitleBar_Paint);
            this.pbTitleBar.MouseUp += new MouseEventHandler(this.pbTitleBar_MouseUp);
            // 
            // FreqLabel
            // 
            this.FreqLabel.BackColor = Color.Transparent;
            this.FreqLabel.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.FreqLabel.ForeColor = Color.Khaki;
            this.FreqLabel.Location = new Point(0, 18);
            this.FreqLabel.Margin = new Padding(0);
            this.FreqLabel.Name = "FreqLabel";
            this.FreqLabel.Size = new Size(150, 20);
            this.FreqLabel.Text = " MHz";
            this.FreqLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // key buttons: three to a row, ENTER takes two places on the last row
            // 
            string[] keys = { "7", "8", "9", "4", "5", "6", "1", "2", "3", "0", ".", "BS", "CLR", "ENTER" };
            for (int i = 0; i < keys.Length; i++)
            {
                Button b = new Button();
                b.BackgroundImage = SDRMAXII.Properties.Resources.ButtonUp1;
                b.BackgroundImageLayout = ImageLayout.Stretch;
                b.Cursor = Cursors.Hand;
                b.FlatAppearance.BorderColor = Color.Black;
                b.FlatAppearance.BorderSize = 0;
                b.FlatStyle = FlatStyle.Flat;
                b.Font = new Font("Tahoma", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                b.ForeColor = Color.White;
                b.Location = new Point((i % 3) * 50, 40 + (i / 3) * 22);
                b.Margin = new Padding(0);
                b.Name = "KeyButton" + i.ToString();
                b.Size = new Size(keys[i] == "ENTER" ? 100 : 50, 22);
                b.TabStop = false;
                b.Text = keys[i];
                b.UseVisualStyleBackColor = false;
                b.Click += new EventHandler(this.KeyButton_Click);
                b.MouseDown += new MouseEventHandler(this.button_MouseDown);
                b.MouseUp += new MouseEventHandler(this.button_MouseUp);
                this.Controls.Add(b);
            }
            // 
            // KeypadForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Black;
            this.ClientSize = new Size(150, 150);
            this.Controls.Add(this.FreqLabel);
            this.Controls.Add(this.pbTitleBar);
            this.DoubleBuffered = true;
            this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = Color.White;
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "KeypadForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "SDRMAXII Keypad";
            this.Deactivate += new EventHandler(this.KeypadForm_Deactivate);
            this.Activated += new EventHandler(this.KeypadForm_Activated);
            this.Move += new EventHandler(this.KeypadForm_Move);
            this.FormClosing += new FormClosingEventHandler(this.KeypadForm_FormClosing);
            ((ISupportInitialize)(this.pbTitleBar)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

    }
}
