/*
 * Keeps the receive filter edges inside limits for each modulation mode and shows receiver
 * frequencies as tooltips. It also drives a hand-drawn spectrum-bandwidth slider and paints and
 * handles a custom title bar, plus drag-resizing of the borderless form. The slider thumb
 * rectangle and the close, maximize, minimize and About rectangles are computed only in the Paint
 * handlers and stored in fields. The mouse handlers hit-test against those fields, so clicks do
 * nothing until a first paint has filled them, which is why each handler checks IsEmpty. Mouse
 * handling is a small state machine: mouse-down records offsets and a mode (main_form_mouse_mode,
 * title_bar_mouse_mode or the slider down flag), mouse-move acts on that mode, and mouse-up or
 * mouse-leave resets it. The properties at the end store the value, sometimes send it to the
 * server, and then raise a static event with a null sender.
 */
using System;
using System.Windows.Forms;
using System.Threading;//needed for 'thread.sleep'
using System.Security.Cryptography;
using System.Drawing;
using System.Globalization;//needed for parsing double values
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Net;
using System.Net.Sockets;

namespace SDRMAXII
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Clamps by sideband first, then to the global ±20000 range with at least 10 between
        /// edges, and assigns the public properties only for edges that changed. Example for LSB
        /// with low=-3000 and high=200: high becomes 0 and low stays -3000, since it is already at
        /// least 10 below high. Example for USB with low=-100 and high=5: low becomes 0 and high
        /// becomes 10.
        /// </summary>
        public void UpdateFilters(int low, int high)
        {
            //invalid filter edges could lock-up server
            switch (ModulationMode)
            {
                // Lower-sideband modes must lie at or below the carrier, so high is capped at 0
                // and low is kept at least 10 below high.
                case (ModulationMode.LSB):
                case (ModulationMode.DIGL):
                    if (high > 0) high = 0;
                    if (low > (high - 10)) low = (high - 10);
                    break;
                // Upper-sideband modes mirror the lower-sideband rule: low is raised to at least 0
                // and high is kept at least 10 above low.
                case (ModulationMode.USB):
                case (ModulationMode.DIGU):
                    if (low < 0) low = 0;
                    if (high < (low + 10)) high = (low + 10);
                    break;
                // Double-sided modes must straddle the carrier, so low is forced to 0 or below and
                // high to 0 or above. Both can end up 0 here; the width rule below then repairs
                // that.
                case (ModulationMode.AM):
                case (ModulationMode.SAM):
                case (ModulationMode.FMN):
                case (ModulationMode.DSB):
                case (ModulationMode.CWL):
                case (ModulationMode.CWU):
                case (ModulationMode.DRM):
                case (ModulationMode.DRM12K):
                    if (low > 0) low = 0;
                    if (high < 0) high = 0;
                    break;
                // For any other mode the method leaves both filter edges exactly as they were.
                default:
                    return;
            }

            // Low is capped at 19990 rather than 20000 so that adding the 10 minimum width still
            // fits under the 20000 cap on high. Example: low=20000 becomes 19990, high is lifted
            // to at least 20000 and then capped at 20000.
            if (low < -20000) low = -20000;
            if (low > 19990) low = 19990;

            // The minimum width is enforced again after clamping. Example: AM with low=0 and
            // high=0 ends up with high=10.
            if (high < (low + 10)) high = (low + 10);

            if (high > 20000) high = 20000;

            // Comparing against the backing fields means the property setters, and whatever they
            // trigger, run only for an edge that actually changed.
            if (_MainRxFilterLow != low) MainRxFilterLow = low;
            if (_MainRxFilterHigh != high) MainRxFilterHigh = high;
        }

        //*************************************************************************
        public string GetLocalIPAddress()
        {
            // Resolves this machine's host name and returns the first address in its entry as
            // text, whatever address family comes first. It returns an empty string when the list
            // is empty or the lookup throws.
            string strHostName;
            IPHostEntry hostEntry;
            IPAddress[] ipAddr;

            try
            {
                strHostName = Dns.GetHostName();
                hostEntry = Dns.GetHostEntry(strHostName);
                ipAddr = hostEntry.AddressList;

                if (ipAddr.Length > 0)
                {
                    return ipAddr[0].ToString();
                }
                else
                {
                    return "";
                }
            }
            catch (Exception)
            {
                return "";
            }
        }

        //*************************************************************************

        public void SetRxButtonToolTip(int rx_idx, double freq)
        {
            // The tooltip component can still be null when this is called, so the method quietly
            // does nothing in that case.
            if (toolTip1 == null) return;

            // Indexes 0 to 5 map to the six receiver checkboxes, and any other index is ignored.
            // The text is the absolute frequency: _BaseFrequency plus the receiver offset freq,
            // formatted by FreqToStr3.
            switch (rx_idx)
            {
                case 0:
                    toolTip1.SetToolTip(RxCheckBox1, FreqToStr3(_BaseFrequency + freq));
                    break;
                case 1:
                    toolTip1.SetToolTip(RxCheckBox2, FreqToStr3(_BaseFrequency + freq));
                    break;
                case 2:
                    toolTip1.SetToolTip(RxCheckBox3, FreqToStr3(_BaseFrequency + freq));
                    break;
                case 3:
                    toolTip1.SetToolTip(RxCheckBox4, FreqToStr3(_BaseFrequency + freq));
                    break;
                case 4:
                    toolTip1.SetToolTip(RxCheckBox5, FreqToStr3(_BaseFrequency + freq));
                    break;
                case 5:
                    toolTip1.SetToolTip(RxCheckBox6, FreqToStr3(_BaseFrequency + freq));
                    break;
            }
        }

        //*************************************************************************
        public int GetNearestSpecBandwidthIndex(float bw)
        {
            // Picks the entry nearest to bw by comparing it with the midpoint between each pair of
            // neighbours, which assumes the array is sorted ascending. Example for {100, 200,
            // 400}: bw=140 is below midpoint 150 and gives 0, while bw=320 passes both midpoints
            // (150 and 300) and gives 2. A value exactly on a midpoint goes to the higher index. A
            // null array gives -1, and so does an empty one, through Length-1.
            if (_ServerSpecBandwidths == null) return -1;
            for (int i = 0; i < (_ServerSpecBandwidths.Length - 1); i++)
            {
                float bnd1 = _ServerSpecBandwidths[i];
                float bnd2 = _ServerSpecBandwidths[i + 1];
                float d = (bnd1 + bnd2) / 2;
                if (bw < d)
                {
                    return i;
                }
            }
            // Reached when bw is at or above the last midpoint, or when the array has a single
            // entry (which gives 0).
            return (_ServerSpecBandwidths.Length - 1);
        }

        //**************************************************************************
        private void MainSpecBandwidthSlider_Paint(object sender, PaintEventArgs e)
        {
            // The thumb X is proportional to the current index over Length-1 of the usable track,
            // which is the box width minus the thumb width. Example: box 200 wide, thumb 20, five
            // bandwidths, index 2 gives pos 0.5 and X=90. The rectangle is stored in a field so
            // the mouse handlers can hit-test it.
            if (sender == null) return;
            if (sender.GetType() != typeof(System.Windows.Forms.PictureBox)) return;
            PictureBox pb = (PictureBox)sender;

            //draw thumb
            float pb_x_to_thumb_x = pb.Width - MainSpecBandwidthSlider_ThumbWidth;
            // Returning here leaves MainSpecBandwidthSlider_ThumbRect at its previous value, which
            // is empty before any list has arrived, so mouse-down ignores clicks.
            if (_ServerSpecBandwidths == null) return;
            float pos = (float)(_ServerSpecBandwidthIndex - 0) / (_ServerSpecBandwidths.Length - 1);
            MainSpecBandwidthSlider_ThumbRect = new Rectangle();
            MainSpecBandwidthSlider_ThumbRect.X = (int)Math.Round(pos * pb_x_to_thumb_x);
            MainSpecBandwidthSlider_ThumbRect.Y = 0;
            MainSpecBandwidthSlider_ThumbRect.Width = (int)MainSpecBandwidthSlider_ThumbWidth;
            // Y is 0, so the thumb spans the full height of the picture box.
            MainSpecBandwidthSlider_ThumbRect.Height = pb.Height - (MainSpecBandwidthSlider_ThumbRect.Y * 2);

            //calculate center of thumb
            float center_y = (float)pb.Height / 2;
            float th_w2 = (float)MainSpecBandwidthSlider_ThumbWidth / 2;

            // When enabled, the thumb image is drawn scaled into the thumb rectangle. When
            // disabled, a darkened copy is drawn in the same place.
            if (pb.Enabled)
            {
                //thumb is normal
                e.Graphics.DrawImage(Properties.Resources.SliderThumb,
                    MainSpecBandwidthSlider_ThumbRect.X, MainSpecBandwidthSlider_ThumbRect.Y,
                    MainSpecBandwidthSlider_ThumbRect.Width, MainSpecBandwidthSlider_ThumbRect.Height);
            }
            else
            {
                //thumb is dimmed
                //Disabled-state Drawing Logic.
                float alpha = 1.0f;
                // With luma 0.5, the matrix below halves R, G and B separately and keeps alpha.
                // The last row adds alpha-1, which is 0 here, so the thumb is dimmed with its hue
                // kept. A gamma of 1.0 leaves the tone curve unchanged.
                float luma = 0.5f;
                float xGamma = 1.0f;
                float falphaMinus1 = alpha - 1.0f;

                float[][] ptsArray ={
                    new float[] {luma, 0,    0,    0, 0},
                    new float[] {0,    luma, 0,    0, 0},
                    new float[] {0,    0,    luma, 0, 0},
                    new float[] {0,    0,    0,    1, 0},
                    new float[] {falphaMinus1, falphaMinus1, falphaMinus1, 0, 1}
                };

                //Convert to image to draw disabled.
                Bitmap bmGreyscale = new Bitmap(
                    Properties.Resources.SliderThumb.Width,
                    Properties.Resources.SliderThumb.Height,
                    Properties.Resources.SliderThumb.PixelFormat);

                //Use x-Gamma to send it to Grayscale.
                ImageAttributes Ia = new ImageAttributes();
                Ia.ClearColorMatrix();
                Ia.SetColorMatrix(new ColorMatrix(ptsArray),
                    ColorMatrixFlag.Default, ColorAdjustType.Bitmap);
                Ia.SetGamma(xGamma, ColorAdjustType.Bitmap);

                //Draw the original image onto the image using the grayscale
                //image attributes.
                Graphics.FromImage(bmGreyscale).DrawImage(
                    Properties.Resources.SliderThumb,
                    new Rectangle(0, 0,
                        bmGreyscale.Width,
                        bmGreyscale.Height),
                    0, 0, bmGreyscale.Width, bmGreyscale.Height,
                    GraphicsUnit.Pixel, Ia);
                // The image attributes and scratch bitmap are created on every disabled-state
                // paint, so both are disposed before the handler returns.
                Ia.Dispose();
                Ia = null;

                //Draw the final enhanced jpg to the panel.
                e.Graphics.DrawImage(bmGreyscale,
                    MainSpecBandwidthSlider_ThumbRect.X, MainSpecBandwidthSlider_ThumbRect.Y,
                    MainSpecBandwidthSlider_ThumbRect.Width, MainSpecBandwidthSlider_ThumbRect.Height);

                bmGreyscale.Dispose();
                bmGreyscale = null;
            }
        }

        //*************************************************************************
        private void MainSpecBandwidthSlider_MouseDown(object sender, MouseEventArgs e)
        {
            // A drag starts only when the left button goes down inside the thumb.
            if (sender == null) return;
            if (sender.GetType() != typeof(System.Windows.Forms.PictureBox)) return;
            PictureBox pb = (PictureBox)sender;

            if (e.Button != MouseButtons.Left) return; //only left button supported

            // The thumb rectangle stays empty until a paint has run with a bandwidth list, and
            // then there is nothing to grab.
            if (MainSpecBandwidthSlider_ThumbRect.IsEmpty) return; //nothing to do

            if (MainSpecBandwidthSlider_ThumbRect.Contains(e.X, e.Y))
            {
                //mouse-down event is over thumb, save the distance between 
                //the mouse-down x and the center of the thumb
                MainSpecBandwidthSlider_down_x = e.X - (MainSpecBandwidthSlider_ThumbRect.Left + MainSpecBandwidthSlider_ThumbRect.Width / 2);
                // The grab offset from the thumb centre is kept so that MouseMove can subtract it
                // and the thumb does not jump to centre under the cursor.
                MainSpecBandwidthSlider_down_y = e.Y - (MainSpecBandwidthSlider_ThumbRect.Top + MainSpecBandwidthSlider_ThumbRect.Height / 2);
                MainSpecBandwidthSlider_down = true;
                pb.Cursor = Cursors.Hand;
            }
        }

        //***************************************************************************
        private void MainSpecBandwidthSlider_MouseMove(object sender, MouseEventArgs e)
        {
            // While dragging, this inverts the paint mapping: the mouse x minus the grab offset
            // becomes a 0..1 position, which is rounded to the nearest index. When not dragging,
            // it only sets the hover cursor.
            if (sender == null) return;
            if (sender.GetType() != typeof(System.Windows.Forms.PictureBox)) return;
            PictureBox pb = (PictureBox)sender;

            if (_ServerSpecBandwidths == null) return;
            float min_bw = _ServerSpecBandwidths[0];
            float max_bw = _ServerSpecBandwidths[_ServerSpecBandwidths.Length - 1];

            if (MainSpecBandwidthSlider_down == true)
            {
                //mouse is down, update value based on mouse x
                int x = e.X - MainSpecBandwidthSlider_down_x;

                // Example: box 200 wide, thumb 20, five entries, grab offset 0 and e.X=100. Then
                // x=100, pos=(100-10)/180=0.5, and the index is round(0.5*4)=2. Positions past
                // either end are clamped to 0 or 1.
                float pos = (x - MainSpecBandwidthSlider_ThumbWidth / 2) / (float)(pb.Width - MainSpecBandwidthSlider_ThumbWidth);
                if (pos < 0) pos = 0;
                if (pos > 1) pos = 1;

                if (_ServerSpecBandwidths == null) return;
                int bw_idx = (int)Math.Round(pos * (_ServerSpecBandwidths.Length - 1));
                // A request is sent to the server only when the rounded index differs from
                // _ServerSpecBandwidthIndex, followed by queries for the resulting bandwidth and
                // sample rate. This method does not update that index itself, and the 10 ms sleeps
                // space the three requests while blocking the UI thread.
                if (bw_idx != _ServerSpecBandwidthIndex)
                {
                    SendSpecBandwidth(_ServerSpecBandwidths[bw_idx]);
                    Thread.Sleep(10);
                    GetSpecBandwidth();
                    Thread.Sleep(10);
                    GetSpecSampleRate();
                    Thread.Sleep(10);
                }
            }
            else
            {
                // With no drag in progress, the cursor becomes a hand over the thumb and returns
                // to the default elsewhere.
                if ((MainSpecBandwidthSlider_ThumbRect.IsEmpty == false) && (MainSpecBandwidthSlider_ThumbRect.Contains(e.X, e.Y)))
                {
                    //mouse is over thumb, no buttons are down
                    pb.Cursor = Cursors.Hand;
                }
                else
                {
                    pb.Cursor = Cursors.Default;
                }
            }
        }

        //***************************************************************************
        private void MainSpecBandwidthSlider_MouseUp(object sender, MouseEventArgs e)
        {
            if (sender == null) return;
            if (sender.GetType() != typeof(System.Windows.Forms.PictureBox)) return;
            PictureBox pb = (PictureBox)sender;

            // The drag state is cleared before the button check, so releasing any button ends a
            // drag; only a left release resets the cursor.
            MainSpecBandwidthSlider_down = false;
            MainSpecBandwidthSlider_down_x = -1;
            MainSpecBandwidthSlider_down_y = -1;

            if (e.Button != MouseButtons.Left) return; //only left button supported

            pb.Cursor = Cursors.Default;
        }

        //*************************************************************************
        private void MainForm_Activated(object sender, EventArgs e)
        {
            // The form background is set to the bottom-left pixel of the focused title-bar image,
            // so the border area around the panels matches the bar's colour.
            pbTitleBar.BackgroundImage = Properties.Resources.TitleBarFocused;
            this.BackColor = Properties.Resources.TitleBarFocused.GetPixel(0, Properties.Resources.TitleBarFocused.Height - 1);
        }
        //*************************************************************************
        private void MainForm_Deactivate(object sender, EventArgs e)
        {
            // Skips the update while the form is disposing, so the title bar and resources are not
            // touched during teardown.
            if (this.Disposing) return;

            pbTitleBar.BackgroundImage = Properties.Resources.TitleBar;
            this.BackColor = Properties.Resources.TitleBar.GetPixel(0, Properties.Resources.TitleBar.Height - 1);
        }
        //*************************************************************************
        private void MainForm_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }
        //*************************************************************************
        private void MainForm_MouseDown(object sender, MouseEventArgs e)
        {
            // Resizing by the form's own margins applies only to a borderless form. Form mouse
            // events come from the strip around MainPanel, so the cursor's position relative to
            // MainPanel picks the edge or corner. There is no top-edge or top-corner resize.
            if (this.FormBorderStyle != System.Windows.Forms.FormBorderStyle.None) return;
            if (e.Button == MouseButtons.Left)
            {
                //save the mouse and the form location
                MainFormMouseDownDx = System.Windows.Forms.Cursor.Position.X - this.Left;
                // The cursor's offset from the form origin and the size at press time are the
                // reference values that MouseMove resizes from.
                MainFormMouseDownDy = System.Windows.Forms.Cursor.Position.Y - this.Top;
                MainFormMouseDownWidth = this.Width;
                MainFormMouseDownHeight = this.Height;

                // A maximized or minimized form records the offsets but keeps its current mode,
                // and MouseMove then resets the mode to None.
                if (this.WindowState != FormWindowState.Normal) return;

                if (e.Y > this.MainPanel.Bottom)
                {
                    if (e.X < this.MainPanel.Left)
                    {
                        this.Cursor = Cursors.SizeNESW;
                        main_form_mouse_mode = MainFormMouseMode.BottomLeftCorner;
                    }
                    else if (e.X >= this.MainPanel.Right)
                    {
                        this.Cursor = Cursors.SizeNWSE;
                        main_form_mouse_mode = MainFormMouseMode.BottomRightCorner;
                    }
                    else
                    {
                        this.Cursor = Cursors.SizeNS;
                        main_form_mouse_mode = MainFormMouseMode.BottomEdge;
                    }
                }
                else
                {
                    if (e.X < this.MainPanel.Left)
                    {
                        this.Cursor = Cursors.SizeWE;
                        main_form_mouse_mode = MainFormMouseMode.LeftEdge;
                    }
                    else if (e.X >= this.MainPanel.Right)
                    {
                        this.Cursor = Cursors.SizeWE;
                        main_form_mouse_mode = MainFormMouseMode.RightEdge;
                    }
                    else
                    {
                        this.Cursor = Cursors.Default;
                        main_form_mouse_mode = MainFormMouseMode.None;
                    }
                }
            }
            else
            {
                main_form_mouse_mode = MainFormMouseMode.None;
            }

        }
        //*************************************************************************
        private void MainForm_MouseMove(object sender, MouseEventArgs e)
        {
            // Resizing is only valid in the Normal window state, so any other state cancels the
            // mode and restores the cursor.
            if (this.WindowState != FormWindowState.Normal)
            {
                this.Cursor = Cursors.Default;
                main_form_mouse_mode = MainFormMouseMode.None;
                return;
            }

            int w = this.Width;
            int h = this.Height;

            // x and y are where the form origin would be if it followed the cursor, so x-Left is
            // how far the cursor moved horizontally since the press. Example: press with the
            // cursor at 1100 and Left at 100 gives Dx=1000. Moving the cursor to 1150 gives x=150,
            // and a right-edge drag makes the width the press width plus 50.
            int x = System.Windows.Forms.Cursor.Position.X - MainFormMouseDownDx;
            int y = System.Windows.Forms.Cursor.Position.Y - MainFormMouseDownDy;

            switch (main_form_mouse_mode)
            {
                case (MainFormMouseMode.LeftEdge):
                    // The left-edge drag moves Left to x and grows the width by Left-x, which
                    // keeps the right edge fixed. Example: Left 100 and x 80 give a form 20 wider
                    // starting at 80.
                    this.Bounds = new Rectangle(x, this.Top, this.Width + (this.Left - x), this.Height);
                    // Update forces an immediate repaint so the form redraws while the mouse is
                    // still moving.
                    this.Update();
                    break;
                case (MainFormMouseMode.RightEdge):
                    this.Width = MainFormMouseDownWidth + (x - this.Left);
                    this.Update();
                    break;
                case (MainFormMouseMode.BottomEdge):
                    this.Height = MainFormMouseDownHeight + (y - this.Top);
                    this.Update();
                    break;
                case (MainFormMouseMode.BottomLeftCorner):
                    // This combines the left-edge rule for X and width with the bottom-edge rule
                    // for height.
                    this.Bounds = new Rectangle(x, this.Top, this.Width + (this.Left - x), MainFormMouseDownHeight + (y - this.Top));
                    this.Update();
                    break;
                case (MainFormMouseMode.BottomRightCorner):
                    this.Size = new Size(MainFormMouseDownWidth + (x - this.Left), MainFormMouseDownHeight + (y - this.Top));
                    this.Update();
                    break;
                // With no resize in progress, only the cursor shape is set, using the same regions
                // as MouseDown, to show which resize a press would start.
                case (MainFormMouseMode.None):
                default:
                    if (e.Y > this.MainPanel.Bottom)
                    {
                        if (e.X < this.MainPanel.Left)
                        {
                            this.Cursor = Cursors.SizeNESW;
                        }
                        else if (e.X >= this.MainPanel.Right)
                        {
                            this.Cursor = Cursors.SizeNWSE;
                        }
                        else
                        {
                            this.Cursor = Cursors.SizeNS;
                        }
                    }
                    else
                    {
                        if (e.X < this.MainPanel.Left)
                        {
                            this.Cursor = Cursors.SizeWE;
                        }
                        else if (e.X >= this.MainPanel.Right)
                        {
                            this.Cursor = Cursors.SizeWE;
                        }
                        else
                        {
                            this.Cursor = Cursors.Default;
                        }
                    }
                    break;
            }
        }
        //*************************************************************************
        private void MainForm_MouseUp(object sender, MouseEventArgs e)
        {
            // Releasing the mouse ends any resize. The next MouseMove then falls back to hover
            // cursors only.
            main_form_mouse_mode = MainFormMouseMode.None;
        }
        //*************************************************************************
        private void MainForm_MouseLeave(object sender, EventArgs e)
        {

        }
        //*************************************************************************
        private void TitleBar_Paint(object sender, PaintEventArgs e)
        {
            //locals
            if (sender == null) return;
            // Draws the title text with a 1-pixel black shadow. It then lays out close, maximize
            // and minimize as squares from right to left, each the bar height minus 4 with 2-pixel
            // gaps, and puts the About text button 30 pixels further left. The rectangles are
            // stored for the mouse handlers. Example: a bar 200 wide and 24 high gives 20x20
            // squares at X=178, 156 and 134.
            if (sender.GetType() != typeof(System.Windows.Forms.PictureBox)) return;
            PictureBox pb = (PictureBox)sender;

            //improve jittery anti-alias
            e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            // Both rendering modes are raised for this paint only and put back to their defaults
            // at the end of the handler.
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

            Font f = new Font("Tahoma", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);

            string chelp = "  About  ";
            SizeF chelp_sz = e.Graphics.MeasureString(chelp, f);

            //title bar text
            string t = this.Text;
            SizeF t_sz = e.Graphics.MeasureString(t, f);
            int t_x = 5;
            // The title text is centred vertically in the bar and then shifted down one pixel.
            int t_y = 1 + (int)((pb.Height - t_sz.Height) / 2);
            //shadow first, then the text
            e.Graphics.DrawString(t, f, new SolidBrush(Color.Black), t_x + 1, t_y + 1);
            e.Graphics.DrawString(t, f, new SolidBrush(Color.Beige), t_x, t_y);

            //create close minimize and maximize rectangles
            //draw a gray highlight behind the close or maximize rectangles when
            //the cursor hovers over them.
            CloseRect = new Rectangle();
            CloseRect.Y = 2;
            CloseRect.Width = pb.Height - (CloseRect.Y * 2);
            CloseRect.Height = CloseRect.Width;
            CloseRect.X = pb.Width - CloseRect.Y - CloseRect.Width;

            MaximizeRect = new Rectangle();
            MaximizeRect.Y = CloseRect.Y;
            MaximizeRect.Width = pb.Height - (MaximizeRect.Y * 2);
            MaximizeRect.Height = MaximizeRect.Width;
            MaximizeRect.X = CloseRect.Left - MaximizeRect.Y - MaximizeRect.Width;

            MinimizeRect = new Rectangle();
            MinimizeRect.Y = CloseRect.Y;
            MinimizeRect.Width = pb.Height - (MinimizeRect.Y * 2);
            MinimizeRect.Height = MinimizeRect.Width;
            MinimizeRect.X = MaximizeRect.Left - MinimizeRect.Y - MinimizeRect.Width;

            AboutRect = new Rectangle();
            AboutRect.Y = CloseRect.Y;
            // The About button is as wide as the measured text, which is already padded with
            // spaces, plus 10 pixels.
            AboutRect.Width = ((int)(chelp_sz.Width) + 10);
            AboutRect.Height = MinimizeRect.Width;
            AboutRect.X = MinimizeRect.Left - AboutRect.Width - 30;

            //draw a gray highlight when cursor is hovering over control buttons
            if (title_bar_mouse_mode == TitileBarMouseMode.Close)
            {
                // The button matching title_bar_mouse_mode gets a translucent white fill before
                // its glyph is drawn. The mode is set by the hover logic in TitleBar_MouseMove.
                e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(100, 255, 255, 255)), CloseRect);
            }
            //draw an 'x' superimposed over 'close' rectangle
            e.Graphics.DrawLine(new Pen(Color.Beige, 1.5f), CloseRect.Left + 3, CloseRect.Top + 3, CloseRect.Right - 3, CloseRect.Bottom - 3);
            e.Graphics.DrawLine(new Pen(Color.Beige, 1.5f), CloseRect.Left + 3, CloseRect.Bottom - 3, CloseRect.Right - 3, CloseRect.Top + 3);

            if (title_bar_mouse_mode == TitileBarMouseMode.Maximize)
            {
                //draw a gray highlight when cursor is hovering over control buttons
                e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(100, 255, 255, 255)), MaximizeRect);
            }
            //draw a 'box' superimposed over 'maximize' rectangle
            e.Graphics.DrawLine(new Pen(Color.Beige, 1.3f), MaximizeRect.Left + 3, MaximizeRect.Top + 3, MaximizeRect.Right - 3, MaximizeRect.Top + 3);
            e.Graphics.DrawLine(new Pen(Color.Beige, 1.3f), MaximizeRect.Right - 3, MaximizeRect.Top + 3, MaximizeRect.Right - 3, MaximizeRect.Bottom - 3);
            e.Graphics.DrawLine(new Pen(Color.Beige, 1.3f), MaximizeRect.Left + 3, MaximizeRect.Bottom - 3, MaximizeRect.Right - 3, MaximizeRect.Bottom - 3);
            e.Graphics.DrawLine(new Pen(Color.Beige, 1.3f), MaximizeRect.Left + 3, MaximizeRect.Bottom - 3, MaximizeRect.Left + 3, MaximizeRect.Top + 3);

            if (title_bar_mouse_mode == TitileBarMouseMode.Minimize)
            {
                //draw a gray highlight when cursor is hovering over control buttons
                e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(100, 255, 255, 255)), MinimizeRect);
            }
            //draw a little line at bottom of minimize rectangle
            e.Graphics.DrawLine(new Pen(Color.Beige, 1.3f), MinimizeRect.Left + 3, MinimizeRect.Bottom - 3, MinimizeRect.Right - 3, MinimizeRect.Bottom - 3);

            if (title_bar_mouse_mode == TitileBarMouseMode.About)
            {
                //draw a gray highlight when cursor is hovering over control buttons
                e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(100, 255, 255, 255)), AboutRect);
            }
            // The About caption is drawn with the rectangle as its layout box, so the text starts
            // at the rectangle's left edge.
            e.Graphics.DrawString(chelp, f, new SolidBrush(Color.Beige), AboutRect);

            //restore jittery
            e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.Default;
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
        }

        //*************************************************************************
        private void TitleBar_MouseDown(object sender, MouseEventArgs e)
        {
            //locals:
            this.BringToFront();

            // A left press is checked against the buttons in this order: close, maximize,
            // minimize, About. If no button is hit, a window drag starts. Every button check needs
            // its rectangle from an earlier paint.
            if (e.Button == MouseButtons.Left)
            {
                //close button
                if ((CloseRect.IsEmpty == false) && (CloseRect.Contains(e.X, e.Y)))
                {
                    this.Cursor = Cursors.Default;
                    this.Close();
                    return;
                }

                //maximize button
                if ((MaximizeRect.IsEmpty == false) && (MaximizeRect.Contains(e.X, e.Y)))
                {
                    this.Cursor = Cursors.Default;
                    // Maximize works as a toggle: a maximized form returns to Normal, and any
                    // other state becomes Maximized.
                    if (this.WindowState != FormWindowState.Maximized)
                    {
                        this.WindowState = FormWindowState.Maximized;
                        return;
                    }
                    else
                    {
                        this.WindowState = FormWindowState.Normal;
                        return;
                    }
                }

                //minimize button
                if ((MinimizeRect.IsEmpty == false) && (MinimizeRect.Contains(e.X, e.Y)))
                {
                    this.Cursor = Cursors.Default;
                    this.WindowState = FormWindowState.Minimized;
                    return;
                }

                //help button
                if ((AboutRect.IsEmpty == false) && (AboutRect.Contains(e.X, e.Y)))
                {
                    this.Cursor = Cursors.Default;
                    // An existing About form only has its timer reset, and only if it is visible.
                    // Otherwise nothing happens for an existing form; a new one is created only
                    // when the field is null.
                    if (aboutForm != null)
                    {
                        if (aboutForm.Visible)
                        {
                            aboutForm.ResetTimer();
                        }
                    }
                    else
                    {
                        aboutForm = new AboutForm(this);
                        aboutForm.Show();
                        aboutForm.BringToFront();
                        aboutForm.Update(); //hack need in mono
                    }
                    return;
                }

                //drag window
                TitleBarMouseDownDx = System.Windows.Forms.Cursor.Position.X - this.Left;
                // The cursor's offset from the form origin is stored so that MouseMove can keep
                // the same grab point while the form follows the cursor.
                TitleBarMouseDownDy = System.Windows.Forms.Cursor.Position.Y - this.Top;

                // Dragging is started only in the Normal state, so a maximized form cannot be
                // moved this way.
                if (this.WindowState == FormWindowState.Normal)
                {
                    this.title_bar_mouse_mode = TitileBarMouseMode.Dragging;
                    this.Cursor = Cursors.Hand;
                }
            }
        }
        //*************************************************************************
        private void TitleBar_MouseMove(object sender, MouseEventArgs e)
        {
            // While dragging, the form origin is the cursor position minus the offset stored at
            // press time. Otherwise, the hover highlight is updated.
            if (title_bar_mouse_mode == TitileBarMouseMode.Dragging)
            {
                if (this.WindowState == FormWindowState.Normal)
                {
                    this.Left = System.Windows.Forms.Cursor.Position.X - TitleBarMouseDownDx;
                    this.Top = System.Windows.Forms.Cursor.Position.Y - TitleBarMouseDownDy;
                }
            }
            else //detect control button mouse-over
            {
                if ((CloseRect.IsEmpty == false) && (CloseRect.Contains(e.X, e.Y)))
                {
                    this.Cursor = Cursors.Hand;
                    // The bar is invalidated only when the hovered button changes, which avoids a
                    // repaint on every mouse move.
                    if (this.title_bar_mouse_mode != TitileBarMouseMode.Close)
                    {
                        this.title_bar_mouse_mode = TitileBarMouseMode.Close;
                        this.pbTitleBar.Invalidate();
                    }
                }
                else if ((MaximizeRect.IsEmpty == false) && (MaximizeRect.Contains(e.X, e.Y)))
                {
                    this.Cursor = Cursors.Hand;
                    if (this.title_bar_mouse_mode != TitileBarMouseMode.Maximize)
                    {
                        this.title_bar_mouse_mode = TitileBarMouseMode.Maximize;
                        this.pbTitleBar.Invalidate();
                    }
                }
                else if ((MinimizeRect.IsEmpty == false) && (MinimizeRect.Contains(e.X, e.Y)))
                {
                    this.Cursor = Cursors.Hand;
                    if (this.title_bar_mouse_mode != TitileBarMouseMode.Minimize)
                    {
                        this.title_bar_mouse_mode = TitileBarMouseMode.Minimize;
                        this.pbTitleBar.Invalidate();
                    }
                }
                else if ((AboutRect.IsEmpty == false) && (AboutRect.Contains(e.X, e.Y)))
                {
                    this.Cursor = Cursors.Hand;
                    if (this.title_bar_mouse_mode != TitileBarMouseMode.About)
                    {
                        this.title_bar_mouse_mode = TitileBarMouseMode.About;
                        this.pbTitleBar.Invalidate();
                    }
                }
                else
                {
                    this.Cursor = Cursors.Default;
                    if (this.title_bar_mouse_mode != TitileBarMouseMode.None)
                    {
                        this.title_bar_mouse_mode = TitileBarMouseMode.None;
                        this.pbTitleBar.Invalidate();
                    }
                }
            }
        }
        //*************************************************************************
        private void TitleBar_MouseUp(object sender, MouseEventArgs e)
        {
            // Releasing the mouse ends a drag, clears any hover highlight and repaints the bar.
            this.Cursor = Cursors.Default;
            this.title_bar_mouse_mode = TitileBarMouseMode.None;
            this.pbTitleBar.Invalidate();
        }
        //*************************************************************************
        private void TitleBar_DoubleClick(object sender, EventArgs e)
        {
            // Double-click toggles between Normal and Maximized, and a minimized form is left as
            // is.
            if (WindowState == FormWindowState.Normal)
                WindowState = FormWindowState.Maximized;
            else if (WindowState == FormWindowState.Maximized)
                WindowState = FormWindowState.Normal;
        }
        //*************************************************************************
        private void TitleBar_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;

            // Leaving the bar clears the highlight, repainting only if one was shown.
            if (this.title_bar_mouse_mode != TitileBarMouseMode.None)
            {
                this.title_bar_mouse_mode = TitileBarMouseMode.None;
                this.pbTitleBar.Invalidate();
            }
        }
        //*************************************************************************
        public delegate void ChangingReceiverEventHandler(object sender, ChangingReceiverEvent e);
        /// <summary>
        /// These events are static and raised with a null sender, so any subscriber is notified on
        /// every assignment, even when the value is unchanged.
        /// </summary>
        public static event ChangingReceiverEventHandler changing_receiver_event;
        public bool ChangingReceiver
        {
            get
            {
                return _ChangingReceiver;
            }
            set
            {
                _ChangingReceiver = value;
                if (changing_receiver_event != null)
                {
                    changing_receiver_event(null, new ChangingReceiverEvent(_ChangingReceiver));
                }
            }
        }

        public delegate void ReceiverIndexEventHandler(object sender, ReceiverIndexEvent e);
        public static event ReceiverIndexEventHandler _ReceiverIndexEvent;
        public int ReceiverIndex
        {
            get
            {
                return _ReceiverIndex;
            }
            set
            {
                // Values outside 0 to Receiver.Length-1, or any value while Receiver is null, are
                // ignored with no store and no event.
                if (value < 0) return;
                if (Receiver == null) return;
                if (value >= Receiver.Length) return;

                _ReceiverIndex = value;
                if (_ReceiverIndexEvent != null)
                {
                    _ReceiverIndexEvent(null, new ReceiverIndexEvent(_ReceiverIndex));
                }
            }
        }
        //*************************************************************************
        public delegate void EncodeClockFrequencyEventHandler(object sender, EncodeClockFrequencyEvent e);
        public static event EncodeClockFrequencyEventHandler EncodeClockFrequency_Event;
        public double EncodeClockFrequency
        {
            get
            {
                return _EncodeClockFrequency;
            }
            set
            {
                // The value is always stored and announced through the event, but it is sent to
                // the server only while Connected.
                _EncodeClockFrequency = value;
                if (Connected) SendEncodeClockFrequency(_EncodeClockFrequency);
                if (EncodeClockFrequency_Event != null)
                {
                    EncodeClockFrequency_Event(null, new EncodeClockFrequencyEvent(_EncodeClockFrequency));
                }
            }
        }

        //*************************************************************************
        public delegate void RunModeEventHandler(object sender, RunModeEvent e);
        public static event RunModeEventHandler _RunMode_event;
        public bool RunMode
        {
            get
            {
                return _RunMode;
            }
            set
            {
                _RunMode = value;

                // Start or stop goes to the server only while connected and not Loading. The field
                // and the event are updated in every case.
                if (Connected && (Loading == false))
                {
                    if (_RunMode) SendStart(); else SendStop();
                }

                if (_RunMode_event != null)
                {
                    _RunMode_event(null, new RunModeEvent(_RunMode));
                }
            }
        }

        //*************************************************************************
        public delegate void BinauralModeEventHandler(object sender, BinauralModeEvent e);
        /// <summary>
        /// This event has custom accessors that add or remove handlers on binauralModeChanged, so
        /// subscribers attach to that delegate and not to a separate event field.
        /// </summary>
        public static event BinauralModeEventHandler binaural_mode_event { add { binauralModeChanged += value; } remove { binauralModeChanged -= value; } }
    }
}
