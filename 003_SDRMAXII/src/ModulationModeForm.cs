/*
 * Shows a borderless window owned by the main form, with one toggle button per modulation mode, an
 * auto AM/SAM toggle, and a self-drawn title bar that drags and closes the window. AutoCheck is
 * off on every button, so clicks do not change what is shown. Instead, click handlers write the
 * choice to the main form, and the highlighted button follows the ModulationMode and Auto_AM_SAM
 * property setters. Button_CheckedChanged swaps a button's image each time its Checked state
 * flips. Moves and closing are reported back to the main form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SDRMAXII
{
    public partial class ModulationModeForm : Form
    {
        /// <summary>
        /// Receives mode choices, position and close notices; most handlers do nothing when it is
        /// null.
        /// </summary>
        private FormMain MainForm;
        /// <summary>
        /// Writing this field directly skips the button refresh done by the ModulationMode setter.
        /// </summary>
        public ModulationMode _ModulationMode;
        public bool _Auto_AM_SAM = true;

        /// <summary>
        /// InitializeComponent must run before DoInit, because DoInit's property setters touch the
        /// buttons. The designer sets StartPosition to Manual, so the given x and y are kept.
        /// </summary>
        public ModulationModeForm(FormMain main_form, int x, int y)
        {
            MainForm = main_form;

            InitializeComponent();

            Owner = (Form)main_form;
            Left = x;
            Top = y;

            DoInit();
        }

        private void ModulationModeForm_Activated(object sender, EventArgs e)
        {
            pbTitleBar.BackgroundImage = Properties.Resources.TitleBarFocused;
            Opacity = 1f;
        }

        /// <summary>
        /// Restores the unfocused title bar image unless the form is being disposed.
        /// </summary>
        private void ModulationModeForm_Deactivate(object sender, EventArgs e)
        {
            if (Disposing)
                return;

            pbTitleBar.BackgroundImage = Properties.Resources.TitleBar;
            Opacity = 1f;
        }

        /// <summary>
        /// Lets the main form react to every close, including the close done by the title bar's
        /// cross.
        /// </summary>
        private void ModulationModeForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (Disposing)
                return;

            if (MainForm != null)
                MainForm.FormOnClose(this);
        }

        /// <summary>
        /// Keeps the main form's copy of this window's position current on every move.
        /// </summary>
        private void ModulationModeForm_Move(object sender, EventArgs e)
        {
            if (Disposing)
                return;

            if (MainForm != null)
            {
                MainForm.ModulationModeForm_Left = Left;
                MainForm.ModulationModeForm_Top = Top;
            }
        }

        /// <summary>
        /// Copies the main form's current state through the property setters, so the buttons match
        /// it when the window first appears.
        /// </summary>
        private void DoInit()
        {
            if (MainForm == null)
                return;

            // Modulation mode buttons
            Auto_AM_SAM = MainForm.Auto_AM_SAM;
            ModulationMode = MainForm.ModulationMode;

        }
        #region ColorChanging Routines

        /// <summary>
        /// The exact type checks mean a subclass of CheckBox or RadioButton would not be restyled.
        /// A checked control of either kind gets ButtonDown2; an unchecked one goes back to
        /// TitleBar (check box) or ButtonUp1 (radio button). Update repaints at once instead of
        /// waiting for the next paint.
        /// </summary>
        private void Button_CheckedChanged(object sender, EventArgs e)
        {
            if (sender == null) return;

            if (sender.GetType() == typeof(CheckBox))
            {
                CheckBox cb = (CheckBox)sender;
                if (!cb.Checked)
                {
                    cb.BackgroundImage = Properties.Resources.TitleBar;
                    cb.ForeColor = Color.White;
                }
                else
                {
                    cb.BackgroundImage = Properties.Resources.ButtonDown2;
                    cb.ForeColor = Color.White;
                }
                cb.Update();
            }
            else if (sender.GetType() == typeof(RadioButton))
            {
                RadioButton rb = (RadioButton)sender;
                if (!rb.Checked)
                {
                    rb.BackgroundImage = Properties.Resources.ButtonUp1;
                    rb.ForeColor = Color.White;
                }
                else
                {
                    rb.BackgroundImage = Properties.Resources.ButtonDown2;
                    rb.ForeColor = Color.White;
                }
                rb.Update();
            }
        }
        #endregion 
        #region Properties
        public bool Auto_AM_SAM
        {
            get { return _Auto_AM_SAM; }
            set
            {
                _Auto_AM_SAM = value;
                // Raises CheckedChanged, and so the restyle, only when the value actually changes.
                AutoAMSAMCheckBox.Checked = _Auto_AM_SAM;
            }
        }
        /// <summary>
        /// Because AutoCheck is off, checking one radio button does not clear the others, so every
        /// button is set explicitly. Both CWL and CWU light the single CW button, and a mode with
        /// no button leaves all of them unchecked.
        /// </summary>
        public ModulationMode ModulationMode
        {
            get { return _ModulationMode; }
            set
            {
                _ModulationMode = value;
                rbAM.Checked = (_ModulationMode == ModulationMode.AM);
                rbSAM.Checked = (_ModulationMode == ModulationMode.SAM);
                rbLSB.Checked = (_ModulationMode == ModulationMode.LSB);
                rbUSB.Checked = (_ModulationMode == ModulationMode.USB);
                rbDSB.Checked = (_ModulationMode == ModulationMode.DSB);
                rbCW.Checked = ((_ModulationMode == ModulationMode.CWL) ||
                                (_ModulationMode == ModulationMode.CWU));
                rbFMN.Checked = (_ModulationMode == ModulationMode.FMN);
                rbDIGU.Checked = (_ModulationMode == ModulationMode.DIGU);
                rbDIGL.Checked = (_ModulationMode == ModulationMode.DIGL);
                rbDRM.Checked = (_ModulationMode == ModulationMode.DRM);
                rbDRM12K.Checked = (_ModulationMode == ModulationMode.DRM12K);
                rbSPEC.Checked = (_ModulationMode == ModulationMode.SPEC);
            }
        }
        #endregion
        #region Event Handlers

        /// <summary>
        /// Toggles the main form's flag, not the check box. The check box changes only when
        /// Auto_AM_SAM here is set.
        /// </summary>
        private void AutoAMSAMCheckBox_Click(object sender, EventArgs e)
        {
            if (MainForm != null)
                MainForm.Auto_AM_SAM = !MainForm.Auto_AM_SAM;
        }

        private void ModeModeButton_Click(object sender, EventArgs e)
        {
            if (sender == null)
                return;

            if (sender.GetType() != typeof(RadioButton))
                return;

            RadioButton rb = (RadioButton)sender;
            if (MainForm != null)
            {
                // Set on every mode click with a main form, before the mode is chosen.
                MainForm.Auto_AM_SAM_Timer = 20;

                if (rb == rbAM)
                    MainForm.ModulationMode = SDRMAXII.ModulationMode.AM;

                if (rb == rbSAM)
                    MainForm.ModulationMode = SDRMAXII.ModulationMode.SAM;

                if (rb == rbDSB)
                    MainForm.ModulationMode = SDRMAXII.ModulationMode.DSB;

                if (rb == rbUSB)
                    MainForm.ModulationMode = SDRMAXII.ModulationMode.USB;

                if (rb == rbLSB)
                    MainForm.ModulationMode = SDRMAXII.ModulationMode.LSB;                

                if (rb == rbFMN) MainForm.ModulationMode = SDRMAXII.ModulationMode.FMN;

                // A negative CWFreq picks CWL; zero or positive picks CWU. For example, -600 gives
                // CWL and 0 gives CWU.
                if (rb == rbCW)
                {
                    if (MainForm.CWFreq < 0) MainForm.ModulationMode = SDRMAXII.ModulationMode.CWL;
                    else MainForm.ModulationMode = SDRMAXII.ModulationMode.CWU;
                }

                if (rb == rbDIGU) MainForm.ModulationMode = SDRMAXII.ModulationMode.DIGU;
                if (rb == rbDIGL) MainForm.ModulationMode = SDRMAXII.ModulationMode.DIGL;
                if (rb == rbDRM) MainForm.ModulationMode = SDRMAXII.ModulationMode.DRM;
                if (rb == rbDRM12K) MainForm.ModulationMode = SDRMAXII.ModulationMode.DRM12K;
                if (rb == rbSPEC) MainForm.ModulationMode = SDRMAXII.ModulationMode.SPEC;
            }
        }
        #endregion
        #region ModulationModeForm Title Bar Event Handlers
        /// <summary>
        /// Stays empty until the first paint, so the close hit tests in MouseDown and MouseMove
        /// ignore clicks before then.
        /// </summary>
        private Rectangle CloseRect = Rectangle.Empty;

        /// <summary>
        /// Draws the caption at x = 5, centered vertically plus one pixel, then a square cross
        /// button at the right end. With a 504 x 20 bar: Y = 2, Width = Height = 20 - 4 = 16, and X
        /// = 504 - 2 - 16 = 486. The cross lines run 4 px inside that square, from (490,6) to
        /// (498,14) and from (490,14) to (498,6).
        /// </summary>
        private void pbTitleBar_Paint(object sender, PaintEventArgs e)
        {
            if (sender == null)
                return;

            if (sender.GetType() != typeof(PictureBox))
                return;

            PictureBox pb = (PictureBox)sender;
            Font font = new Font("Tahoma", 8f);
            string text = Text;
            SizeF size = e.Graphics.MeasureString(text, font);
            int x = 5;
            int y = 1 + (int)((pb.Height - size.Height) / 2f);
            e.Graphics.DrawString(text, font, new SolidBrush(Color.Beige), x, y);

            CloseRect.Y = 2;
            CloseRect.Width = pb.Height - (CloseRect.Y * 2);
            CloseRect.Height = CloseRect.Width;
            CloseRect.X = pb.Width - CloseRect.Y - CloseRect.Width;

            e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

            // Translucent white highlight shown while the pointer is over the cross.
            if (TitleBarMouseOverClose)
                e.Graphics.FillRectangle(
                    new SolidBrush(Color.FromArgb(100, 255, 255, 255)),
                    CloseRect);

            e.Graphics.DrawLine(new Pen(Color.Beige, 1.8f),
                CloseRect.Left + 4,
                CloseRect.Top + 4,
                CloseRect.Right - 4,
                CloseRect.Bottom - 4);

            e.Graphics.DrawLine(new Pen(Color.Beige, 1.8f),
                CloseRect.Left + 4,
                CloseRect.Bottom - 4,
                CloseRect.Right - 4,
                CloseRect.Top + 4);

            e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.Default;
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
        }

        /// <summary>
        /// Offset of the cursor from the window's top-left corner, in screen coordinates, taken at
        /// the press. It is kept during the drag so the window keeps the same grip point. For
        /// example, cursor X 300 with Left 250 gives Dx 50; moving the cursor to 400 sets Left to
        /// 350.
        /// </summary>
        private int TitleBarMouseDownDx = 0;
        private int TitleBarMouseDownDy = 0;
        private bool TitleBarMouseDown = false;
        private bool TitleBarMouseOverClose = false;

        /// <summary>
        /// Any mouse button brings the form to the front, but only the left button closes or starts
        /// a drag.
        /// </summary>
        private void pbTitleBar_MouseDown(object sender, MouseEventArgs e)
        {
            BringToFront();
            if (e.Button == MouseButtons.Left)
            {
                if (!CloseRect.IsEmpty && CloseRect.Contains(e.X, e.Y))
                {
                    Cursor = Cursors.Default;
                    // Cleared before Close, so the flag is already false when FormClosing calls
                    // FormOnClose.
                    MainForm.ModulationModeForm_Visible = false;
                    Close();
                    return;
                }

                TitleBarMouseDownDx = Cursor.Position.X - Left;
                TitleBarMouseDownDy = Cursor.Position.Y - Top;
                TitleBarMouseDown = true;
                Cursor = Cursors.Hand;
            }
        }
        /// <summary>
        /// While dragging, the hover highlight is dropped and the form follows the cursor.
        /// Otherwise the highlight flag flips only when the pointer crosses the cross's edge, so
        /// the bar repaints on that change and not on every move.
        /// </summary>
        private void pbTitleBar_MouseMove(object sender, MouseEventArgs e)
        {
            if (TitleBarMouseDown)
            {
                if (TitleBarMouseOverClose)
                {
                    TitleBarMouseOverClose = false;
                    pbTitleBar.Invalidate();
                }

                Left = Cursor.Position.X - TitleBarMouseDownDx;
                Top = Cursor.Position.Y - TitleBarMouseDownDy;
            }
            else
            {
                if (!CloseRect.IsEmpty && CloseRect.Contains(e.X, e.Y))
                {
                    Cursor = Cursors.Hand;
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
                    Cursor = Cursors.Default;
                }
            }
        }
        /// <summary>
        /// Ends any drag; a later move without a press only updates the hover state.
        /// </summary>
        private void pbTitleBar_MouseUp(object sender, MouseEventArgs e)
        {
            TitleBarMouseDown = false;
            Cursor = Cursors.Default;
        }
        /// <summary>
        /// Clears the highlight, since no MouseMove arrives to clear it once the pointer is off the
        /// bar.
        /// </summary>
        private void pbTitleBar_MouseLeave(object sender, EventArgs e)
        {
            Cursor = Cursors.Default;
            if (TitleBarMouseOverClose)
            {
                TitleBarMouseOverClose = false;
                pbTitleBar.Invalidate();
            }
        }
        #endregion
    }
}
