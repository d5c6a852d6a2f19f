/*
 * Click, mouse and paint handlers for the main receiver window. Most of them flip a mode property
 * or open and close a tool window. Each tool window is closed, disposed and dropped before a new
 * one is built at its stored Left/Top, so at most one instance of each is held. The memory
 * handlers edit the Memory list, rebuild the category combo box and the list box, and rewrite
 * Memories.txt in the startup folder at once. MemoriesListBoxCurrentSelectedIndexMemIdx ties the
 * selected list row to an index in Memory, so every change that can shift that list resets it to
 * -1 or searches for it again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;

namespace SDRMAXII
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Serves the tool-window checkboxes. The changed box is found by reference. Any open
        /// window of that kind is closed, disposed and set to null. Then, if the box is now
        /// checked, a new window is built at its stored position, shown, raised and painted.
        /// Checking therefore always replaces a window rather than reusing it, and unchecking only
        /// closes it.
        /// </summary>
        private void CheckBox_CheckChanged(Object sender, EventArgs e)
        {
            if (sender == null) return;
            // The type test is exact, so a sender whose type is derived from CheckBox is ignored,
            // as is a null sender.
            if (sender.GetType() != typeof(CheckBox)) return;
            CheckBox cb = (CheckBox)sender;

            if (cb == CAT_Form_Enable)
            {
                // The old instance is torn down before anything else, so a window is never left
                // open while a second one for the same box is built.
                if (this.CatForm != null)
                {
                    this.CatForm.Close();
                    this.CatForm.Dispose();
                    this.CatForm = null;
                }

                if (CAT_Form_Enable.Checked)
                {
                    // The parent form and a stored Left/Top are passed to every tool window's
                    // constructor.
                    this.CatForm = new FormCAT(this, this.FilterSettingsForm_Left, this.FilterSettingsForm_Top);
                    this.CatForm.Show();
                    this.CatForm.BringToFront();
                    this.CatForm.Update();
                }
            }
            else if (cb == DisplaySettingsCheckBox)
            {
                if (this.DispSettingsForm != null)
                {
                    this.DispSettingsForm.Close();
                    this.DispSettingsForm.Dispose();
                    this.DispSettingsForm = null;
                }

                if (DisplaySettingsCheckBox.Checked)
                {
                    this.DispSettingsForm = new DisplaySettingsForm(this, this.DisplaySettingsForm_Left, this.DisplaySettingsForm_Top);
                    this.DispSettingsForm.Show();
                    this.DispSettingsForm.BringToFront();
                    this.DispSettingsForm.Update();
                }
            }
            else if (cb == ModulationModeCheckBox)
            {
                if (this.ModModeForm != null)
                {
                    this.ModModeForm.Close();
                    this.ModModeForm.Dispose();
                    this.ModModeForm = null;
                }

                if (ModulationModeCheckBox.Checked)
                {
                    this.ModModeForm = new ModulationModeForm(this, this.ModulationModeForm_Left, this.ModulationModeForm_Top);
                    this.ModModeForm.Show();
                    this.ModModeForm.BringToFront();
                    this.ModModeForm.Update();
                }
            }
            else if (cb == FilterSettingsCheckBox)
            {
                if (this.FilterSettingsForm != null)
                {
                    this.FilterSettingsForm.Close();
                    this.FilterSettingsForm.Dispose();
                    this.FilterSettingsForm = null;
                }
                if (FilterSettingsCheckBox.Checked)
                {
                    this.FilterSettingsForm = new FilterForm(this, this.FilterSettingsForm_Left, this.FilterSettingsForm_Top);
                    this.FilterSettingsForm.Show();
                    this.FilterSettingsForm.BringToFront();
                    this.FilterSettingsForm.Update();
                }
            }
            else if (cb == ServerCommandLineCheckBox)
            {
                if (this.ServerCmdLineForm != null)
                {
                    this.ServerCmdLineForm.Close();
                    this.ServerCmdLineForm.Dispose();
                    this.ServerCmdLineForm = null;
                }
                if (ServerCommandLineCheckBox.Checked)
                {
                    this.ServerCmdLineForm = new ServerCommandLineForm(this, this.ServerCommandLineForm_Left, this.ServerCommandLineForm_Top);
                    this.ServerCmdLineForm.Show();
                    this.ServerCmdLineForm.BringToFront();
                    this.ServerCmdLineForm.Update();
                }
            }
            else if (cb == AGCSettingsCheckBox)
            {
                if (this.AGCSettingsForm != null)
                {
                    this.AGCSettingsForm.Close();
                    this.AGCSettingsForm.Dispose();
                    this.AGCSettingsForm = null;
                }
                if (AGCSettingsCheckBox.Checked)
                {
                    this.AGCSettingsForm = new AGCForm(this, this.AGCForm_Left, this.AGCForm_Top);
                    this.AGCSettingsForm.Show();
                    this.AGCSettingsForm.BringToFront();
                    this.AGCSettingsForm.Update();
                }
            }
            else if (cb == QS1RSettingsCheckBox)
            {
                if (this.QS1RSettingsForm != null)
                {
                    this.QS1RSettingsForm.Close();
                    this.QS1RSettingsForm.Dispose();
                    this.QS1RSettingsForm = null;
                }
                if (QS1RSettingsCheckBox.Checked)
                {
                    this.QS1RSettingsForm = new QS1RForm(this, this.QS1RSettingsForm_Left, this.QS1RSettingsForm_Top);
                    this.QS1RSettingsForm.Show();
                    this.QS1RSettingsForm.BringToFront();
                    this.QS1RSettingsForm.Update();
                }
            }
            else if (cb == BandSettingCheckBox)
            {
                if (this.BandSettingForm != null)
                {
                    this.BandSettingForm.Close();
                    this.BandSettingForm.Dispose();
                    this.BandSettingForm = null;
                }

                if (BandSettingCheckBox.Checked)
                {
                    this.BandSettingForm = new BandForm(this, this.BandSettingForm_Left, this.BandSettingForm_Top);
                    this.BandSettingForm.Show();
                    this.BandSettingForm.BringToFront();
                    this.BandSettingForm.Update();
                }
            }
            else if (cb == KeypadCheckBox)
            {
                // The keypad window is closed only when it is visible, but it is disposed and
                // dropped in every case.
                if (this.KeypadEntryForm != null)
                {
                    if (this.KeypadEntryForm.Visible) this.KeypadEntryForm.Close();
                    this.KeypadEntryForm.Dispose();
                    this.KeypadEntryForm = null;
                }

                if (KeypadCheckBox.Checked)
                {
                    this.KeypadEntryForm = new KeypadForm(this, this.KeypadForm_Left, this.KeypadForm_Top);
                    this.KeypadEntryForm.Show();
                    this.KeypadEntryForm.BringToFront();
                    this.KeypadEntryForm.Update();
                }
            }
            else if (cb == ServerSettingsCheckBox)
            {
                if (this.ServerSettingsForm != null)
                {
                    this.ServerSettingsForm.Close();
                    this.ServerSettingsForm.Dispose();
                    this.ServerSettingsForm = null;
                }
                if (ServerSettingsCheckBox.Checked)
                {
                    this.ServerSettingsForm = new ServerForm(this, this.ServerForm_Left, this.ServerForm_Top);
                    this.ServerSettingsForm.Show();
                    this.ServerSettingsForm.BringToFront();
                    this.ServerSettingsForm.Update();
                }
            }
            // This test stands on its own rather than in the else-if chain; no other box can match
            // it, so the result is the same.
            if (cb == AudioOscilloscopeCheckBox)
            {
                if (this.AudioOscilloForm != null)
                {
                    this.AudioOscilloForm.Close();
                    this.AudioOscilloForm.Dispose();
                    this.AudioOscilloForm = null;
                }

                if (AudioOscilloscopeCheckBox.Checked)
                {
                    // Only the oscilloscope window also gets a stored width and height, so its
                    // size comes back as well as its place.
                    this.AudioOscilloForm = new AudioOscilloscopeForm(this, this.AudioOscilloForm_Left, this.AudioOscilloForm_Top, this.AudioOscilloForm_Width, this.AudioOscilloForm_Height);
                    this.AudioOscilloForm.Show();
                    this.AudioOscilloForm.BringToFront();
                    this.AudioOscilloForm.Update();
                }
            }
        }

        /// <summary>
        /// These handlers use Click, which WinForms raises for user clicks but not when Checked is
        /// set in code, so each user click flips its property exactly once.
        /// </summary>
        private void RunCheckBox_Click(object sender, EventArgs e)
        {
            RunMode = !RunMode;
        }
        private void BinauralCheckBox_Click(Object sender, EventArgs e)
        {
            BinauralMode = !BinauralMode;
        }

        private void MuteCheckBox_Click(object sender, EventArgs e)
        {
            Mute = !Mute;
        }

        private void RxEqualizerCheckBox_Click(object sender, EventArgs e)
        {
            RXEQMode = !RXEQMode;
        }

        /// <summary>
        /// Moves the index into wheel_tune_list (the tuning step list) down by one here, and up by
        /// one in button2_Click.
        /// </summary>
        private void button1_Click(object sender, EventArgs e) { WheelTuneIndex--; }
        private void button2_Click(object sender, EventArgs e) { WheelTuneIndex++; }

        /// <summary>
        /// Shows or hides the memories panel, with no tool window involved.
        /// </summary>
        private void MemoriesCheckBox_Click(Object sender, EventArgs e)
        {
            MemoriesPanel.Visible = !MemoriesPanel.Visible;
        }
        /// <summary>
        /// Only the memories panel's close button has an effect; any other button, or a non-Button
        /// sender, is ignored.
        /// </summary>
        private void CloseButton_Click(object sender, EventArgs e)
        {
            if (sender == null) return;
            if (sender.GetType() != typeof(Button)) return;
            Button b = (Button)sender;

            if (b == MemoriesPanelCloseButton)
            {
                MemoriesPanel.Visible = false;
            }
        }

        /// <summary>
        /// Flipping Checked from code raises the checkbox's CheckedChanged event, so the window
        /// opens or closes just as it would on a direct click of the box.
        /// </summary>
        private void ModeLabel_Click(object sender, EventArgs e)
        {
            ModulationModeCheckBox.Checked = !ModulationModeCheckBox.Checked;
        }

        private void AGCModeLabel_Click(object sender, EventArgs e)
        {
            AGCSettingsCheckBox.Checked = !AGCSettingsCheckBox.Checked;
        }

        private void FilterLabel_Click(object sender, EventArgs e)
        {
            FilterSettingsCheckBox.Checked = !FilterSettingsCheckBox.Checked;
        }

        /// <summary>
        /// Both the lock label and the lock checkbox flip the same VFOLock property.
        /// </summary>
        private void VFOLockLabel_Click(object sender, EventArgs e)
        {
            VFOLock = !VFOLock;
        }

        /// <summary>
        /// Raises the clicked panel above any sibling controls it overlaps; senders of any other
        /// type are ignored.
        /// </summary>
        private void Panel_Click(object sender, EventArgs e)
        {
            if (sender == null) return;
            if (sender.GetType() != typeof(Panel)) return;
            Panel p = (Panel)sender;
            p.BringToFront();
        }


        /// <summary>
        /// Only the left button toggles the keypad window, through the checkbox's Checked state.
        /// </summary>
        private void FrequencyLabel_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left) KeypadCheckBox.Checked = !KeypadCheckBox.Checked;
        }

        private void VFOLockCheckBox_Click(object sender, EventArgs e)
        {
            VFOLock = !VFOLock;
        }

        private void SquelchEnableCheckBox_Click(object sender, EventArgs e)
        {
            SquelchEnabled = !SquelchEnabled;
        }

        /// <summary>
        /// The modulation buttons share this handler. Every click reloads Auto_AM_SAM_Timer to 20
        /// before the mode changes. The tests are independent, but each compares against a
        /// different box, so at most one of them matches. CAT is told the new state once the mode
        /// has been set.
        /// </summary>
        private void ModulationMode_Click(object sender, EventArgs e)
        {
            if (sender == null) return;
            if (sender.GetType() != typeof(CheckBox)) return;
            CheckBox cb = (CheckBox)sender;
            Auto_AM_SAM_Timer = 20;

            if (cb == cbAM) ModulationMode = ModulationMode.AM;
            if (cb == cbSAM) ModulationMode = ModulationMode.SAM;
            if (cb == cbFMN) ModulationMode = ModulationMode.FMN;
            if (cb == cbDSB) ModulationMode = ModulationMode.DSB;
            if (cb == cbLSB) ModulationMode = ModulationMode.LSB;
            if (cb == cbUSB) ModulationMode = ModulationMode.USB;
            // The one CW button picks its sideband from the sign of _CWFreq: a negative offset
            // gives CWL, and zero or positive gives CWU.
            if (cb == cbCW)
            {
                if (this._CWFreq < 0) ModulationMode = ModulationMode.CWL;
                else ModulationMode = ModulationMode.CWU;
            }
            if (cb == cbDIGL) ModulationMode = ModulationMode.DIGL;
            if (cb == cbDIGU) ModulationMode = ModulationMode.DIGU;

            CATSetFreq();
        }

        /// <summary>
        /// Hands marker menu clicks to the shared marker handler unchanged.
        /// </summary>
        private void ContextMenuStripMarker_ItemClicked(System.Object sender, ToolStripItemClickedEventArgs e)
        {
            MarkerContextMenuStripItemClicked(sender, e);
        }

        /// <summary>
        /// Centers the spectrum on the receive VFO, rounded to a whole value. Math.Round rounds
        /// halves to even by default, so 1234.5 gives 1234 and 1235.5 gives 1236.
        /// </summary>
        private void CenterSpectrumButton_Click(object sender, EventArgs e)
        {
            SpecCenterFreq = Math.Round(RxVFO);
        }

        /// <summary>
        /// Does nothing while the VFO is locked; otherwise it tunes the VFO to the rounded spectrum
        /// center.
        /// </summary>
        private void CenterVFOButton_Click(object sender, EventArgs e)
        {
            if (this._VFOLock) return;

            RxVFO = Math.Round(this._SpecCenterFreq);
        }

        /// <summary>
        /// Swaps only between All and RxVFO; a wheel mode that is neither is left as it is.
        /// </summary>
        private void MouseWheelCheckBox_Click(object sender, EventArgs e)
        {
            switch (MouseWheel_Mode)
            {
                case MouseWheelMode.All:
                    MouseWheel_Mode = MouseWheelMode.RxVFO;
                    break;
                case MouseWheelMode.RxVFO:
                    MouseWheel_Mode = MouseWheelMode.All;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// ToolStripDropDown.Show(x, y) takes screen coordinates, so the step-size menu opens at
        /// the mouse pointer. Nothing happens if no menu is attached.
        /// </summary>
        private void MouseWheelStepSizeButton_Click(object sender, EventArgs e)
        {
            if (MouseWheelStepSizeButton.ContextMenuStrip != null)
            {
                MouseWheelStepSizeButton.ContextMenuStrip.Show(System.Windows.Forms.Cursor.Position.X, System.Windows.Forms.Cursor.Position.Y);
            }
        }

        private void MemoryCatagoryDeleteButton_Click(object sender, EventArgs e)
        {
            // Every memory of the category in the box goes, matched without case as the list
            // shows them.
            string category = this.MemoriesCategoryComboBox.Text.Trim().ToLower();
            this.Memory.RemoveAll(m => m.category.ToLower() == category);
            this.UpdateMemoryCategoryComboBox(this.MemoriesCategoryComboBox);
            // The box moves on to the first category left, and its TextChanged lists that one.
            this.MemoriesCategoryComboBox.Text = (this.Memory.Count > 0) ? this.Memory[0].category : "";
            // The removal is written to disk right away, after the combo box and list have been
            // rebuilt.
            this.SaveMemoriesFile(Application.StartupPath + @"\Memories.txt");
        }

        /// <summary>
        /// Sorting reorders Memory, so every stored index becomes stale. The index is cleared
        /// first, then the list is sorted, the box rebuilt and the file saved before the selection
        /// is looked up again.
        /// </summary>
        private void SortMemoryButton_Click(object sender, EventArgs e)
        {
            this.MemoriesListBoxCurrentSelectedIndexMemIdx = -1;

            this.SortMemoriesByName();
            this.UpdateMemoryListBox(this.MemoriesListBox);

            this.SaveMemoriesFile(Application.StartupPath + @"\Memories.txt");

            // The list keeps its selection through the sort, so the selected entry's new index
            // is found again for Update and Delete.
            if (this.MemoriesListBox.SelectedIndex >= 0)
            {
                string item_category = "";
                string item_name = "";

                if (this.MemoriesListBox.SelectedIndex >= 0)
                {
                    item_category = this.MemoriesCategoryComboBox.Text.Trim().ToLower();
                    item_name = this.MemoriesListBox.Items[this.MemoriesListBox.SelectedIndex].ToString().ToLower();
                }

                // Both the category and the row text must be non-empty to search. The first memory
                // whose category and name match, ignoring case, is taken, so duplicate names
                // resolve to the earliest one, and no match leaves the index at -1.
                if (item_category != "" && item_name != "")
                {
                    for (int i = 0; i < this.Memory.Count; i++)
                    {
                        Memories m = this.Memory[i];

                        if (m.category.ToLower() != item_category) continue;
                        if (m.name.ToLower() != item_name) continue;

                        this.MemoriesListBoxCurrentSelectedIndexMemIdx = i;
                        break;
                    }
                }

            }
        }

        /// <summary>
        /// Saves the current receiver state as a new memory in the category typed in the combo box,
        /// then selects it in the list.
        /// </summary>
        private void AddMemoryButton_Click(Object sender, EventArgs e)
        {
            // With no memory list there is nothing to add to, so the editor is hidden and the
            // selection link cleared.
            if (this.Memory == null)
            {
                this.MemoryEditTextBox.Visible = false;
                this.MemoriesListBoxCurrentSelectedIndexMemIdx = -1;
                return;
            }

            string m_cat = this.MemoriesCategoryComboBox.Text.Trim();
            // The name is the display string of the absolute frequency, _BaseFrequency plus RxVFO,
            // while freq keeps only RxVFO; recall restores RxVFO from freq.
            string m_freq_str = FreqToStr1(this._BaseFrequency + this.RxVFO, true, true, true, true);
            double m_freq = this.RxVFO;
            ModulationMode m_mod_mode = this.ModulationMode;
            int m_filt_low = this.MainRxFilterLow;
            int m_filt_high = this.MainRxFilterHigh;
            float m_volume = this.MainVolumeLeft;
            bool m_vfo_locked = this.VFOLock;
            // The step is stored as a value, not as an index; recall searches wheel_tune_list for
            // that value and leaves WheelTuneIndex unchanged if it is no longer present.
            double m_freq_step = this.wheel_tune_list[this.WheelTuneIndex];
            float m_zoom = this.Zoom;
            // The spectrum center is rounded in the same way as by the center buttons.
            double m_spec_center = Math.Round(this.SpecCenterFreq);
            bool m_sql_enabled = this.SquelchEnabled;
            float m_sql_level = this.SquelchLevel;
            this.Memory.Add(new Memories(m_cat, m_freq_str, m_freq, m_mod_mode, m_filt_low, m_filt_high, m_volume, m_vfo_locked, m_freq_step, m_zoom, m_spec_center, m_sql_enabled, m_sql_level));
            // The current category is set before the combo box and list are rebuilt, and the file
            // is saved before either rebuild.
            this.CurrentMemoryCategory = m_cat;
            this.SaveMemoriesFile(Application.StartupPath + @"\Memories.txt");
            this.UpdateMemoryCategoryComboBox(this.MemoriesCategoryComboBox);
            this.UpdateMemoryListBox(this.MemoriesListBox);
            // item_index counts the memories of the new entry's category in Memory order, and
            // item_index - 1 is used as its list row. For example, with Memory [A:x, B:y, A:z] and
            // A:w appended, the loop counts A:x, A:z and A:w, reaching 3, so row 2 is selected.
            int item_index = 0;

            for (int i = 0; i < this.Memory.Count; i++)
            {
                Memories m = this.Memory[i];

                if (m.category.ToLower() != m_cat.ToLower()) continue;
                item_index++;
                // Every stored field except volume must equal the value just saved. An earlier
                // memory equal in all of them is found first and selected instead of the appended
                // one.
                if (m.name.ToLower() != m_freq_str.ToLower()) continue;
                if (m.freq != m_freq) continue;
                if (m.modulation_mode != m_mod_mode) continue;
                if (m.filt_low != m_filt_low) continue;
                if (m.filt_high != m_filt_high) continue;
                if (m.vfo_locked != m_vfo_locked) continue;
                if (m.freq_step_size != m_freq_step) continue;
                if (m.zoom != m_zoom) continue;
                if (m.spec_center_freq != m_spec_center) continue;
                if (m.squelch_enabled != m_sql_enabled) continue;
                if (m.squelch_level != m_sql_level) continue;
                this.MemoriesListBox.SelectedIndex = item_index - 1;
                this.MemoriesListBoxCurrentSelectedIndexMemIdx = i;
                this.SortMemoryButton.Enabled = this.MemoriesListBox.Items.Count > 1;
                this.UpdateMemoryButton.Enabled = this.MemoriesListBox.SelectedIndex >= 0;
                this.DeleteMemoryButton.Enabled = this.MemoriesListBox.SelectedIndex >= 0;
                return;
            }
            // If no match was found, the buttons follow whatever selection the rebuilt list holds.
            this.SortMemoryButton.Enabled = this.MemoriesListBox.Items.Count > 1;
            this.UpdateMemoryButton.Enabled = this.MemoriesListBox.SelectedIndex >= 0;
            this.DeleteMemoryButton.Enabled = this.MemoriesListBox.SelectedIndex >= 0;
        }

        /// <summary>
        /// Overwrites the selected memory with the current receiver state. It needs a selected row
        /// and a valid link to Memory; otherwise the editor is hidden and the link cleared.
        /// </summary>
        private void UpdateMemoryButton_Click(Object sender, EventArgs e)
        {
            if (this.Memory == null || this.MemoriesListBox.SelectedItem == null || this.MemoriesListBoxCurrentSelectedIndexMemIdx < 0)
            {
                this.MemoryEditTextBox.Visible = false;
                this.MemoriesListBoxCurrentSelectedIndexMemIdx = -1;
                return;
            }

            // The entry is reached through the stored index, not the row number, so the link must
            // be current (see SortMemoryButton_Click and MemoriesListBox_MouseDown).
            Memories m = this.Memory[this.MemoriesListBoxCurrentSelectedIndexMemIdx];
            // The category comes from the combo box text, so an update can move the entry to
            // another category; the name is not reassigned here.
            m.category = this.MemoriesCategoryComboBox.Text.Trim();
            m.freq = this.RxVFO;
            m.modulation_mode = this.ModulationMode;
            m.filt_low = this.MainRxFilterLow;
            m.filt_high = this.MainRxFilterHigh;
            m.volume = this.MainVolumeLeft;
            m.vfo_locked = this.VFOLock;
            m.freq_step_size = this.wheel_tune_list[this.WheelTuneIndex];
            m.zoom = this.Zoom;
            m.spec_center_freq = Math.Round(this.SpecCenterFreq);
            m.squelch_enabled = this.SquelchEnabled;
            m.squelch_level = this.SquelchLevel;
            this.UpdateMemoryListBox(this.MemoriesListBox);
            this.SaveMemoriesFile(Application.StartupPath + @"\Memories.txt");

        }

        /// <summary>
        /// Removes the memory linked to the selected row. It needs a selected row and a valid link;
        /// otherwise the editor is hidden and the link cleared.
        /// </summary>
        private void DeleteMemoryButton_Click(Object sender, EventArgs e)
        {
            if (this.Memory == null || this.MemoriesListBox.SelectedIndex < 0 || this.MemoriesListBoxCurrentSelectedIndexMemIdx < 0)
            {
                this.MemoryEditTextBox.Visible = false;
                this.MemoriesListBoxCurrentSelectedIndexMemIdx = -1;
                return;
            }

            Memories m = this.Memory[this.MemoriesListBoxCurrentSelectedIndexMemIdx];
            this.Memory.Remove(m);
            // Removal shifts later indices down by one, so the link is cleared rather than kept.
            this.MemoriesListBoxCurrentSelectedIndexMemIdx = -1;
            this.UpdateMemoryCategoryComboBox(this.MemoriesCategoryComboBox);
            this.UpdateMemoryListBox(this.MemoriesListBox);
            // The buttons are refreshed after the rebuild, because Sort needs at least two rows
            // and Update and Delete need a selection.
            this.SortMemoryButton.Enabled = this.MemoriesListBox.Items.Count > 1;
            this.UpdateMemoryButton.Enabled = this.MemoriesListBox.SelectedIndex >= 0;
            this.DeleteMemoryButton.Enabled = this.MemoriesListBox.SelectedIndex >= 0;
            this.SaveMemoriesFile(Application.StartupPath + @"\Memories.txt");
        }

        /// <summary>
        /// Drives selection, editing and recall in the memory list. The first click on a row only
        /// links it to its Memory index. A further press on the same, already linked row goes on to
        /// the single- or double-click handling below.
        /// </summary>
        private void MemoriesListBox_MouseDown(object sender, MouseEventArgs e)
        {
            // A press while the editor is visible, with no selection, or with no memory list only
            // hides the editor and clears the link, so that press ends an edit and does nothing
            // else.
            if (this.Memory == null || this.MemoriesListBox.SelectedIndex < 0 || this.MemoryEditTextBox.Visible)
            {
                this.MemoryEditTextBox.Visible = false;
                this.MemoriesListBoxCurrentSelectedIndexMemIdx = -1;
                return;
            }

            this.MemoryEditTextBox.Visible = false;
            Rectangle item_rect = this.MemoriesListBox.GetItemRectangle(this.MemoriesListBox.SelectedIndex);

            // A press outside the selected row's rectangle, such as on the empty area below the
            // last item, clears the selection and the link.
            if (!item_rect.Contains(e.X, e.Y))
            {
                this.MemoriesListBox.ClearSelected();
                this.MemoriesListBoxCurrentSelectedIndexMemIdx = -1;
                return;
            }

            string item_category = this.MemoriesCategoryComboBox.Text.Trim().ToLower();
            string item_name = this.MemoriesListBox.Items[this.MemoriesListBox.SelectedIndex].ToString().ToLower();

            for (int i = 0; i < this.Memory.Count; i++)
            {
                Memories m = this.Memory[i];

                // The row is matched to Memory by category and name, ignoring case, in the same
                // way as after a sort.
                if (m.category.ToLower() != item_category) continue;
                if (m.name.ToLower() != item_name) continue;

                // A press on a row not yet linked records the link and stops, so it takes a second
                // press on the same row to edit or recall it.
                if (i != this.MemoriesListBoxCurrentSelectedIndexMemIdx)
                {
                    this.MemoriesListBoxCurrentSelectedIndexMemIdx = i;
                    return;
                }

                this.MemoriesListBoxCurrentSelectedIndexMemIdx = -1;

                // The editor text is loaded here even when it stays hidden; whether it is shown is
                // left to the single/double-click timer.
                this.MemoryEditTextBox.Text = this.MemoriesListBox.Items[this.MemoriesListBox.SelectedIndex].ToString();
                this.MemoriesListBoxCurrentSelectedIndexMemIdx = i;

                if (e.Button == MouseButtons.Left)
                {
                    // A single left press starts the timer that tells a single click from a double
                    // click; a second press within the system double-click time arrives with
                    // Clicks == 2.
                    if (e.Clicks == 1)
                    {
                        this.StartSingleDoubleClickTimer(sender as Control);
                        return;
                    }

                    // A double click cancels the pending single-click action and tunes the
                    // receiver to the stored memory.
                    if (e.Clicks == 2)
                    {
                        this.StopSingleDoubleClickTimer();

                        // Audio is muted while the settings change one by one, and the earlier
                        // mute state is put back at the end.
                        bool old_Mute = this.Mute;
                        this.Mute = true;

                        // The lock is released before the frequency and spectrum center are set
                        // and re-applied last, from the stored value. This matches
                        // CenterVFOButton_Click, which will not move a locked VFO.
                        this.VFOLock = false;
                        this.ModulationMode = m.modulation_mode;
                        this.MainRxFilterLow = m.filt_low;
                        this.MainRxFilterHigh = m.filt_high;

                        for (int k = 0; k < wheel_tune_list.Length; k++)
                        {
                            if (wheel_tune_list[k] != m.freq_step_size) continue;
                            this.WheelTuneIndex = k;
                            break;
                        }

                        this.Zoom = m.zoom;
                        this.RxVFO = m.freq;
                        this.SpecCenterFreq = Math.Round(m.spec_center_freq);
                        this.SquelchEnabled = m.squelch_enabled;
                        this.SquelchLevel = m.squelch_level;
                        this.VFOLock = m.vfo_locked;

                        this.Mute = old_Mute;
                    }
                }

                return;
            }

            // No memory matched the row, so the link is cleared.
            this.MemoriesListBoxCurrentSelectedIndexMemIdx = -1;
        }

        /// <summary>
        /// Resizing stays true from the start of a move or resize drag until it ends.
        /// </summary>
        private void FormMain_ResizeBegin(Object sender, EventArgs e)
        {
            this.Resizing = true;
        }

        /// <summary>
        /// Geometry is stored in gls only for a normal window, so minimizing or maximizing never
        /// replaces the saved normal bounds. It is skipped while gls is null.
        /// </summary>
        private void FormMain_ResizeEnd(Object sender, EventArgs e)
        {
            this.Resizing = false;
            if (this.WindowState != FormWindowState.Normal) return;
            if (this.gls == null) return;
            this.gls.MainFormLeft = this.Left;
            this.gls.MainFormTop = this.Top;
            this.gls.MainFormWidth = this.Width;
            this.gls.MainFormHeight = this.Height;
        }

        /// <summary>
        /// The four close helpers are safe to call when no window exists. Each closes, disposes and
        /// drops its window but does not change the matching *_Visible flag.
        /// </summary>
        private void CloseNB1Form()
        {
            if (this.NB1SettingsForm != null)
            {
                this.NB1SettingsForm.Close();
                this.NB1SettingsForm.Dispose();
                this.NB1SettingsForm = null;
            }
        }

        private void CloseNB2Form()
        {
            if (this.NB2SettingsForm != null)
            {
                this.NB2SettingsForm.Close();
                this.NB2SettingsForm.Dispose();
                this.NB2SettingsForm = null;
            }
        }

        private void CloseNRForm()
        {
            if (this.NRSettingsForm != null)
            {
                this.NRSettingsForm.Close();
                this.NRSettingsForm.Dispose();
                this.NRSettingsForm = null;
            }
        }

        private void CloseANFForm()
        {
            if (this.ANFSettingsForm != null)
            {
                this.ANFSettingsForm.Close();
                this.ANFSettingsForm.Dispose();
                this.ANFSettingsForm = null;
            }
        }

        /// <summary>
        /// The four open helpers each close any existing instance first, build a new window at the
        /// stored Left/Top, show and raise it, and set the matching *_Visible flag to true.
        /// </summary>
        private void OpenNB1Form()
        {
            this.CloseNB1Form();

            this.NB1SettingsForm = new NB1Form(this, this.NB1Form_Left, this.NB1Form_Top);
            this.NB1SettingsForm.Show();
            this.NB1SettingsForm.BringToFront();
            this.NB1SettingsForm.Update();
            this.NB1Form_Visible = true;
        }

        private void OpenNB2Form()
        {
            this.CloseNB2Form();
            this.NB2SettingsForm = new NB2Form(this, this.NB2Form_Left, this.NB2Form_Top);
            this.NB2SettingsForm.Show();
            this.NB2SettingsForm.BringToFront();
            this.NB2SettingsForm.Update();
            this.NB2Form_Visible = true;
        }

        private void OpenNRForm()
        {
            this.CloseNRForm();
            this.NRSettingsForm = new NRForm(this, this.NRForm_Left, this.NRForm_Top);
            this.NRSettingsForm.Show();
            this.NRSettingsForm.BringToFront();
            this.NRSettingsForm.Update();
            this.NRForm_Visible = true;
        }

        private void OpenANFForm()
        {
            this.CloseANFForm();
            this.ANFSettingsForm = new ANFForm(this, this.ANFForm_Left, this.ANFForm_Top);
            this.ANFSettingsForm.Show();
            this.ANFSettingsForm.BringToFront();
            this.ANFSettingsForm.Update();
            this.ANFForm_Visible = true;
        }

        /// <summary>
        /// Handles DSP checkboxes. A single left press starts the click timer and returns. A double
        /// left press cancels it and toggles the settings window of the box pressed. Other buttons,
        /// and presses with more than two clicks, do nothing here.
        /// </summary>
        private void DSPCheckBox_MouseDown(Object sender, MouseEventArgs e)
        {
            if (sender == null) return;
            if (sender.GetType() != typeof(CheckBox)) return;
            CheckBox cb = (CheckBox)sender;

            if (e.Button == MouseButtons.Left)
            {
                if (e.Clicks == 1)
                {
                    this.StartSingleDoubleClickTimer(sender as Control);
                    return;
                }

                if (e.Clicks == 2)
                {
                    this.StopSingleDoubleClickTimer();

                    if (cb == this.NB1CheckBox)
                    {
                        // The toggle records whether the window was visible and closes it in every
                        // case. A window that was visible stays closed with its flag cleared. A
                        // hidden one is rebuilt and shown, and when none exists a new one is
                        // opened. The same pattern repeats for NB2, NR and ANF.
                        if (this.NB1SettingsForm != null)
                        {
                            this.NB1Form_Visible = (this.NB1SettingsForm.Visible);

                            this.CloseNB1Form();
                            if (this.NB1Form_Visible)
                            {
                                this.NB1Form_Visible = false;
                            }
                            else
                            {
                                OpenNB1Form();
                            }

                        }
                        else
                        {
                            OpenNB1Form();
                        }

                        return;
                    }

                    if (cb == this.NB2CheckBox)
                    {
                        if (this.NB2SettingsForm != null)
                        {
                            this.NB2Form_Visible = this.NB2SettingsForm.Visible;

                            this.CloseNB2Form();
                            if (this.NB2Form_Visible)
                            {
                                this.NB2Form_Visible = false;
                            }
                            else
                            {
                                OpenNB2Form();
                            }
                        }
                        else
                        {
                            OpenNB2Form();
                        }

                        return;
                    }

                    if (cb == this.NRCheckBox)
                    {
                        if (this.NRSettingsForm != null)
                        {
                            this.NRForm_Visible = this.NRSettingsForm.Visible;

                            this.CloseNRForm();
                            if (this.NRForm_Visible)
                            {
                                this.NRForm_Visible = false;
                            }
                            else
                            {
                                OpenNRForm();
                            }
                        }
                        else
                        {
                            OpenNRForm();
                        }

                        return;
                    }

                    if (cb == this.ANFCheckBox)
                    {
                        if (this.ANFSettingsForm != null)
                        {
                            this.ANFForm_Visible = this.ANFSettingsForm.Visible;

                            this.CloseANFForm();
                            if (this.ANFForm_Visible)
                            {
                                this.ANFForm_Visible = false;
                            }
                            else
                            {
                                OpenANFForm();
                            }
                        }
                        else
                        {
                            OpenANFForm();
                        }
                    }
                }
                return;
            }
        }

        /// <summary>
        /// The update flag is cleared on every paint before the panadapter is drawn for the
        /// selected receiver.
        /// </summary>
        private void pbPana_Paint(object sender, PaintEventArgs e)
        {
            PanaDisplayUpdate = false;
            DrawPanadapter(e.Graphics, pbPana.Width, pbPana.Height, this.ReceiverIndex);
        }

        /// <summary>
        /// The center bar grid is redrawn in the same way, with its own flag cleared first.
        /// </summary>
        private void pbCenter_Paint(object sender, PaintEventArgs e)
        {
            CenterDisplayUpdate = false;
            DrawCenterBarGrid(e.Graphics, pbCenter.Width, pbCenter.Height, this.ReceiverIndex);
        }

        /// <summary>
        /// The pending waterfall receiver number is read and reset to -1 on every paint, so one
        /// batch of new data is added to the bitmap at most once. This happens even when Receiver
        /// is null and nothing is drawn.
        /// </summary>
        private void pbWater_Paint(object sender, PaintEventArgs e)
        {
            WaterDisplayUpdate = false;
            int rx_num = this.new_waterfall_data_rx_num;
            this.new_waterfall_data_rx_num = -1;

            if (Receiver == null) return;

            // Only a number within the Receiver array updates the bitmap. The bitmap is then drawn
            // for ReceiverIndex, which can differ from the receiver whose data just arrived.
            if ((rx_num >= 0) && (rx_num < this.Receiver.Length))
            {
                UpdateWaterfallBitmap(pbWater.Width, pbWater.Height, rx_num);
            }

            DrawWaterfall(e, pbWater.Width, pbWater.Height, this.ReceiverIndex);
        }

        /// <summary>
        /// The S-meter is redrawn to fill the whole picture box on every paint, with no update flag
        /// involved.
        /// </summary>
        private void pbMeter_Paint(object sender, PaintEventArgs e)
        {
            UpdateSMeter(e.Graphics, 0, 0, pbMeter.Width, pbMeter.Height);
        }
    }
}
