/*
 * Runs a low-priority background loop that polls three redraw request flags for the panadapter,
 * centre and waterfall picture boxes and passes invalidation to the UI thread, while the
 * panadapter mouse handlers set those flags. Mouse movement with no button held is a hover hit
 * test that picks mouse_mode from what lies under the cursor: a marker, the VFO line, a filter
 * edge, the passband, another receiver's passband, or nothing. A button press then captures
 * starting values for that mode, and later moves apply the cursor's frequency and level change to
 * them. Release clears dragging. While measuring is enabled, all three mouse handlers hand the
 * event to the PanaMeasure handlers instead.
 */
using System;
using System.Threading;
using System.Drawing;
using System.Windows.Forms;

namespace SDRMAXII
{
    public partial class FormMain : Form
    {
        #region Display Update Functions

        /// <summary>
        /// DisplayUpdateThreadGo is set before Start so that the loop's first check passes. As a
        /// background thread it does not keep the process alive on exit. The return value is the
        /// run flag, which is true unless something cleared it in the meantime.
        /// </summary>
        private bool StartDisplayUpdateThread()
        {
            DisplayUpdateThreadGo = true;
            DisplayUpdateThread = new Thread(new ThreadStart(DisplayUpdateThreadProcess));
            DisplayUpdateThread.Name = "Display Update Thread";
            DisplayUpdateThread.Priority = ThreadPriority.Lowest;
            DisplayUpdateThread.IsBackground = true;
            DisplayUpdateThread.Start();

            return DisplayUpdateThreadGo;
        }

        /// <summary>
        /// Clearing the flag ends the loop at its next check. Join waits up to 500 ms, and one pass
        /// sleeps only 22 ms, so the thread normally finishes well inside that limit. The thread
        /// reference is kept afterwards.
        /// </summary>
        private void StopDisplayUpdateThread()
        {
            DisplayUpdateThreadGo = false;
            if (DisplayUpdateThread != null)
            {
                DisplayUpdateThread.Join(500);
            }
        }

        private delegate void PanaUpdateDoDelegate();
        /// <summary>
        /// When called off the UI thread, this invalidates pbPana and posts itself back with
        /// BeginInvoke. PanaUpdateQueued keeps at most one such post pending at a time. On the UI
        /// thread, Update forces a synchronous paint only during auto-scroll or a drag, so the
        /// picture keeps pace with the mouse. In all other cases the invalidation is painted
        /// whenever the message loop reaches it. Both flags are then cleared, so the poll loop
        /// waits for a new request.
        /// </summary>
        private void PanaUpdateDo()
        {
            if (this.InvokeRequired == true)
            {
                // A post is already pending, and a second one would only repeat the same paint.
                if (PanaUpdateQueued) { return; }
                PanaUpdateQueued = true;

                pbPana.Invalidate();
                BeginInvoke(new PanaUpdateDoDelegate(PanaUpdateDo));
            }
            else
            {
                // This flag can be cleared by another post before this one runs. In that case only
                // the queued flag is reset here.
                if (PanaDisplayUpdate)
                {
                    if (AutoScrolling || (dragging == true))
                    {
                        pbPana.Update();
                    }
                }
                PanaUpdateQueued = false;
                PanaDisplayUpdate = false;
            }
        }

        private delegate void CenterUpdateDoDelegate();
        /// <summary>
        /// Follows the same queue-and-post pattern as PanaUpdateDo, but for pbCenter, with its own
        /// pair of flags, so the two panels never block each other.
        /// </summary>
        private void CenterUpdateDo()
        {
            if (this.InvokeRequired == true)
            {
                if (CenterUpdateQueued) { return; }
                CenterUpdateQueued = true;

                pbCenter.Invalidate();
                BeginInvoke(new CenterUpdateDoDelegate(CenterUpdateDo));
            }
            else
            {
                if (CenterDisplayUpdate)
                {
                    if (AutoScrolling || (dragging == true))
                    {
                        pbCenter.Update();
                    }
                }
                CenterUpdateQueued = false;
                CenterDisplayUpdate = false;
            }
        }

        private delegate void WaterUpdateDoDelegate();
        /// <summary>
        /// Follows the same queue-and-post pattern for pbWater. The synchronous Update runs only
        /// while dragging with auto-scroll off. During auto-scroll, the waterfall waits for the
        /// normal paint from its invalidation.
        /// </summary>
        private void WaterUpdateDo()
        {
            if (this.InvokeRequired == true)
            {
                if (WaterUpdateQueued) { return; }
                WaterUpdateQueued = true;

                pbWater.Invalidate();
                BeginInvoke(new WaterUpdateDoDelegate(WaterUpdateDo));
            }
            else
            {
                if (WaterDisplayUpdate && (dragging == true) && (AutoScrolling == false))
                {
                    pbWater.Update();
                }
                WaterUpdateQueued = false;
                WaterDisplayUpdate = false;
            }
        }

        /// <summary>
        /// Each pass handles the three panels independently. A panel is handed off only when a
        /// redraw was requested and no earlier post for it is still waiting, so a backlog of posts
        /// never piles up on the UI thread.
        /// </summary>
        private void DisplayUpdateThreadProcess()
        {
            while (DisplayUpdateThreadGo)
            {
                if (PanaDisplayUpdate && PanaUpdateQueued == false)
                {
                    PanaUpdateDo();
                }

                if (CenterDisplayUpdate && CenterUpdateQueued == false)
                {
                    CenterUpdateDo();
                }

                if (WaterDisplayUpdate && WaterUpdateQueued == false)
                {
                    WaterUpdateDo();
                }
                // The 22 ms sleep limits polling to about 45 passes a second, which also caps how
                // often each panel can be invalidated.
                Thread.Sleep(22);
            }
        }

        /// <summary>
        /// Maps a mouse mode to a cursor shape. It sets the form's Cursor property, not the picture
        /// box's. Any MouseMode value not listed leaves the current cursor unchanged.
        /// </summary>
        private void pbPanAdapter_SetMouseModeCursor(MouseMode mouse_mode)
        {
            switch (mouse_mode)
            {
                case (MouseMode.None):
                    {
                        Cursor = Cursors.Cross;
                        break;
                    }
                case (MouseMode.Spectrum):
                    {
                        Cursor = Cursors.Hand;
                        break;
                    }
                case (MouseMode.ClickTune):
                    {
                        Cursor = Cursors.Cross;
                        break;
                    }
                case (MouseMode.ClickTuneWithSnap):
                    {
                        Cursor = Cursors.Cross;
                        break;
                    }
                case (MouseMode.Measure):
                    {
                        Cursor = Cursors.Cross;
                        break;
                    }
                case (MouseMode.VFO):
                case (MouseMode.VFOWithSnap):
                    {
                        Cursor = Cursors.VSplit;
                        break;
                    }
                case (MouseMode.OtherVFO):
                    {
                        Cursor = Cursors.Hand;
                        break;
                    }
                case (MouseMode.Filt):
                    {
                        Cursor = Cursors.NoMoveHoriz;
                        break;
                    }
                case (MouseMode.LowFilt):
                case (MouseMode.HighFilt):
                case (MouseMode.LowFiltSym):
                case (MouseMode.HighFiltSym):
                    {
                        Cursor = Cursors.SizeWE;
                        break;
                    }
                case (MouseMode.Marker):
                    {
                        // A marker shows a hand when hovered and a cross while it is being
                        // dragged.
                        if (dragging == true)
                        {
                            Cursor = Cursors.Cross;
                        }
                        else
                        {
                            Cursor = Cursors.Hand;
                        }
                        break;
                    }

            }
        }

        #endregion

        #region Pana Measure

        /// <summary>
        /// The first left press records the start point and puts the end point on the same spot,
        /// giving a zero-length line. Later left presses, while a measurement is started, move only
        /// the end point.
        /// </summary>
        private void PanaMeasure_MouseDown(object sender, MouseEventArgs e)
        {
            if (PanaMeasure_Enabled == false) { return; }

            if (e.Button == MouseButtons.Left)
            {
                // With the context menu removed, a right release reaches PanaMeasure_MouseUp
                // instead of opening the menu.
                pbPana.ContextMenuStrip = null;
                if (PanaMeasure_Started == true)
                {
                    PanaMeasure_X2 = e.X;
                    PanaMeasure_Y2 = e.Y;
                    PanaDisplayUpdate = true;
                    CenterDisplayUpdate = true;
                    WaterDisplayUpdate = true;
                }
                else
                {
                    PanaMeasure_X1 = e.X;
                    PanaMeasure_Y1 = e.Y;
                    PanaMeasure_X2 = PanaMeasure_X1;
                    PanaMeasure_Y2 = PanaMeasure_Y1;
                    PanaMeasure_Started = true;
                    PanaDisplayUpdate = true;
                    CenterDisplayUpdate = true;
                    WaterDisplayUpdate = true;
                }
            }
        }

        /// <summary>
        /// The end point follows the cursor on every move, whether or not a button is held, so the
        /// line tracks the mouse between clicks.
        /// </summary>
        private void PanaMeasure_MouseMove(object sender, MouseEventArgs e)
        {
            if (PanaMeasure_Enabled == false) { return; }

            PanaMeasure_X2 = e.X;
            PanaMeasure_Y2 = e.Y;
            PanaDisplayUpdate = true;
            CenterDisplayUpdate = true;
            WaterDisplayUpdate = true;
        }

        /// <summary>
        /// The first right release ends the current measurement and keeps measuring enabled. A
        /// second right release, with nothing started, turns measuring off and restores the
        /// panadapter context menu.
        /// </summary>
        private void PanaMeasure_MouseUp(object sender, MouseEventArgs e)
        {
            if (PanaMeasure_Enabled == false) { return; }

            if (e.Button == MouseButtons.Right)
            {
                if (PanaMeasure_Started == false)
                {
                    PanaMeasure_Enabled = false;
                    pbPana.ContextMenuStrip = ContextMenuStripPanAdapter;
                }
                else
                {
                    PanaMeasure_Started = false;
                }
            }
            PanaDisplayUpdate = true;
            CenterDisplayUpdate = true;
            WaterDisplayUpdate = true;
        }

        #endregion

        #region Display Event Handlers

        /// <summary>
        /// The mode acted on here was chosen earlier by the hover test in pbPanAdapter_MouseMove,
        /// so a press only captures the starting values that mode needs. The exact type check
        /// rejects PictureBox subclasses as well as other controls.
        /// </summary>
        private void pbPanAdapter_MouseDown(object sender, MouseEventArgs e)
        {

            if (sender == null) { return; }
            if (sender.GetType() != typeof(PictureBox)) { return; }
            PictureBox pb = (PictureBox)sender;

            // Focus lets the picture box take keyboard input after a click.
            pb.Focus();

            display_cursor_x = e.X;
            display_cursor_y = e.Y;

            // Any running scroll inertia and keyboard cursor movement are cancelled, so they do
            // not fight the mouse.
            AutoScrollStop();

            key_cursor_speed = 0;
            key_cursor_mode = false;

            // The previous position becomes the drag anchor. MouseMove measures chg_hz and chg_dBm
            // from it.
            prev_display_cursor_x = display_cursor_x;
            prev_display_cursor_y = display_cursor_y;

            double hz = PixelToHz(display_cursor_x);
            double dBm = PixelTodB(display_cursor_y);

            // Measuring takes over only after the anchor and auto-scroll stop above, so those
            // still happen while measuring.
            if (PanaMeasure_Enabled == true)
            {
                PanaMeasure_MouseDown(sender, e);
                return;
            }

            switch (e.Button)
            {
                case MouseButtons.Left:
                    {

                        switch (mouse_mode)
                        {
                            // A press on empty spectrum starts a spectrum drag. MouseMove then
                            // pans the centre frequency, and MouseUp may start inertia scrolling.
                            case MouseMode.None:
                                {
                                    autoscroll_mouse_down = true;
                                    dragging = true;
                                    mouse_mode = MouseMode.Spectrum;
                                    pbPanAdapter_SetMouseModeCursor(mouse_mode);
                                    PanaDisplayUpdate = true;
                                    CenterDisplayUpdate = true;
                                    WaterDisplayUpdate = true;
                                    break;
                                }
                            case MouseMode.Spectrum:
                                {
                                    break;
                                }
                            // hz1 is the cursor's offset from the centre, and adding
                            // _SpecCenterFreq turns it into an absolute frequency.
                            case MouseMode.ClickTune:
                            case MouseMode.ClickTuneWithSnap:
                                {
                                    double hz1 = PixelToHz(display_cursor_x);
                                    double new_center = _SpecCenterFreq + hz1;

                                    // Snapping rounds to the current wheel tuning step. For
                                    // example, 7,012,340 Hz with a step of 1000 gives 7012.34,
                                    // which rounds to 7012, giving 7,012,000 Hz.
                                    if (mouse_mode == MouseMode.ClickTuneWithSnap)
                                    {
                                        double step = wheel_tune_list[WheelTuneIndex];
                                        new_center = Math.Round(Math.Abs(new_center / step)) * step;
                                    }

                                    // The spectrum recentres on the clicked frequency only when
                                    // ClickTuneCenter is set. The VFO always moves.
                                    if (ClickTuneCenter == true)
                                    {
                                        SpecCenterFreq = Math.Round(new_center);
                                    }
                                    RxVFO = new_center;
                                    dragging = true;
                                    break;
                                }
                            case MouseMode.Measure:
                                {
                                    break;
                                }
                            // Both filter edges are captured at the press. MouseMove adds the
                            // total drag distance to them, which avoids drift from adding small
                            // deltas one after another.
                            case MouseMode.Filt:
                                {
                                    filter_down_low = MainRxFilterLow;
                                    filter_down_high = MainRxFilterHigh;
                                    dragging = true;
                                    pbPanAdapter_SetMouseModeCursor(mouse_mode);
                                    PanaDisplayUpdate = true;
                                    CenterDisplayUpdate = true;
                                    WaterDisplayUpdate = true;
                                    break;
                                }
                            case MouseMode.LowFilt:
                            case MouseMode.HighFilt:
                            case MouseMode.LowFiltSym:
                            case MouseMode.HighFiltSym:
                                {
                                    filter_down_low = MainRxFilterLow;
                                    filter_down_high = MainRxFilterHigh;
                                    dragging = true;
                                    pbPanAdapter_SetMouseModeCursor(mouse_mode);
                                    PanaDisplayUpdate = true;
                                    CenterDisplayUpdate = true;
                                    WaterDisplayUpdate = true;
                                    break;
                                }
                            case MouseMode.VFO:
                            case MouseMode.VFOWithSnap:
                                {
                                    // rx_vfo_down is the VFO frequency at the press. A VFO drag
                                    // sets the VFO to this value plus the drag distance.
                                    rx_vfo_down = RxVFO;
                                    dragging = true;
                                    pbPanAdapter_SetMouseModeCursor(mouse_mode);
                                    FrequencyLabel1.Refresh();
                                    FrequencyLabel2.Refresh();
                                    PanaDisplayUpdate = true;
                                    CenterDisplayUpdate = true;
                                    WaterDisplayUpdate = true;
                                    break;
                                }
                            case MouseMode.OtherVFO:
                                {
                                    // mouse_mode_other_rx was set by the hover test. The range
                                    // check stops a stale index from selecting a receiver that no
                                    // longer exists.
                                    if (mouse_mode_other_rx < 0 || mouse_mode_other_rx >= Receiver.Length) { break; }
                                    ReceiverIndex = mouse_mode_other_rx;
                                    break;
                                }
                            case MouseMode.Marker:
                                {
                                    dragging = true;
                                    pbPanAdapter_SetMouseModeCursor(mouse_mode);

                                    // marker_number is -1 when no marker is selected. The captured
                                    // values then become -1, -1 and 0, and the marker drag in
                                    // MouseMove does nothing.
                                    if (marker_number >= 0)
                                    {
                                        marker_down_freq = Marker[marker_number].freq;
                                        marker_down_width = Marker[marker_number].width;
                                        marker_down_dBm = Marker[marker_number].dBm;
                                    }
                                    else
                                    {
                                        marker_down_freq = -1;
                                        marker_down_width = -1;
                                        marker_down_dBm = 0;
                                    }
                                    FrequencyLabel1.Refresh();
                                    FrequencyLabel2.Refresh();
                                    PanaDisplayUpdate = true;
                                    CenterDisplayUpdate = true;
                                    WaterDisplayUpdate = true;
                                    break;
                                }
                        }
                        break;
                    }
                // A right press drags only the filter. On either edge it switches to a symmetric
                // mode: LowFilt becomes LowFiltSym and the other edge modes become HighFiltSym.
                case MouseButtons.Right:
                    {
                        switch (mouse_mode)
                        {
                            case MouseMode.Filt:
                                {
                                    filter_down_low = MainRxFilterLow;
                                    filter_down_high = MainRxFilterHigh;
                                    dragging = true;
                                    pbPanAdapter_SetMouseModeCursor(mouse_mode);
                                    PanaDisplayUpdate = true;
                                    CenterDisplayUpdate = true;
                                    WaterDisplayUpdate = true;
                                    break;
                                }
                            case MouseMode.LowFilt:
                            case MouseMode.HighFilt:
                            case MouseMode.LowFiltSym:
                            case MouseMode.HighFiltSym:
                                {
                                    filter_down_low = MainRxFilterLow;
                                    filter_down_high = MainRxFilterHigh;
                                    if (mouse_mode == MouseMode.LowFilt)
                                    {
                                        mouse_mode = MouseMode.LowFiltSym;
                                    }
                                    else
                                    {
                                        mouse_mode = MouseMode.HighFiltSym;
                                    }
                                    dragging = true;
                                    pbPanAdapter_SetMouseModeCursor(mouse_mode);
                                    PanaDisplayUpdate = true;
                                    CenterDisplayUpdate = true;
                                    WaterDisplayUpdate = true;
                                    break;
                                }
                        }
                        break;
                    }
                default:
                    {
                        break;
                    }
            }

        }

        /// <summary>
        /// Runs both the drag updates and the hover hit test. In most drag modes
        /// prev_display_cursor_x stays at the press point, so chg_hz is the total displacement
        /// since the press. Only spectrum panning moves the anchor after each step, which makes its
        /// delta incremental.
        /// </summary>
        private void pbPanAdapter_MouseMove(object sender, MouseEventArgs e)
        {

            if (sender == null) { return; }
            if (sender.GetType() != typeof(PictureBox)) { return; }
            PictureBox pb = (PictureBox)sender;

            int spectrum_width = rx_display_high_limit - rx_display_low_limit;
            // A zero or negative span would make the pixel and frequency conversions meaningless,
            // so the handler leaves before using them.
            if (spectrum_width <= 0) { return; }

            display_cursor_x = e.X;
            display_cursor_y = e.Y;

            double prev_hz = PixelToHz(prev_display_cursor_x);
            double this_hz = PixelToHz(display_cursor_x);
            double chg_hz = this_hz - prev_hz;

            double prev_dBm = PixelTodB(prev_display_cursor_y);
            double this_dBm = PixelTodB(display_cursor_y);
            double chg_dBm = this_dBm - prev_dBm;

            double half_spectrum_width = spectrum_width / 2.0;

            // The VFO and filter edges are turned into pixel columns relative to the spectrum
            // centre, for the hover test below.
            double vfo_f = RxVFO - _SpecCenterFreq;
            int filter_fl = _MainRxFilterLow;
            int filter_fh = _MainRxFilterHigh;
            int vfo_x = HzToPixel(vfo_f);
            int filter_l = HzToPixel(vfo_f + filter_fl);
            int filter_h = HzToPixel(vfo_f + filter_fh);


            double hz = PixelToHz(display_cursor_x);
            double dBm = PixelTodB(display_cursor_y);

            double range = rx_display_high_limit - rx_display_low_limit;

            int[] othervfox = null;
            int[] otherfilter_lx = null;
            int[] otherfilter_hx = null;

            // Each receiver's VFO and filter edges are turned into pixels as (frequency offset
            // minus low limit) divided by span, times width. For example, a span of 48000 Hz, a
            // low limit of -24000, a width of 960 and an offset of 12000 give 36000 / 48000 × 960
            // = 720.
            if (Receiver != null && Receiver.Length > 0)
            {
                othervfox = new int[Receiver.Length];
                otherfilter_lx = new int[Receiver.Length];
                otherfilter_hx = new int[Receiver.Length];
                for (int i = 0; i < Receiver.Length; i++)
                {
                    double other_vfo_f = Receiver[i].rx_vfo;
                    double other_filter_fl = other_vfo_f + Receiver[i].filter_lo;
                    double other_filter_fh = other_vfo_f + Receiver[i].filter_hi;
                    other_vfo_f -= _SpecCenterFreq;
                    other_filter_fl -= _SpecCenterFreq;
                    other_filter_fh -= _SpecCenterFreq;
                    othervfox[i] = (int)Math.Round(((other_vfo_f - rx_display_low_limit) / range) * pb.Width);
                    otherfilter_lx[i] = (int)Math.Round(((other_filter_fl - rx_display_low_limit) / range) * pb.Width);
                    otherfilter_hx[i] = (int)Math.Round(((other_filter_fh - rx_display_low_limit) / range) * pb.Width);
                }
            }

            // Measuring is checked after the geometry is computed, so it skips both the drag
            // updates and the hover test.
            if (PanaMeasure_Enabled == true)
            {
                PanaMeasure_MouseMove(sender, e);
                return;
            }

            // Any exception thrown inside is caught and ignored, and the handler returns quietly.
            try
            {

                if (dragging == true)
                {

                    switch (mouse_mode)
                    {
                        case MouseMode.None:
                            {
                                return;
                            }

                        // The cursor's frequency change is subtracted from the centre, so the
                        // spectrum follows the drag: dragging right lowers the centre frequency.
                        case MouseMode.Spectrum:
                            {

                                double tune_scale = 1.0d;
                                // VariTune scales the tuning rate by the square of the anchor's
                                // height above the bottom. For example, with a height of 200 and a
                                // cursor at y 100, pc_y is 100 and the scale is 0.25. At the top
                                // the scale is 1, and near the bottom it falls to about 1/40000,
                                // for fine tuning.
                                if (VariTuneOn == true)
                                {
                                    int pc_y = prev_display_cursor_y;
                                    if (pc_y >= (pb.Height - 1))
                                    {
                                        pc_y = pb.Height - 1;
                                    }
                                    pc_y = pb.Height - pc_y;
                                    tune_scale = ((double)(pc_y * pc_y)) / ((double)(pb.Height * pb.Height));
                                }

                                int new_center = (int)Math.Round(_SpecCenterFreq - (chg_hz * tune_scale));
                                // The setter runs only when the rounded centre actually changes,
                                // which avoids redundant retunes on sub-hertz moves.
                                if ((int)Math.Round(_SpecCenterFreq) != new_center)
                                {
                                    SpecCenterFreq = new_center;
                                }

                                // Unless the VFO is locked, it moves by the same amount, so it
                                // stays at the same screen position while the spectrum pans.
                                if (VFOLock == false)
                                {
                                    RxVFO -= chg_hz * tune_scale;
                                }

                                if (AutoScrollInertiaOn == true)
                                {
                                    AutoScrollNewFreq(Math.Round(SpecCenterFreq));
                                }

                                // Only spectrum panning advances the anchor, which makes its delta
                                // incremental.
                                prev_display_cursor_x = display_cursor_x;
                                prev_display_cursor_y = display_cursor_y;

                                return;
                            }
                        case MouseMode.ClickTune:
                        case MouseMode.ClickTuneWithSnap:
                            {
                                PanaDisplayUpdate = true;
                                CenterDisplayUpdate = true;
                                WaterDisplayUpdate = true;
                                return;
                            }
                        case MouseMode.Filt:
                            {
                                // Both edges move by the drag distance and round to a multiple of
                                // step_filt. For example, edges of -2400 and 2400, a drag of 137
                                // and a step of 50 give -2263 → -45.26 → -45 → -2250, and 2537 →
                                // 50.74 → 51 → 2550. Math.Round rounds exact halves to the even
                                // value.
                                filter_fl = (int)Math.Round(filter_down_low + chg_hz);
                                filter_fl = (int)Math.Round((float)filter_fl / (float)step_filt) * step_filt;
                                filter_fh = (int)Math.Round(filter_down_high + chg_hz);
                                filter_fh = (int)Math.Round((float)filter_fh / (float)step_filt) * step_filt;
                                UpdateFilters(filter_fl, filter_fh);
                                PanaDisplayUpdate = true;
                                CenterDisplayUpdate = true;
                                WaterDisplayUpdate = true;
                                return;
                            }
                        case MouseMode.LowFilt:
                        case MouseMode.HighFilt:
                        case MouseMode.LowFiltSym:
                        case MouseMode.HighFiltSym:
                            {

                                // Symmetric edge drags apply only in the modulation modes listed.
                                // In other modes a Sym mode falls through to the one-sided edge
                                // drag below.
                                if ((mouse_mode == MouseMode.LowFiltSym) || (mouse_mode == MouseMode.HighFiltSym))
                                {
                                    if ((ModulationMode == ModulationMode.AM) || (ModulationMode == ModulationMode.SAM) || (ModulationMode == ModulationMode.DRM) || (ModulationMode == ModulationMode.DSB) || (ModulationMode == ModulationMode.FMN) || (ModulationMode == ModulationMode.CWL) || (ModulationMode == ModulationMode.CWU) || (ModulationMode == ModulationMode.DRM12K) || (ModulationMode == ModulationMode.SPEC))
                                    {
                                        switch (mouse_mode)
                                        {
                                            case MouseMode.LowFiltSym:
                                                {
                                                    filter_fl = (int)Math.Round(filter_down_low + chg_hz);
                                                    filter_fl = (int)Math.Round((float)filter_fl / (float)step_filt) * step_filt;
                                                    // The low edge is held at -10 Hz or below, and the
                                                    // high edge mirrors it. For example, -3000 plus 500
                                                    // gives -2500 and 2500, while dragging past zero
                                                    // clamps to -10 and 10.
                                                    if (filter_fl > -10)
                                                    {
                                                        filter_fl = -10;
                                                    }
                                                    filter_fh = Math.Abs(filter_fl);
                                                    break;
                                                }
                                            case MouseMode.HighFiltSym:
                                                {
                                                    filter_fh = (int)Math.Round(filter_down_high + chg_hz);
                                                    filter_fh = (int)Math.Round((float)filter_fh / (float)step_filt) * step_filt;
                                                    // The same idea applies from the high edge: it stays
                                                    // at 10 Hz or above, and the low edge becomes its
                                                    // negative.
                                                    if (filter_fh < 10)
                                                    {
                                                        filter_fh = 10;
                                                    }
                                                    filter_fl = 0 - Math.Abs(filter_fh);
                                                    break;
                                                }
                                        }

                                        UpdateFilters(filter_fl, filter_fh);
                                        PanaDisplayUpdate = true;
                                        CenterDisplayUpdate = true;
                                        WaterDisplayUpdate = true;
                                        return;

                                    }
                                }

                                // Moves one edge only, rounded to step_filt. The other edge keeps
                                // its current value.
                                switch (mouse_mode)
                                {
                                    case MouseMode.LowFilt:
                                    case MouseMode.LowFiltSym:
                                        {
                                            filter_fl = (int)Math.Round(filter_down_low + chg_hz);
                                            filter_fl = (int)Math.Round((float)filter_fl / (float)step_filt) * step_filt;
                                            break;
                                        }
                                    case MouseMode.HighFilt:
                                    case MouseMode.HighFiltSym:
                                        {
                                            filter_fh = (int)Math.Round(filter_down_high + chg_hz);
                                            filter_fh = (int)Math.Round((float)filter_fh / (float)step_filt) * step_filt;
                                            break;
                                        }
                                }

                                UpdateFilters(filter_fl, filter_fh);
                                PanaDisplayUpdate = true;
                                CenterDisplayUpdate = true;
                                WaterDisplayUpdate = true;
                                return;
                            }
                        case MouseMode.Measure:
                            {
                                // A measure drag redraws the panadapter and centre views but not
                                // the waterfall.
                                PanaDisplayUpdate = true;
                                CenterDisplayUpdate = true;
                                return;
                            }
                        case MouseMode.VFO:
                        case MouseMode.VFOWithSnap:
                            {
                                if (VFOLock == false)
                                {
                                    // The new VFO is the value at the press plus the total drag
                                    // distance, snapped to the tuning step if asked. It is
                                    // assigned only when it differs from the current value.
                                    double new_vfo = rx_vfo_down + chg_hz;
                                    if (mouse_mode == MouseMode.VFOWithSnap)
                                    {
                                        double step = wheel_tune_list[WheelTuneIndex];
                                        new_vfo = Math.Round(new_vfo / step) * step;
                                    }
                                    if (_RxVFO != new_vfo)
                                    {
                                        RxVFO = new_vfo;
                                    }
                                    return;
                                }
                                // With the VFO locked, execution leaves the switch and goes on to
                                // the hover test below.
                                break;
                            }
                        case MouseMode.OtherVFO:
                            {
                                return;
                            }
                        case MouseMode.Marker:
                            {
                                // The marker's frequency is scaled by 1e6, shifted by the drag in
                                // hertz, rounded to a whole hertz and scaled back. For example,
                                // 7.1 plus 250 Hz gives 7100250, which becomes 7.10025. The level
                                // moves by the vertical drag. A locked marker stays put but still
                                // redraws.
                                if ((marker_number >= 0) && (Marker[marker_number].locked == false))
                                {
                                    Marker[marker_number].freq = (double)Math.Round(marker_down_freq * 1e6 + chg_hz) / 1e6;
                                    Marker[marker_number].dBm = marker_down_dBm + chg_dBm;
                                }
                                FrequencyLabel1.Refresh();
                                FrequencyLabel2.Refresh();
                                PanaDisplayUpdate = true;
                                CenterDisplayUpdate = true;
                                WaterDisplayUpdate = true;
                                return;
                            }
                    }

                }

                // While hovering in click-tune mode, the cursor's position is turned into an
                // edge-scroll speed. The position is normalised to -1..1 about the centre, and
                // only the outer 5% on each side, beyond ±0.9, gives a non-zero speed. For
                // example, with a width of 1000 and x at 980, (980 - 500) / 500 = 0.96, and the
                // excess 0.06 is multiplied by autoscroll_stop_threshold and then by 0.01.
                if (mouse_mode == MouseMode.ClickTune || mouse_mode == MouseMode.ClickTuneWithSnap)
                {
                    pb.ContextMenuStrip = ContextMenuStripPanAdapter;
                    double scroll_speed = (((double)display_cursor_x - (double)(pb.Width / 2)) / (double)(pb.Width / 2));
                    if (scroll_speed < -0.9)
                    {
                        scroll_speed += 0.9;
                        scroll_speed *= (double)autoscroll_stop_threshold;
                        scroll_speed *= 0.01;
                        spec_scroll_speed = scroll_speed;
                    }
                    else if (scroll_speed > 0.9)
                    {
                        scroll_speed -= 0.9;
                        scroll_speed *= (double)autoscroll_stop_threshold;
                        scroll_speed *= 0.01;
                        spec_scroll_speed = scroll_speed;
                    }
                    else
                    {
                        spec_scroll_speed = 0.0;
                    }
                    PanaDisplayUpdate = true;
                    CenterDisplayUpdate = true;
                    WaterDisplayUpdate = true;
                    return;
                }
                else
                {

                    // The hover test checks targets in priority order: markers with a valid
                    // rectangle, then the VFO line, the high edge, the low edge, the passband
                    // interior, other receivers' passbands, and finally none. Because the high
                    // edge is tested first, it wins when both edges are within reach.
                    if (Marker != null)
                    {
                        for (int i = 0; i < Marker.Count; i++)
                        {
                            FormMain.Markers m = Marker[i];
                            if ((m.rect.X >= 0) && (m.rect.Y >= 0) && (m.rect.Width > 0) && (m.rect.Height > 0) && (m.rect.Contains(new Point(display_cursor_x, display_cursor_y))))
                            {
                                marker_number = i;
                                mouse_mode = MouseMode.Marker;
                                pbPanAdapter_SetMouseModeCursor(mouse_mode);
                                pb.ContextMenuStrip = ContextMenuStripMarker;
                                PanaDisplayUpdate = true;
                                CenterDisplayUpdate = true;
                                WaterDisplayUpdate = true;
                                return;
                            }
                        }
                    }

                    // The VFO line counts as hit within 2 px horizontally, but not within 20 px of
                    // the top or bottom, and never while the VFO is locked.
                    if (Math.Abs(display_cursor_x - vfo_x) < 3 && (VFOLock == false && display_cursor_y >= 20 && display_cursor_y <= (pb.Height - 20)))
                    {
                        if (VFODragSnap == true)
                        {
                            mouse_mode = MouseMode.VFOWithSnap;
                        }
                        else
                        {
                            mouse_mode = MouseMode.VFO;
                        }
                        pbPanAdapter_SetMouseModeCursor(mouse_mode);
                        pb.ContextMenuStrip = ContextMenuStripPanAdapter;
                        FrequencyLabel1.Refresh();
                        FrequencyLabel2.Refresh();
                        PanaDisplayUpdate = true;
                        CenterDisplayUpdate = true;
                        WaterDisplayUpdate = true;
                    }
                    else if (Math.Abs(display_cursor_x - (filter_h)) < 3)
                    {
                        mouse_mode = MouseMode.HighFilt;
                        pbPanAdapter_SetMouseModeCursor(mouse_mode);
                        pb.ContextMenuStrip = null;
                        PanaDisplayUpdate = true;
                        CenterDisplayUpdate = true;
                        WaterDisplayUpdate = true;
                    }
                    else if (Math.Abs(display_cursor_x - (filter_l)) < 3)
                    {
                        mouse_mode = MouseMode.LowFilt;
                        pbPanAdapter_SetMouseModeCursor(mouse_mode);
                        pb.ContextMenuStrip = null;
                        PanaDisplayUpdate = true;
                        CenterDisplayUpdate = true;
                        WaterDisplayUpdate = true;
                    }
                    else if (display_cursor_x > filter_l && display_cursor_x < filter_h)
                    {
                        mouse_mode = MouseMode.Filt;
                        pbPanAdapter_SetMouseModeCursor(mouse_mode);
                        pb.ContextMenuStrip = null;
                        PanaDisplayUpdate = true;
                        CenterDisplayUpdate = true;
                        WaterDisplayUpdate = true;
                    }
                    else
                    {
                        // The first receiver whose passband contains the cursor is remembered, and
                        // a later left press selects it.
                        if ((otherfilter_lx != null) && (otherfilter_hx != null) && (_ShowOtherRxs == true))
                        {
                            for (int i = 0; i < Receiver.Length; i++)
                            {
                                if (display_cursor_x >= otherfilter_lx[i] && display_cursor_x <= otherfilter_hx[i])
                                {
                                    mouse_mode_other_rx = i;
                                    mouse_mode = MouseMode.OtherVFO;
                                    pbPanAdapter_SetMouseModeCursor(mouse_mode);
                                    pb.ContextMenuStrip = null;
                                    PanaDisplayUpdate = true;
                                    CenterDisplayUpdate = true;
                                    WaterDisplayUpdate = true;
                                    return;
                                }
                            }
                        }
                        // Nothing was hit, so the context menu returns and the mode resets.
                        pb.ContextMenuStrip = ContextMenuStripPanAdapter;
                        mouse_mode = MouseMode.None;
                        pbPanAdapter_SetMouseModeCursor(mouse_mode);
                        PanaDisplayUpdate = true;
                        CenterDisplayUpdate = true;
                        WaterDisplayUpdate = true;
                    }

                }

            }
            catch (Exception) { }

        }

        /// <summary>
        /// Dragging and edge scrolling stop on any button release. A left release after a spectrum
        /// drag may start inertia scrolling, and only that mode returns to None. Other modes stay
        /// until the next hover test.
        /// </summary>
        private void pbPanAdapter_MouseUp(object sender, MouseEventArgs e)
        {
            if (sender == null) { return; }
            if (sender.GetType() != typeof(PictureBox)) { return; }
            PictureBox pb = (PictureBox)sender;

            dragging = false;

            display_cursor_x = e.X;
            display_cursor_y = e.Y;

            spec_scroll_speed = 0.0;

            if (PanaMeasure_Enabled == true)
            {
                PanaMeasure_MouseUp(sender, e);
                return;
            }

            if (e.Button == MouseButtons.Left)
            {
                if (AutoScrollInertiaOn == true && mouse_mode == MouseMode.Spectrum)
                {
                    AutoScrollStart();
                }
                autoscroll_mouse_down = false;
                if (mouse_mode == MouseMode.Spectrum)
                {
                    mouse_mode = MouseMode.None;
                    pbPanAdapter_SetMouseModeCursor(mouse_mode);
                }
            }

            PanaDisplayUpdate = true;
            CenterDisplayUpdate = true;
            WaterDisplayUpdate = true;
        }

        /// <summary>
        /// The cursor is reapplied on entry because it is set on the form, where other controls can
        /// change it.
        /// </summary>
        private void pbPanAdapter_MouseEnter(object sender, EventArgs e)
        {
            if (sender == null) { return; }
            if (sender.GetType() != typeof(PictureBox)) { return; }
            PictureBox pb = (PictureBox)sender;

            pbPanAdapter_SetMouseModeCursor(mouse_mode);
        }

        #endregion
    }
}
