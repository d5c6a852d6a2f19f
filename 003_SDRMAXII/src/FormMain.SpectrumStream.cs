/*
 * Receives spectrum frames over UDP on a background thread, turns each datagram into an array of
 * floats, and after a short settling period hands frames to PanaUpdate, which feeds the panadapter
 * and an averaged waterfall buffer and flags both displays for redraw. The receive callback and
 * the thread share new_display_data and new_display_data_rx_num. They hand off through the
 * spec_are_rx event, which the thread resets before each BeginReceive and the callback sets on
 * every exit. Mouse-wheel tuning takes its step from wheel_tune_list at WheelTuneIndex, which the
 * context menu built with that list sets. The remaining methods convert between pixels, hertz,
 * spectrum bins, dB and power, format frequencies as text, manipulate colours, draw 3D borders and
 * derive receive filter edges from a width.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Net.Sockets;
using System.Globalization;

namespace SDRMAXII
{
    public partial class FormMain : Form
    {
        #region Methods

        #region Tune wheel step size methods
        /// <summary>
        /// Builds the step table once; any later call returns at the first check, before the
        /// context menu is touched. When a menu is passed, it is cleared and filled with a bold
        /// Cancel item tagged -1, a separator, one item per step tagged with its array index and
        /// labelled by FreqToStr3 (6250 shows as 6.25KHz), and a closing separator. The item whose
        /// index equals WheelTuneIndex starts checked.
        /// </summary>
        private void InitWheelTuneList(ContextMenuStrip contextmenu)
        {
            // Step sizes affect Spectrum VFO and Rx VFO
            // >>> DO NOT REMOVE <<< as the mouse wheel scroll object only stores the menu index in its tag
            // and depends on that index to recall the associated step size in this list.
            if (wheel_tune_list != null) return;
            // 29 entries, indices 0 to 28. WheelTuneIndex and the menu tags address this array
            // directly, so reordering or removing an entry changes which step a stored index
            // selects.
            wheel_tune_list = new double[29];
            wheel_tune_list[0] = 0.1;     // Hertz
            wheel_tune_list[1] = 1.0; // Hertz
            wheel_tune_list[2] = 2.0;   // Hertz
            wheel_tune_list[3] = 5.0;  // Hertz
            wheel_tune_list[4] = 10.0; // Hertz
            wheel_tune_list[5] = 20.0; // Hertz
            wheel_tune_list[6] = 50.0; // Hertz
            wheel_tune_list[7] = 100;   // Hertz
            wheel_tune_list[8] = 200;   // Hertz
            wheel_tune_list[9] = 500;   // Hertz
            wheel_tune_list[10] = 1000;  // Hertz
            wheel_tune_list[11] = 2000;  // Hertz
            wheel_tune_list[12] = 3000;  // Hertz
            wheel_tune_list[13] = 4500;  // Hertz
            wheel_tune_list[14] = 5000;  // Hertz
            wheel_tune_list[15] = 6250;  // Hertz
            wheel_tune_list[16] = 7500;  // Hertz
            wheel_tune_list[17] = 9000;  // Hertz
            wheel_tune_list[18] = 10000; // Hertz
            wheel_tune_list[19] = 12500; // Hertz
            wheel_tune_list[20] = 15000; // Hertz
            wheel_tune_list[21] = 20000; // Hertz
            wheel_tune_list[22] = 25000; // Hertz
            wheel_tune_list[23] = 30000; // Hertz
            wheel_tune_list[24] = 50000; // Hertz
            wheel_tune_list[25] = 100000;// Hertz
            wheel_tune_list[26] = 200000;// Hertz
            wheel_tune_list[27] = 500000;// Hertz
            wheel_tune_list[28] = 1000000;// Hertz
            if (contextmenu == null) return;
            contextmenu.Items.Clear();
            ToolStripMenuItem item = null;
            item = new ToolStripMenuItem("&Cancel"); // use & to indicate shortcut key
            // Tag -1 marks the Cancel entry; the click and opening handlers both ignore negative
            // tags.
            item.Tag = -1;
            item.ForeColor = Color.LightGoldenrodYellow;
            item.Font = new Font(contextmenu.Font.Name,
                                 contextmenu.Font.Size,
                                 System.Drawing.FontStyle.Bold);
            item.MouseEnter += new EventHandler(ToolStripMenuItem_MouseEnter);
            item.MouseLeave += new EventHandler(ToolStripMenuItem_MouseLeave);
            contextmenu.Items.Add(item);
            contextmenu.Items.Add("-");
            for (int i = 0; i < wheel_tune_list.Length; ++i)
            {
                item = new ToolStripMenuItem(FreqToStr3(wheel_tune_list[i]));
                item.Tag = i;
                item.Checked = (i == this.WheelTuneIndex);
                item.ForeColor = Color.BlanchedAlmond;
                item.MouseEnter += new EventHandler(ToolStripMenuItem_MouseEnter);
                item.MouseLeave += new EventHandler(ToolStripMenuItem_MouseLeave);
                contextmenu.Items.Add(item);
            }
            contextmenu.Items.Add("-");
        }
        /// <summary>
        /// Only the sign of Delta is used, so one wheel event moves by exactly one step whatever
        /// its magnitude, and a zero Delta changes nothing. In All mode both the spectrum centre
        /// and RxVFO move; in RxVFO mode only RxVFO moves; None or any other mode ignores the
        /// event. Any move first stops auto-scroll.
        /// </summary>
        private void MouseWheelTuneEvent(object sender, MouseEventArgs e)
        {
            int t = 0;
            if (e.Delta < 0) t = -1;
            else if (e.Delta > 0) t = 1;

            MouseWheelMode m = this.MouseWheel_Mode;
            switch (m)
            {
                case MouseWheelMode.None: return;
                case MouseWheelMode.All:
                    if (t != 0)
                    {
                        this.AutoScrollStop();
                        // The step comes from wheel_tune_list at WheelTuneIndex, the index the
                        // wheel context menu sets.
                        double step1 = wheel_tune_list[this.WheelTuneIndex];
                        double freq1 = this.SpecCenterFreq + t * step1;
                        // Snaps the new value onto a multiple of the step: centre 7012345 Hz, step
                        // 1000, wheel up gives 7013345, 7013.345 rounds to 7013, so the centre
                        // becomes 7013000.
                        freq1 = Math.Round(Math.Abs(freq1 / step1)) * step1;
                        double freq2 = this.RxVFO + t * step1;
                        freq2 = Math.Round(Math.Abs(freq2 / step1)) * step1;
                        SpecCenterFreq = freq1;
                        RxVFO = freq2;
                    }
                    break;
                case MouseWheelMode.RxVFO:
                    if (t != 0)
                    {
                        this.AutoScrollStop();
                        double step2 = wheel_tune_list[this.WheelTuneIndex];
                        double freq2 = this.RxVFO + t * step2;
                        // Same snap to a multiple of the step; Math.Round sends an exact half to
                        // the even multiple.
                        freq2 = Math.Round(freq2 / step2) * step2;
                        RxVFO = freq2;
                    }
                    break;
                default: return;
            }
        }
        /// <summary>
        /// Applies a chosen step by storing the item's Tag as WheelTuneIndex. Cancel, matched by
        /// its lower-cased text or its -1 tag, non-integer tags and indices outside wheel_tune_list
        /// all leave the index unchanged.
        /// </summary>
        private void MouseWheelContextStripItemClicked(object sender,
                                                       ToolStripItemClickedEventArgs e)
        {
            if (this.wheel_tune_list == null) return;
            String s = e.ClickedItem.ToString().ToLower();
            if (s == "&cancel") return;
            if (!(e.ClickedItem.Tag is int)) return;
            int idx = (int)e.ClickedItem.Tag;
            if (idx < 0) return;
            if (idx >= this.wheel_tune_list.Length) return;
            this.WheelTuneIndex = idx;
        }
        /// <summary>
        /// Re-syncs the check marks with the current WheelTuneIndex each time the menu opens. The
        /// exact-type tests skip a sender that is not a plain ContextMenuStrip and items that are
        /// not plain ToolStripMenuItems, such as the separators.
        /// </summary>
        private void MouseWheelContextStripOpening(object sender, CancelEventArgs e)
        {
            if (sender == null) return;
            if (sender.GetType() != typeof(System.Windows.Forms.ContextMenuStrip))
                return;
            ContextMenuStrip cms = (ContextMenuStrip)sender;
            for (int i = 0; i < cms.Items.Count; ++i)
            {
                if (cms.Items[i].GetType() != typeof(System.Windows.Forms.ToolStripMenuItem))
                    continue;
                ToolStripMenuItem tsmi = (ToolStripMenuItem)cms.Items[i];
                // The cast relies on every menu item carrying an int tag, which InitWheelTuneList
                // gives each item it adds; the negative tag keeps Cancel unchecked.
                if ((int)tsmi.Tag < 0) continue;
                tsmi.Checked = ((int)tsmi.Tag == this.WheelTuneIndex);
            }
        }
        #endregion

        #region Server communication methods
        /// <summary>
        /// Runs SpectrumUpdateProcess on a background thread, so it does not keep the process alive
        /// on exit. Its loop runs while spec_thread_go stays true, so clearing that flag ends it.
        /// The return value is the flag just set.
        /// </summary>
        private bool StartSpectrumThread()
        {
            spec_thread_go = true;
            specThread = new Thread(SpectrumUpdateProcess);
            specThread.Name = "Spectrum Thread";
            specThread.Priority = System.Threading.ThreadPriority.Normal;
            specThread.IsBackground = true;
            specThread.Start();
            return spec_thread_go;
        }
        /// <summary>
        /// Called from the spectrum thread once a frame has passed the skip logic. It runs the
        /// noise floor and averaging filters, picks the filtered or raw frame, flags the panadapter
        /// for redraw, and sums frames into new_waterfall_data_average until _WaterfallAverageCount
        /// have been added, then publishes their mean in new_waterfall_data.
        /// </summary>
        private void PanaUpdate()
        {
            if (new_display_data == null) return;   // we do not have any spectrum data yet

            // do the noisefloor filter rolling average update
            DoNoiseFloorFilter();
            DoSpectrumAverageFilter();

            float[] pdata = new_display_data;
            // With NoiseFloorFilter on, the filtered buffer is drawn instead; it may still be
            // null, which the next check covers.
            if (NoiseFloorFilter) pdata = this.filtered_display_data;
            if (pdata == null) return;
            if(!PanaDisplayUpdate) pbPana.Invalidate();     // flag the pana display for redraw
            // A missing accumulator or a change in frame length restarts the sum from this frame
            // with a count of 1, so frames of different sizes are never added together.
            if (new_waterfall_data_average == null ||
                new_waterfall_data_average.Length != pdata.Length)
            {
                new_waterfall_data_average = (float[])pdata.Clone();
                new_waterfall_data_average_count = 1;
            }
            else // do the rolling adder
            {
                for (int i = 0; i < pdata.Length; ++i)
                    new_waterfall_data_average[i] = new_waterfall_data_average[i] + pdata[i];
                ++new_waterfall_data_average_count;
            }
            // waterfall averaging
            if (new_waterfall_data_average_count >= this._WaterfallAverageCount &&
                pbWater.Height > 0 && new_waterfall_data_average != null) // finished accumulating spectra, prepare to divide
            {
                // Example with _WaterfallAverageCount 3: frame one is cloned (count 1), frames two
                // and three are added (count 3), the count meets the limit and the sum divided by
                // 3 becomes new_waterfall_data. While the waterfall has zero height the sum keeps
                // growing without being published.
                if (new_waterfall_data == null)
                    new_waterfall_data = (float[])new_waterfall_data_average.Clone();
                else lock (new_waterfall_data)
                {
                    // The lock is taken on the array instance held before this line, then the
                    // field is pointed at a fresh copy of the sum.
                    new_waterfall_data = (float[])new_waterfall_data_average.Clone();
                    if (new_waterfall_data_average_count > 1)
                    {
                        for (int i = 0; i < new_waterfall_data.Length; ++i)
                            new_waterfall_data[i] = new_waterfall_data[i] / new_waterfall_data_average_count;
                    }
                    new_waterfall_data_rx_num = new_display_data_rx_num; // remember which rx spectrum the data is valid for
                }
                // Clearing the accumulator makes the next frame start a new sum through the clone
                // branch above.
                new_waterfall_data_average_count = 0;
                new_waterfall_data_average = null;
                if (!WaterDisplayUpdate) pbWater.Invalidate(); // flag waterfall display for redraw
            }
        }
        /// <summary>
        /// Completes the BeginReceive issued by SpectrumUpdateProcess. On an exception or no data,
        /// new_display_data_rx_num becomes -1, which the thread treats like a receiver change,
        /// restarting its frame skipping, and the event is still set so the waiting thread wakes.
        /// </summary>
        private void RcvSpecThreadCallback(IAsyncResult ar)
        {
            byte[] receiveBytes = null;
            UdpClient u;
            try
            {
                u = (UdpClient)ar.AsyncState;
                // sep receives the sender's endpoint.
                receiveBytes = u.EndReceive(ar, ref sep);
            }
            catch (System.Exception)
            {
                this.new_display_data_rx_num = -1;
                this.spec_are_rx.Set();
                return;
            }
            if (receiveBytes == null)
            {
                this.new_display_data_rx_num = -1;
                this.spec_are_rx.Set();
                return;
            }
            // counter for bytes per second
            spec_stream_bytes_per_sec_tmp += receiveBytes.Length;
            spec_stream_packets_rxed += 1;

            // Copy out the bytes to new output format (array of floats)
            float[] new_frame = new float[receiveBytes.Length / 4];
            // Each group of 4 bytes becomes one float in the machine's byte order; a trailing
            // partial group is dropped, so 4098 bytes give 1024 values.
            int k = 0;
            for (int i = 0; k < new_frame.Length; ++k, i += 4)
                new_frame[k] = BitConverter.ToSingle(receiveBytes, i);

            // try to do a quick lock and copy if possible
            if (this.new_display_data != null)
                lock (this.new_display_data)
                {
                    // The frame is tagged with the ReceiverIndex current when it arrives, which
                    // the thread compares against the previous frame to detect receiver switches.
                    this.new_display_data_rx_num = ReceiverIndex;
                    new_display_data = (float[])new_frame.Clone();
                }
            else
            {
                this.new_display_data_rx_num = ReceiverIndex;
                new_display_data = (float[])new_frame.Clone();
            }
            this.spec_are_rx.Set();
            return;
        }
        /// <summary>
        /// Thread body: opens the UDP listener, then loops polling for data, refreshing the
        /// bytes-per-second figure once a second and reopening the socket when the port changes.
        /// When a datagram is queued it starts an asynchronous receive and waits up to 10 ms for
        /// the callback to signal.
        /// </summary>
        private void SpectrumUpdateProcess()
        {
            // Frame skipping: a frame whose receiver number is negative, differs from the last
            // one, or arrives while ChangingReceiver is set resets the counter to 2 and is not
            // drawn. The next two matching frames only count down, and the third and later ones go
            // to PanaUpdate when not Loading and in RunMode. Starting at -1 makes the first valid
            // frame count as a change.
            int prev_new_display_data_rx_num = -1;
            int display_data_update_wait_frames_remaining = 2;
            // These variables ensure when we change receiver, we skip two frames,
            // to allow buffers to clear.
            try
            {
                // If opening the socket fails, spec_subscriber stays null and the loop only sleeps
                // until _ServerSpecPort differs from the port tried, which triggers a new attempt.
                spec_subscriber_current_port = this.ServerSpecPort;
                spec_subscriber = new UdpClient(spec_subscriber_current_port);
            }
            catch (System.Exception ex)
            {
                Console.WriteLine("Spectrum stream thread: " + ex.Message);
            }
            // Created before the loop because both the loop and the receive callback use it.
            spec_are_rx = new AutoResetEvent(false);
            spec_stopwatch.Start();
            while (spec_thread_go)
            {
                if (spec_stopwatch != null && spec_stopwatch.ElapsedMilliseconds >= 1000) //1000 milliseconds = 1 second
                {
                    spec_stopwatch.Reset();
                    spec_stopwatch.Start();

                    // Publishes the byte count the callback accumulated over the last second and
                    // starts a new count.
                    spec_stream_bytes_per_sec = spec_stream_bytes_per_sec_tmp;
                    spec_stream_bytes_per_sec_tmp = 0;
                }
                // A port change closes the old client and opens one on the new port; a failure is
                // logged and leaves spec_subscriber null until the port changes again.
                if (spec_subscriber_current_port != this._ServerSpecPort)
                {
                    try
                    {
                        if (spec_subscriber != null) spec_subscriber.Close();
                        spec_subscriber = null;
                        spec_subscriber_current_port = this._ServerSpecPort;
                        spec_subscriber = new UdpClient(spec_subscriber_current_port);
                    }
                    catch (System.Exception ex)
                    {
                        Console.WriteLine("Spectrum stream thread: " + ex.Message);
                    }
                }
                // Polls every 10 ms when there is no socket or no queued datagram, rather than
                // blocking in a receive.
                if (spec_subscriber == null || spec_subscriber.Available <= 0)
                {
                    Thread.Sleep(10);
                }
                else
                {
                    try
                    {
                        // Reset before starting the receive so a signal left from an earlier frame
                        // is not taken as this one.
                        spec_are_rx.Reset();

                        // read next buffer from network
                        spec_subscriber.BeginReceive(new AsyncCallback(RcvSpecThreadCallback),
                                                     spec_subscriber);
                    }
                    catch (System.Exception ex)
                    {
                        // A failed BeginReceive is logged, then the loop backs off 10 ms and tries
                        // again.
                        Console.WriteLine(ex.Message);
                        System.Threading.Thread.Sleep(10);
                        continue;
                    }
                    // wait for the spectrum frame to arrive
                    if (spec_are_rx.WaitOne(10))
                    {
                        // At this point, we know a new spectrum frame arrived
                        // We go into different logic depending on whether the receiver number changed
                        if (ChangingReceiver || new_display_data_rx_num < 0 || new_display_data_rx_num != prev_new_display_data_rx_num)
                        {
                            // This is now the start of skipping logic when receiver number changes, we should remember the new receiver number received
                            // and then we can proceed to skip a few spectrum frames to allow network and software buffers to clear.
                            prev_new_display_data_rx_num = new_display_data_rx_num;

                            // We should now reset the skip counter since the receiver has changed.
                            display_data_update_wait_frames_remaining = 2;
                        }
                        else
                        {
                            //
                            // Receiver numbers are still the same, we should now check for how many skips we have left.
                            //

                            if (display_data_update_wait_frames_remaining > 0)
                            {
                                // we still got some more skipping left to do
                                --display_data_update_wait_frames_remaining;
                            }
                            else if(!Loading && RunMode)
                            {
                                // we have finished the skipping of frames at this point and we can proceed to update the
                                // pana and waterfall displays because the receiver number did not change.
                                PanaUpdate();
                            }
                        }
                    }

                    // Yields the rest of the time slice after each handled datagram before polling
                    // again.
                    Thread.Sleep(0);
                }
            }
        }
        #endregion

        #region Spectrum and pan methods
        // This computes the "Peak Hold" data for a passed span
        private void UpdateSpectrumPeakHold()
        {
            // Keeps a per-bin peak of pana_spectrum_data in peak_data; nothing happens with no
            // data or outside RunMode. When either buffer is missing or shorter than the data, it
            // is reallocated, both are seeded from the current frame with zero hold, and the call
            // returns without decaying. The buffers only grow, so a shorter frame uses their first
            // k entries.
            bool resize = false;
            if (pana_spectrum_data == null) return;
            if (pana_spectrum_data.Length <= 0) return;
            if (!RunMode) return;
            int k = pana_spectrum_data.Length;
            int span_low_limit = rx_display_low_limit;
            int span_high_limit = rx_display_high_limit;
            int cspan_low = (int)((ServerSpecBlockSize >> 1) + (float)(span_low_limit / ServerSpecSampleRate) * ServerSpecBlockSize);
            int cspan_size = (int)((span_high_limit - span_low_limit) * (ServerSpecBlockSize / ServerSpecSampleRate));
            if (cspan_low < 0) cspan_low += ServerSpecBlockSize;
            if (cspan_size - cspan_low > ServerSpecBlockSize + 1) cspan_size = ServerSpecBlockSize - cspan_low;
            if (peak_data == null)
            {
                peak_data = new float[k];
                resize = true;
            }
            if (peak_data.Length < k)
            {
                peak_data = new float[k];
                resize = true;
            }
            if (peak_data_hold_count == null)
            {
                peak_data_hold_count = new int[peak_data.Length];
                resize = true;
            }
            if (peak_data_hold_count.Length < peak_data.Length)
            {
                peak_data_hold_count = new int[peak_data.Length];
                resize = true;
            }
            if (resize)
            {
                for (int i = 0; i < k; ++i)
                {
                    peak_data[i] = pana_spectrum_data[i];
                    peak_data_hold_count[i] = 0;
                }
                return;
            }
            for (int i = 0; i < k; ++i)
            {
                float d = pana_spectrum_data[i];
                // A bin at or above its stored peak becomes the new peak and restarts its hold at
                // PeakHoldTime calls; otherwise the hold counts down by one per call, and once it
                // reaches zero the peak decays.
                if (peak_data[i] <= d)
                {
                    //this is a new peak
                    peak_data[i] = d;
                    peak_data_hold_count[i] = this.PeakHoldTime;
                }
                else if (peak_data_hold_count[i] > 0)
                {
                    --peak_data_hold_count[i];
                }
                else
                {
                    //it fell so decay it with peak_data_fall_coeff until it hits current data
                    float fallval = peak_data[i];
                    // Decay blends 0.3 of the current value with peak_data_fall_coeff of the old
                    // peak and never drops below the current value: peak -50, current -80,
                    // coefficient 0.7 gives -24 + -35 = -59.
                    fallval = (pana_spectrum_data[i] * 0.3f) + (fallval * peak_data_fall_coeff);
                    if (fallval < d) fallval = d;
                    peak_data[i] = fallval;
                }
            }
            return;
        }
        #endregion

        #region Utility methods
        public int sign(double d)
        {
            if (d > 0) return 1;
            if (d < 0) return -1;
            return 0;
        }
        public double sqr(double d)
        {
            return d * d;
        }
        /// <summary>
        /// sqr_scale and asqr_scale invert each other: scale 2, value 3 gives 18, and asqr_scale(2,
        /// 18) gives 3.
        /// </summary>
        public double sqr_scale(double scale, double value) { return sqr(value) * scale; }
        public double asqr_scale(double scale, double value) { return Math.Sqrt(value / scale); }
        /// <summary>
        /// log_scale and alog_scale invert each other: scale 10, value 2 gives 99, and
        /// alog_scale(10, 99) gives 2.
        /// </summary>
        public double log_scale(double scale, double value) { return Math.Pow(scale, value) - 1; }
        public double alog_scale(double scale, double value) { return Math.Log10(value + 1) / Math.Log10(scale); }
        /// <summary>
        /// Rounds to whole hertz, picks the largest unit in which the value is at least 1, writes
        /// the number with invariant formatting and appends that unit's suffix only if its flag is
        /// set: 12500 with add_kHz gives 12.5kHz, without it 12.5. Negative input gets a leading
        /// minus.
        /// </summary>
        public string FreqToStr1(double freq, bool add_Hz, bool add_kHz, bool add_MHz, bool add_GHz)
        {
            string output = "";
            if (freq < 0) output = "-";
            double f = Math.Abs(Math.Round(freq));
            if (f < 1000)
            {
                output = output + f.ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
                if (add_Hz) output = output + "Hz";
            }
            else if (f < 1000000)
            {
                output = output + (f / 1000.0).ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
                if (add_kHz) output = output + "kHz";
            }
            else if (f < 1000000000)
            {
                output = output + (f / 1000000.0).ToString(System.Globalization.NumberFormatInfo.InvariantInfo);
                if (add_MHz) output = output + "MHz";
            }
            else
            {
                output = output + ((f / 1000000000.0).ToString(System.Globalization.NumberFormatInfo.InvariantInfo));
                if (add_GHz) output = output + "GHz";
            }
            return output;
        }
        public string FreqToStr2(double freq)
        {
            // EX: freq = 3459678.34567 Hz
            // Info String Format: "3.459.678.3MHz"
            string output = "";
            string tmp1 = "";
            string tmp2 = "";
            string tmp3 = "";
            if (freq < 0) output = "-";
            freq = Math.Abs(freq);
            ulong f = (ulong)Math.Floor(freq);
            // rem holds thousandths of a hertz, and rem / 100 keeps only the tenths digit by
            // truncation: a fraction of 0.34567 gives rem 346 and a tenths digit of 3.
            uint rem = (uint)Math.Round((freq - f) * 1000.0);
            uint GHz = (uint)(f / 1000000000uL);
            uint MHz = (uint)((f % 1000000000uL) / 1000000);
            uint kHz = (uint)((f % 1000000uL) / 1000);
            uint Hz = (uint)(f % 1000uL);
            uint rem_fraction = rem / 100;
            tmp1 = output;

            if (GHz > 0)
            {
                tmp1 += GHz.ToString("0") + System.Globalization.NumberFormatInfo.InvariantInfo.NumberGroupSeparator;
                tmp2 = MHz.ToString("000");
            }
            else
            {
                tmp2 = MHz.ToString("0");
            }
            tmp2 = tmp2 + System.Globalization.NumberFormatInfo.InvariantInfo.NumberDecimalSeparator
                 + kHz.ToString("000");
            tmp3 = Hz.ToString("000") + System.Globalization.NumberFormatInfo.InvariantInfo.NumberDecimalSeparator
                 + rem_fraction.ToString("0");
            return tmp1 + tmp2 + System.Globalization.NumberFormatInfo.InvariantInfo.NumberDecimalSeparator + tmp3 + "MHz";
        }
        /// <summary>
        /// Like FreqToStr1 with the suffix always added, but rounding to a tenth of a hertz and
        /// writing KHz with a capital K: 0.1 gives 0.1Hz, 6250 gives 6.25KHz, 1000000 gives 1MHz.
        /// The wheel step menu labels come from here.
        /// </summary>
        public string FreqToStr3(double freq)
        {
            string output = "";
            if (freq < 0) output = "-";
            double f = Math.Abs(Math.Round(freq / 0.1) * 0.1);
            if (f < 1000)
            {
                output = output + f.ToString(System.Globalization.NumberFormatInfo.InvariantInfo) + "Hz";
            }
            else if (f < 1000000)
            {
                output = output + (f / 1000.0).ToString(System.Globalization.NumberFormatInfo.InvariantInfo) + "KHz";
            }
            else if (f < 1000000000)
            {
                output = output + (f / 1000000.0).ToString(System.Globalization.NumberFormatInfo.InvariantInfo) + "MHz";
            }
            else
            {
                output = output + ((f / 1000000000.0).ToString(System.Globalization.NumberFormatInfo.InvariantInfo)) + "GHz";
            }
            return output;
        }
        /// <summary>
        /// Maps a panadapter x coordinate linearly onto rx_display_low_limit to
        /// rx_display_high_limit: with -24000 to 24000 and a 480-pixel width, x 240 gives 0 Hz and
        /// x 0 gives -24000. Coordinates outside the control map beyond the limits.
        /// </summary>
        private double PixelToHz(double x)
        {
            int spec_low = rx_display_low_limit;
            int spec_high = rx_display_high_limit;
            int delta = spec_high - spec_low;
            double freq = (double)(spec_low + ((double)x / pbPana.Width) * delta);
            return freq;
        }
        /// <summary>
        /// Inverse of PixelToHz, rounded to the nearest pixel; a zero-width display range returns
        /// the centre pixel, and frequencies outside the range give pixels outside the control.
        /// </summary>
        private int HzToPixel(double freq)
        {
            int spec_low = rx_display_low_limit;
            int spec_high = rx_display_high_limit;
            int delta = spec_high - spec_low;
            if (delta == 0) return pbPana.Width / 2;
            int pixel = (int)Math.Round((double)(freq - spec_low) / delta * pbPana.Width);
            return pixel;
        }
        /// <summary>
        /// Linear map from a y coordinate to dB: y 0 is SpectrumGridMaximum and y equal to the
        /// panel height is SpectrumGridMinimum.
        /// </summary>
        private float PixelTodB(float y)
        {
            float dBm = (float)((double)this.SpectrumGridMaximum - (double)y
                                * (this.SpectrumGridMaximum - this.SpectrumGridMinimum)
                                / pbPana.Height);
            return dBm;
        }
        /// <summary>
        /// Maps a frequency to a bin of pana_spectrum_data, with the middle bin at _SpecCenterFreq
        /// and the whole array spanning _ServerSpecSampleRate: with 4096 bins at 192000, centre +
        /// 48000 Hz is 0.25 of the rate and gives bin 2048 + 1024 = 3072. Returns -1 with no data
        /// or when the index falls outside the array.
        /// </summary>
        private int HzToSpecIdx(double freq)
        {
            if (pana_spectrum_data == null) return -1;
            if (pana_spectrum_data.Length <= 0) return -1;
            double tmp1 = ((double)(freq - this._SpecCenterFreq)
                        / this._ServerSpecSampleRate);
            double idxf = (double)(pana_spectrum_data.Length / 2)
                        + (double)pana_spectrum_data.Length * tmp1;
            int idx = (int)Math.Round(idxf);
            if (idx < 0) return -1;
            if (idx >= pana_spectrum_data.Length) return -1;
            return idx;
        }
        /// <summary>
        /// Inverse of PixelTodB: with grid maximum -20, minimum -140 and height 240, -80 dB gives
        /// 60 * 240 / 120 = pixel 120.
        /// </summary>
        private float dBToPixel(float dB)
        {
            float pixel = (float)(this.SpectrumGridMaximum - dB)
                        * pbPana.Height
                        / (SpectrumGridMaximum - SpectrumGridMinimum);
            return pixel;
        }
        /// <summary>
        /// 0 dBm gives 0.001 W and 30 dBm gives 1 W.
        /// </summary>
        public double dBm_2_Watts(double dBm)
        {
            // 10 * log10(W/1 mW) = dBm
            return Math.Pow(10.0, (dBm - 30.0) / 10.0);
        }
        public double Watts_2_dBm(double watts)
        {
            // Clamping to 1e-31 W keeps Log10 finite for zero or negative input, so the lowest
            // result is -280 dBm.
            if (watts < 1e-31) watts = 1e-31;
            return 10.0 * Math.Log10(watts) + 30.0;
        }
        /// <summary>
        /// Example: 0 dBm into 50 ohms is 0.001 W, and sqrt(0.05) gives about 0.224 Vrms.
        /// </summary>
        public double dBm_2_RMSVolts(double dBm, double impedance) // Vrms
        {
            // P = Vrms^2 / Z   = voltage ^ 2 / impedance = Watts
            // Vrms = sqrt(P * Z) = voltage_RMS = sqrt(Watts * impedance)
            return Math.Sqrt(dBm_2_Watts(dBm) * impedance);
        }
        public double RMSVolts_2_dBm(double volts, double impedance)
        {
            // P = Vrms^2 / Z   = voltage ^ 2 / impedance = Watts
            // dBm = 10 * log10(Watts / 1 mW)
            return Watts_2_dBm((volts * volts) / impedance);
        }
        /// <summary>
        /// Packs alpha, red, green and blue into one 32-bit value with alpha in the top byte;
        /// UIntToColour unpacks the same layout.
        /// </summary>
        private uint ColourToUInt(Color colour)
        {
            return (uint)((colour.A << 24) |
                          (colour.R << 16) | 
                          (colour.G << 8) | 
                          (colour.B << 0));
        }
        private Color UIntToColour(uint colour)
        {
            uint A = (colour & 0xff000000) >> 24;
            uint R = (colour & 0x00ff0000) >> 16;
            uint G = (colour & 0x0000ff00) >> 8;
            uint B = (colour & 0x000000ff);
            return Color.FromArgb((int)A, (int)R, (int)G, (int)B);
        }
        /// <summary>
        /// Shifts each channel by amount and clamps to 0 to 255; the result is opaque whatever the
        /// input alpha.
        /// </summary>
        public Color ChangeColour(Color Colour, int amount)
        {
            int Red = Colour.R + amount;
            int Green = Colour.G + amount;
            int Blue = Colour.B + amount;

            if (Red < 0) Red = 0;
            else if (Red > 255) Red = 255;
            if (Green < 0) Green = 0;
            else if (Green > 255) Green = 255;
            if (Blue < 0) Blue = 0;
            else if (Blue > 255) Blue = 255;
            return Color.FromArgb((int)Red, (int)Green, (int)Blue);
        }
        /// <summary>
        /// Scales each channel and clamps: red 200 times 1.4 is 280 and becomes 255. The result is
        /// opaque.
        /// </summary>
        public Color ChangeColour(Color Colour, float scale_amount)
        {
            int Red = (int)Math.Round(Colour.R * scale_amount);
            int Green = (int)Math.Round(Colour.G * scale_amount);
            int Blue = (int)Math.Round(Colour.B * scale_amount);

            if (Red < 0) Red = 0;
            else if (Red > 255) Red = 255;
            if (Green < 0) Green = 0;
            else if (Green > 255) Green = 255;
            if (Blue < 0) Blue = 0;
            else if (Blue > 255) Blue = 255;
            return Color.FromArgb((int)Red, (int)Green, (int)Blue);
        }
        /// <summary>
        /// Channel-wise average with integer truncation and an opaque result: red 100 and 201 give
        /// 150.
        /// </summary>
        public Color MidColour(Color Colour1, Color Colour2)
        {
            int Red = (Colour1.R + Colour2.R) / 2;
            int Green = (Colour1.G + Colour2.G) / 2;
            int Blue = (Colour1.B + Colour2.B) / 2;
            return Color.FromArgb((int)Red, (int)Green, (int)Blue);
        }
        /// <summary>
        /// Draws BorderWidth nested outlines, each one pixel further in, with the top and left
        /// edges in DarkColour and the right and bottom edges in LightColour. Also sets the
        /// Graphics object's interpolation and smoothing modes to their defaults.
        /// </summary>
        public void Draw3DBorderRectangle(Graphics g,
                                          int X1, int Y1,
                                          int X2, int Y2,
                                          int BorderWidth,
                                          Color DarkColour, Color LightColour)
        {
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.Default;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
            for (int i = 0; i < BorderWidth; ++i)
            {
                g.DrawLine(new Pen(DarkColour), X1 + i, Y1 + i, X2 - i, Y1 + i); 
                g.DrawLine(new Pen(DarkColour), X1 + i, Y1 + i, X1 + i, Y2 - i);
                g.DrawLine(new Pen(LightColour), X2 - i, Y1 + i + 1, X2 - i, Y2 - i); 
                g.DrawLine(new Pen(LightColour), X2 - i, Y2 - i, X1 + i, Y2 - i);
            }
        }
        /// <summary>
        /// Draws two rings: the outer one inset by OuterMarginSize, and an inner one a further
        /// OuterBorderSize + InnerMarginSize in, with the dark and light colours swapped. Example:
        /// outer margin 2, outer border 3 and inner margin 1 put the inner ring 6 pixels inside the
        /// given bounds.
        /// </summary>
        public void Draw3DBorder(Graphics g,
                                 int X1, int Y1,
                                 int X2, int Y2,
                                 int OuterMarginSize, int OuterBorderSize,
                                 int InnerMarginSize, int InnerBorderSize,
                                 Color DarkColour, Color LightColour)
        {
            Draw3DBorderRectangle(g,
                                  X1 + OuterMarginSize, Y1 + OuterMarginSize,
                                  X2 - OuterMarginSize, Y2 - OuterMarginSize,
                                  OuterBorderSize,
                                  DarkColour, LightColour);
            Draw3DBorderRectangle(g,
                                  X1 + OuterMarginSize + OuterBorderSize + InnerMarginSize,
                                  Y1 + OuterMarginSize + OuterBorderSize + InnerMarginSize,
                                  X2 - OuterMarginSize - OuterBorderSize - InnerMarginSize,
                                  Y2 - OuterMarginSize - OuterBorderSize - InnerMarginSize,
                                  InnerBorderSize,
                                  LightColour, DarkColour);
        }
        /// <summary>
        /// Without an image, the border is drawn straight onto the control's surface through
        /// CreateGraphics, so the control's next repaint can paint over it. With an image, the
        /// image is stretched into a 24 bpp bitmap of the control's size, the border is drawn on
        /// top, and a copy is set as BackgroundImage. The shades are the colour scaled by 0.85 and
        /// 1.4.
        /// </summary>
        public void Draw3DBorder(Control control, Color colour,
                                 int border_width, Image image)
        {
            if (control == null) return;
            if (control.Width <= 0 || control.Height <= 0) return;
            Graphics g;
            Color LC, DC;

            if (image == null)
            {
                g = control.CreateGraphics();
                DC = Color.Black;
                LC = Color.Black;
                // Scaling black leaves it black, so two fixed dark greys are used for the shades
                // instead.
                if (colour == Color.Black)
                {
                    DC = Color.FromArgb(30, 30, 30);
                    LC = Color.FromArgb(60, 60, 60);
                }
                else
                {
                    DC = this.ChangeColour(colour, (float)0.85);
                    LC = this.ChangeColour(colour, (float)1.4);
                }
                Draw3DBorderRectangle(g,
                                      control.ClientRectangle.Left,
                                      control.ClientRectangle.Top,
                                      control.ClientRectangle.Right,
                                      control.ClientRectangle.Bottom,
                                      border_width, DC, LC);
                g.Dispose(); g = null;
                return;
            }
            Bitmap b = new Bitmap(control.Width, control.Height,
                                System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            Graphics g1 = Graphics.FromImage(b);
            try
            {
                g1.DrawImage(image, 0, 0, control.Width, control.Height);
            }
            finally { if (g1 != null) g1.Dispose(); }
            DC = this.ChangeColour(colour, (float)0.85);
            LC = this.ChangeColour(colour, (float)1.4);
            Graphics g2 = Graphics.FromImage(b);
            try
            {
                Draw3DBorderRectangle(g2,
                                      control.ClientRectangle.Left,
                                      control.ClientRectangle.Top,
                                      control.ClientRectangle.Right,
                                      control.ClientRectangle.Bottom,
                                      border_width, DC, LC);
            }
            finally
            {
                if (g2 != null) g2.Dispose();
            }
            // A copy is assigned so the local bitmap can be disposed right after.
            control.BackgroundImage = (Image)((Bitmap)b.Clone());
            b.Dispose(); b = null;
        }
        /// <summary>
        /// Follows the control overload of Draw3DBorder but draws only full-width bands:
        /// border_width lines at the top in the dark shade and at the bottom in the light shade.
        /// </summary>
        public void Draw3DBorderTopBottom(Control control, Color colour,
                                          int border_width, Image image)
        {
            if (control == null) return;
            if (control.Width <= 0 || control.Height <= 0) return;
            Graphics g;
            Color LC, DC;

            if (image == null)
            {
                g = control.CreateGraphics();
                DC = Color.Black;
                LC = Color.Black;
                if (colour == Color.Black)
                {
                    DC = Color.FromArgb(30, 30, 30);
                    LC = Color.FromArgb(60, 60, 60);
                }
                else
                {
                    DC = this.ChangeColour(colour, (float)0.85);
                    LC = this.ChangeColour(colour, (float)1.4);
                }

                int X1 = control.ClientRectangle.Left;
                int Y1 = control.ClientRectangle.Top;
                int X2 = control.ClientRectangle.Right;
                int Y2 = control.ClientRectangle.Bottom;
                for (int i = 0; i < border_width; ++i)
                {
                    g.DrawLine(new Pen(DC), X1, Y1 + i, X2, Y1 + i); 
                    g.DrawLine(new Pen(LC), X2, Y2 - i, X1, Y2 - i);
                }
                g.Dispose(); g = null;
                return;
            }
            // 32 bpp: Mono shows a 24 bpp background image black.
            Bitmap b = new Bitmap(control.Width, control.Height,
                                System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            Graphics g1 = Graphics.FromImage(b);
            try
            {
                g1.DrawImage(image, 0, 0, control.Width, control.Height);
            }
            finally { if (g1 != null) g1.Dispose(); }
            DC = this.ChangeColour(colour, (float)0.85);
            LC = this.ChangeColour(colour, (float)1.4);
            Graphics g2 = Graphics.FromImage(b);
            try
            {
                int X1 = control.ClientRectangle.Left;
                int Y1 = control.ClientRectangle.Top;
                int X2 = control.ClientRectangle.Right;
                int Y2 = control.ClientRectangle.Bottom;
                for (int i = 0; i < border_width; ++i)
                {
                    g2.DrawLine(new Pen(DC), X1, Y1 + i, X2, Y1 + i); 
                    g2.DrawLine(new Pen(LC), X2, Y2 - i, X1, Y2 - i);
                }
            }
            finally
            {
                if (g2 != null) g2.Dispose();
            }
            control.BackgroundImage = (Image)((Bitmap)b.Clone());
            b.Dispose(); b = null;
        }

        public string ModulationModeText(SDRMAXII.ModulationMode mod_mode)
        {
            switch (mod_mode)
            {
                // AM and SAM get an a suffix when Auto_AM_SAM is set, as in AMa; modes not listed
                // show ???.
                case ModulationMode.AM: if (this.Auto_AM_SAM) return "AMa"; return "AM";
                case ModulationMode.SAM: if (this.Auto_AM_SAM) return "SAMa"; return "SAM";
                case ModulationMode.LSB:   return "LSB";
                case ModulationMode.USB:   return "USB";
                case ModulationMode.DSB:   return "DSB";
                case ModulationMode.CWL:   return "CWL";
                case ModulationMode.CWU:   return "CWU";
                case ModulationMode.FMN:   return "FMN";
                case ModulationMode.DIGU:  return "DIGU";
                case ModulationMode.DIGL:  return "DIGL";
                case ModulationMode.DRM:   return "DRM";
                case ModulationMode.DRM12K: return "DRM12K";
                case ModulationMode.SPEC:  return "SPEC";
                default: return "???";
            }
        }
        /// <summary>
        /// Turns a single width into receive filter edges for the current mode: symmetric modes get
        /// -value to value, USB and DIGU 10 to value, LSB and DIGL -value to -10, and SPEC the
        /// display limits. The sign of value is dropped, and a mode not listed changes nothing.
        /// </summary>
        public void FilterChange(int value)
        {
            value = Math.Abs(value);
            int low_filter_edge = 0;
            int high_filter_edge = 0;
            switch (this.ModulationMode)
            {
                case ModulationMode.AM:
                case ModulationMode.SAM:
                case ModulationMode.FMN:
                case ModulationMode.DSB:
                case ModulationMode.CWL:
                case ModulationMode.CWU:
                case ModulationMode.DRM:
                case ModulationMode.DRM12K:
                    high_filter_edge = value;
                    low_filter_edge = 0 - value;
                    break;
                case ModulationMode.USB:
                case ModulationMode.DIGU:
                    high_filter_edge = value;
                    low_filter_edge = 10;
                    break;
                case ModulationMode.LSB:
                case ModulationMode.DIGL:
                    high_filter_edge = -10;
                    low_filter_edge = 0 - value;
                    break;
                case ModulationMode.SPEC:
                    high_filter_edge = this.rx_display_high_limit;
                    low_filter_edge = this.rx_display_low_limit;
                    break;
                default:
                    return;
            }
            // Clamps low to -20000 to 19990 and keeps high at least 10 above low and at most
            // 20000. LSB with value 5 gives low -5 and high -10, so high is raised to 5; USB with
            // 2700 gives 10 to 2700.
            if (low_filter_edge < -20000) low_filter_edge = -20000;
            if (low_filter_edge > 19990) low_filter_edge = 19990;
            if (high_filter_edge < low_filter_edge + 10) high_filter_edge = low_filter_edge + 10;
            if (high_filter_edge > 20000) high_filter_edge = 20000;
            // Each edge property is set only when its value differs from the stored field.
            if (this._MainRxFilterLow != low_filter_edge) MainRxFilterLow = low_filter_edge;
            if (this._MainRxFilterHigh != high_filter_edge) MainRxFilterHigh = high_filter_edge;
        }
        #endregion
        #endregion
    }
}
