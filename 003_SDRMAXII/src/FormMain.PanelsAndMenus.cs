/*
 * Draws the main window's chrome and handles its mouse and menu input. The status bar shows the
 * window size, the stream data rates, memory use and the clock, and it passes the per-stream rates
 * on to the server settings form. Panels get 3D borders and the mouse-wheel step buttons get
 * triangle arrows. Dragging the divider strip (pbCenter) or its button resizes the panadapter and
 * the waterfall. Dragging on the strip with the left button tunes, and with the right button
 * zooms. The pbCenter_down_x/y and pbCenter_mouse_x/y fields hold -1 between a press and a
 * release, and the move handlers ignore input while they do. Displays are not redrawn here; the
 * code sets the PanaDisplayUpdate, WaterDisplayUpdate and CenterDisplayUpdate flags instead.
 */
using System;
using System.IO.Ports;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using System.Security.Cryptography;

using System.Runtime.CompilerServices;

namespace SDRMAXII
{
    public partial class FormMain : Form
    {
        #region Miscelanious

        #region Status Bar
        /// <summary>
        /// Builds one right-aligned line: size "W*H", the total data rate, the working set, then
        /// the date and time with a UTC or LOC suffix. It draws this line and the left-aligned
        /// status text twice each, first in black one pixel down and right, then in white on top,
        /// which gives a shadow.
        /// </summary>
        private void pbBottom_Paint(object sender, PaintEventArgs e)
        {
            if (sender == null) return;
            // The check uses GetType() and not "is", so it needs the exact type: a class derived
            // from PictureBox is ignored as well.
            if (sender.GetType() != typeof(PictureBox)) return;

            PictureBox pb = (PictureBox)sender;

            // A new font is made on every paint and disposed at the end of the method.
            Font myFont = new Font("Tahoma", 8.0F, FontStyle.Regular, GraphicsUnit.Point, 0);

            // date time, also RAM usage label
            DateTime now = System.DateTime.Now;
            if (_UTCDateTime) now = now.ToUniversalTime();
            else now = now.ToLocalTime();
            string strDateTime = "";
            // WorkingSet64 is a byte count and is shown as a raw number with no unit.
            strDateTime += "     mem use:" + System.Diagnostics.Process.GetCurrentProcess().WorkingSet64;
            strDateTime += "     " + now.ToLongDateString() + " " + now.ToLongTimeString();
            if (UTCDateTime) strDateTime = strDateTime + " UTC";
            else strDateTime = strDateTime + " LOC";

            // data rates text
            string meter_data_rate = "";
            string spectrum_data_rate = "";
            string audio_data_rate = "";
            string total_data_rate = "";

            // The stream fields count bytes per second, and times 8 gives bits. For example, 1500
            // bytes/s becomes 12000 b/s, which is shown as "12.00 Kb/s".
            float meter_stream_bits_per_sec = meter_stream_bytes_per_sec * 8;
            float spectrum_stream_bits_per_sec = spec_stream_bytes_per_sec * 8;
            float audio_stream_bits_per_sec = audio_stream_bytes_per_sec * 8;

            float total_bits_per_sec = meter_stream_bits_per_sec + spectrum_stream_bits_per_sec + audio_stream_bits_per_sec;

            // The unit steps are decimal (1000, not 1024), and rates under 1000 have no decimals.
            // So 999 gives "999 b/s", 1000 gives "1.00 Kb/s" and 2500000 gives "2.50 Mb/s".
            // InvariantInfo keeps the decimal point a '.' in every locale.
            if (meter_stream_bits_per_sec < 1000)
                meter_data_rate = meter_stream_bits_per_sec.ToString("f0", System.Globalization.NumberFormatInfo.InvariantInfo) + " b/s";
            else if (meter_stream_bits_per_sec < 1000000)
                meter_data_rate = (meter_stream_bits_per_sec / 1000).ToString("f2", System.Globalization.NumberFormatInfo.InvariantInfo) + " Kb/s";
            else
                meter_data_rate = (meter_stream_bits_per_sec / 1000000).ToString("f2", System.Globalization.NumberFormatInfo.InvariantInfo) + " Mb/s";

            if (spectrum_stream_bits_per_sec < 1000)
                spectrum_data_rate = spectrum_stream_bits_per_sec.ToString("f0", System.Globalization.NumberFormatInfo.InvariantInfo) + " b/s";
            else if (spectrum_stream_bits_per_sec < 1000000)
                spectrum_data_rate = (spectrum_stream_bits_per_sec / 1000).ToString("f2", System.Globalization.NumberFormatInfo.InvariantInfo) + " Kb/s";
            else
                spectrum_data_rate = (spectrum_stream_bits_per_sec / 1000000).ToString("f2", System.Globalization.NumberFormatInfo.InvariantInfo) + " Mb/s";

            if (audio_stream_bits_per_sec < 1000)
                audio_data_rate = audio_stream_bits_per_sec.ToString("f0", System.Globalization.NumberFormatInfo.InvariantInfo) + " b/s";
            else if (audio_stream_bits_per_sec < 1000000)
                audio_data_rate = (audio_stream_bits_per_sec / 1000).ToString("f2", System.Globalization.NumberFormatInfo.InvariantInfo) + " Kb/s";
            else
                audio_data_rate = (audio_stream_bits_per_sec / 1000000).ToString("f2", System.Globalization.NumberFormatInfo.InvariantInfo) + " Mb/s";


            // Uses the same scaling as the streams, but puts no space before the unit. For
            // example, 12000 gives "12.00Kb/s".
            if (total_bits_per_sec < 1000)
                total_data_rate = total_bits_per_sec.ToString("f0", System.Globalization.NumberFormatInfo.InvariantInfo) + "b/s";
            else if (total_bits_per_sec < 1000000)
                total_data_rate = (total_bits_per_sec / 1000).ToString("f2", System.Globalization.NumberFormatInfo.InvariantInfo) + "Kb/s";
            else
                total_data_rate = (total_bits_per_sec / 1000000).ToString("f2", System.Globalization.NumberFormatInfo.InvariantInfo) + "Mb/s";

            // Puts the total in front, so the line reads as the total, then memory use, then the
            // date.
            strDateTime = total_data_rate + strDateTime;

            // send data rate to the ServerSettingsForm
            if (ServerSettingsForm != null && ServerSettingsForm.Visible)
                ServerSettingsForm.MeterDataRate = meter_data_rate;
            // Each rate is checked on its own and is pushed only while the settings form exists
            // and is shown.
            if (ServerSettingsForm != null && ServerSettingsForm.Visible)
                ServerSettingsForm.SpectrumDataRate = spectrum_data_rate;
            if (ServerSettingsForm != null && ServerSettingsForm.Visible)
                ServerSettingsForm.AudioDataRate = audio_data_rate;
            if (ServerSettingsForm != null && ServerSettingsForm.Visible)
                ServerSettingsForm.TotalDataRate = total_data_rate;

            // Adds the client size in front. For example, the line becomes "1024*768     12.00Kb/s
            // mem use:…".
            strDateTime = this.Width.ToString() + "*" + this.Height.ToString() + "     " + strDateTime;
            strDateTime = strDateTime.Trim();
            if (strDateTime != "")
            {
                SizeF date_string_size = e.Graphics.MeasureString(strDateTime, myFont);
                // Right-aligns the text with a 5 px margin and centres it vertically. If the text
                // is wider than the bar, x goes negative and the left end is cut off.
                int x = (int)(pb.Width - date_string_size.Width - 5.0f);
                int y = (int)((pb.Height - date_string_size.Height) / 2.0f);

                // The offset black copy is the shadow, and the white copy drawn next sits on top
                // of it.
                e.Graphics.DrawString(strDateTime, myFont, new SolidBrush(Color.Black), x + 1, y + 1);
                e.Graphics.DrawString(strDateTime, myFont, new SolidBrush(Color.White), x, y);
            }

            // status text (left justified)
            strDateTime = _StatusText.Trim();
            if (strDateTime != "")
            {
                SizeF date_string_size = e.Graphics.MeasureString(strDateTime, myFont);
                int x = 20;
                int y = (int)((pb.Height - date_string_size.Height) / 2.0f);

                e.Graphics.DrawString(strDateTime, myFont, new SolidBrush(Color.Black), x + 1, y + 1);
                e.Graphics.DrawString(strDateTime, myFont, new SolidBrush(Color.White), x, y);
            }

            myFont.Dispose();
            myFont = null;
        }
        #endregion

        #region 3d style panels
        /// <summary>
        /// Redraws the border only when the invalidated area reaches into the outer 6 px band. A
        /// repaint wholly inside the panel leaves the border as it was. It draws through
        /// p.CreateGraphics rather than e.Graphics, so it is not limited to e.ClipRectangle.
        /// </summary>
        private void Panel_Paint(object sender, PaintEventArgs e)
        {
            if (sender == null) return;
            if (sender.GetType() != typeof(Panel)) return;

            Panel p = (Panel)sender;

            if (!(e.ClipRectangle.Left >= 6 && e.ClipRectangle.Top >= 6 && e.ClipRectangle.Right <= (p.Width - 6) && e.ClipRectangle.Bottom <= (p.Height - 6)))
            {
                // draw 3d style border around the panel
                Color col1 = Color.Black;
                Color col2 = Color.Black;
                // Other background colours get a border 30 darker and 30 lighter than the
                // background, via ChangeColour. Black uses the fixed greys 48 and 80 instead.
                if (p.BackColor != Color.Black)
                {
                    col1 = ChangeColour(p.BackColor, -30);
                    col2 = ChangeColour(p.BackColor, 30);
                }
                else
                {
                    col1 = Color.FromArgb(48, 48, 48);
                    col2 = Color.FromArgb(80, 80, 80);
                }
                Graphics g = p.CreateGraphics();
                Draw3DBorder(g, p.ClientRectangle.Left, p.ClientRectangle.Top, p.ClientRectangle.Right, p.ClientRectangle.Bottom, 1, 1, 2, 2, col1, col2);
                g.Dispose();
                g = null;
            }
        }

		// 3d border (small)
		private void Panel_Paint2(object sender, PaintEventArgs e)
		{
            if (sender == null) return;
            if (sender.GetType() != typeof(Panel)) return;

            Panel p = (Panel)sender;
            // The same 3-pixel width sets both the clip band that starts a redraw and the border
            // width passed to the Draw3DBorder overload.
            const int border_size = 3;

            if (!(e.ClipRectangle.Left >= border_size && e.ClipRectangle.Top >= border_size && e.ClipRectangle.Right <= (p.Width - border_size) && e.ClipRectangle.Bottom <= (p.Height - border_size)))
            {
                // This overload takes the panel itself and its BackgroundImage, not a Graphics and
                // coordinates.
                if (p.BackColor != Color.Black)
                    Draw3DBorder(p, p.BackColor, border_size, p.BackgroundImage);
                else
                    Draw3DBorder(p, Color.Black, border_size, p.BackgroundImage);
            }
		}

        // Divider panel
        private void DividerPanel_Paint(object sender, PaintEventArgs e)
        {
            if (sender == null) return;
            if (sender.GetType() != typeof(Panel)) return;
            
            Panel p = (Panel)sender;

            // Uses the same greys and ChangeColour offsets as Panel_Paint, but the lighter colour
            // comes first here.
            Color c1 = Color.Empty;
            Color c2 = Color.Empty;
            // Rounded ends use half the height, capped at half the width. For example, a 10-wide
            // by 40-high panel gets radius 20, capped to 5.
            int radius = p.Height/2;

            if (p.BackColor == Color.Black)
            {
                c1 = Color.FromArgb(80, 80, 80);
                c2 = Color.FromArgb(48, 48, 48);
            }
            else
            {
                c1 = ChangeColour(p.BackColor, 30);
                c2 = ChangeColour(p.BackColor, -30);
            }

            if (radius > (p.Width / 2))
                radius = p.Width / 2;

            Draw3DBorderRectangle(e.Graphics, 0, 0, p.Width, p.Height, radius, c1, c2);
        }
        #endregion

        #region Button Drawing
        /// <summary>
        /// Fills an upward triangle centred in the button. The apex is 4 px above centre, the base
        /// is 4 px below, and the base is 12 px wide. For a 24×20 button the points are (12,6),
        /// (6,14) and (18,14). Smoothing and interpolation are set back to Default afterwards.
        /// </summary>
        private void MouseWheelStepSizeUpButton_Paint(object sender, PaintEventArgs e)
        {
            if (sender == null) return;
            if (sender.GetType() != typeof(Button)) return;

            Button b = (Button)sender;
            e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            PointF[] points = new PointF[3];
            points[0].X = b.Width / 2.0f;
            points[0].Y = (b.Height / 2.0f) - 4.0f;
            points[1].X = points[0].X - 6.0f;
            points[1].Y = (b.Height / 2.0f) + 4.0f;
            points[2].X = points[0].X + 6.0f;
            points[2].Y = (b.Height / 2.0f) + 4.0f;
            e.Graphics.FillPolygon(new SolidBrush(b.ForeColor), points);
            points = null;
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
            e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.Default;
        }
        /// <summary>
        /// Mirror of the up arrow: the apex is 4 px below centre and the base 4 px above.
        /// </summary>
        private void MouseWheelStepSizeDownButton_Paint(object sender, PaintEventArgs e)
        {
            if (sender == null) return;
            if (sender.GetType() != typeof(Button)) return;

            Button b = (Button)sender;
            e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            PointF[] points = new PointF[3];
            points[0].X = b.Width / 2.0f;
            points[0].Y = (b.Height / 2.0f) + 4.0f;
            points[1].X = points[0].X - 6.0f;
            points[1].Y = (b.Height / 2.0f) - 4.0f;
            points[2].X = points[0].X + 6.0f;
            points[2].Y = (b.Height / 2.0f) - 4.0f;
            e.Graphics.FillPolygon(new SolidBrush(b.ForeColor), points);
            points = null;
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
            e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.Default;
        }
        #endregion

        #region Center Freq Up/Down Button

        /// <summary>
        /// Starts a divider drag from the button. The press position is stored in button
        /// coordinates, and MouseMove adds b.Top to turn it into a form Y.
        /// </summary>
        private void CenterUpDownButton_MouseDown(object sender, MouseEventArgs e)
        {
            if (sender == null) return;
            if (sender.GetType() != typeof(Button)) return;

            Button b = (Button)sender;
            b.Focus();
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                pbCenterDrag = true;
                pbCenter_down_x = e.X;
                pbCenter_down_y = e.Y;
                pbCenter_mouse_x = e.X;
                pbCenter_mouse_y = e.X;
                b.Cursor = Cursors.NoMoveVert;
            }
        }
        /// <summary>
        /// When down_x or down_y is -1, no press has been recorded since the last MouseUp, so moves
        /// are ignored.
        /// </summary>
        private void CenterUpDownButton_MouseMove(object sender, MouseEventArgs e)
        {
            if (sender == null) return;
            if (sender.GetType() != typeof(Button)) return;

            Button b = (Button)sender;
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                if (pbCenter_down_x < 0 || pbCenter_down_y < 0) return;

                // The new divider top keeps the grab point under the cursor. For example, with the
                // button top at 300, a press at y=5 and the cursor now at y=25, the top becomes
                // 320. SetCenterDividerPos moves the button along with pbCenter, so b.Top follows
                // the drag.
                int dy = b.Top + e.Y - pbCenter_down_y;
                SetCenterDividerPos(dy);
                // Only the panadapter and the waterfall are flagged during the drag. The strip
                // itself is flagged on release.
                PanaDisplayUpdate = true;
                WaterDisplayUpdate = true;
            }
        }
        /// <summary>
        /// Ends the divider drag. It resets the press and mouse fields to -1, puts back the SizeNS
        /// cursor and asks for a repaint of all three displays.
        /// </summary>
        private void CenterUpDownButton_MouseUp(object sender, MouseEventArgs e)
        {
            if (sender == null) return;
            if (sender.GetType() != typeof(Button)) return;

            Button b = (Button)sender;
            pbCenterDrag = false;
            pbCenter_down_x = -1;
            pbCenter_down_y = -1;
            pbCenter_mouse_x = -1;
            pbCenter_mouse_y = -1;
            b.Cursor = Cursors.SizeNS;
            PanaDisplayUpdate = true;
            CenterDisplayUpdate = true;
            WaterDisplayUpdate = true;
        }
        #endregion

        #region pbCenter Events

        /// <summary>
        /// The left and right buttons both start a drag and record the press. pbCenter_down_freq is
        /// the frequency under the press, SpecCenterFreq + PixelToHz(x), rounded to a whole Hz.
        /// Only the left button stops auto-scrolling.
        /// </summary>
        private void pbCenter_MouseDown(object sender, MouseEventArgs e)
        {
            if (sender == null) return;
            if (sender.GetType() != typeof(PictureBox)) return;

            PictureBox p = (PictureBox)sender;

            p.Focus();

            // move spectral display by dragging
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                AutoScrollStop();   // stop automatically scrolling the spectral display

                pbCenterDrag = true;
                pbCenter_down_x = e.X;
                pbCenter_down_y = e.Y;
                pbCenter_mouse_x = e.X;
                pbCenter_mouse_y = e.X;
                pbCenter_down_freq = Math.Round(SpecCenterFreq + PixelToHz(pbCenter_down_x));

                p.Cursor = Cursors.NoMoveHoriz;
            }

            // pan by dragging with right mouse (zoom)
            else if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                pbCenterDrag = true;
                pbCenter_down_x = e.X;
                pbCenter_down_y = e.Y;
                pbCenter_mouse_x = e.X;
                pbCenter_mouse_y = e.X;
                pbCenter_down_freq = Math.Round(SpecCenterFreq + PixelToHz(pbCenter_down_x));

                p.Cursor = Cursors.NoMoveHoriz;
            }
        }

        /// <summary>
        /// The left button tunes by dragging the spectrum and the right button zooms. Both need a
        /// press recorded by pbCenter_MouseDown first.
        /// </summary>
        private void pbCenter_MouseMove(object sender, MouseEventArgs e)
        {
            if (sender == null) return;
            if (sender.GetType() != typeof(PictureBox)) return;

            PictureBox p = (PictureBox)sender;

            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                if (pbCenter_down_x < 0 || pbCenter_down_y < 0) return;

                // if dragging the spectral picture past the left or right sides, then smoothly scroll for faster tuning
                if (e.X < 0)
                {
                    // Past an edge the picture is not moved here. Only spec_scroll_speed is set,
                    // to a quarter of the frequency span between the edge pixel and the cursor, so
                    // the speed grows the further the cursor is outside.
                    double ls = PixelToHz(0) - PixelToHz(e.X);
                    spec_scroll_speed = ls / 4.0;
                    return;
                }
                else if (e.X >= p.Width)
                {
                    double ls = PixelToHz(p.Width - 1) - PixelToHz(e.X);
                    spec_scroll_speed = ls / 4.0;
                    return;
                }
                else
                {
                    // otherwise, drag as normal
                    spec_scroll_speed = 0;

                    // drag the spectral picture
                    double delta_x_freq = PixelToHz(pbCenter_mouse_x) - PixelToHz(e.X);
                    // Shifts the centre by the frequency between the last and the current cursor
                    // x, so the spectrum follows the mouse. pbCenter_mouse_x is then updated, so
                    // each move adds only its own step.
                    pbCenter_mouse_x = e.X;
                    pbCenter_mouse_y = e.Y;
                    bool old_vfo_lock = VFOLock;
                    // The lock field is cleared just around the SpecCenterFreq assignment. The
                    // value saved from the VFOLock property is then written back to the field.
                    _VFOLock = false;
                    SpecCenterFreq = Math.Round(_SpecCenterFreq + delta_x_freq);
                    _VFOLock = old_vfo_lock;
                }
                
            }


            // pan by dragging with right mouse (zoom)
        
            else if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                // -1 means no press was recorded. The zoom changes by 16 for each full strip width
                // of horizontal travel. For example, on an 800 px strip a 100 px move to the right
                // adds 2.0.
                if (pbCenter_mouse_x < 0) return;

                int delta_x = e.X - pbCenter_mouse_x;
                this.Zoom += (delta_x / (float)p.Width) * 16.0f;
                pbCenter_mouse_x = e.X;
            }
        }

        /// <summary>
        /// Ends either drag. There is no sender check here, because pbCenter is used directly. A
        /// left release calls AutoScrollStop again, so edge scrolling started during the drag ends
        /// with it.
        /// </summary>
        private void pbCenter_MouseUp(object sender, MouseEventArgs e)
        {
            pbCenterDrag = false;
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
                AutoScrollStop();   // stop automatically scrolling the spectral display

            pbCenter_down_x = -1;
            pbCenter_down_y = -1;
            pbCenter_mouse_x = -1;
            pbCenter_mouse_y = -1;
            pbCenter.Cursor = Cursors.Hand;

        }
        #endregion

        #region pbCenter Helpers

        /// <summary>
        /// Limits y so the panadapter keeps its minimum height above the strip and the waterfall
        /// keeps its minimum above pbBottom. It then moves the strip and the button and resizes
        /// both displays to fill the space. For example, with pbPana at top 30 and minimum 50, y is
        /// at least 80. With pbBottom at 700, a waterfall minimum of 100 and a strip 20 high, y is
        /// at most 580. The lower limit is checked first, so it wins if the two limits cross. While
        /// minimized, the layout is left unchanged.
        /// </summary>
        private void SetCenterDividerPos(int y)
		{
			if(this.WindowState == FormWindowState.Minimized)
				return;

            if (y < pbPana.Top + pbPana.MinimumSize.Height)
                y = pbPana.Top + pbPana.MinimumSize.Height;
            else if (y > pbBottom.Top - pbWater.MinimumSize.Height - pbCenter.Height)
                y = pbBottom.Top - pbWater.MinimumSize.Height - pbCenter.Height;

            pbCenter.Top = y;
            // Setting pbCenter.Top raises its Move event. pbCenter_Move then also moves the button
            // there and may store the position in the current receiver.
            CenterUpDownButton.Location=pbCenter.Location;
            pbPana.Height = pbCenter.Top - pbPana.Top;
            pbWater.Top = pbCenter.Top + pbCenter.Height;
            pbWater.Height = pbBottom.Top - pbWater.Top;

        }


        #endregion

        #region Meter / Pan / WF SizeChanged

        /// <summary>
        /// Rebuilds the meter background at the new size in MainPanel1's colour.
        /// </summary>
        private void pbMeter_Resize(object sender, EventArgs e)
        {
            CreateSMeterBackgroundImage(pbMeter, MainPanel1.BackColor);
        }
        private void pbPana_Resize(object sender, EventArgs e)
        {
            // Asks for the spectrum background to be rebuilt. The two track bars are placed 25 px
            // in from the panadapter's right edge: the range bar at the top and the minimum bar in
            // the lower half, each half the height less 10. For example, with top 30 and height
            // 300, the range bar is at 30 and the minimum bar at 170, each 140 high.
            update_spec_background = true;
            trackBarPanRange.Left = pbPana.Right - 25;
            trackBarPanMin.Left = pbPana.Right - 25;
            trackBarPanRange.Top = pbPana.Top;
            trackBarPanMin.Top = (pbPana.Height / 2) + pbPana.Top - 10;
            trackBarPanRange.Height = (pbPana.Height / 2) - 10;
            trackBarPanMin.Height = (pbPana.Height / 2) - 10;
            // Minimums are set before the values, so a new value is never below the old
            // minimum; TrackBar throws if the value is below the minimum.
            trackBarPanMin.Minimum = ((this.SpectrumGridMaximum - this.SpectrumGridMinimum) - 10);
            trackBarPanRange.Minimum = (SpectrumGridMinimum - 10);
            // Both values are negated grid levels. With a grid max of -20 and a min of -140, the
            // range bar's minimum is -150 and its value -120. The min bar's minimum is 110 and its
            // value 140.
            trackBarPanRange.Value = (-1 * (this.SpectrumGridMaximum - this.SpectrumGridMinimum));
            trackBarPanMin.Value = (-1 * this.SpectrumGridMinimum);
        }
        private void pbWater_Resize(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Lays the panels out for the new size (Mono sends no WM_WINDOWPOSCHANGING to WndProc) and
        /// refreshes the status bar so its right-aligned text moves with the new width.
        /// </summary>
        private void FormMain_Resize(object sender, EventArgs e)
        {
            ArrangePanels();
            pbBottom.Refresh();
        }

        #endregion

        #region Band Range

        /// <summary>
        /// Tunes to the low edge of a band chosen from the menu. The item's Tag must be an int
        /// index into BandRange. A non-int Tag, an index out of range, a missing list or a locked
        /// VFO leaves everything unchanged.
        /// </summary>
        private void ContextMenuStripBandRange_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (BandRange == null) return;
            if (VFOLock) return;

            if (!(e.ClickedItem.Tag is int)) return;
            int i = (int)e.ClickedItem.Tag;
            if (i < 0) return;
            if (i >= BandRange.Count) return;

            FormMain.BandRanges br = BandRange[i];
            // The band's low edge is in MHz, so times 1e6 gives Hz; for example, 7.0 becomes
            // 7000000.
            double low = br.low_freq * 1000000.0;

            // The display centre gets the rounded value, while RxVFO gets the unrounded one.
            SpecCenterFreq = Math.Round(low);
            RxVFO = low;
        }


        #endregion

        #region pbCenter

        private void pbCenter_Move(object sender, EventArgs e)
        {
            // Keeps the drag button on top of the strip.
            this.CenterUpDownButton.Location = this.pbCenter.Location;
            this.CenterUpDownButton.Refresh();
			// Stores the divider top in the current receiver only when no receiver change or load
			// is in progress. This keeps layout set during those steps out of the receiver's
			// record.
			if (!ChangingReceiver && !Loading) this.Receiver[this.ReceiverIndex].center_div_pos = this.pbCenter.Top;
        }

        #endregion

        #region Memories

        /// <summary>
        /// Hides the name editor, stops editing, takes the trimmed text as the current category and
        /// refills the list. Sort is enabled only with two or more entries, and Update and Delete
        /// only with a selection. Select(1,0) sets the caret after the first character and selects
        /// nothing.
        /// </summary>
        private void MemoriesCatagoryComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            MemoryEditTextBox.Visible = false;
            MemoriesListBoxCurrentSelectedIndexMemIdx = -1;
            MemoriesCategoryComboBox.Select(1, 0);

            CurrentMemoryCategory = MemoriesCategoryComboBox.Text.Trim();
            UpdateMemoryListBox((ListBox)MemoriesListBox);

            SortMemoryButton.Enabled = (MemoriesListBox.Items.Count > 1);
            UpdateMemoryButton.Enabled = (MemoriesListBox.SelectedIndex >= 0) ? true : false;
            DeleteMemoryButton.Enabled = (MemoriesListBox.SelectedIndex >= 0) ? true : false;
        }
        /// <summary>
        /// Does the same as SelectedIndexChanged, except for the caret move, so typed category
        /// names refresh the list too.
        /// </summary>
        private void MemoriesCatagoryComboBox_TextChanged(object sender, EventArgs e)
        {
            MemoryEditTextBox.Visible = false;
            MemoriesListBoxCurrentSelectedIndexMemIdx = -1;

            CurrentMemoryCategory = MemoriesCategoryComboBox.Text.Trim();
            UpdateMemoryListBox((ListBox)MemoriesListBox);

            SortMemoryButton.Enabled = (MemoriesListBox.Items.Count > 1);
            UpdateMemoryButton.Enabled = (MemoriesListBox.SelectedIndex >= 0) ? true : false;
            DeleteMemoryButton.Enabled = (MemoriesListBox.SelectedIndex >= 0) ? true : false;
        }


        /// <summary>
        /// Writes the name into the Memory entry on every keystroke. Text set in code while the box
        /// has no focus is ignored, and so is any change while no entry index is set (-1).
        /// </summary>
        private void MemoryEditTextBox_TextChanged(object sender, EventArgs e)
        {
            if (!MemoryEditTextBox.Focused)
                return;

            if (MemoriesListBoxCurrentSelectedIndexMemIdx < 0)
                return;

            Memory[MemoriesListBoxCurrentSelectedIndexMemIdx].name = MemoryEditTextBox.Text.Trim();
        }
        /// <summary>
        /// Ends the edit: it clears the index so later text changes are dropped, and it refills the
        /// list to show the new name.
        /// </summary>
        private void MemoryEditTextBox_Leave(object sender, EventArgs e)
        {
            MemoryEditTextBox.Visible = false;
            MemoriesListBoxCurrentSelectedIndexMemIdx = -1;
            UpdateMemoryListBox((ListBox)MemoriesListBox);
        }
        private void MemoryEditTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            Keys k = e.KeyCode;
            switch (k)
            {
                // Return hides the box and hands the focus to the list (Mono leaves it on a hidden
                // box); Leave then finishes the edit. Handled stops the default beep.
                case Keys.Return:
                    MemoryEditTextBox.Visible = false;
                    MemoriesListBox.Focus();
                    e.Handled = true;
                    break;
            }
        }


        /// <summary>
        /// Update and Delete act on the selected entry, so they are enabled only when one is
        /// selected.
        /// </summary>
        private void MemoriesListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateMemoryButton.Enabled = (MemoriesListBox.SelectedIndex >= 0) ? true : false;
            DeleteMemoryButton.Enabled = (MemoriesListBox.SelectedIndex >= 0) ? true : false;
        }

        private void MemoriesCatagoryComboBox_DropDown(object sender, EventArgs e)
        {
            // The combo box gets lighter colours while its list is open, and DropDownClosed puts
            // back black and khaki.
            MemoriesCategoryComboBox.BackColor = Color.FromArgb(100, 100, 120);
            MemoriesCategoryComboBox.ForeColor = Color.White;
        }
        private void MemoriesCatagoryComboBox_DropDownClosed(object sender, EventArgs e)
        {
            MemoriesCategoryComboBox.BackColor = Color.Black;
            MemoriesCategoryComboBox.ForeColor = Color.Khaki;
        }

        #endregion

        #region SMeter

        /// <summary>
        /// Updates every check mark from the current modes each time the menu opens, so the click
        /// handlers only need to set a property.
        /// </summary>
        private void contextMenuStripSMeter_Opening(object sender, CancelEventArgs e)
        {
            blackToolStripMenuItem.Checked = (SMeterColourMode == SMeterColourMode.Black);
            blueToolStripMenuItem.Checked = (SMeterColourMode == SMeterColourMode.Blue);
            greenToolStripMenuItem.Checked = (SMeterColourMode == SMeterColourMode.Green);
            yellowToolStripMenuItem.Checked = (SMeterColourMode == SMeterColourMode.Yellow);
            brownToolStripMenuItem.Checked = (SMeterColourMode == SMeterColourMode.Brown);
            colourfull1toolStripMenuItem.Checked = (SMeterColourMode == SMeterColourMode.Colourfull_1);
            sUnitsToolStripMenuItem.Checked = (SMeterMode == SMeterMode.dB_S);
            uVToolStripMenuItem.Checked = (SMeterMode == SMeterMode.dB_V);

        }
        private void blackToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SMeterColourMode = SMeterColourMode.Black;
        }
        private void blueToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SMeterColourMode = SMeterColourMode.Blue;
        }
        private void greenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SMeterColourMode = SMeterColourMode.Green;
        }
        private void yellowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SMeterColourMode = SMeterColourMode.Yellow;
        }
        private void brownToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SMeterColourMode = SMeterColourMode.Brown;
        }
        private void colourfull1toolStripMenuItem_Click(object sender, EventArgs e)
        {
            SMeterColourMode = SMeterColourMode.Colourfull_1;
        }
        private void sUnitsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SMeterMode = SMeterMode.dB_S;
        }
        private void uVToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SMeterMode = SMeterMode.dB_V;
        }


        /// <summary>
        /// The squelch drag works only while squelch is enabled, and starts only when the press
        /// falls inside smeter_squelch_rect. The cursor changed is the form's cursor, not
        /// pbMeter's.
        /// </summary>
        private void pbMeter_MouseDown(object sender, MouseEventArgs e)
        {
            if (!SquelchEnabled) return;
            smeter_mouse_down_x = e.X;
            smeter_mouse_down_y = e.Y;

            if (SquelchEnabled && !smeter_squelch_rect.IsEmpty && smeter_squelch_rect.Contains(e.X, e.Y))
            {
                this.Cursor = Cursors.VSplit;
                dragging_squelch = true;
            }
        }
        private void pbMeter_MouseMove(object sender, MouseEventArgs e)
        {
            if (!SquelchEnabled)
                return;

            // When not dragging, the cursor shows VSplit over the squelch handle and Hand
            // elsewhere.
            if (!dragging_squelch)
            {
                if (SquelchEnabled && !smeter_squelch_rect.IsEmpty && smeter_squelch_rect.Contains(e.X, e.Y))
                {
                    this.Cursor = Cursors.VSplit;
                }
                else
                {
                    this.Cursor = Cursors.Hand;
                }
            }

            if (SquelchEnabled && dragging_squelch)
            {
                int dx = e.X - smeter_mouse_down_x;
                int dy = e.Y - smeter_mouse_down_y;

                // Maps x across the inner meter width onto -150…+10. The left margin is the border
                // plus 5, and the span is the width less both borders and 10. For example, a 220
                // px meter with a 5 px border spans 200 px, and x=110 gives 0.5×160−150 = −70. The
                // value is not limited here when x is outside the span.
                float level = ((e.X - SMeter_3DBorderWidth - 5) / (float)(pbMeter.Width - SMeter_3DBorderWidth * 2 - 10));
                level *= 160.0f;
                level += -150;
                SquelchLevel = level;

                // Stores the last position even though the level depends only on the current x.
                smeter_mouse_down_x = e.X;
                smeter_mouse_down_y = e.Y;
            }
        }
        private void pbMeter_MouseUp(object sender, MouseEventArgs e)
        {
            // A release always ends the squelch drag, whether or not one started.
            dragging_squelch = false;
            smeter_mouse_down_x = -1;
            smeter_mouse_down_y = -1;
        }

        #endregion

        #region Pan / WF Adapter

        private void ContextMenuStripPanAdapter_Opening(object sender, CancelEventArgs e)
        {
            // The drag mode counts as checked for every mode other than the two click-tune modes.
            SpectrumDragModeToolStripMenuItem.Checked = (mouse_mode != MouseMode.ClickTune) && (mouse_mode != MouseMode.ClickTuneWithSnap);
            ClickTuneModeToolStripMenuItem.Checked = (mouse_mode == MouseMode.ClickTune);
            ClickTuneSnapModeToolStripMenuItem.Checked = (mouse_mode == MouseMode.ClickTuneWithSnap);
            ClickTuneCenterToolStripMenuItem.Checked = ClickTuneCenter;
            VFODragSnapModeToolStripMenuItem.Checked = VFODragSnap;
            InertialTuningToolStripMenuItem.Checked = AutoScrollInertiaOn;
            VariTuneToolStripMenuItem.Checked = VariTuneOn;
            MeasureToolStripMenuItem.Checked = PanaMeasure_Enabled;
            showWaterfallDateTimeToolStripMenuItem.Checked = _WaterfallDateTimeScale;
            showPanAdapterWidthToolStripMenuItem.Checked = ShowPanAdapterWidth;
            showMarkersToolStripMenuItem.Checked = ShowMarkers;
            showBandMarkersToolStripMenuItem.Checked = ShowBandMarkers;
            showOtherRxsToolStripMenuItem.Checked = ShowOtherRxs;
            waterfallGammaBoostToolStripMenuItem.Checked = GammaBoost;
            
        }
        /// <summary>
        /// Changes the mouse mode only when a click-tune mode is active. Any other mode is left as
        /// it is.
        /// </summary>
        private void SpectrumDragModeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (mouse_mode == MouseMode.ClickTune || mouse_mode == MouseMode.ClickTuneWithSnap)
            {
                mouse_mode = MouseMode.None;
                pbPanAdapter_SetMouseModeCursor(mouse_mode);
                PanaDisplayUpdate = true;
            }
        }
        private void ClickTuneModeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            mouse_mode = MouseMode.ClickTune;
            pbPanAdapter_SetMouseModeCursor(mouse_mode);
            PanaDisplayUpdate = true;
        }
        private void ClickTuneSnapModeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            mouse_mode = MouseMode.ClickTuneWithSnap;
            pbPanAdapter_SetMouseModeCursor(mouse_mode);
            PanaDisplayUpdate = true;
        }

        private void ClickTuneCenterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ClickTuneCenter = !ClickTuneCenter;
            PanaDisplayUpdate = true;
        }

        private void VFODragSnapModeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            VFODragSnap = !VFODragSnap;
            PanaDisplayUpdate = true;
        }

        private void VariTuneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            VariTuneOn = !VariTuneOn;
        }

        private void InertialTuningToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AutoScrollInertiaOn = !AutoScrollInertiaOn;
        }

        /// <summary>
        /// Turning measuring on removes pbPana's context menu, and turning it off puts it back.
        /// Both ways reset PanaMeasure_Started, so a half-finished measurement is dropped.
        /// </summary>
        private void MeasureToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!PanaMeasure_Enabled)
            {
                pbPana.ContextMenuStrip = null;
                PanaMeasure_Started = false;
                PanaMeasure_Enabled = true;
                pbPana.Cursor = Cursors.Cross;
            }
            else
            {
                PanaMeasure_Started = false;
                PanaMeasure_Enabled = false;
                pbPana.Cursor = Cursors.Default;
                pbPana.ContextMenuStrip = ContextMenuStripPanAdapter;
            }
            PanaDisplayUpdate = true;
        }

        private void AddMarkerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A spot marker at the press that opened the menu (the cursor itself is gone once the
            // menu covers the panadapter), named by its frequency as a new memory is; marker
            // frequencies are kept in MHz.
            double freq = Math.Round(_BaseFrequency + _SpecCenterFreq + PixelToHz(prev_display_cursor_x));
            // The marker's level comes from PixelTodB at the y where the menu was opened. For
            // example, a frequency of 7074000 Hz is stored as 7.074.
            Marker.Add(new Markers(FreqToStr1(freq, true, true, true, true), true, false, false, PixelTodB(prev_display_cursor_y), false, freq / 1e6, 0));
            PanaDisplayUpdate = true;
        }
        private void showWaterfallDateTimeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This toggles the property, while the menu's Opening handler reads the
            // _WaterfallDateTimeScale field.
            WaterfallDateTimeScale = !WaterfallDateTimeScale;
        }
        #endregion


        #endregion
    }
}
