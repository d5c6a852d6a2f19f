/*
 * Handles the main form's menu, hover, paint and drag events, and sends tuning state to a radio
 * over a serial port. Menu toggles flip display properties. Context menus tick the item matching
 * the current filter, AGC or modulation state when they open, and set that state on click. Rx
 * check boxes can be dragged onto one another to copy one receiver slot's settings and waterfall
 * into another. RunCheckBox_CheckedChanged opens the port from the CAT settings and resets the
 * Old* change-tracking fields before calling CATSetFreq, which sends only the frequency, mode or
 * transmit state that differs from what it last sent, as text or byte frames depending on CATType.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace SDRMAXII
{
    public partial class FormMain : System.Windows.Forms.Form
    {

        /// <summary>
        /// Each of these toggle handlers inverts a display property; whatever redraw or menu tick
        /// follows is left to that property's setter.
        /// </summary>
        private void showPanAdapterWidthToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            ShowPanAdapterWidth = !ShowPanAdapterWidth;
        }

        private void showMarkersToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            ShowMarkers = !ShowMarkers;
        }



        private void showBandMarkersToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            ShowBandMarkers = !ShowBandMarkers;
        }

        private void showOtherRxsToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            ShowOtherRxs = !ShowOtherRxs;
        }

        private void waterfallGammaBoostToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
        {
            GammaBoost = !GammaBoost;
        }

        private void RxCheckBox_MouseDown(object sender, MouseEventArgs e)
        {
            // The exact-type test rejects subclasses of CheckBox as well as null, so only plain
            // CheckBox controls can start a drag.
            if (sender == null)
                return;

            if (sender.GetType() != typeof(CheckBox))
                return;

            CheckBox CB = (CheckBox)sender;

            if (e.Button == MouseButtons.Left)
            {
                // DoDragDrop blocks until the drag ends. A plain click released over the same box
                // still raises DragDrop with source equal to target, which is how a click selects
                // a receiver.
                DoDragDrop(CB, DragDropEffects.Link);
                return;
            }
        }

        /// <summary>
        /// Sets the cursor effect while a drag hovers over a check box. Only the six Rx check boxes
        /// are accepted as payload; any other data, or a null payload, gives None, so DragDrop is
        /// never raised for it.
        /// </summary>
        private void RxCheckBox_DragEnter(object sender, DragEventArgs e)
        {
            if (sender == null)
                return;

            if (sender.GetType() != typeof(CheckBox))
                return;

            CheckBox CB = (CheckBox)sender;

            // The payload is looked up by its CheckBox type, matching the object handed to
            // DoDragDrop in RxCheckBox_MouseDown.
            if (e.Data.GetDataPresent(typeof(CheckBox)))
            {
                CheckBox data = (CheckBox)e.Data.GetData(typeof(CheckBox));
                if(data == null)
                    e.Effect = DragDropEffects.None;
                else if (data != RxCheckBox1 && data != RxCheckBox2 && data != RxCheckBox3 && data != RxCheckBox4 && data != RxCheckBox5 && data != RxCheckBox6)
                    e.Effect = DragDropEffects.None;
                else
                    e.Effect = DragDropEffects.Link;
            }
            else
                e.Effect = DragDropEffects.None;
        }

        /// <summary>
        /// Maps the dragged box and the drop box to receiver indexes 0 to 5. Dropping onto a
        /// different box copies the receiver state and waterfall into the target slot. Dropping
        /// onto the same box selects that receiver.
        /// </summary>
        private void RxCheckBox_DragDrop(object sender, DragEventArgs e)
        {
            if (sender == null)
                return;

            if (sender.GetType() != typeof(CheckBox))
                return;

            CheckBox CB = (CheckBox)sender;

            if(e.Data.GetDataPresent(typeof(CheckBox)))
            {
                CheckBox drop_data = (CheckBox)e.Data.GetData(typeof(CheckBox));
                // -1 marks "not one of the six Rx boxes"; either index left at -1 ends the drop
                // with no change.
                int Source = -1;
                int Target = -1;
                if (drop_data == RxCheckBox1) Source = 0;
                if (drop_data == RxCheckBox2) Source = 1;
                if (drop_data == RxCheckBox3) Source = 2;
                if (drop_data == RxCheckBox4) Source = 3;
                if (drop_data == RxCheckBox5) Source = 4;
                if (drop_data == RxCheckBox6) Source = 5;

                if (CB == RxCheckBox1) Target = 0;
                if (CB == RxCheckBox2) Target = 1;
                if (CB == RxCheckBox3) Target = 2;
                if (CB == RxCheckBox4) Target = 3;
                if (CB == RxCheckBox5) Target = 4;
                if (CB == RxCheckBox6) Target = 5;

                if (Source < 0) return;
                if (Target < 0) return;

                // Dragging RxCheckBox2 onto RxCheckBox5 gives Source 1 and Target 4, so slot 4
                // takes slot 1's state and picture.
                if (Source != Target)           // copy from source to target receiver state and waterfall
                {
                    // copy state from source to target
                    Receiver[Target] = Receiver[Source];

                    // set Rx button tooltip from target state
                    SetRxButtonToolTip(Target, Receiver[Target].rx_vfo);

                    // copy waterfall bitmap (there are none until the first waterfall line is drawn)
                    if (waterfall_bmp != null && waterfall_bmp[Source] != null && waterfall_bmp[Target] != null)
                    {
                        // Both bitmaps are locked, source first and then target, so nothing else
                        // holding these locks can touch either bitmap mid-copy. The copy is
                        // unscaled at the target's own size, so it assumes both bitmaps share the
                        // same dimensions.
                        lock (waterfall_bmp[Source])
                        {
                            lock (waterfall_bmp[Target])
                            {
                                using (Graphics gz = Graphics.FromImage(waterfall_bmp[Target]))
                                {
                                    gz.DrawImageUnscaled(waterfall_bmp[Source], 0, 0, waterfall_bmp[Target].Width, waterfall_bmp[Target].Height);
                                }
                            }
                        }
                    }

                    // Assigns the property to itself so its setter runs again and the shown
                    // receiver picks up the state just copied into its slot.
                    if (Target == ReceiverIndex)
                        ReceiverIndex = ReceiverIndex;      // update

                    // The copied receiver states are saved to the config file in the application's
                    // startup folder straight after each copy.
                    SaveSettings(Application.StartupPath + @"\" + Global.xml_config_filename);                  // write Rx states to the config file
                }
                else                                        // an active receiver (the source) has been clicked, so we want to see this one
                {
                    // Each line checks for a real change first, so the ReceiverIndex setter does
                    // not run when the clicked receiver is already the shown one.
                    if (CB == RxCheckBox1 && ReceiverIndex != 0) ReceiverIndex = 0;
                    if (CB == RxCheckBox2 && ReceiverIndex != 1) ReceiverIndex = 1;
                    if (CB == RxCheckBox3 && ReceiverIndex != 2) ReceiverIndex = 2;
                    if (CB == RxCheckBox4 && ReceiverIndex != 3) ReceiverIndex = 3;
                    if (CB == RxCheckBox5 && ReceiverIndex != 4) ReceiverIndex = 4;
                    if (CB == RxCheckBox6 && ReceiverIndex != 5) ReceiverIndex = 5;
                }
            }            
        }

        // main and filter context menu handling begins
        private void ToolStripMenuItem_MouseEnter(object sender, System.EventArgs e)
        {
            // Remembers the hovered menu item and its original text colour, then draws it black.
            // The saved pair is shared with MouseLeave and ContextMenuStrip_Closing, which put the
            // colour back.
            if (sender == null)
                return;

            if (sender.GetType() != typeof(ToolStripMenuItem))
                return;
               
            ToolStripMenuItem TS = (ToolStripMenuItem)sender;   
                                
            ContextMenuToolStripMenuItem = TS;
            ContextMenuToolStripMenuItemFontColour = TS.ForeColor;
            TS.ForeColor = Color.Black;
            return;
        }

        private void ToolStripMenuItem_MouseLeave(object sender, System.EventArgs e)
        {
            if (sender == null)
                return;

            if (sender.GetType() != typeof(ToolStripMenuItem))
                return;

            ToolStripMenuItem TS = (ToolStripMenuItem)sender;
            
            // With nothing saved, the colour is left alone. Otherwise the saved colour is written
            // to the item being left, not to the saved item, and the shared pair is then cleared.
            if (ContextMenuToolStripMenuItem == null)
                return;

            TS.ForeColor = ContextMenuToolStripMenuItemFontColour;


            ContextMenuToolStripMenuItem = null;
            ContextMenuToolStripMenuItemFontColour = Color.Empty;
            return;
        }
        
        /// <summary>
        /// Restores the last hovered item's colour if the menu closes while the pointer is still
        /// over an item, when no MouseLeave would clear the saved pair.
        /// </summary>
        private void ContextMenuStrip_Closing(object sender, ToolStripDropDownClosingEventArgs e)
        {
            if (sender == null)
                return;

            if (sender.GetType() != typeof(ContextMenuStrip))
                return;

            ContextMenuStrip CS = (ContextMenuStrip)sender;

            if (ContextMenuToolStripMenuItem == null)
                return;
            
            ContextMenuToolStripMenuItem.ForeColor = ContextMenuToolStripMenuItemFontColour;

            ContextMenuToolStripMenuItem = null;
            ContextMenuToolStripMenuItemFontColour = Color.Empty;
            return;
        }
        // main and filter context menu handling ends

        // volume slider drawing and mouse motion handling begins
        private void pbVolumeSlider_Paint(object sender, PaintEventArgs e)
        {
            // These slider handlers only forward to shared VolumeSlider and
            // MainSpecBandwidthSlider routines, which hold the drawing and drag logic.
            VolumeSlider_Paint(sender, e);
        }

        private void pbVolumeSlider_MouseDown(object sender, MouseEventArgs e)
        {
            VolumeSlider_MouseDown(sender, e);
        }

        private void pbVolumeSlider_MouseMove(object sender, MouseEventArgs e)
        {
            VolumeSlider_MouseMove(sender, e);
        }

        private void pbVolumeSlider_MouseUp(object sender, MouseEventArgs e)
        {
            VolumeSlider_MouseUp(sender, e);
        }
        // volume slider drawing and mouse motion handling ends

        // main spectrum bandwidth slider handling begins

        private void pbMainSpectrumBandwidth_MouseDown(object sender, MouseEventArgs e)
        {
            MainSpecBandwidthSlider_MouseDown(sender, e);
        }

        private void pbMainSpectrumBandwidth_MouseMove(object sender, MouseEventArgs e)
        {
            MainSpecBandwidthSlider_MouseMove(sender, e);
        }

        private void pbMainSpectrumBandwidth_MouseUp(object sender, MouseEventArgs e)
        {
            MainSpecBandwidthSlider_MouseUp(sender, e);
        }

        private void pbMainSpectrumBandwidth_Paint(object sender, PaintEventArgs e)
        {
            MainSpecBandwidthSlider_Paint(sender, e);
        }
        // main spectrum bandwidth slider handling ends

        // various mouse enter and leave handlers begin   
        private void CheckBox6_MouseEnter(object sender, System.EventArgs e)
        {
            // Highlights a hovered check box with a fixed dark colour; the matching leave handler
            // sets the back colour to Transparent instead of restoring the previous colour.
            if (sender == null)
                return;

            if (sender.GetType() != typeof(CheckBox))
                return;

            CheckBox CB = (CheckBox)sender;
            CB.BackColor = Color.FromArgb(48, 56, 64);

            return;
        }

        private void CheckBox6_MouseLeave(object sender, System.EventArgs e)
        {
            if (sender == null)
                return;

            if (sender.GetType() != typeof(CheckBox))
                return;

            CheckBox CB = (CheckBox)sender;
            CB.BackColor = Color.Transparent;
            return;
        }

        /// <summary>
        /// Same hover highlight as the check box handlers, for plain Button controls only.
        /// </summary>
        private void Button6_MouseEnter(object sender, System.EventArgs e)
        {
            if (sender == null)
                return;

            if (sender.GetType() != typeof(Button))
                return;

            Button B = (Button)sender;
            B.BackColor = Color.FromArgb(48, 56, 64);
        }

        private void Button6_MouseLeave(object sender, System.EventArgs e)
        {
            if (sender == null)
                return;

            if (sender.GetType() != typeof(Button))
                return;

            Button B = (Button)sender;
            B.BackColor = Color.Transparent;
        }
        // various mouse enter and leave handlers end

    private void UndoButton_Paint(object sender, PaintEventArgs e)
        {
            if (sender == null)
                return;

            if (sender.GetType() != typeof(Button))
                return;

            Button B = (Button)sender;

            // Anti-aliasing is switched on for the triangle and set back to Default at the end,
            // because the Graphics object belongs to this paint pass.
            e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            // Draws a left-pointing triangle 8 pixels wide and 12 high, centred on the button. On
            // a 24 by 24 button, the points are (8,12), (16,6) and (16,18).
            PointF[] P = new PointF[3];
            P[0].X = (float)B.Width / 2.0f - 4.0f;
            P[0].Y = (float)B.Height / 2.0f;
            P[1].X = (float)B.Width / 2.0f + 4.0f;
            P[1].Y = (float)P[0].Y - 6.0f;
            P[2].X = (float)B.Width / 2.0f + 4.0f;
            P[2].Y = (float)P[0].Y + 6.0f;
            // A disabled button is drawn in a fixed dark grey instead of its ForeColor.
            if (B.Enabled)
            {
                e.Graphics.FillPolygon(new SolidBrush(B.ForeColor), P);
            }
            else
            { 
                e.Graphics.FillPolygon(new SolidBrush(Color.FromArgb(64,64,64)), P);                
            }               
            P = null;

            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
            e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.Default;
        }

        private void RedoButton_Paint(object sender, PaintEventArgs e)
        {
            if (sender == null)
                return;

            if (sender.GetType() != typeof(Button))
                return;

            Button B = (Button)sender;

            e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            // Mirror of the undo arrow: the tip sits 4 pixels right of centre, so on a 24 by 24
            // button the points are (16,12), (8,6) and (8,18).
            PointF[] P = new PointF[3];
            P[0].X = (float)B.Width / 2.0f + 4.0f;
            P[0].Y = (float)B.Height / 2.0f;
            P[1].X = (float)B.Width / 2.0f - 4.0f;
            P[1].Y = (float)P[0].Y - 6.0f;
            P[2].X = (float)B.Width / 2.0f - 4.0f;
            P[2].Y = (float)P[0].Y + 6.0f;
            if (B.Enabled)
            {
                e.Graphics.FillPolygon(new SolidBrush(B.ForeColor), P);
            }
            else
            {
                e.Graphics.FillPolygon(new SolidBrush(Color.FromArgb(64, 64, 64)), P);
            }
            P = null;

            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
            e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.Default;
        }

        private void CenterUpDownButton_Paint(object sender, PaintEventArgs e)
        {
            if (sender == null)
                return;

            if (sender.GetType() != typeof(Button))
                return;

            Button B = (Button)sender;

            e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            // The first triangle points down, with its base 1 pixel below the centre and its tip 7
            // pixels below it.
            PointF[] P = new PointF[3];
            P[0].X = (float)B.Width / 2.0f;
            P[0].Y = (float)B.Height / 2.0f + 7.0f;
            P[1].X = (float)P[0].X - 7.0f;
            P[1].Y = (float)B.Height / 2.0f + 1.0f;
            P[2].X = (float)P[0].X + 7.0f;
            P[2].Y = (float)B.Height / 2.0f + 1.0f;
            e.Graphics.FillPolygon(new SolidBrush(B.ForeColor), P);

            // The same array is reused for the up-pointing triangle above the centre. This leaves
            // a 2 pixel gap between the two bases, and both triangles are 14 pixels wide.
            P[0].X = (float)B.Width / 2.0f;
            P[0].Y = (float)B.Height / 2.0f - 7.0f;
            P[1].X = (float)P[0].X - 7.0f;
            P[1].Y = (float)B.Height / 2.0f - 1.0f;
            P[2].X = (float)P[0].X + 7.0f;
            P[2].Y = (float)B.Height / 2.0f - 1.0f;

            e.Graphics.FillPolygon(new SolidBrush(B.ForeColor), P);

            P = null;

            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
            e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.Default;
        }

        /// <summary>
        /// Ticks the preset whose width equals the larger absolute filter edge. With a low edge of
        /// -2700 and a high edge of -300, it ticks the 2700 item. If the width matches no preset,
        /// every item is left unticked.
        /// </summary>
        private void contextMenuStripFilter_Opening(object sender, CancelEventArgs e)
        {
            int hi = Math.Abs(_MainRxFilterHigh);
            int lo = Math.Abs(_MainRxFilterLow);

            int filter_selected = (hi >= lo ? hi : lo);

            toolStripMenuItem50.Checked = (filter_selected == 50);
            toolStripMenuItem100.Checked = (filter_selected == 100);
            toolStripMenuItem250.Checked = (filter_selected == 250);
            toolStripMenuItem500.Checked = (filter_selected == 500);
            toolStripMenuItem800.Checked = (filter_selected == 800);
            toolStripMenuItem1000.Checked = (filter_selected == 1000);
            toolStripMenuItem2100.Checked = (filter_selected == 2100);
            toolStripMenuItem2700.Checked = (filter_selected == 2700);
            toolStripMenuItem3000.Checked = (filter_selected == 3000);
            toolStripMenuItem4000.Checked = (filter_selected == 4000);
            toolStripMenuItem5000.Checked = (filter_selected == 5000);
            toolStripMenuItem6000.Checked = (filter_selected == 6000);
            toolStripMenuItem10000.Checked = (filter_selected == 10000);
            toolStripMenuItem20000.Checked = (filter_selected == 20000);
        }

        private void toolStripMenuItemFilter_Click(object sender, System.EventArgs e)
        {
            if (sender == null)
                return;

            if (sender.GetType() != typeof(ToolStripMenuItem))
                return;

            ToolStripMenuItem TS = (ToolStripMenuItem)sender;

            // The item clicked maps to the width passed to FilterChange; a sender that is none of
            // these items changes nothing.
            if (TS == toolStripMenuItem50) FilterChange(50);
            if (TS == toolStripMenuItem100) FilterChange(100);
            if (TS == toolStripMenuItem250) FilterChange(250);
            if (TS == toolStripMenuItem500) FilterChange(500);
            if (TS == toolStripMenuItem800) FilterChange(800);
            if (TS == toolStripMenuItem1000) FilterChange(1000);
            if (TS == toolStripMenuItem2100) FilterChange(2100);
            if (TS == toolStripMenuItem2700) FilterChange(2700);
            if (TS == toolStripMenuItem3000) FilterChange(3000);
            if (TS == toolStripMenuItem4000) FilterChange(4000);
            if (TS == toolStripMenuItem5000) FilterChange(5000);
            if (TS == toolStripMenuItem6000) FilterChange(6000);
            if (TS == toolStripMenuItem10000) FilterChange(10000);
            if (TS == toolStripMenuItem20000) FilterChange(20000);
        }

        private void contextMenuStripAGC_Opening(object sender, CancelEventArgs e)
        {
            // Exactly one item is ticked when _AGCMode holds one of these five values; any other
            // value leaves all five unticked.
            offToolStripMenuItem.Checked = (_AGCMode == AGCType.agcOff);
            longToolStripMenuItem.Checked = (_AGCMode == AGCType.agcLong);
            slowToolStripMenuItem.Checked = (_AGCMode == AGCType.agcSlow);
            mediumToolStripMenuItem.Checked = (_AGCMode == AGCType.agcMedium);
            fastToolStripMenuItem.Checked = (_AGCMode == AGCType.agcFast);
        }

        private void toolStripMenuItemAGC_Click(object sender, System.EventArgs e)
        {
            if (sender == null)
                return;

            if (sender.GetType() != typeof(ToolStripMenuItem))
                return;

            ToolStripMenuItem TS = (ToolStripMenuItem)sender;

            // Setting the AGCMode property, not the _AGCMode field, so the property's setter
            // handles the change.
            if (TS == offToolStripMenuItem) AGCMode = AGCType.agcOff;
            if (TS == longToolStripMenuItem) AGCMode = AGCType.agcLong;
            if (TS == slowToolStripMenuItem) AGCMode = AGCType.agcSlow;
            if (TS == mediumToolStripMenuItem) AGCMode = AGCType.agcMedium;
            if (TS == fastToolStripMenuItem) AGCMode = AGCType.agcFast;
        }

        private void contextMenuStripModMode_Opening(object sender, CancelEventArgs e)
        {
            amToolStripMenuItem.Checked = (_ModulationMode == ModulationMode.AM);
            samToolStripMenuItem.Checked = (_ModulationMode == ModulationMode.SAM);
            fmnToolStripMenuItem.Checked = (_ModulationMode == ModulationMode.FMN);
            dsbToolStripMenuItem.Checked = (_ModulationMode == ModulationMode.DSB);
            usbToolStripMenuItem.Checked = (_ModulationMode == ModulationMode.USB);
            lsbToolStripMenuItem.Checked = (_ModulationMode == ModulationMode.LSB);
            // CWL and CWU share a single CW item, so either mode ticks it.
            cwToolStripMenuItem.Checked = (_ModulationMode == ModulationMode.CWL || _ModulationMode == ModulationMode.CWU);
            diguToolStripMenuItem.Checked = (_ModulationMode == ModulationMode.DIGU);
            diglToolStripMenuItem.Checked = (_ModulationMode == ModulationMode.DIGL);
            drmToolStripMenuItem.Checked = (_ModulationMode == ModulationMode.DRM);
            drm12ToolStripMenuItem.Checked = (_ModulationMode == ModulationMode.DRM12K);
            spectrumToolStripMenuItem.Checked = (_ModulationMode == ModulationMode.SPEC);
        }

        private void toolStripMenuItemModMode_Click(object sender, System.EventArgs e)
        {
            if (sender == null)
                return;

            if (sender.GetType() != typeof(ToolStripMenuItem))
                return;

            ToolStripMenuItem TS = (ToolStripMenuItem)sender;

            if (TS == amToolStripMenuItem) ModulationMode = ModulationMode.AM;
            if (TS == samToolStripMenuItem) ModulationMode = ModulationMode.SAM;
            if (TS == fmnToolStripMenuItem) ModulationMode = ModulationMode.FMN;
            if (TS == dsbToolStripMenuItem) ModulationMode = ModulationMode.DSB;
            if (TS == usbToolStripMenuItem) ModulationMode = ModulationMode.USB;
            if (TS == lsbToolStripMenuItem) ModulationMode = ModulationMode.LSB;
            // The CW item picks its side from the sign of _CWFreq: a negative offset gives CWL,
            // and zero or positive gives CWU.
            if (TS == cwToolStripMenuItem)
            {
                if(_CWFreq < 0)
                    ModulationMode = ModulationMode.CWL;
                else
                    ModulationMode = ModulationMode.CWU;
            }
            if (TS == diguToolStripMenuItem) ModulationMode = ModulationMode.DIGU;
            if (TS == diglToolStripMenuItem) ModulationMode = ModulationMode.DIGL;
            if (TS == drmToolStripMenuItem) ModulationMode = ModulationMode.DRM;
            if (TS == drm12ToolStripMenuItem) ModulationMode = ModulationMode.DRM12K;
            if (TS == spectrumToolStripMenuItem) ModulationMode = ModulationMode.SPEC;
        }

        /// <summary>
        /// Keeps a visible about box centred over the main form as the form moves. A 400 pixel wide
        /// box over an 800 pixel form at Left 100 goes to Left 300.
        /// </summary>
        private void FormMain_Move(object sender, System.EventArgs e)
        {
            if (aboutForm != null)
            { 
                if(aboutForm.Visible)
                { 
                    aboutForm.Left = Left + (Width - aboutForm.Width) / 2;
                    aboutForm.Top = Top + (Height - aboutForm.Height) / 2;
                    aboutForm.Update();
                    this.Update();
                }
            }
        }

        private void FrequencyLabel1_TextChanged(object sender, EventArgs e)
        {
            
        }

        private void FrequencyLabel2_TextChanged(object sender, EventArgs e)
        {
            
        }

        private void label1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Sends frequency, mode and transmit state over serialPort1, but only while CATENABLE is
        /// unchecked and the port is open. Each part is sent only when it differs from its Old*
        /// copy, and that copy is updated first, so a failed write is not retried.
        /// </summary>
        public void CATSetFreq()
        {            
            string r;
            string s;
            string s1;
            int i;
            int j;
            double a, b, c, d, e;
            int k, len;
            byte[] txdata = new byte[11];

            if(CATENABLE.Checked == false)
            {
                // CATType 1 sends text commands ending in ';' with WriteLine, which also appends
                // the port's NewLine string.
                if (CATType == 1 && serialPort1.IsOpen)
                {
                    if (RxVFO != OldRxVFO)
                    {
                        OldRxVFO = RxVFO;
                        s1 = "";
                        // The tuned frequency is RxVFO rounded to whole units plus BaseFrequency,
                        // and it must fit in an int.
                        k = (int)Math.Round(RxVFO, 0) + (int)BaseFrequency;
                        r = Convert.ToString(k);
                        len = r.Length;
                        // Pads the number to 11 digits. For k = 7074000 (7 digits), four zeros are
                        // added, giving "FA00007074000;".
                        for (i = 11; i > len; i--)         //prepend any required zeroes
                        {
                            s1 = s1 + "0";
                        }
                        s = "FA" + s1 + r + ";";
                        serialPort1.WriteLine(s);
                    }
                    if ((ModulationMode != OldModulation))
                    {
                        OldModulation = ModulationMode;
                        // AM and SAM send the same mode, as do CWU and CWL. Modes not listed send
                        // nothing, but OldModulation is still updated.
                        if (ModulationMode == ModulationMode.AM) serialPort1.WriteLine("MD5" + ";");
                        if (ModulationMode == ModulationMode.SAM) serialPort1.WriteLine("MD5" + ";");
                        if (ModulationMode == ModulationMode.FMN) serialPort1.WriteLine("MD4" + ";");
                        if (ModulationMode == ModulationMode.LSB) serialPort1.WriteLine("MD1" + ";");
                        if (ModulationMode == ModulationMode.USB) serialPort1.WriteLine("MD2" + ";");
                        if (ModulationMode == ModulationMode.CWU) serialPort1.WriteLine("MD3" + ";");
                        if (ModulationMode == ModulationMode.CWL) serialPort1.WriteLine("MD3" + ";");
                    }
                    if ((RxTx.Checked != OldRxTx))
                    {
                        OldRxTx = RxTx.Checked;
                        if (RxTx.Checked == true)
                        {
                            // The transmit state is sent on every change of the RxTx box; OldRxTx
                            // is not reset on connect, so nothing is sent until the box first
                            // changes.
                            serialPort1.WriteLine("TX0" + ";");
                        }
                        if (RxTx.Checked == false)
                        {
                            serialPort1.WriteLine("RX0" + ";");
                        }
                    }
                }
                // CATType 2 sends byte frames: two 254 bytes, the CATCIV address, 224, a command
                // byte, its data, and a closing 253.
                if (CATType == 2 && serialPort1.IsOpen)
                {
                    if (RxVFO != OldRxVFO)
                    {
                        OldRxVFO = RxVFO;
                        k = (int)Math.Round(RxVFO, 0) + (int)BaseFrequency;
                        txdata[0] = 254;
                        txdata[1] = 254;
                        txdata[2] = (byte)CATCIV;
                        txdata[3] = 224;
                        txdata[4] = 5;
                        // Splits k into digit pairs from most to least significant: a, b, c, d and
                        // e. For k = 7074000, these are 0, 7, 7, 40 and 0. Each pair is packed
                        // into one byte as its quotient by autoscroll_stop_threshold times 16,
                        // plus the remainder. The least significant pair goes to txdata[5] and the
                        // most significant to txdata[9].
                        a = Math.Truncate((double)(k / 100000000));
                        txdata[9] = (byte)((Math.Truncate(a / autoscroll_stop_threshold) * 16) + a - (Math.Truncate(a / autoscroll_stop_threshold) * autoscroll_stop_threshold));
                        b = (Math.Truncate((double)(k / 1000000)) - (a * 100));
                        txdata[8] = (byte)((Math.Truncate(b / autoscroll_stop_threshold) * 16) + b - (Math.Truncate(b / autoscroll_stop_threshold) * autoscroll_stop_threshold));
                        c = (Math.Truncate((double)(k / 10000)) - (b * 100) - (a * 10000));
                        txdata[7] = (byte)((Math.Truncate(c / autoscroll_stop_threshold) * 16) + c - (Math.Truncate(c / autoscroll_stop_threshold) * autoscroll_stop_threshold));
                        d = (Math.Truncate((double)(k / 100)) - (c * 100) - (b * 10000) - (a * 1000000));
                        txdata[6] = (byte)((Math.Truncate(d / autoscroll_stop_threshold) * 16) + d - (Math.Truncate(d / autoscroll_stop_threshold) * autoscroll_stop_threshold));
                        e = (Math.Truncate((double)(k / 1)) - (d * 100) - (c * 10000) - (b * 1000000) - (a * 100000000));
                        txdata[5] = (byte)((Math.Truncate(e / autoscroll_stop_threshold) * 16) + e - (Math.Truncate(e / autoscroll_stop_threshold) * autoscroll_stop_threshold));
                        txdata[10] = 253;
                        serialPort1.Write(txdata, 0, 11);
                    }
                    if ((ModulationMode != OldModulation))
                    {
                        OldModulation = ModulationMode;
                        // 255 marks "no mode code", so a mode missing from this table is never
                        // sent.
                        txdata[5] = 255;
                        if (ModulationMode == ModulationMode.AM) txdata[5] = 2;
                        if (ModulationMode == ModulationMode.SAM) txdata[5] = 2;
                        if (ModulationMode == ModulationMode.FMN) txdata[5] = 5;
                        if (ModulationMode == ModulationMode.LSB) txdata[5] = 0;
                        if (ModulationMode == ModulationMode.USB) txdata[5] = 1;
                        if (ModulationMode == ModulationMode.CWU) txdata[5] = 3;
                        if (ModulationMode == ModulationMode.CWL) txdata[5] = 3;
                        txdata[0] = 254;
                        txdata[1] = 254;
                        txdata[2] = (byte)CATCIV;
                        txdata[3] = 224;
                        txdata[4] = 6;
                        txdata[6] = 253;
                        // Seven bytes are written, so the frequency bytes left at higher indexes
                        // are not sent. Modes without a code are not sent.
                        if (txdata[5] != 255) serialPort1.Write(txdata, 0, 7);
                    }
                    // Sends the transmit state as an 8-byte frame: command 28, sub byte 0, then 1
                    // for transmit or 0 for receive.
                    if ((RxTx.Checked != OldRxTx))
                    {
                        OldRxTx = RxTx.Checked;
                        if (RxTx.Checked == true)
                        {
                            txdata[6] = 1;
                        }
                        if (RxTx.Checked == false)
                        {
                            txdata[6] = 0;
                        }
                        txdata[0] = 254;
                        txdata[1] = 254;
                        txdata[2] = (byte)CATCIV;
                        txdata[3] = 224;
                        txdata[4] = 28;
                        txdata[5] = 0;
                        txdata[7] = 253;
                        serialPort1.Write(txdata, 0, 8);
                    }
                }
            }
        }

        /// <summary>
        /// Opens the port when running with a CAT type set, and closes it when running stops.
        /// </summary>
        private void RunCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (RunMode && CATType != 0)
            {
                // CATPort is zero-based, so CATPort 2 opens COM3.
                serialPort1.PortName = "COM" + Convert.ToString(CATPort + 1);
                // CATSpeed 0 to 5 selects 4800 to 115200 baud. Any other value keeps the port's
                // current rate.
                if (CATSpeed == 0) serialPort1.BaudRate = 4800;
                if (CATSpeed == 1) serialPort1.BaudRate = 9600;
                if (CATSpeed == 2) serialPort1.BaudRate = 19200;
                if (CATSpeed == 3) serialPort1.BaudRate = 38400;
                if (CATSpeed == 4) serialPort1.BaudRate = 57600;
                if (CATSpeed == 5) serialPort1.BaudRate = 115200;
                try
                {
                    // If the port cannot be opened, the handler returns quietly. The port stays
                    // closed, so CATSetFreq's IsOpen checks keep it from sending anything.
                    serialPort1.Open();
                }
                catch (Exception)
                {
                    return;
                }
                serialPort1.RtsEnable = true;
                // Resetting these tracking fields makes the first CATSetFreq send the current
                // mode, and the frequency unless RxVFO is exactly 0.
                OldModulation = ModulationMode.none;
                OldRxVFO = 0;
                CATSetFreq();
            }
            // Runs after the open branch, so stopping the run always closes a port that is still
            // open.
            if (!RunMode && serialPort1.IsOpen)
            {
                serialPort1.Close();
            }
        }
    }
}
