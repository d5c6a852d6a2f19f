/*
 * A borderless tool window, owned by FormMain, that logs command traffic with a server and lets
 * the user type commands with an up/down history. FormMain holds the shared state, which this form
 * reads and writes directly: the history list and its cursor, the pending command line, the scroll
 * preference, and the saved position and visibility. Pressing Enter passes the typed text to
 * MainForm.SendCommand, and log lines are appended through the DisplayCommandLineRx and
 * DisplayCommandLineTx setters. A painted picture box stands in for the system title bar and
 * handles dragging and a close glyph.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Net.Sockets;
using System.Xml.Serialization;
using System.Xml.XPath;
namespace SDRMAXII {
    public class ServerCommandLineForm : Form {
        /// <summary>
        /// The owner form. Most handlers skip their work when it is null.
        /// </summary>
        private FormMain MainForm;
        /// <summary>
        /// Backing field for ServCmdWindowScroll. Assigning it directly skips the scroll-to-caret
        /// that the property setter does.
        /// </summary>
        public bool _ServCmdWindowScroll;

        private IContainer components;
        private PictureBox pbTitleBar;
        private TextBox ServerCommandTrafficTextBox;
        private Button CMDClearButton;
        private TextBox ServerCommandSendTextBox;
        private CheckBox ScrollCheckBox;

        #region Custom Title Bar
        /// <summary>
        /// Offset from the form's top-left corner to the cursor, in screen pixels, taken when a
        /// drag starts. For example, with the cursor at X 500 and Left at 400, Dx is 100, so moving
        /// the cursor to 530 puts Left at 430 with no jump.
        /// </summary>
        private int TitleBarMouseDownDx;
        private int TitleBarMouseDownDy;
        private bool TitleBarMouseDown;
        /// <summary>
        /// Stays empty until the first title bar paint, and both hit tests check IsEmpty, so a
        /// click before that paint never closes the form.
        /// </summary>
        private Rectangle CloseRect = Rectangle.Empty;
        /// <summary>
        /// Hover state for the close glyph. The title bar is invalidated only when this flag
        /// changes, not on every mouse move.
        /// </summary>
        private bool TitleBarMouseOverClose;
        #endregion

        /// <summary>
        /// InitializeComponent must run before DoInit, because DoInit touches ScrollCheckBox. Left
        /// and Top take effect because StartPosition is Manual.
        /// </summary>
        public ServerCommandLineForm(FormMain main_form,
            int x,
            int y) {
            MainForm = main_form;
            InitializeComponent();
            this.Owner = (Form)main_form;
            this.Left = x;
            this.Top = y;
            DoInit();
        }

        private void ServerCommandLineForm_Activated(object sender, EventArgs e) {
            this.pbTitleBar.BackgroundImage = Properties.Resources.TitleBarFocused;
            this.Opacity = 1.0;
        }

        private void ServerCommandLineForm_Deactivate(object sender, EventArgs e) {
            // Skips restoring the unfocused title image while the form is being disposed.
            if (this.Disposing) return;
            this.pbTitleBar.BackgroundImage = Properties.Resources.TitleBar;
            this.Opacity = 1.0;
        }

        private void ServerCommandLineForm_FormClosing(object sender, FormClosingEventArgs e) {
            if (this.Disposing) return;
            if (MainForm != null) {
                // Lets the owner react to this window closing.
                MainForm.FormOnClose(this);
            }
        }

        /// <summary>
        /// Stores the current position on the owner so the window can be placed there again.
        /// </summary>
        private void ServerCommandLineForm_Move(object sender, EventArgs e) {
            if (this.Disposing) return;
            if (MainForm != null) {
                MainForm.ServerCommandLineForm_Left = this.Left;
                MainForm.ServerCommandLineForm_Top = this.Top;
            }
        }
        private void DoInit() {
            if (MainForm == null) return;
            // Goes through the property so the log scrolls when the preference is on. Setting
            // Checked raises CheckStateChanged, which updates the button image, but not Click, so
            // the owner's flag is not toggled here.
            this.ServCmdWindowScroll = MainForm.ServCmdWindowScroll;
            ScrollCheckBox.Checked = MainForm.ServCmdWindowScroll;
        }

        private void button_MouseDown(object sender, MouseEventArgs e) {
            if (sender == null) return;
            // The exact type match ignores controls derived from Button.
            if (sender.GetType() != typeof(Button)) return;
            Button b = (Button)sender;
            b.BackgroundImage = Properties.Resources.ButtonDown1;
            b.ForeColor = Color.White;
            b.Update();
        }

        private void button_MouseUp(object sender, MouseEventArgs e) {
            if (sender == null) return;
            if (sender.GetType() != typeof(Button)) return;
            Button b = (Button)sender;
            b.BackgroundImage = Properties.Resources.ButtonUp1;
            b.ForeColor = Color.White;
            b.Update();
        }

        /// <summary>
        /// Swaps the background image to show checked or unchecked state. It is wired to
        /// ScrollCheckBox's CheckStateChanged.
        /// </summary>
        private void Button_CheckedChanged(object sender, EventArgs e) {
            if (sender == null) return;
            if (sender.GetType() == typeof(CheckBox)) {
                CheckBox b = (CheckBox)sender;
                if (!b.Checked) {
                    b.BackgroundImage = Properties.Resources.ButtonUp1;
                    b.ForeColor = Color.White;
                } else {
                    b.BackgroundImage = Properties.Resources.ButtonDown1;
                    b.ForeColor = Color.White;
                }
                b.Update();
            } else if (sender.GetType() == typeof(RadioButton)) {
                RadioButton b = (RadioButton)sender;
                if (!b.Checked) {
                    b.BackgroundImage = Properties.Resources.ButtonUp1;
                    b.ForeColor = Color.White;
                } else {
                    b.BackgroundImage = Properties.Resources.ButtonDown1;
                    b.ForeColor = Color.White;
                }
                b.Update();
            }
        }

        private void CMDClearButton_Click(object sender, EventArgs e) {
            ServerCommandTrafficTextBox.Clear();
        }

        /// <summary>
        /// Toggles the owner's flag instead of copying Checked, so the two agree only if they
        /// started equal, which DoInit sets up.
        /// </summary>
        private void ScrollCheckBox_Click(object sender, EventArgs e) {
            if (this.MainForm != null) {
                this.MainForm.ServCmdWindowScroll = !this.MainForm.ServCmdWindowScroll;
            }
        }

        private void ServerCommandSendTextBox_KeyDown(object sender, KeyEventArgs e) {
            switch (e.KeyCode) {
                case Keys.Return:
                    if (MainForm != null) {
                        string cmd = ServerCommandSendTextBox.Text.Trim();
                        // Blank or whitespace-only input is ignored and left in the box.
                        if (cmd == "") return;
                        bool bFound = false;
                        // Exact, case-sensitive linear search, so the history keeps each distinct
                        // command once, in order of first use.
                        for (int i = 0; i < MainForm.command_history.Count; i++) {
                            string str = MainForm.command_history[i] as string;
                            if (cmd == str) {
                                bFound = true;
                                break;
                            }
                        }
                        if (!bFound) MainForm.command_history.Add(cmd);
                        // Points the history cursor at the newest entry, so the first Up shows it,
                        // and clears the saved unsent line.
                        MainForm.command_history_idx = MainForm.command_history.Count - 1;
                        MainForm.command_line = "";
                        string[] results = MainForm.SendCommand(cmd, 500).Split(
                            new char[] { ';' });
                        // The input box is cleared only after SendCommand returns.
                        ServerCommandSendTextBox.Text = "";
                        ServerCommandTrafficTextBox.ScrollToCaret();
                    }
                    e.Handled = true;
                    break;
                case Keys.Up:
                    if (MainForm != null) {
                        // At the newest entry, the current text is saved in command_line so Down
                        // past the end can restore it. The entry is shown, then the cursor steps
                        // back but stops at 0. With history a,b,c and cursor 2, Up shows c, then
                        // b, then a, and further Ups keep showing a.
                        if (MainForm.command_history_idx < MainForm.command_history.Count) {
                            if (MainForm.command_history_idx == (MainForm.command_history.Count - 1)) 
                                MainForm.command_line = ServerCommandSendTextBox.Text.Trim();
                            string cmd = MainForm.command_history[MainForm.command_history_idx] as string;
                            ServerCommandSendTextBox.Text = cmd;
                            if (MainForm.command_history_idx > 0) MainForm.command_history_idx--;
                        }
                    }
                    e.Handled = true;
                    break;
                case Keys.Down:
                    if (MainForm != null) {
                        // Steps forward and shows that entry. Past the last entry it restores the
                        // saved line. With a,b,c after one Up (cursor 1), Down shows c, and the
                        // next Down shows command_line.
                        if (MainForm.command_history_idx < (MainForm.command_history.Count - 1)) {
                            MainForm.command_history_idx++;
                            string cmd = MainForm.command_history[MainForm.command_history_idx] as string;
                            ServerCommandSendTextBox.Text = cmd;
                        } else {
                            ServerCommandSendTextBox.Text = MainForm.command_line;
                        }
                    }
                    e.Handled = true;
                    break;
                // Right is not marked handled, so the text box keeps its normal caret movement.
                case Keys.Right:
                    break;
            }
        }

        public bool ServCmdWindowScroll {
            get {
                return _ServCmdWindowScroll;
            }
            set {
                _ServCmdWindowScroll = value;
                // Turning scrolling on jumps the log to its caret at once.
                if (_ServCmdWindowScroll) {
                    ServerCommandTrafficTextBox.ScrollToCaret();
                }
            }
        }

        /// <summary>
        /// Both getters return the whole log. Each set appends CRLF plus a prefix, so the log
        /// starts with an empty line: setting "OK" on an empty box gives "\r\nRx: OK".
        /// </summary>
        public string DisplayCommandLineRx {
            get {
                return ServerCommandTrafficTextBox.Text;
            }
            set {
                ServerCommandTrafficTextBox.AppendText("\r\nRx: " + value);
            }
        }

        public string DisplayCommandLineTx {
            get {
                return ServerCommandTrafficTextBox.Text;
            }
            set {
                ServerCommandTrafficTextBox.AppendText("\r\nTx: " + value);
            }
        }

        #region Custom Title Bar

        /// <summary>
        /// Draws the title twice, first in black one pixel down and right as a shadow, then in
        /// beige. The close box is recalculated from the picture box size on each paint. With the
        /// 333x16 bar, Y is 2, the size is 12x12 and X is 319, and the cross is inset 2 pixels.
        /// </summary>
        private void pbTitleBar_Paint(object sender, PaintEventArgs e) {
            if (sender == null) return;
            if (sender.GetType() != typeof(PictureBox)) return;
            PictureBox pb = (PictureBox)sender;
            e.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            Font F = new Font("Tahoma", 8.0F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            string Title = this.Text;
            SizeF Tsize = e.Graphics.MeasureString(Title, F);
            int px = 5;
            // Centers the text vertically, then shifts it down one pixel.
            int py = 1 + (int)((pb.Height - Tsize.Height) / 2);
            e.Graphics.DrawString(Title, F, new SolidBrush(Color.Black), px + 1, py + 1);
            e.Graphics.DrawString(Title, F, new SolidBrush(Color.Beige), px, py);
            this.CloseRect.Y = 2;
            this.CloseRect.Width = pb.Height - this.CloseRect.Y * 2;
            this.CloseRect.Height = this.CloseRect.Width;
            this.CloseRect.X = pb.Width - this.CloseRect.Y - this.CloseRect.Width;
            if (TitleBarMouseOverClose) {
                e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(100, 255, 255, 255)),
                    this.CloseRect);
            }
            e.Graphics.DrawLine(new Pen(Color.Beige, 1.8F),
                this.CloseRect.Left + 2,
                this.CloseRect.Top + 2,
                this.CloseRect.Right - 2,
                this.CloseRect.Bottom - 2);
            e.Graphics.DrawLine(new Pen(Color.Beige, 1.8F),
                this.CloseRect.Left + 2,
                this.CloseRect.Bottom - 2,
                this.CloseRect.Right - 2,
                this.CloseRect.Top + 2);
            // Puts the rendering modes back after drawing.
            e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.Default;
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
        }

        private void pbTitleBar_MouseDown(object sender, MouseEventArgs e) {
            this.BringToFront();
            if (e.Button == MouseButtons.Left) {
                // e.X and e.Y are picture box coordinates, the same space CloseRect was built in.
                // A left click inside it clears the owner's visibility flag, then closes.
                if (!CloseRect.IsEmpty && (CloseRect.Contains(e.X, e.Y))) {
                    this.Cursor = Cursors.Default;
                    MainForm.ServerCommandLineForm_Visible = false;
                    this.Close();
                } else {
                    // Cursor.Position is in screen coordinates, like Left and Top, so the offset
                    // stays valid while the form moves.
                    TitleBarMouseDownDx = Cursor.Position.X - this.Left;
                    TitleBarMouseDownDy = Cursor.Position.Y - this.Top;
                    TitleBarMouseDown = true;
                    this.Cursor = Cursors.Hand;
                }
            }
        }

        private void pbTitleBar_MouseMove(object sender, MouseEventArgs e) {
            // While dragging, the hover highlight is dropped and the form follows the cursor by
            // the stored offset. Otherwise the cursor and highlight track whether the pointer is
            // over the close box.
            if (TitleBarMouseDown) {
                if (TitleBarMouseOverClose) {
                    TitleBarMouseOverClose = false;
                    pbTitleBar.Invalidate();
                }
                this.Left = Cursor.Position.X - TitleBarMouseDownDx;
                this.Top = Cursor.Position.Y - TitleBarMouseDownDy;
            } else {
                if (!CloseRect.IsEmpty && (CloseRect.Contains(e.X, e.Y))) {
                    this.Cursor = Cursors.Hand;
                    if (!TitleBarMouseOverClose) {
                        TitleBarMouseOverClose = true;
                        pbTitleBar.Invalidate();
                    }
                } else {
                    if (TitleBarMouseOverClose) {
                        TitleBarMouseOverClose = false;
                        pbTitleBar.Invalidate();
                    }
                    this.Cursor = Cursors.Default;
                }
            }
        }

        private void pbTitleBar_MouseUp(object sender, MouseEventArgs e) {
            // Ends the drag, so later moves only update the hover state.
            TitleBarMouseDown = false;
            this.Cursor = Cursors.Default;
        }

        private void pbTitleBar_MouseLeave(object sender, EventArgs e) {
            // Resets the cursor and clears any highlight when the pointer leaves the bar.
            this.Cursor = Cursors.Default;
            if (TitleBarMouseOverClose) {
                TitleBarMouseOverClose = false;
                pbTitleBar.Invalidate();
            }
        }

        #endregion

        protected override void Dispose(bool disposing) {
            // Disposes designer-owned components before the base form.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a 333x332 borderless layout with a 16-pixel painted title bar on top. The log is
        /// read-only with no wrapping, and the input line takes at most 128 characters. Only
        /// CMDClearButton gets the press and release image handlers, while ScrollCheckBox shows its
        /// state through CheckStateChanged.
        /// </summary>
        private void InitializeComponent() {
            this.ServerCommandTrafficTextBox = new TextBox();
            this.ServerCommandSendTextBox = new TextBox();
            this.ScrollCheckBox = new CheckBox();
            this.CMDClearButton = new Button();
            this.pbTitleBar = new PictureBox();
            ((ISupportInitialize)(this.pbTitleBar)).BeginInit();
            this.SuspendLayout();
            //
            // ServerCommandTrafficTextBox
            //
            this.ServerCommandTrafficTextBox.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                | AnchorStyles.Left)
                | AnchorStyles.Right)));
            this.ServerCommandTrafficTextBox.BackColor = Color.Black;
            this.ServerCommandTrafficTextBox.ForeColor = Color.White;
            this.ServerCommandTrafficTextBox.Location = new Point(0, 16);
            this.ServerCommandTrafficTextBox.Margin = new Padding(0);
            this.ServerCommandTrafficTextBox.Multiline = true;
            this.ServerCommandTrafficTextBox.Name = "ServerCommandTrafficTextBox";
            this.ServerCommandTrafficTextBox.ReadOnly = true;
            this.ServerCommandTrafficTextBox.ScrollBars = ScrollBars.Both;
            this.ServerCommandTrafficTextBox.Size = new Size(333, 296);
            this.ServerCommandTrafficTextBox.TabIndex = 166;
            this.ServerCommandTrafficTextBox.WordWrap = false;
            //
            // ServerCommandSendTextBox
            //
            this.ServerCommandSendTextBox.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left)
                | AnchorStyles.Right)));
            this.ServerCommandSendTextBox.BackColor = Color.Black;
            this.ServerCommandSendTextBox.Cursor = Cursors.Hand;
            this.ServerCommandSendTextBox.Font = new Font("Tahoma", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ServerCommandSendTextBox.ForeColor = Color.White;
            this.ServerCommandSendTextBox.Location = new Point(0, 313);
            this.ServerCommandSendTextBox.Margin = new Padding(0);
            this.ServerCommandSendTextBox.MaxLength = 128;
            this.ServerCommandSendTextBox.Name = "ServerCommandSendTextBox";
            this.ServerCommandSendTextBox.Size = new Size(239, 18);
            this.ServerCommandSendTextBox.TabIndex = 164;
            this.ServerCommandSendTextBox.TabStop = false;
            this.ServerCommandSendTextBox.WordWrap = false;
            this.ServerCommandSendTextBox.KeyDown += new KeyEventHandler(this.ServerCommandSendTextBox_KeyDown);
            //
            // ScrollCheckBox
            //
            this.ScrollCheckBox.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.ScrollCheckBox.Appearance = Appearance.Button;
            this.ScrollCheckBox.BackColor = Color.Transparent;
            this.ScrollCheckBox.BackgroundImage = Properties.Resources.ButtonUp1;
            this.ScrollCheckBox.BackgroundImageLayout = ImageLayout.Stretch;
            this.ScrollCheckBox.Cursor = Cursors.Hand;
            this.ScrollCheckBox.FlatAppearance.BorderColor = Color.Black;
            this.ScrollCheckBox.FlatAppearance.BorderSize = 0;
            this.ScrollCheckBox.FlatAppearance.CheckedBackColor = Color.Silver;
            this.ScrollCheckBox.FlatAppearance.MouseDownBackColor = Color.Gray;
            this.ScrollCheckBox.FlatAppearance.MouseOverBackColor = Color.FromArgb(64, 64, 64);
            this.ScrollCheckBox.FlatStyle = FlatStyle.Flat;
            this.ScrollCheckBox.Font = new Font("Tahoma", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ScrollCheckBox.ForeColor = Color.Beige;
            this.ScrollCheckBox.Location = new Point(287, 312);
            this.ScrollCheckBox.Margin = new Padding(0);
            this.ScrollCheckBox.Name = "ScrollCheckBox";
            this.ScrollCheckBox.Size = new Size(46, 20);
            this.ScrollCheckBox.TabIndex = 167;
            this.ScrollCheckBox.TabStop = false;
            this.ScrollCheckBox.Text = "Scroll";
            this.ScrollCheckBox.TextAlign = ContentAlignment.MiddleCenter;
            this.ScrollCheckBox.UseVisualStyleBackColor = false;
            this.ScrollCheckBox.CheckStateChanged += new EventHandler(this.Button_CheckedChanged);
            this.ScrollCheckBox.Click += new EventHandler(this.ScrollCheckBox_Click);
            //
            // CMDClearButton
            //
            this.CMDClearButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.CMDClearButton.BackColor = Color.Transparent;
            this.CMDClearButton.BackgroundImage = Properties.Resources.ButtonUp1;
            this.CMDClearButton.BackgroundImageLayout = ImageLayout.Stretch;
            this.CMDClearButton.Cursor = Cursors.Hand;
            this.CMDClearButton.FlatAppearance.BorderColor = Color.Black;
            this.CMDClearButton.FlatAppearance.BorderSize = 0;
            this.CMDClearButton.FlatStyle = FlatStyle.Flat;
            this.CMDClearButton.Font = new Font("Tahoma", 6.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.CMDClearButton.ForeColor = Color.White;
            this.CMDClearButton.Location = new Point(241, 312);
            this.CMDClearButton.Margin = new Padding(0);
            this.CMDClearButton.Name = "CMDClearButton";
            this.CMDClearButton.Size = new Size(46, 20);
            this.CMDClearButton.TabIndex = 163;
            this.CMDClearButton.TabStop = false;
            this.CMDClearButton.Text = "Clear";
            this.CMDClearButton.UseVisualStyleBackColor = false;
            this.CMDClearButton.Click += new EventHandler(this.CMDClearButton_Click);
            this.CMDClearButton.MouseDown += new MouseEventHandler(this.button_MouseDown);
            this.CMDClearButton.MouseUp += new MouseEventHandler(this.button_MouseUp);
            //
            // pbTitleBar
            //
            this.pbTitleBar.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                | AnchorStyles.Right)));
            this.pbTitleBar.BackgroundImage = Properties.Resources.TitleBar;
            this.pbTitleBar.BackgroundImageLayout = ImageLayout.Stretch;
            this.pbTitleBar.Location = new Point(0, 0);
            this.pbTitleBar.Margin = new Padding(0);
            this.pbTitleBar.Name = "pbTitleBar";
            this.pbTitleBar.Size = new Size(333, 16);
            this.pbTitleBar.TabIndex = 162;
            this.pbTitleBar.TabStop = false;
            this.pbTitleBar.MouseLeave += new EventHandler(this.pbTitleBar_MouseLeave);
            this.pbTitleBar.MouseMove += new MouseEventHandler(this.pbTitleBar_MouseMove);
            this.pbTitleBar.MouseDown += new MouseEventHandler(this.pbTitleBar_MouseDown);
            this.pbTitleBar.Paint += new PaintEventHandler(this.pbTitleBar_Paint);
            this.pbTitleBar.MouseUp += new MouseEventHandler(this.pbTitleBar_MouseUp);
            //
            // ServerCommandLineForm
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Black;
            this.ClientSize = new Size(333, 332);
            this.Controls.Add(this.ScrollCheckBox);
            this.Controls.Add(this.ServerCommandTrafficTextBox);
            this.Controls.Add(this.CMDClearButton);
            this.Controls.Add(this.ServerCommandSendTextBox);
            this.Controls.Add(this.pbTitleBar);
            this.DoubleBuffered = true;
            this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = Color.White;
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ServerCommandLineForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "SDRMAXII Server Command Line";
            this.Deactivate += new EventHandler(this.ServerCommandLineForm_Deactivate);
            this.Activated += new EventHandler(this.ServerCommandLineForm_Activated);
            this.Move += new EventHandler(this.ServerCommandLineForm_Move);
            this.FormClosing += new FormClosingEventHandler(this.ServerCommandLineForm_FormClosing);
            ((ISupportInitialize)(this.pbTitleBar)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
