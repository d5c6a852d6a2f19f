/*
 * Handles keyboard and mouse input on the main radio form and keeps the look of its toggle buttons
 * in step with their state. Mouse events from the panadapter, waterfall and frequency label go to
 * the pbPanAdapter handlers, and entering these controls moves focus to pbPana so key presses
 * reach ProcessCmdKey, unless a memory edit field has focus. ProcessCmdKey tunes RxVFO, pans the
 * spectrum centre, drives a keyboard cursor and changes volume, while FormMain_KeyDown handles
 * numeric keypad entry, the step multiplier and mute. Click handlers toggle check boxes and show
 * tool forms through visibility properties. FormOnClose closes such a form later on the UI thread,
 * clears its reference and unchecks its box.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Security.Permissions;
using System.Xml.Serialization;
using System.Net.NetworkInformation;
using System.Xml.XPath;
using System.Xml.Serialization.Advanced;
using System.CodeDom.Compiler;


namespace SDRMAXII
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Shared MouseUp handler that restores a button's raised look after a press.
        /// </summary>
        private void button7_MouseUp(object sender, MouseEventArgs e)
        {
            //sets the form buttons colors back upon mouse up event

            if (sender == null) return;
            // The test compares the exact runtime type, so a control derived from Button is
            // ignored as well as any non-button sender.
            if (sender.GetType() != typeof(Button)) return;

            Button b = (Button)sender;
            b.BackgroundImage = SDRMAXII.Properties.Resources.ButtonUp6;
            b.ForeColor = Color.White;
            // Setting BackgroundImage invalidates the control, and Update repaints that region at
            // once instead of waiting for the next paint message.
            b.Update();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
        }

        /// <summary>
        /// Each pbPana mouse handler only forwards to the matching pbPanAdapter handler, so the
        /// panadapter logic stays in one place whichever control raised the event.
        /// </summary>
        private void pbPana_MouseDown(object sender, MouseEventArgs e)
        {
            pbPanAdapter_MouseDown(sender, e);

        }

        /// <summary>
        /// Taking focus here lets the arrow and shuttle keys reach this form's key handling while
        /// the pointer is over the display. The check keeps focus in the memory text box or
        /// category combo box while the user is typing there.
        /// </summary>
        private void pbPana_MouseEnter(object sender, EventArgs e)
        {
            if ((!MemoryEditTextBox.Focused) && (!MemoriesCategoryComboBox.Focused))
            {
                pbPana.Focus();
                pbPanAdapter_MouseEnter(sender, e);
            }
        }

        private void pbPana_MouseLeave(object sender, EventArgs e)
        {
            pbPanAdapter_MouseLeave(sender, e);

        }

        private void pbPana_MouseMove(object sender, MouseEventArgs e)
        {
            pbPanAdapter_MouseMove(sender, e);
        }

        private void pbPana_MouseUp(object sender, MouseEventArgs e)
        {
            pbPanAdapter_MouseUp(sender, e);
        }

        private void pbPana_DoubleClick(object sender, EventArgs e)
        {
            pbPanAdapter_DoubleClick(sender, e);
        }

        /// <summary>
        /// The frequency label behaves like the panadapter for focus and enter handling, but it
        /// passes itself as the sender to pbPanAdapter_MouseEnter.
        /// </summary>
        private void lblFreqDisplay_MouseEnter(object sender, EventArgs e)
        {
            if ((!MemoryEditTextBox.Focused) && (!MemoriesCategoryComboBox.Focused))
            {
                pbPana.Focus();
                pbPanAdapter_MouseEnter(sender, e);
            }
        }

        /// <summary>
        /// The waterfall also moves focus to pbPana, not to itself, so all keyboard tuning is
        /// routed through the same focused control.
        /// </summary>
        private void pbWater_MouseEnter(object sender, EventArgs e)
        {
            if ((!MemoryEditTextBox.Focused) && (!MemoriesCategoryComboBox.Focused))
            {
                pbPana.Focus();
                pbPanAdapter_MouseEnter(sender, e);
            }
        }

        /// <summary>
        /// Highlights a label under the pointer with white text on a fixed dark blue background.
        /// Label1_MouseLeave undoes this.
        /// </summary>
        private void Label1_MouseEnter(object sender, EventArgs e)
        {
            if (sender == null) return;
            if (sender.GetType() != typeof(Label)) return;

            Label b = (Label)sender;
            b.ForeColor = Color.White;
            b.BackColor = Color.FromArgb(32, 48, 80);
        }

        /// <summary>
        /// Restores a label's text colour to suit the current S-meter colour scheme after the
        /// pointer leaves.
        /// </summary>
        private void Label1_MouseLeave(object sender, EventArgs e)
        {
            if (sender == null) return;
            if (sender.GetType() != typeof(Label)) return;

            Label b = (Label)sender;

            // Each scheme gets a text colour that contrasts with its background. A
            // SMeterColourMode value not listed here leaves the white hover colour in place, and
            // only the background is reset.
            switch (SMeterColourMode)
            {
                case SMeterColourMode.Yellow:
                    b.ForeColor = Color.Black;
                    break;
                case SMeterColourMode.Blue:
                    b.ForeColor = Color.Yellow;
                    break;
                case SMeterColourMode.Brown:
                    b.ForeColor = Color.DarkOrange;
                    break;
                case SMeterColourMode.Black:
                    b.ForeColor = Color.DarkOrange;
                    break;
                case SMeterColourMode.Green:
                    b.ForeColor = Color.Yellow;
                    break;
                case SMeterColourMode.Colourfull_1:
                    b.ForeColor = Color.Black;
                    break;
            }
            b.BackColor = Color.Transparent;
        }

        /// <summary>
        /// Intercepts keys before focused controls get them, which is needed for the arrow keys
        /// because WinForms would otherwise use them to move focus. Each handled key is replaced by
        /// Keys.None before the base call, so nothing further acts on it.
        /// </summary>
        [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {

            // While a memory field has focus, every key goes to the base handler unchanged, so
            // typing and arrow movement inside that field are not taken as tuning commands.
            if ((MemoryEditTextBox.Focused) || (MemoriesCategoryComboBox.Focused))
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }

            Console.WriteLine(keyData.ToString());

            // Base tuning step from the selected wheel step. Each tuning case scales it by
            // key_cursor_mult (1, 10 or 100, cycled by the S key).
            double vfotemp = wheel_tune_list[WheelTuneIndex];
            double vfonew = RxVFO;
            double temp = 0;
            // Largest distance the VFO may sit from the spectrum centre: 90% of half the displayed
            // span. Example: limits -48000 and +48000 give (96000 / 2) * 0.9 = 43200.
            double center_limit = ((rx_display_high_limit - rx_display_low_limit) / 2.0) * .9;


            switch (keyData)
            {
                // G switches keyboard cursor mode on or off when the cursor is still. If the
                // cursor is moving, the first press only stops it and turns cursor mode off.
                case Keys.G:		// toggle cursor
                    AutoScrollStop();                                              //added v1.0.0.5
                    pbPana.Focus();
                    if (key_cursor_speed == 0)
                    {
                        key_cursor_mode = !key_cursor_mode;
                    }
                    else
                    {
                        key_cursor_speed = 0;
                        key_cursor_mode = false;
                    }
                    PanaDisplayUpdate = true;

                    keyData = Keys.None;
                    break;

                // T either steps the frequency down or, in cursor mode, changes the cursor panning
                // speed.
                case Keys.T:		// shuttle right, slow down
                    AutoScrollStop();
                    pbPana.Focus();
                    if (!key_cursor_mode)		// move vfo to new rx frequency
                    {
                        vfotemp *= key_cursor_mult;
                        // With the VFO locked, RxVFO stays put and the spectrum centre moves up by
                        // one scaled step instead.
                        if (_VFOLock)
                        {
                            SpecCenterFreq = Math.Round(_SpecCenterFreq + vfotemp);
                        }
                        else
                        {
                            vfonew -= vfotemp;
                            // Snaps the new frequency to a whole multiple of the step. Example:
                            // step 100 times 10 gives 1000, and 7123456 - 1000 = 7122456 snaps to
                            // 7122 * 1000 = 7122000. Math.Round uses banker's rounding, so an
                            // exact .5 goes to the even multiple.
                            vfonew = Math.Round(vfonew / vfotemp) * vfotemp;
                            temp = _SpecCenterFreq - vfonew;

                            // If the VFO would fall outside center_limit, the centre is moved so
                            // the VFO sits exactly center_limit from it. Example: centre 7100000,
                            // VFO 7150000, limit 43200: temp is -50000, so the new centre is
                            // 7150000 - 43200 = 7106800.
                            if (Math.Abs(temp) > center_limit)
                            {
                                if (temp < 0)
                                {
                                    SpecCenterFreq = Math.Round(vfonew - center_limit);
                                }
                                if (temp > 0)
                                {
                                    SpecCenterFreq = Math.Round(vfonew + center_limit);
                                }
                            }

                            RxVFO = vfonew;
                        }
                        // When RunMode is false the frequency panel is repainted here at once,
                        // since nothing else is shown updating it in that state.
                        if (RunMode == false)
                        {
                            FreqPanel.Update();
                        }
                    }
                    else	// pan cursor left, speed up
                    {
                        // A positive speed means the cursor is panning the other way, so T first
                        // slows it by a factor of 1.4 per press. Example: 20 becomes 14.3, then
                        // 10.2, then 7.3, which is below 10 and is set to 0.
                        if (key_cursor_speed > 0)
                        {
                            key_cursor_speed /= 1.4f;
                            if (key_cursor_speed < 10)		// stop panning if zero'd out
                            {
                                key_cursor_speed = 0;
                            }
                            // These breaks leave the switch at once, so PanaDisplayUpdate and the
                            // Keys.None reset further down are skipped for this press.
                            break;
                        }
                        else
                        {
                            if (key_cursor_speed == 0)
                            {
                                if (!VFOLock)
                                {
                                    // From standstill the cursor starts at speed -10, but only
                                    // when the VFO is unlocked. Under lock the press does nothing.
                                    key_cursor_speed = -10;
                                }
                                break;
                            }
                            else
                            {
                                // Each further press in the same direction speeds up by 1.4 times,
                                // for example -10, -14, -19.6, and the speed is held at -100000 at
                                // most.
                                key_cursor_speed *= 1.4f;
                                if (key_cursor_speed < -100000)
                                {
                                    key_cursor_speed = -100000;
                                }
                            }
                        }
                        PanaDisplayUpdate = true;
                    }

                    keyData = Keys.None;
                    break;

                // Y mirrors T: the frequency steps up, a locked VFO moves the centre down, and in
                // cursor mode the speed changes with the opposite sign.
                case Keys.Y:		// shuttle left, slow down
                    AutoScrollStop();
                    pbPana.Focus();
                    if (!key_cursor_mode)		// move vfo to new rx frequency
                    {
                        vfotemp *= key_cursor_mult;
                        if (_VFOLock)
                        {
                            SpecCenterFreq = Math.Round(_SpecCenterFreq - vfotemp);
                        }
                        else
                        {
                            vfonew += vfotemp;
                            vfonew = Math.Round(vfonew / vfotemp) * vfotemp;
                            temp = _SpecCenterFreq - vfonew;

                            if (Math.Abs(temp) > center_limit)
                            {
                                if (temp < 0)
                                {
                                    SpecCenterFreq = Math.Round(vfonew - center_limit);
                                }
                                if (temp > 0)
                                {
                                    SpecCenterFreq = Math.Round(vfonew + center_limit);
                                }
                            }

                            RxVFO = vfonew;
                        }
                        if (RunMode == false)
                        {
                            FreqPanel.Update();
                        }
                    }
                    else		// pan cursor right
                    {
                        // A negative speed is slowed toward zero and stops once it is above -10. A
                        // positive speed grows by 1.4 times up to 100000.
                        if (key_cursor_speed < 0)
                        {
                            key_cursor_speed /= 1.4f;
                            if (key_cursor_speed > -10)		// stop panning if zero'd out
                            {
                                key_cursor_speed = 0;
                            }
                            break;
                        }
                        else
                        {
                            if (key_cursor_speed == 0)
                            {
                                if (!VFOLock)
                                {
                                    key_cursor_speed = 10;
                                }
                                break;
                            }
                            else
                            {
                                key_cursor_speed *= 1.4f;
                                if (key_cursor_speed > 100000)
                                {
                                    key_cursor_speed = 100000;
                                }
                            }
                        }
                        PanaDisplayUpdate = true;
                    }
                    keyData = Keys.None;
                    break;

                // Left arrow always steps RxVFO down by one scaled step, with the same snapping
                // and re-centring as T. It ignores VFOLock and cursor mode.
                case Keys.Left:
                    AutoScrollStop();
                    pbPana.Focus();

                    PanaDisplayUpdate = true;		// move vfo to new rx frequency
                    vfotemp *= key_cursor_mult;
                    vfonew -= vfotemp;
                    vfonew = Math.Round(vfonew / vfotemp) * vfotemp;
                    temp = _SpecCenterFreq - vfonew;

                    if (Math.Abs(temp) > center_limit)
                    {
                        if (temp < 0)
                        {
                            SpecCenterFreq = Math.Round(vfonew - center_limit);
                        }
                        if (temp > 0)
                        {
                            SpecCenterFreq = Math.Round(vfonew + center_limit);
                        }
                    }

                    RxVFO = vfonew;
                    if (RunMode == false)
                    {
                        FreqPanel.Update();
                    }
                    keyData = Keys.None;
                    break;

                // Right arrow steps RxVFO up, otherwise the same as Left.
                case Keys.Right:
                    AutoScrollStop();
                    pbPana.Focus();

                    PanaDisplayUpdate = true;		// move vfo to new rx frequency
                    vfotemp *= key_cursor_mult;
                    vfonew += vfotemp;
                    vfonew = Math.Round(vfonew / vfotemp) * vfotemp;
                    temp = _SpecCenterFreq - vfonew;

                    if (Math.Abs(temp) > center_limit)
                    {
                        if (temp < 0)
                        {
                            SpecCenterFreq = Math.Round(vfonew - center_limit);
                        }
                        if (temp > 0)
                        {
                            SpecCenterFreq = Math.Round(vfonew + center_limit);
                        }
                    }

                    RxVFO = vfonew;
                    if (RunMode == false)
                    {
                        FreqPanel.Update();
                    }
                    keyData = Keys.None;
                    break;

                // Up and Down change MainVolumeLeft by 0.02 per press. Any limit on the value
                // depends on that property's setter.
                case Keys.Up:
                    pbPana.Focus();

                    MainVolumeLeft += 0.02f;        // volume up
                    keyData = Keys.None;
                    break;

                case Keys.Down:
                    pbPana.Focus();

                    MainVolumeLeft -= 0.02f;    // volume down
                    keyData = Keys.None;
                    break;

            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Handles keys that reach KeyDown after ProcessCmdKey has passed them on. Setting
        /// e.Handled stops further KeyDown processing of these keys.
        /// </summary>
        private void FormMain_KeyDown(object sender, KeyEventArgs e)
        {
            Console.WriteLine(e.KeyCode.ToString());

            // Keys typed into the memory edit controls are left to those controls.
            if ((MemoryEditTextBox.Focused) || (MemoriesCategoryComboBox.Focused))
            {
                return;
            }

            switch (e.KeyCode)
            {
                // Backspace checks the keypad box and removes a character, but only if the keypad
                // form already exists and is visible when the key arrives.
                case Keys.Back:     //added v1.0.0.5
                    KeypadCheckBox.Checked = true;
                    if ((KeypadEntryForm != null) && (KeypadEntryForm.Visible))
                    {
                        KeypadEntryForm.BackSpace();
                    }
                    e.Handled = true;
                    break;

                case Keys.Return:   //added v1.0.0.5

                    KeypadCheckBox.Checked = true;
                    e.Handled = true;
                    break;

                // S cycles the step multiplier 1, 10, 100 and back to 1. Any other current value
                // also returns to 1.
                case Keys.S:		// set cursor step size
                    pbPana.Focus();
                    if (key_cursor_mult == 1) key_cursor_mult = 10;
                    else if (key_cursor_mult == 10) key_cursor_mult = 100;
                    else key_cursor_mult = 1;
                    PanaDisplayUpdate = true;

                    e.Handled = true;
                    break;

                // Escape first cancels an open keypad entry by clearing ManualFreq and closing the
                // form. Only when no keypad is visible does it toggle Mute.
                case Keys.Escape:
                    if ((KeypadEntryForm != null) && (KeypadEntryForm.Visible))
                    {
                        KeypadEntryForm.ManualFreq = "";
                        KeypadEntryForm.Close();
                        e.Handled = true;
                        break;
                    }
                    pbPana.Focus();
                    Mute = !Mute;
                    e.Handled = true;
                    break;

                // The decimal key and the number pad digits follow the same pattern: check the
                // keypad box, then append to the entry only if the keypad form is visible.
                case Keys.Decimal:      //added v1.0.0.5
                    KeypadCheckBox.Checked = true;
                    if ((KeypadEntryForm != null) && (KeypadEntryForm.Visible))
                    {
                        KeypadEntryForm.AddDecimalPoint();
                    }
                    e.Handled = true;
                    break;

                case Keys.NumPad0:      //added v1.0.0.5
                    KeypadCheckBox.Checked = true;
                    if ((KeypadEntryForm != null) && (KeypadEntryForm.Visible))
                    {
                        KeypadEntryForm.AddString("0");
                    }
                    e.Handled = true;
                    break;

                case Keys.NumPad1:      //added v1.0.0.5
                    KeypadCheckBox.Checked = true;
                    if ((KeypadEntryForm != null) && (KeypadEntryForm.Visible))
                    {
                        KeypadEntryForm.AddString("1");
                    }
                    e.Handled = true;
                    break;

                case Keys.NumPad2:      //added v1.0.0.5
                    KeypadCheckBox.Checked = true;
                    if ((KeypadEntryForm != null) && (KeypadEntryForm.Visible))
                    {
                        KeypadEntryForm.AddString("2");
                    }
                    e.Handled = true;
                    break;

                case Keys.NumPad3:      //added v1.0.0.5
                    KeypadCheckBox.Checked = true;
                    if ((KeypadEntryForm != null) && (KeypadEntryForm.Visible))
                    {
                        KeypadEntryForm.AddString("3");
                    }
                    e.Handled = true;
                    break;

                case Keys.NumPad4:      //added v1.0.0.5
                    KeypadCheckBox.Checked = true;
                    if ((KeypadEntryForm != null) && (KeypadEntryForm.Visible))
                    {
                        KeypadEntryForm.AddString("4");
                    }
                    e.Handled = true;
                    break;

                case Keys.NumPad5:      //added v1.0.0.5
                    KeypadCheckBox.Checked = true;
                    if ((KeypadEntryForm != null) && (KeypadEntryForm.Visible))
                    {
                        KeypadEntryForm.AddString("5");
                    }
                    e.Handled = true;
                    break;

                case Keys.NumPad6:      //added v1.0.0.5
                    KeypadCheckBox.Checked = true;
                    if ((KeypadEntryForm != null) && (KeypadEntryForm.Visible))
                    {
                        KeypadEntryForm.AddString("6");
                    }
                    e.Handled = true;
                    break;

                case Keys.NumPad7:      //added v1.0.0.5
                    KeypadCheckBox.Checked = true;
                    if ((KeypadEntryForm != null) && (KeypadEntryForm.Visible))
                    {
                        KeypadEntryForm.AddString("7");
                    }
                    e.Handled = true;
                    break;

                case Keys.NumPad8:      //added v1.0.0.5
                    KeypadCheckBox.Checked = true;
                    if ((KeypadEntryForm != null) && (KeypadEntryForm.Visible))
                    {
                        KeypadEntryForm.AddString("8");
                    }
                    e.Handled = true;
                    break;

                case Keys.NumPad9:      //added v1.0.0.5
                    KeypadCheckBox.Checked = true;
                    if ((KeypadEntryForm != null) && (KeypadEntryForm.Visible))
                    {
                        KeypadEntryForm.AddString("9");
                    }
                    e.Handled = true;
                    break;

                // Divide clears the keypad entry without closing the form and without checking the
                // keypad box.
                case Keys.Divide:     //added v1.0.0.5
                    if ((KeypadEntryForm != null) && (KeypadEntryForm.Visible))
                    {
                        KeypadEntryForm.ManualFreq = "";
                    }
                    e.Handled = true;
                    break;
            }
        }

        // Radio buttons pressed actions


        private void RadioButton_Click(object sender, EventArgs e)
        {
            if (sender == null) return;
            if (sender.GetType() != typeof(RadioButton)) return;

            RadioButton b = (RadioButton)sender;
            b.Checked = !b.Checked;
        }

        private void CheckBox_CheckedChanged(object sender, EventArgs e)
        {


        }
        /// <summary>
        /// CheckBox3 to CheckBox7 and RadioButton1 to RadioButton4 are CheckedChanged styles: each
        /// pairs a raised image for off with a pressed image for on, and differs only in the images
        /// and text colours used.
        /// </summary>
        private void CheckBox3_CheckedChanged(object sender, EventArgs e)
        {
            // Button colors set here

            // Checkbox color
            if (sender == null) return;
            if (sender.GetType() != typeof(CheckBox)) return;

            CheckBox b = (CheckBox)sender;
            if (!b.Checked)
            {
                b.BackgroundImage = SDRMAXII.Properties.Resources.ButtonUp5;
                b.ForeColor = Color.White;
            }
            else
            {
                b.BackgroundImage = SDRMAXII.Properties.Resources.ButtonDown6;
                b.ForeColor = Color.White;
            }
            b.Update();
        }

        private void CheckBox4_CheckedChanged(object sender, EventArgs e)
        {
            // Button colors set here

            // Checkbox color
            if (sender == null) return;
            if (sender.GetType() != typeof(CheckBox)) return;

            CheckBox b = (CheckBox)sender;
            if (!b.Checked)
            {
                b.BackgroundImage = SDRMAXII.Properties.Resources.ButtonUp3;
                b.ForeColor = Color.White;
            }
            else
            {
                b.BackgroundImage = SDRMAXII.Properties.Resources.ButtonDown3;
                b.ForeColor = Color.White;
            }
            b.Update();
        }

        private void CheckBox5_CheckedChanged(object sender, EventArgs e)
        {
            // Button colors set here

            // Checkbox color
            if (sender == null) return;
            if (sender.GetType() != typeof(CheckBox)) return;

            CheckBox b = (CheckBox)sender;
            if (!b.Checked)
            {
                b.BackgroundImage = SDRMAXII.Properties.Resources.ButtonUp2;
                b.ForeColor = Color.White;
            }
            else
            {
                b.BackgroundImage = SDRMAXII.Properties.Resources.ButtonDown2;
                b.ForeColor = Color.White;
            }
            b.Update();
        }

        /// <summary>
        /// Style for check boxes whose off-state text colour is set per control. The pressed state
        /// always uses white text.
        /// </summary>
        private void CheckBox6_CheckedChanged(object sender, EventArgs e)
        {
            // Button colors set here

            // Checkbox color
            if (sender == null) return;
            if (sender.GetType() != typeof(CheckBox)) return;

            CheckBox b = (CheckBox)sender;
            if (!b.Checked)
            {
                b.BackgroundImage = SDRMAXII.Properties.Resources.ButtonUp1;
                // Beige is used for any check box that matches none of the controls compared
                // below.
                Color color = Color.Beige;
                if (b == CAT_Form_Enable) color = CAT_Form_EnableColour;
                if (b == AudioOscilloscopeCheckBox) color = MarkersCheckBoxFontColour;
                if (b == SquelchEnableCheckBox) color = SquelchEnableCheckBoxFontColour;
                if (b == VFOLockCheckBox) color = VFOLockCheckBoxFontColour;
                if (b == MemoriesCheckBox) color = MemoriesCheckBoxFontColour;
                if (b == NB1CheckBox) color = NB1CheckBoxFontColour;
                if (b == NB2CheckBox) color = NB2CheckBoxFontColour;
                if (b == NRCheckBox) color = NRCheckBoxFontColour;
                if (b == ANFCheckBox) color = ANFCheckBoxFontColour;
                if (b == RXEQCheckBox) color = RXEQCheckBoxFontColour;
                if (b == CATENABLE) color = CATENABLEFontColour;
                if (b == RxTx) color = RxTxFontColour;
                b.ForeColor = color;
            }
            else
            {
                b.BackgroundImage = SDRMAXII.Properties.Resources.ButtonDown2;
                // RxTx is the only box here with its own pressed image. Every other box uses
                // ButtonDown2.
                if (b == RxTx) b.BackgroundImage = SDRMAXII.Properties.Resources.ButtonDown6;

                b.ForeColor = Color.White;
            }
            b.Update();
        }

        private void CheckBox7_CheckedChanged(object sender, EventArgs e)
        {
            // Button colors set here

            // Checkbox color
            if (sender == null) return;
            if (sender.GetType() != typeof(CheckBox)) return;

            CheckBox b = (CheckBox)sender;
            if (!b.Checked)
            {
                b.BackgroundImage = SDRMAXII.Properties.Resources.ButtonUp1;
                b.ForeColor = Color.White;
            }
            else
            {
                b.BackgroundImage = SDRMAXII.Properties.Resources.ButtonDown5;
                b.ForeColor = Color.White;
            }
            b.Update();
        }

        private void RadioButton1_CheckedChanged(object sender, EventArgs e)
        {
            // Button colors set here

            if (sender == null) return;
            if (sender.GetType() != typeof(RadioButton)) return;

            RadioButton b = (RadioButton)sender;
            if (!b.Checked)
            {
                b.BackgroundImage = SDRMAXII.Properties.Resources.ButtonUp1;
                b.ForeColor = Color.Khaki;
            }
            else
            {
                b.BackgroundImage = SDRMAXII.Properties.Resources.ButtonDown1;
                b.ForeColor = Color.White;
            }
            b.Update();
        }

        private void RadioButton2_CheckedChanged(object sender, EventArgs e)
        {
            // Button colors set here

            if (sender == null) return;
            if (sender.GetType() != typeof(RadioButton)) return;

            RadioButton b = (RadioButton)sender;
            if (!b.Checked)
            {
                b.BackgroundImage = SDRMAXII.Properties.Resources.ButtonUp2;
                b.ForeColor = Color.White;
            }
            else
            {
                b.BackgroundImage = SDRMAXII.Properties.Resources.ButtonDown1;
                b.ForeColor = Color.White;
            }
            b.Update();
        }

        private void RadioButton3_CheckedChanged(object sender, EventArgs e)
        {
            // Button colors set here

            if (sender == null) return;
            if (sender.GetType() != typeof(RadioButton)) return;

            RadioButton b = (RadioButton)sender;
            if (!b.Checked)
            {
                b.BackgroundImage = SDRMAXII.Properties.Resources.ButtonUp1;
                b.ForeColor = Color.Beige;
            }
            else
            {
                b.BackgroundImage = SDRMAXII.Properties.Resources.ButtonDown1;
                b.ForeColor = Color.White;
            }
            b.Update();
        }

        private void RadioButton4_CheckedChanged(object sender, EventArgs e)
        {
            // Button colors set here

            if (sender == null) return;
            if (sender.GetType() != typeof(RadioButton)) return;

            RadioButton b = (RadioButton)sender;
            if (!b.Checked)
            {
                b.BackgroundImage = SDRMAXII.Properties.Resources.ButtonUp3;
                b.ForeColor = Color.White;
            }
            else
            {
                b.BackgroundImage = SDRMAXII.Properties.Resources.ButtonDown3;
                b.ForeColor = Color.White;
            }
            b.Update();
        }

        /// <summary>
        /// Keeps MemoriesCheckBox in step with the memories panel however the panel was shown or
        /// hidden, then lays the panels out again.
        /// </summary>
        private void Panel_VisibleChanged(object sender, EventArgs e)
        {
            if (sender == null) return;
            if (sender.GetType() != typeof(Panel)) return;

            Panel b = (Panel)sender;
            if (b == MemoriesPanel)
            {
                MemoriesCheckBox.Checked = b.Visible;
                ArrangePanels();
            }
        }

        /// <summary>
        /// Called when a tool form is done. BeginInvoke puts the work on this form's UI thread
        /// queue and returns without waiting, so the form is closed and disposed after the caller's
        /// own handling has finished.
        /// </summary>
        private delegate void FormOnCloseDelegate(object sender);
        public void FormOnClose(object sender)
        {
            if (sender == null) return;
            this.BeginInvoke(new FormOnCloseDelegate(FormOnCloseInvoked), sender);
        }

        /// <summary>
        /// Runs on the UI thread. The cast throws if the sender is not a Form.
        /// </summary>
        public void FormOnCloseInvoked(object sender)
        {
            if (sender == null) return;
            Form b = (Form)sender;
            if (b.Visible)
            {
                b.Close();
            }
            // The form is disposed even if it was already hidden. Its field is then set to null
            // below, so the next request creates a new instance.
            b.Dispose();
            if (b == aboutForm)
            {
                aboutForm = null;
                return;
            }
            // Unchecking the matching check box keeps its pressed look and toggle state in line
            // with the form being gone.
            if (b == DispSettingsForm)
            {
                DispSettingsForm = null;
                DisplaySettingsCheckBox.Checked = false;
                return;
            }
            if (b == ModModeForm)
            {
                ModModeForm = null;
                ModulationModeCheckBox.Checked = false;
                return;
            }
            if (b == FilterSettingsForm)
            {
                FilterSettingsForm = null;
                FilterSettingsCheckBox.Checked = false;
                return;
            }
            if (b == ServerCmdLineForm)
            {
                ServerCmdLineForm = null;
                ServerCommandLineCheckBox.Checked = false;

            }
            if (b == AGCSettingsForm)
            {
                AGCSettingsForm = null;
                AGCSettingsCheckBox.Checked = false;
                return;
            }
            if (b == QS1RSettingsForm)
            {
                QS1RSettingsForm = null;
                QS1RSettingsCheckBox.Checked = false;
                return;

            }
            if (b == BandSettingForm)
            {
                BandSettingForm = null;
                BandSettingCheckBox.Checked = false;
                return;

            }
            if (b == KeypadEntryForm)
            {
                KeypadEntryForm = null;
                KeypadCheckBox.Checked = false;
                return;

            }
            if (b == ServerSettingsForm)
            {
                ServerSettingsForm = null;
                ServerSettingsCheckBox.Checked = false;
                return;

            }
            if (b == AudioOscilloForm)
            {
                AudioOscilloForm = null;
                AudioOscilloscopeCheckBox.Checked = false;
                return;

            }
            if (b == NB1SettingsForm)
            {

                return;
            }
            if (b == NB2SettingsForm)
            {

                return;
            }
            if (b == NRSettingsForm)
            {

                return;
            }
            if (b == ANFSettingsForm)
            {

                return;
            }
        }

        /// <summary>
        /// Shared click handler that toggles each check box itself and, for tool forms, passes the
        /// new state to a visibility property that shows or hides that form. Each branch returns,
        /// so only one control is acted on per click.
        /// </summary>
        private void CheckBox_Click(object sender, EventArgs e)
        {
            if (sender == null) return;
            if (sender.GetType() != typeof(CheckBox)) return;
            CheckBox b = (CheckBox)sender;

            // Toggling RxTx and CAT enable both call CATSetFreq, so the change in state is applied
            // to the frequency control path at once.
            if (b == RxTx)
            {
                RxTx.Checked = !RxTx.Checked;
                CATSetFreq();
                return;
            }

            if (b == CAT_Form_Enable)
            {
                CAT_Form_Enable.Checked = !CAT_Form_Enable.Checked;
                return;
            }

            if (b == DisplaySettingsCheckBox)
            {
                DisplaySettingsCheckBox.Checked = !DisplaySettingsCheckBox.Checked;
                DisplaySettingsForm_Visible = DisplaySettingsCheckBox.Checked;
                return;
            }
            if (b == ModulationModeCheckBox)
            {
                ModulationModeCheckBox.Checked = !ModulationModeCheckBox.Checked;
                ModulationModeForm_Visible = ModulationModeCheckBox.Checked;
                return;
            }
            if (b == CATENABLE)
            {
                CATENABLE.Checked = !CATENABLE.Checked;
                // The caption names the opposite state: "CAT Off" while checked, "CAT On" while
                // unchecked.
                if (CATENABLE.Checked) CATENABLE.Text = "CAT Off";
                if (!CATENABLE.Checked) CATENABLE.Text = "CAT On";
                CATSetFreq();
                return;

            }
            if (b == FilterSettingsCheckBox)
            {
                FilterSettingsCheckBox.Checked = !FilterSettingsCheckBox.Checked;
                FilterSettingsForm_Visible = FilterSettingsCheckBox.Checked; //Added v1.0.0.5
                return;

            }
            if (b == ServerCommandLineCheckBox)
            {
                ServerCommandLineCheckBox.Checked = !ServerCommandLineCheckBox.Checked;
                ServerCommandLineForm_Visible = ServerCommandLineCheckBox.Checked;
                return;

            }
            if (b == AGCSettingsCheckBox)
            {
                AGCSettingsCheckBox.Checked = !AGCSettingsCheckBox.Checked;
                AGCForm_Visible = AGCSettingsCheckBox.Checked;  //Added v1.0.0.5
                return;

            }
            if (b == QS1RSettingsCheckBox)
            {
                QS1RSettingsCheckBox.Checked = !QS1RSettingsCheckBox.Checked;
                QS1RSettingsForm_Visible = QS1RSettingsCheckBox.Checked; //Added v1.0.0.5
                return;

            }
            if (b == BandSettingCheckBox)
            {
                BandSettingCheckBox.Checked = !BandSettingCheckBox.Checked;
                BandSettingForm_Visible = BandSettingCheckBox.Checked;
                return;

            }
            // The keypad form opened here is the one that the number pad keys in FormMain_KeyDown
            // write into.
            if (b == KeypadCheckBox)
            {
                KeypadCheckBox.Checked = !KeypadCheckBox.Checked;
                KeypadForm_Visible = KeypadCheckBox.Checked; //Added v1.0.0.5
                return;

            }
            if (b == ServerSettingsCheckBox)
            {
                ServerSettingsCheckBox.Checked = !ServerSettingsCheckBox.Checked;
                ServerForm_Visible = ServerSettingsCheckBox.Checked;
                return;

            }            
            if (b == AudioOscilloscopeCheckBox)
            {
                AudioOscilloscopeCheckBox.Checked = !AudioOscilloscopeCheckBox.Checked;
                AudioOscilloForm_Visible = AudioOscilloscopeCheckBox.Checked;
                return;

            }

        }
    }
}
