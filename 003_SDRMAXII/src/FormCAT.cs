/*
 * A borderless tool window that edits the CAT settings stored on the main form and draws its own
 * title bar. DoInit copies the main form's values into the controls. Each later control change
 * writes its value straight back, so the main form always holds the current choice. The title bar
 * paint handler computes CloseRect, which the mouse handlers then use to detect close clicks and
 * hover. A left drag elsewhere on the bar moves the window by the grab offset, and closing reports
 * to the main form through FormOnClose.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Drawing2D;

namespace SDRMAXII
{
    public class FormCAT : Form
    {
        private FormMain MainForm;
        /// <summary>
        /// Empty until the first paint, so clicks made before the title bar has been drawn never
        /// count as a close.
        /// </summary>
        private Rectangle CloseRect = Rectangle.Empty;
        /// <summary>
        /// Cursor offset from the form's top-left corner at the start of a drag, in screen pixels.
        /// </summary>
        private int TitleBarMouseDownDx;
        private int TitleBarMouseDownDy;
        private bool TitleBarMouseDown;
        private bool TitleBarMouseOverClose;

        private IContainer components;
        private PictureBox pbTitleBar;
        private ComboBox TypeComboBox;
        private ComboBox PortComboBox;
        private ComboBox SpeedComboBox;
        private NumericUpDown CIVUpDown;

        public FormCAT(FormMain main_form, int x, int y)
        {
            MainForm = main_form;
            InitializeComponent();
            Owner = main_form;
            Left = x;
            Top = y;

            // Must follow InitializeComponent, since the lists need their items before an index
            // can be chosen. Setting the indices also fires the change handlers, which write the
            // same values back.
            DoInit();
        }

        private void FormCAT_Activated(object sender, EventArgs e)
        {
            pbTitleBar.BackgroundImage = SDRMAXII.Properties.Resources.TitleBarFocused;
        }

        private void FormCAT_Deactivate(object sender, EventArgs e)
        {
            if (this.Disposing) return;
            pbTitleBar.BackgroundImage = SDRMAXII.Properties.Resources.TitleBar;
        }

        private void FormCAT_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.Disposing) return;
            if (MainForm != null) MainForm.FormOnClose(this);
        }

        #region General Subroutines

        /// <summary>
        /// The lists show MainForm's current CAT settings. Each list index is the value MainForm
        /// keeps: type 0 is off, 1 the Kenwood text commands and 2 the Icom CI-V frames; port 0 is
        /// COM1; speed 0 to 5 is 4800 to 115200 baud. They take effect when the port is next
        /// opened, on Run.
        /// </summary>
        private void DoInit()
        {
            if (MainForm == null) return;
            // The main form's values must lie within each control's range or the assignment
            // throws: type 0 to 2, port 0 to 15, speed 0 to 5, address 0 to 255.
            TypeComboBox.SelectedIndex = MainForm.CATType;
            PortComboBox.SelectedIndex = MainForm.CATPort;
            SpeedComboBox.SelectedIndex = MainForm.CATSpeed;
            CIVUpDown.Value = MainForm.CATCIV;
        }

        #endregion

        #region Private Event Handlers

        /// <summary>
        /// One handler serves all three lists; the sender decides which setting is written.
        /// </summary>
        private void ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (MainForm == null) return;
            if (sender == TypeComboBox) MainForm.CATType = TypeComboBox.SelectedIndex;
            if (sender == PortComboBox) MainForm.CATPort = PortComboBox.SelectedIndex;
            if (sender == SpeedComboBox) MainForm.CATSpeed = SpeedComboBox.SelectedIndex;
        }

        private void CIVUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (MainForm == null) return;
            // Maximum holds Value between 0 and 255, so the cast to int never loses data.
            MainForm.CATCIV = (int)CIVUpDown.Value;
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
            // Centres the text vertically and adds 1 px: for a 16 px bar and text measuring 13 px,
            // y = 1 + 1 = 2.
            int y = 1 + (int)((pb.Height - size.Height) / 2);
            // Drawn first, offset by one pixel, as a black shadow under the beige title.
            e.Graphics.DrawString(s, f2, new SolidBrush(Color.Black), x + 1, y + 1);
            e.Graphics.DrawString(s, f2, new SolidBrush(Color.Beige), x, y);

            // now the close window widget (on the right border)
            CloseRect.Y = 2;
            // For the 220 by 16 bar: Y = 2, Width = Height = 12, and X = 220 - 2 - 12 = 206, which
            // gives a square inset 2 px from the top and the right.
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
                // A press inside the close box closes the window instead of starting a drag.
                if (CloseRect.IsEmpty == false && CloseRect.Contains(e.X, e.Y))
                {
                    this.Cursor = Cursors.Default;
                    this.Close();
                    return;
                }

                // Screen coordinates are used so the offset stays valid after the form itself
                // moves.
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
            // Repaints only when the hover state changes, not on every mouse move.
            if (TitleBarMouseOverClose != over)
            {
                TitleBarMouseOverClose = over;
                pbTitleBar.Invalidate();
            }
        }

        private void pbTitleBar_MouseUp(object sender, MouseEventArgs e)
        {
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
        /// Builds the controls. The loop lays out four rows 22 px apart, with each label at y = 24
        /// + 22i and each input at 20 + 22i, so the last input ends at 105, inside the 108 px
        /// client height.
        /// </summary>
        private void InitializeComponent()
        {
            this.pbTitleBar = new PictureBox();
            this.TypeComboBox = new ComboBox();
            this.PortComboBox = new ComboBox();
            this.SpeedComboBox = new ComboBox();
            this.CIVUpDown = new NumericUpDown();
            ((ISupportInitialize)(this.pbTitleBar)).BeginInit();
            ((ISupportInitialize)(this.CIVUpDown)).BeginInit();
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
            this.pbTitleBar.TabStop = false;
            this.pbTitleBar.MouseLeave += new EventHandler(this.pbTitleBar_MouseLeave);
            this.pbTitleBar.MouseMove += new MouseEventHandler(this.pbTitleBar_MouseMove);
            this.pbTitleBar.MouseDown += new MouseEventHandler(this.pbTitleBar_MouseDown);
            this.pbTitleBar.Paint += new PaintEventHandler(this.pbTitleBar_Paint);
            this.pbTitleBar.MouseUp += new MouseEventHandler(this.pbTitleBar_MouseUp);
            // 
            // TypeComboBox, PortComboBox, SpeedComboBox and CIVUpDown, one to a row with their
            // labels
            // 
            this.TypeComboBox.Items.AddRange(new object[] { "Off", "Kenwood", "Icom CI-V" });
            for (int i = 1; i <= 16; i++) this.PortComboBox.Items.Add("COM" + i.ToString());
            this.SpeedComboBox.Items.AddRange(new object[] { "4800", "9600", "19200", "38400", "57600", "115200" });
            this.CIVUpDown.Hexadecimal = true;
            this.CIVUpDown.Maximum = 255;
            Control[] inputs = { this.TypeComboBox, this.PortComboBox, this.SpeedComboBox, this.CIVUpDown };
            string[] names = { "TYPE", "PORT", "SPEED", "CI-V ADDRESS" };
            for (int i = 0; i < inputs.Length; i++)
            {
                Label l = new Label();
                l.AutoSize = true;
                l.BackColor = Color.Transparent;
                l.Font = new Font("Tahoma", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                l.ForeColor = Color.White;
                l.Location = new Point(5, 24 + i * 22);
                l.Margin = new Padding(0);
                l.Text = names[i];
                this.Controls.Add(l);

                Control c = inputs[i];
                c.BackColor = Color.FromArgb(48, 48, 64);
                c.Font = new Font("Tahoma", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                c.ForeColor = Color.Khaki;
                c.Location = new Point(90, 20 + i * 22);
                c.Margin = new Padding(0);
                c.Size = new Size(125, 19);
                c.TabStop = false;
                this.Controls.Add(c);
            }
            foreach (ComboBox cb in new ComboBox[] { this.TypeComboBox, this.PortComboBox, this.SpeedComboBox })
            {
                cb.DropDownStyle = ComboBoxStyle.DropDownList;
                cb.FlatStyle = FlatStyle.Flat;
                cb.SelectedIndexChanged += new EventHandler(this.ComboBox_SelectedIndexChanged);
            }
            this.CIVUpDown.BorderStyle = BorderStyle.FixedSingle;
            this.CIVUpDown.ValueChanged += new EventHandler(this.CIVUpDown_ValueChanged);
            // 
            // FormCAT
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Black;
            this.ClientSize = new Size(220, 108);
            this.Controls.Add(this.pbTitleBar);
            this.DoubleBuffered = true;
            this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = Color.White;
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormCAT";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "SDRMAXII CAT";
            this.Deactivate += new EventHandler(this.FormCAT_Deactivate);
            this.Activated += new EventHandler(this.FormCAT_Activated);
            this.FormClosing += new FormClosingEventHandler(this.FormCAT_FormClosing);
            ((ISupportInitialize)(this.pbTitleBar)).EndInit();
            ((ISupportInitialize)(this.CIVUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
