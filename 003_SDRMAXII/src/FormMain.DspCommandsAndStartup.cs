/*
 * Adds to the main form the commands that push DSP, audio, squelch and display settings to the
 * server, the startup of a local server process, the moving average over spectrum frames, a
 * background clock thread, and the constructor-time setup. Each Send method formats a
 * "w:name[value]" command, passes it to SendCommand with a reply timeout, and reports success only
 * when the reply, lowercased, is exactly "ok;". The local server start is reached through
 * ShowServerError and ends with either Program.Restart or Program.Quit. The clock thread counts
 * down Auto_AM_SAM_Timer and marshals the AM to SAM switch onto the UI thread. MainFormConstructor
 * loads the saved GUILocalSettings and copies them into form properties.
 */
namespace SDRMAXII
{
    using System;
    using System.Diagnostics;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.Net;
    using System.Reflection;
    using System.Threading;
    using System.Windows.Forms;

    public partial class FormMain : Form
    {
        /// <summary>
        /// Sends "w:anf[1]" or "w:anf[0]" and waits up to 500 ms for the reply; any reply other
        /// than "ok;" in any letter case gives false.
        /// </summary>
        public bool SendANF(bool value)
        {
            string s;
            if (value)
            {
                s = SendCommand("w:anf[1]", 500);
            }
            else
            {
                s = SendCommand("w:anf[0]", 500);
            }
            return (s.ToLower() == "ok;");
        }


        public bool SendANFDelay(int value)
        {
            // The integer goes in unformatted, e.g. 64 gives "w:anfdelay[64]".
            string s = SendCommand("w:anfdelay[" + value.ToString() + "]", 500);
            return (s.ToLower() == "ok;");
        }


        public bool SendANFTaps(int value)
        {
            string s = SendCommand("w:anftaps[" + value.ToString() + "]", 500);
            return (s.ToLower() == "ok;");
        }


        public bool SendANFGain(float value)
        {
            // InvariantInfo keeps '.' as the decimal mark, so 0.25 is sent as "0.25" and never
            // "0,25" on machines using a comma culture.
            string s = SendCommand("w:anfgain[" + value.ToString(NumberFormatInfo.InvariantInfo) + "]", 500);
            return (s.ToLower() == "ok;");
        }


        public bool SendANFLeak(float value)
        {
            // Formatted the same way as the ANF gain, with the invariant culture.
            string s = SendCommand("w:anfleak[" + value.ToString(NumberFormatInfo.InvariantInfo) + "]", 500);
            return (s.ToLower() == "ok;");
        }


        public bool SendPGA(bool enable)
        {
            // Same on/off pattern as SendANF, with the "pga" command name.
            string s;
            if (enable)
            {
                s = SendCommand("w:pga[1]", 500);
            }
            else
            {
                s = SendCommand("w:pga[0]", 500);
            }
            return (s.ToLower() == "ok;");
        }


        public bool SendRandom(bool enable)
        {
            // Same on/off pattern as SendANF, with the "random" command name.
            string s;
            if (enable)
            {
                s = SendCommand("w:random[1]", 500);
            }
            else
            {
                s = SendCommand("w:random[0]", 500);
            }
            return (s.ToLower() == "ok;");
        }


        public bool SendFilter(int high, int low, bool wait_for_res)
        {
            // With wait_for_res false the timeout passed to SendCommand drops to 1 ms, so the call
            // returns almost at once and its result only reflects a reply seen within that time.
            int timeout_ms = 500;
            if (!wait_for_res)
            {
                timeout_ms = 1;
            }
            // The high edge comes first in the brackets, e.g. high 3000, low 300 gives
            // "w:filter[3000,300]".
            string s = SendCommand("w:filter[" + high.ToString() + "," + low.ToString() + "]", timeout_ms);
            return (s.ToLower() == "ok;");
        }


        public bool SendFilterHigh(int high, bool wait_for_res)
        {
            int timeout_ms = 500;
            if (!wait_for_res)
            {
                timeout_ms = 1;
            }
            // Sets only the upper filter edge; the timeout rule is the same as in SendFilter.
            string s = SendCommand("w:filterhi[" + high.ToString() + "]", timeout_ms);
            return (s.ToLower() == "ok;");
        }


        public bool SendFilterLow(int low, bool wait_for_res)
        {
            int timeout_ms = 500;
            if (!wait_for_res)
            {
                timeout_ms = 1;
            }
            // Sets only the lower filter edge; the timeout rule is the same as in SendFilter.
            string s = SendCommand("w:filterlo[" + low.ToString() + "]", timeout_ms);
            return (s.ToLower() == "ok;");
        }


        public bool SendMainVolume(float volume, bool wait_for_res)
        {
            int timeout_ms = 500;
            if (!wait_for_res)
            {
                timeout_ms = 1;
            }
            // The same value is written twice, so both entries of the command carry one level,
            // e.g. 0.5 gives "w:volume[0.5,0.5]".
            string s = volume.ToString(NumberFormatInfo.InvariantInfo) + "," + volume.ToString(NumberFormatInfo.InvariantInfo);
            string s2 = SendCommand("w:volume[" + s + "]", timeout_ms);
            return (s2.ToLower() == "ok;");
        }


        public bool SendAGCMaxGain(int value)
        {
            // Integer gain in the "agcmax" command, 500 ms reply timeout.
            string s = SendCommand("w:agcmax[" + value.ToString() + "]", 500);
            return (s.ToLower() == "ok;");
        }


        public bool SendAGCFixedGain(float value)
        {
            // The float settings for AGC below all use the invariant culture and a 500 ms reply
            // timeout.
            string s = SendCommand("w:agcfixedgain[" + value.ToString(NumberFormatInfo.InvariantInfo) + "]", 500);
            return (s.ToLower() == "ok;");
        }


        public bool SendAGCHangThreshold(float value)
        {
            string s = SendCommand("w:agchangthres[" + value.ToString(NumberFormatInfo.InvariantInfo) + "]", 500);
            return (s.ToLower() == "ok;");
        }


        public bool SendAGCHangTime(float value)
        {
            string s = SendCommand("w:agchangtime[" + value.ToString(NumberFormatInfo.InvariantInfo) + "]", 500);
            return (s.ToLower() == "ok;");
        }


        public bool SendAGCSlope(float value)
        {
            string s = SendCommand("w:agcslope[" + value.ToString(NumberFormatInfo.InvariantInfo) + "]", 500);
            return (s.ToLower() == "ok;");
        }


        public bool SendDisplayAveraging(bool on)
        {
            string s;
            if (on)
            {
                // Sends "w:specavg[1]" or "w:specavg[0]".
                s = SendCommand("w:specavg[1]", 500);
            }
            else
            {
                s = SendCommand("w:specavg[0]", 500);
            }
            return (s.ToLower() == "ok;");
        }


        public bool SendDisplaySmoothing(float value)
        {
            // The smoothing factor goes out as an invariant-culture float in the "smoothf"
            // command.
            string s = SendCommand("w:smoothf[" + value.ToString(NumberFormatInfo.InvariantInfo) + "]", 500);
            return (s.ToLower() == "ok;");
        }


        public bool SendSquelchEnable(bool value, int channel, bool wait_for_res)
        {
            // Only channels 0 to 3 are accepted; any other value returns false without sending
            // anything.
            if ((channel < 0) || (channel > 3))
            {
                return false;
            }
            int timeout_ms = 500;
            if (!wait_for_res)
            {
                timeout_ms = 1;
            }
            string s = "0";
            if (value)
            {
                s = "1";
            }
            // The channel number is part of the command name, e.g. enabling channel 2 sends
            // "w:sqch2[1]".
            string s2 = SendCommand("w:sqch" + channel.ToString() + "[" + s + "]", timeout_ms);
            return (s2.ToLower() == "ok;");
        }


        public bool SendSquelchThreshold(float value, int channel, bool wait_for_res)
        {
            // Same 0 to 3 channel range as SendSquelchEnable; out of range returns false unsent.
            if ((channel < 0) || (channel > 3))
            {
                return false;
            }
            int timeout_ms = 500;
            if (!wait_for_res)
            {
                timeout_ms = 1;
            }
            // E.g. channel 1 with -80.5 sends "w:sqthresch1[-80.5]".
            string s = SendCommand("w:sqthresch" + channel.ToString() + "[" + value.ToString(NumberFormatInfo.InvariantInfo) + "]", timeout_ms);
            return (s.ToLower() == "ok;");
        }


        private void AttemptStartLocalServer()
        {
            // The default location is the ServerFiles folder under the application's startup
            // folder.
            string exePath = Application.StartupPath + @"\ServerFiles\" + Global.server_exe_filename;
            DialogResult result;
            if (!File.Exists(exePath))
            {
                // When the server file is not at the default place, the user is asked to pick it,
                // with the dialog filtered to that exact file name.
                fdOpenServer.Filter = "(" + Global.server_exe_filename + ")|" + Global.server_exe_filename;
                fdOpenServer.InitialDirectory = Application.StartupPath;
                fdOpenServer.Title = "Locate the Local Server exe file";
                result = fdOpenServer.ShowDialog();
                if (result == DialogResult.Cancel)
                {
                    // start local server choice was canceled
                    return;
                }
                if (result == DialogResult.OK)
                {
                    exePath = fdOpenServer.FileName;
                }
                else
                {
                    // Update repaints the form so it is drawn before the modal message box
                    // appears.
                    Update();
                    MessageBox.Show(this, "Server not found .. \r\n\n" + exePath + "\r\n\nTry again?", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Hand);
                    if (result != DialogResult.Yes)
                    {
                        return;
                    }
                    // A retry calls this method again from the top, nesting one more call for each
                    // retry.
                    AttemptStartLocalServer();
                    return;
                }
            }
            try
            {
                Update();
                // The sleeps and the polling loop below run on the calling thread and block it
                // while they wait.
                Thread.Sleep(1000);
                if (File.Exists(exePath))
                {
                    serverprocess = new Process();
                    // The new process gets the path as it is, so it takes this system's separators.
                    serverprocess.StartInfo.FileName = exePath.Replace('\\', Path.DirectorySeparatorChar);
                    // The server runs in its own folder, where its stand-ins (e.g. the sound sink) are.
                    serverprocess.StartInfo.WorkingDirectory = Path.GetDirectoryName(serverprocess.StartInfo.FileName);
                    StatusText = "ATTEMPTING TO START QS1RSERVER ..";
                    serverprocess.Start();
                    // Priority can only be set after Start, once the process exists.
                    serverprocess.PriorityClass = ProcessPriorityClass.High;
                    serverprocess.PriorityBoostEnabled = true;
                    Thread.Sleep(250);
                    int polls = 0;
                    // PingServer is polled every 100 ms; after 200 failed polls, about 20 seconds
                    // plus the first 250 ms, the application quits.
                    while (!PingServer())
                    {
                        Thread.Sleep(100);
                        Console.WriteLine("please wait ..");
                        checked { polls++; }
                        if (polls >= 200)
                        {
                            // server start attempt fail
                            StatusText = "";
                            Program.Quit();
                            return;
                        }
                    }
                    // Once the server answers, the whole application restarts so it connects
                    // through the normal startup path.
                    StatusText = "";
                    // server start attempt success, restart
                    Program.Restart();
                    return;
                }
                else
                {
                    Update();
                    // Reached when the chosen file no longer exists by the time of the start
                    // attempt; a yes answer starts the whole search again.
                    var result2 = MessageBox.Show(this, "Server not found at " + ServerIPAddress + ":" + ServerControlPort.ToString() + "\r\n\nDo you want to try and start the local server?", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Hand);
                    if (result2 != DialogResult.Yes)
                    {
                        return;
                    }
                    AttemptStartLocalServer();
                }
            }
            catch (Exception)
            {
                // Any exception while starting the process or setting its priority lands here and
                // offers another attempt.
                Update();
                var result2 = MessageBox.Show(this, "Could not start \r\n\n" + exePath + "\r\n\nDo you want to try and start the local server?", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Hand);
                if (result2 != DialogResult.Yes)
                {
                    return;
                }
                AttemptStartLocalServer();
                return;
            }
        }


        private void ShowServerError()
        {
            Update();
            // With StartLocalServerOnRun set, the question is skipped and the local server start
            // begins at once.
            if (!StartLocalServerOnRun)
            {
                DialogResult result = MessageBox.Show(this, "Could not connect to server at " + ServerIPAddress + ":" + ServerControlPort.ToString() + "\r\n\nDo you want to try and start the local server?", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Hand);
                if (result != DialogResult.Yes)
                {
                    return;
                }
            }
            AttemptStartLocalServer();
        }


        /// <summary>
        /// Turns each new spectrum frame into the mean of the last _SpectrumAverageCount frames,
        /// written back into the frame array in place. The frames are held in spec_avg_ring_buf,
        /// one slot of data.Length values per frame, and spec_avg_buf_out keeps the running sum per
        /// bin. Each call subtracts the oldest frame from the sum, stores and adds the new one,
        /// then divides by the count.
        /// </summary>
        private void DoSpectrumAverageFilter()
        {
            bool reset_ring_buf = false;
            int avg_count = this._SpectrumAverageCount;
            // A count of 0 or 1 means no averaging, and the frame is left as it is.
            if (avg_count <= 1)
            {
                return;
            }
            float[] data;
            // The averaged array is the noise-floor filtered one when that filter is on, otherwise
            // the raw new display data.
            if (!this._NoiseFloorFilter)
            {
                data = this.new_display_data;
            }
            else
            {
                data = this.filtered_display_data;
            }
            if (data == null)
            {
                return;
            }
            if (data.Length <= 0)
            {
                return;
            }
            float[] lock_obj;
            // The frame array itself is the lock object, held for the whole update so the frame
            // and buffers change together.
            Monitor.Enter(lock_obj = data);
            try
            {
                // A write index at or past the count happens when the count was lowered since the
                // last call, and forces a rebuild.
                if (spec_avg_ring_buf_wr >= avg_count)
                {
                    reset_ring_buf = true;
                }
                int data_len = data.Length;
                // E.g. 1024 bins with a count of 4 need a ring of 4096 values.
                int ring_len = checked(data_len * avg_count);
                if (spec_avg_buf_out == null)
                {
                    reset_ring_buf = true;
                    spec_avg_buf_out = new float[data_len];
                }
                if (spec_avg_buf_out.Length != data_len)
                {
                    reset_ring_buf = true;
                    spec_avg_buf_out = new float[data_len];
                }
                if (spec_avg_ring_buf == null)
                {
                    reset_ring_buf = true;
                    spec_avg_ring_buf = new float[ring_len];
                }
                if (spec_avg_ring_buf.Length != ring_len)
                {
                    reset_ring_buf = true;
                    spec_avg_ring_buf = new float[ring_len];
                }
                // A rebuild fills every slot with the current frame and sets each sum to frame
                // times count, e.g. a bin of 2.0 with count 4 gives sum 8.0, so the mean starts
                // equal to this frame. On this call the frame itself is not changed.
                if (reset_ring_buf)
                {
                    spec_avg_ring_buf_wr = 0;
                    for (int offset = 0; offset < ring_len; offset = checked(offset + data_len))
                    {
                        for (int i = 0; i < data_len; i = checked(i + 1))
                        {
                            spec_avg_ring_buf[checked(offset + i)] = data[i];
                        }
                    }
                    for (int i = 0; i < data_len; i = checked(i + 1))
                    {
                        spec_avg_buf_out[i] = data[i] * avg_count;
                    }
                }
                else
                {
                    // The slot at the write index holds the oldest frame, the one about to leave
                    // the window.
                    int offset = checked(spec_avg_ring_buf_wr * data_len);
                    for (int i = 0; i < data_len; i = checked(i + 1))
                    {
                        spec_avg_buf_out[i] -= spec_avg_ring_buf[checked(offset + i)];
                    }
                    for (int i = 0; i < data_len; i = checked(i + 1))
                    {
                        spec_avg_ring_buf[checked(offset + i)] = data[i];
                    }
                    for (int i = 0; i < data_len; i = checked(i + 1))
                    {
                        spec_avg_buf_out[i] += data[i];
                    }
                    // E.g. with count 4, sums 8.0 then frame value 3.0 replacing an old 2.0 gives
                    // sum 9.0, and the bin becomes 2.25.
                    float scale = 1f / avg_count;
                    for (int i = 0; i < data_len; i = checked(i + 1))
                    {
                        data[i] = spec_avg_buf_out[i] * scale;
                    }
                    // The write index advances and wraps, so with count 4 it runs 0, 1, 2, 3, 0.
                    spec_avg_ring_buf_wr = checked(spec_avg_ring_buf_wr + 1) % avg_count;
                }
            }
            finally
            {
                Monitor.Exit(lock_obj);
            }
        }


        private delegate void Clock_AM_2_SAM_Delegate();
        private void Clock_AM_2_SAM()
        {
            // Called from the clock thread, so it re-posts itself to the UI thread with
            // BeginInvoke and returns without waiting.
            if (InvokeRequired)
            {
                BeginInvoke(new Clock_AM_2_SAM_Delegate(Clock_AM_2_SAM));
                return;
            }
            else
            {
                // The switch to SAM happens only if automatic AM to SAM is on and the current mode
                // is still AM when the timer runs out.
                if (!Auto_AM_SAM)
                {
                    return;
                }
                if (this._ModulationMode != SDRMAXII.ModulationMode.AM)
                {
                    return;
                }
                ModulationMode = SDRMAXII.ModulationMode.SAM;
            }
        }


        private bool StartClockThread()
        {
            // The flag is set before the thread starts so the loop in ClockUpdateProcess enters at
            // once; clearing it ends the loop.
            clock_thread_go = true;
            clockThread = new Thread(ClockUpdateProcess);
            clockThread.Name = "Clock Thread";
            clockThread.Priority = ThreadPriority.Lowest;
            // As a background thread it does not keep the process alive on exit.
            clockThread.IsBackground = true;
            clockThread.Start();
            return clock_thread_go;
        }
        private void ClockUpdateProcess()
        {
            var dt = DateTime.Now;
            while (clock_thread_go)
            {
                // The timer drops by one each loop of about 100 ms, so a value of 30 fires the AM
                // to SAM switch after roughly 3 seconds; at 0 or below it does nothing.
                if (Auto_AM_SAM_Timer > 0)
                {
                    Auto_AM_SAM_Timer = checked(Auto_AM_SAM_Timer - 1);
                    if (Auto_AM_SAM_Timer <= 0)
                    {
                        Clock_AM_2_SAM();
                    }
                }
                if (clockThread.ThreadState == System.Threading.ThreadState.StopRequested)
                {
                    return;
                }
                // Update the clock on each change of second rather than sleeping for 1 second.
                var now = DateTime.Now;
                if (now.Second != dt.Second)
                {
                    dt = now;
                    // Invalidating pbBottom makes it repaint, which is where the clock is redrawn.
                    pbBottom.Invalidate();
                }
                Thread.Sleep(100);
            }
        }


        private void MainFormConstructor()
        {
            Console.WriteLine("MainForm Constructor");
            BaseTitleString = Application.ProductName + " v" + Assembly.GetExecutingAssembly().GetName().Version.ToString();
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            FormBorderStyle = FormBorderStyle.None;
            ControlBox = false;
            Text = BaseTitleString;
            Application.AddMessageFilter(new MyMessageFilter());
            // Six receiver slots; the saved ReceiverIndex is clamped below to fit this array.
            Receiver = new TReceiver[6];
            InitWheelTuneList(ContextMenuStripMouseWheel);
            gls = new GUILocalSettings();
            GUIConfigurationSerialization ser = new GUIConfigurationSerialization();
            // A null result from the XML load keeps the default settings created just above.
            GUILocalSettings gls_copy = ser.AttemptLoadGUIConfiguration(Application.StartupPath + @"\" + Global.xml_config_filename);
            if (gls_copy != null)
            {
                gls = gls_copy;
            }
            try
            {

                string hostname = Dns.GetHostName();
                IPHostEntry myiphe = Dns.GetHostEntry(hostname);
                IPAddress[] ips = myiphe.AddressList;
                Local_IP_List.Clear();
                // The loopback address is always first in the list, followed by every address the
                // host name resolves to.
                Local_IP_List.Add("127.0.0.1");
                for (int i = 0; i < ips.Length; i = checked(i + 1))
                {
                    Local_IP_List.Add(ips[i].ToString());
                }
            }
            catch (Exception exception1)
            {
                // Failure to resolve local addresses is only logged; the list then keeps whatever
                // it held when the error occurred.
                Global.AddErrorFileText("Own IP Address: " + exception1.Message);
            }
            // Clamps a saved index into 0 to 5, e.g. 7 becomes 5 and -1 becomes 0.
            if (gls.ReceiverIndex < 0)
            {
                gls.ReceiverIndex = 0;
            }
            if (gls.ReceiverIndex >= 6)
            {
                gls.ReceiverIndex = 5;
            }
            // Use default setting display mode 2
            DisplayMode = 2;
            // Display mode 1 needs room for the left margin and both main panels side by side.
            DisplayMode1_MinimumWidth = checked(MainPanel1.Left + MainPanel1.Width + MainPanel2.Width);
            // Display mode 2 needs only the first panel with the same margin on each side.
            DisplayMode2_MinimumWidth = checked(MainPanel1.Left + MainPanel1.Width + MainPanel1.Left);
            // Saved bounds are used only when the position is non-negative and the size positive;
            // otherwise the form is centred.
            if ((gls.MainFormLeft >= 0) && (gls.MainFormTop >= 0) && (gls.MainFormWidth > 0) && (gls.MainFormHeight > 0))
            {
                Left = gls.MainFormLeft;
                Top = gls.MainFormTop;
                Width = gls.MainFormWidth;
                Height = gls.MainFormHeight;
            }
            else
            {
                Rectangle work = Screen.GetWorkingArea(ClientRectangle);
                // E.g. a 1920 by 1040 working area at 0,0 and an 800 by 600 form gives a location
                // of 560,220.
                Location = new Point(work.Left + (work.Width - Width) / 2, work.Top + (work.Height - Height) / 2);
            }
            // A saved Minimized state is ignored, so the form never opens minimized from saved
            // settings.
            if ((gls.MainFormState == FormWindowState.Normal) || (gls.MainFormState == FormWindowState.Maximized))
            {
                base.WindowState = gls.MainFormState;
            }
            // The CAT and sub-form settings are copied as saved, with no range checks here.
            CATType = gls.CATType;
            CATPort = gls.CATPort;
            CATSpeed = gls.CATSpeed;
            CATCIV = gls.CATCIV;
            DisplaySettingsForm_Left = gls.DisplaySettingsForm_Left;
            DisplaySettingsForm_Top = gls.DisplaySettingsForm_Top;
            DisplaySettingsForm_Visible = gls.DisplaySettingsForm_Visible;
            ModulationModeForm_Left = gls.ModulationModeForm_Left;
            ModulationModeForm_Top = gls.ModulationModeForm_Top;
            ModulationModeForm_Visible = gls.ModulationModeForm_Visible;
            FilterSettingsForm_Left = gls.FilterSettingsForm_Left;
            FilterSettingsForm_Top = gls.FilterSettingsForm_Top;
            FilterSettingsForm_Visible = gls.FilterSettingsForm_Visible;
            ServerCommandLineForm_Left = gls.ServerCommandLineForm_Left;
            ServerCommandLineForm_Top = gls.ServerCommandLineForm_Top;
            ServerCommandLineForm_Visible = gls.ServerCommandLineForm_Visible;
            AGCForm_Left = gls.AGCForm_Left;
            AGCForm_Top = gls.AGCForm_Top;
            AGCForm_Visible = gls.AGCForm_Visible;
            QS1RSettingsForm_Left = gls.QS1RSettingsForm_Left;
            QS1RSettingsForm_Top = gls.QS1RSettingsForm_Top;
            QS1RSettingsForm_Visible = gls.QS1RSettingsForm_Visible;
            BandSettingForm_Left = gls.BandSettingForm_Left;
            BandSettingForm_Top = gls.BandSettingForm_Top;
            BandSettingForm_Visible = gls.BandSettingForm_Visible;
            KeypadForm_Left = gls.KeypadForm_Left;
            KeypadForm_Top = gls.KeypadForm_Top;
            KeypadForm_Visible = gls.KeypadForm_Visible;
            NB1Form_Left = gls.NB1Form_Left;
            NB1Form_Top = gls.NB1Form_Top;
            NB1Form_Visible = gls.NB1Form_Visible;
            NB2Form_Left = gls.NB2Form_Left;
            NB2Form_Top = gls.NB2Form_Top;
            NB2Form_Visible = gls.NB2Form_Visible;
            NRForm_Left = gls.NRForm_Left;
            NRForm_Top = gls.NRForm_Top;
            NRForm_Visible = gls.NRForm_Visible;
            ANFForm_Left = gls.ANFForm_Left;
            ANFForm_Top = gls.ANFForm_Top;
            ANFForm_Visible = gls.ANFForm_Visible;
            ServerForm_Left = gls.ServerForm_Left;
            ServerForm_Top = gls.ServerForm_Top;
            ServerForm_Visible = gls.ServerForm_Visible;
            AudioOscilloForm_Left = gls.AudioOscilloForm_Left;
            AudioOscilloForm_Top = gls.AudioOscilloForm_Top;
            AudioOscilloForm_Width = gls.AudioOscilloForm_Width;
            AudioOscilloForm_Height = gls.AudioOscilloForm_Height;
            AudioOscilloForm_Visible = gls.AudioOscilloForm_Visible;
            SMeterColourMode = gls.SMeterColourMode;
            SMeterMode = gls.SMeterMode;
            // The meter background is built after SMeterColourMode and SMeterMode are set, since
            // those come from the settings just copied.
            CreateSMeterBackgroundImage(pbMeter, MainPanel1.BackColor);
            try
            {
                // The panadapter background image is optional; a missing or unreadable file leaves
                // it null.
                PanAdapterBackGroundFileUnscaled = new Bitmap(Application.StartupPath + @"\PanaBackground.bmp");
            }
            catch (Exception)
            {
                PanAdapterBackGroundFileUnscaled = null;
            }
            SetupEvents();
            ModeLabel.Text = "MODE";
            AGCLabel.Text = "AGC";
            FilterLabel.Text = "FILT";
            FrequencyLabel1.Text = "";
            FrequencyLabel2.Text = "";
            SquelchLabel.Text = "";
            ShadedBackGround = gls.ShadedBackGround;
            ServCmdWindowScroll = gls.ServCmdWindowScroll;
            // The panels below are sent to the back so the controls drawn over them stay visible.
            MemoryEditTextBox.Visible = false;
            MemoriesPanel.SendToBack();
            pbCenter.SendToBack();
            CenterUpDownButton.BringToFront();
            pbPana.SendToBack();
            pbWater.SendToBack();
            //--------------------------
            // Create and configure the single- and double-click timer delay
            InitSingleDoubleClickTimer();
            //--------------------------
        }
    }
}
