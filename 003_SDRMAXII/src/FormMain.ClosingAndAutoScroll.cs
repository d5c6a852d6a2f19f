/*
 * Shuts the main form down in a fixed order, runs the auto-scroll engine that moves the spectrum
 * centre and receive frequency, and builds the waterfall colour table and its automatic
 * thresholds. On close, device streams are disabled, worker loops are told to end through their
 * run flags and joined with a time limit, and settings and lists are saved before owned images and
 * dialogs are disposed. The auto-scroll thread runs a three-step pass every 5 or 20 ms, reading
 * fields set from elsewhere (mouse state, new drag frequency, key and spectrum scroll speeds). It
 * hands every frequency change to the UI thread with BeginInvoke. The colour table is filled in
 * three eased segments between break levels, and the threshold code smooths per-receiver display
 * data to follow the signal's low and high levels.
 */
namespace SDRMAXII
{
    using System;
    using System.Diagnostics;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Threading;
    using System.Windows.Forms;

    public partial class FormMain : Form
    {
        /// <summary>
        /// Stops the device's data streams first, then ends the worker threads, then optionally
        /// ends the server process, then saves settings and lists, and finally releases images and
        /// dialog forms.
        /// </summary>
        private void MainFormClosing()
        {
            this.DeinitSingleDoubleClickTimer();
            // With squelch on and audio not muted, the left main volume is sent once more with a
            // true flag, before the audio stream is turned off.
            if (this.SquelchEnabled && !this.Mute)
            {
                this.SendMainVolume(this.MainVolumeLeft, true);
            }
            // Each disable command is sent twice with a 10 ms sleep after every send, so this
            // block holds the closing thread for about 60 ms.
            this.SendMeterEnable(false);
            Thread.Sleep(10);
            this.SendMeterEnable(false);
            Thread.Sleep(10);
            this.SendSpecEnable(false);
            Thread.Sleep(10);
            this.SendSpecEnable(false);
            Thread.Sleep(10);
            this.SendAudioEnable(false);
            Thread.Sleep(10);
            this.SendAudioEnable(false);
            Thread.Sleep(10);
            // The display thread is stopped through its own method; the other five loops only see
            // their flags go false, and the auto-scroll loop below checks its flag once per pass.
            this.StopDisplayUpdateThread();
            this.meter_thread_go = false;
            this.spec_thread_go = false;
            this.audio_stream_thread_go = false;
            this.clock_thread_go = false;
            this.autoscroll_thread_go = false;
            // Each Join waits at most 500 ms and its result is ignored, so a thread that has not
            // ended is left running and the close goes on; the five joins can add up to 2.5 s.
            if (this.meterThread != null)
            {
                this.meterThread.Join(500);
            }
            if (this.specThread != null)
            {
                this.specThread.Join(500);
            }
            if (this.audio_stream_Thread != null)
            {
                this.audio_stream_Thread.Join(500);
            }
            if (this.clockThread != null)
            {
                this.clockThread.Join(500);
            }
            if (this.AutoScrollThread != null)
            {
                this.AutoScrollThread.Join(500);
            }
            // The server is left running during a restart cycle or when CloseServerOnExit is
            // false.
            if (!Program.InRestartCycle && this.CloseServerOnExit)
            {
                // Under Mono the server's process is mono-sgen, with QS1RServer.exe among its modules.
                Process[] processesByName = Process.GetProcessesByName("QS1RServer").Concat(Process.GetProcessesByName("mono-sgen")
                    .Where(p => p.Modules.Cast<ProcessModule>().Any(m => m.ModuleName == Global.server_exe_filename))).ToArray();
                if (processesByName.Length > 0)
                {
                    // The try encloses the whole loop, so if Kill throws for one process, the
                    // processes after it are not killed and only the message is logged.
                    try
                    {
                        for (int i = 0; i < processesByName.Length; i++)
                        {
                            processesByName[i].Kill();
                        }
                    }
                    catch (Exception exception)
                    {
                        Global.AddErrorFileText("GetProcessesByName: " + exception.Message);
                    }
                }
            }
            // The path is built by joining the startup folder and the file name with a backslash.
            this.SaveSettings(Application.StartupPath + @"\" + Global.xml_config_filename);
            // Each image is disposed only if present and the field is then set to null, so a field
            // that is already null is skipped.
            if (this.SMeterBackGroundImage != null)
            {
                this.SMeterBackGroundImage.Dispose();
                this.SMeterBackGroundImage = null;
            }
            if (this.PanAdapterBackGroundScaled != null)
            {
                this.PanAdapterBackGroundScaled.Dispose();
                this.PanAdapterBackGroundScaled = null;
            }
            if (this.PanAdapterBackGroundUnscaled != null)
            {
                this.PanAdapterBackGroundUnscaled.Dispose();
                this.PanAdapterBackGroundUnscaled = null;
            }
            if (this.PanAdapterBackGroundFileUnscaled != null)
            {
                this.PanAdapterBackGroundFileUnscaled.Dispose();
                this.PanAdapterBackGroundFileUnscaled = null;
            }
            // The memories and markers are written out before their lists are cleared; clearing
            // first would save empty files. BandRange is cleared without being saved.
            this.SaveMemoriesFile(Application.StartupPath + @"\Memories.txt");
            this.Memory.Clear();
            this.Memory = null;
            this.SaveMarkerFile(Application.StartupPath + @"\Markers.txt");
            this.Marker.Clear();
            this.Marker = null;
            this.BandRange.Clear();
            this.BandRange = null;
            // Each dialog may never have been created, hence the null check before every Dispose.
            if (this.DispSettingsForm != null)
            {
                this.DispSettingsForm.Dispose();
                this.DispSettingsForm = null;
            }
            if (this.ModModeForm != null)
            {
                this.ModModeForm.Dispose();
                this.ModModeForm = null;
            }
            if (this.FilterSettingsForm != null)
            {
                this.FilterSettingsForm.Dispose();
                this.FilterSettingsForm = null;
            }
            if (this.ServerCmdLineForm != null)
            {
                this.ServerCmdLineForm.Dispose();
                this.ServerCmdLineForm = null;
            }
            if (this.AGCSettingsForm != null)
            {
                this.AGCSettingsForm.Dispose();
                this.AGCSettingsForm = null;
            }
            if (this.QS1RSettingsForm != null)
            {
                this.QS1RSettingsForm.Dispose();
                this.QS1RSettingsForm = null;
            }
            if (this.BandSettingForm != null)
            {
                this.BandSettingForm.Dispose();
                this.BandSettingForm = null;
            }
            if (this.KeypadEntryForm != null)
            {
                this.KeypadEntryForm.Dispose();
                this.KeypadEntryForm = null;
            }
            if (this.NB1SettingsForm != null)
            {
                this.NB1SettingsForm.Dispose();
                this.NB1SettingsForm = null;
            }
            if (this.NB2SettingsForm != null)
            {
                this.NB2SettingsForm.Dispose();
                this.NB2SettingsForm = null;
            }
            if (this.NRSettingsForm != null)
            {
                this.NRSettingsForm.Dispose();
                this.NRSettingsForm = null;
            }
            if (this.ANFSettingsForm != null)
            {
                this.ANFSettingsForm.Dispose();
                this.ANFSettingsForm = null;
            }
            if (this.ServerSettingsForm != null)
            {
                this.ServerSettingsForm.Dispose();
                this.ServerSettingsForm = null;
            }
            if (this.AudioOscilloForm != null)
            {
                this.AudioOscilloForm.Dispose();
                this.AudioOscilloForm = null;
            }
        }

        /// <summary>
        /// Each marshalled method has its own delegate type, which BeginInvoke uses to queue the
        /// same method on the UI thread.
        /// </summary>
        private delegate void AutoScrollSetSpecFreqDelegate(double freq);
        /// <summary>
        /// Called from the worker thread, it queues itself and returns at once, so the worker never
        /// waits for the UI. On the UI thread it sets the rounded centre and compares the backing
        /// field with its old value; if the set left the centre unchanged (for example 7000000.4
        /// rounding to a centre already at 7000000), the scroll has stopped moving the display and
        /// is ended.
        /// </summary>
        private void AutoScrollSetSpecFreq(double freq)
        {
            if (this.InvokeRequired)
            {
                base.BeginInvoke(new AutoScrollSetSpecFreqDelegate(this.AutoScrollSetSpecFreq), new object[] { freq });
            }
            else
            {
                double old_center = this._SpecCenterFreq;
                this.SpecCenterFreq = Math.Round(freq);
                if (this._SpecCenterFreq == old_center)
                {
                    this.AutoScrollStop();
                }
            }
        }

        private delegate void AutoScrollSetFreq2Delegate(double freq);
        /// <summary>
        /// Moves the receive VFO and drags the spectrum centre only when the VFO leaves 90% of half
        /// the display span. Example: limits -96000 and 96000 give margin 86400; with centre
        /// 7000000 and freq 7100000, offset is -100000, beyond the margin, so the centre becomes
        /// 7013600 and the VFO sits at the right edge of that margin. Nothing changes while VFOLock
        /// is set.
        /// </summary>
        private void AutoScrollSetFreq2(double freq)
        {
            if (this.InvokeRequired)
            {
                base.BeginInvoke(new AutoScrollSetFreq2Delegate(this.AutoScrollSetFreq2), new object[] { freq });
            }
            else if (!this.VFOLock)
            {
                // autoscroll_rx_vfo_offset is the VFO-minus-centre distance captured when a fling
                // starts, and it is added to the incoming frequency here.
                freq += this.autoscroll_rx_vfo_offset;
                double margin = ((((double)this.rx_display_high_limit) - ((double)this.rx_display_low_limit)) / 2.0) * 0.9;
                // The sign of the offset picks the side: a negative offset means the VFO is above
                // the centre, so the centre is placed margin below it, and a positive offset
                // places it margin above.
                double offset = this._SpecCenterFreq - freq;
                if (Math.Abs(offset) > margin)
                {
                    if (offset < 0.0)
                    {
                        this.SpecCenterFreq = Math.Round((double)(freq - margin));
                    }
                    if (offset > 0.0)
                    {
                        this.SpecCenterFreq = Math.Round((double)(freq + margin));
                    }
                }
                this.RxVFO = Math.Round(freq);
            }
        }

        private delegate void AutoScrollSetFreqDelegate(double freq);
        /// <summary>
        /// Used by the fling: moves the centre first, then moves the VFO to the new centre plus the
        /// captured offset, so the VFO keeps its place on screen. If the centre did not move, the
        /// fling stops and the VFO is left alone; VFOLock keeps the VFO fixed while the centre
        /// still scrolls.
        /// </summary>
        private void AutoScrollSetFreq(double freq)
        {
            if (this.InvokeRequired)
            {
                base.BeginInvoke(new AutoScrollSetFreqDelegate(this.AutoScrollSetFreq), new object[] { freq });
            }
            else
            {
                double old_center = this._SpecCenterFreq;
                this.SpecCenterFreq = Math.Round(freq);
                if (this._SpecCenterFreq == old_center)
                {
                    this.AutoScrollStop();
                }
                else if (!this.VFOLock)
                {
                    freq += this.autoscroll_rx_vfo_offset;
                    this.RxVFO = Math.Round(freq);
                }
            }
        }

        private delegate void AutoScrollDebugDelegate();
        private void AutoScrollDebug()
        {
            if (this.InvokeRequired)
            {
                base.BeginInvoke(new AutoScrollDebugDelegate(this.AutoScrollDebug));
            }
        }

        /// <summary>
        /// The run flag is set before Start so the loop's first check sees it true. The thread runs
        /// at highest priority and as a background thread, so it does not keep the process alive.
        /// The return value is the flag just set.
        /// </summary>
        private bool StartAutoScrollThread()
        {
            this.autoscroll_thread_go = true;
            this.AutoScrollThread = new Thread(new ThreadStart(this.AutoScrollUpdateProcess));
            this.AutoScrollThread.Name = "AutoScroll Thread";
            this.AutoScrollThread.Priority = ThreadPriority.Highest;
            this.AutoScrollThread.IsBackground = true;
            this.AutoScrollThread.Start();
            return this.autoscroll_thread_go;
        }

        /// <summary>
        /// Brings all motion to rest: inertia, peak rate, both timers and spectrum scroll speed go
        /// to zero, and the drag anchors are all set to the current centre so the next drag
        /// measures its rate from where the display is now. key_cursor_speed and the mouse flags
        /// are not touched.
        /// </summary>
        public void AutoScrollStop()
        {
            this.autoscroll_go = false;
            this.autoscroll_spec_freq = this.SpecCenterFreq;
            this.autoscroll_new_freq = this.autoscroll_spec_freq;
            this.autoscroll_old_freq = this.autoscroll_new_freq;
            this.autoscroll_inertia = 0.0;
            this.autoscroll_peak_rate = 0.0;
            this.autoscroll_timer = 0;
            this.autoscroll_new_freq_timer = 0;
            this.spec_scroll_speed = 0.0;
        }

        /// <summary>
        /// Clears the mouse-down flag along with setting the go flag, so AutoScrolling becomes true
        /// at once.
        /// </summary>
        public void AutoScrollStart()
        {
            this.autoscroll_go = true;
            this.autoscroll_mouse_down = false;
        }

        /// <summary>
        /// True only while the go flag is set and no mouse button is held.
        /// </summary>
        public bool AutoScrolling
        {
            get
            {
                return (!this.autoscroll_mouse_down && this.autoscroll_go);
            }
        }

        /// <summary>
        /// Waits without sleeping while the worker is inside a pass, so the frequency and flag are
        /// not changed partway through one. The frequency is written before the flag, and the flag
        /// is consumed and cleared by AutoScrollMouseDragging.
        /// </summary>
        public void AutoScrollNewFreq(double new_freq)
        {
            while ((this.AutoScrollThread != null) && this.autoscroll_thread_busy)
            {
            }
            this.autoscroll_new_freq = new_freq;
            this.autoscroll_new_freq_flag = true;
        }

        /// <summary>
        /// Acts only when the mouse state differs from the last pass. A press stops all motion and
        /// sets the idle timer to 16, so a press with no drag ends with no fling. A release after
        /// 16 idle passes or with a peak rate of 10 or less just stops; otherwise it starts a
        /// fling: 10 passes at constant speed, inertia taken from the peak rate, and the VFO offset
        /// and anchors captured from the current centre.
        /// </summary>
        private void AutoScrollMouseButtonChange()
        {
            if (this.autoscroll_mouse_down_prev != this.autoscroll_mouse_down)
            {
                if (!this.autoscroll_mouse_down_prev)
                {
                    this.AutoScrollStop();
                    this.autoscroll_timer = 0x10;
                    this.autoscroll_mouse_down_prev = this.autoscroll_mouse_down;
                }
                else if ((this.autoscroll_timer >= 0x10) || (Math.Abs(this.autoscroll_peak_rate) <= 10.0))
                {
                    this.AutoScrollStop();
                    this.autoscroll_mouse_down_prev = this.autoscroll_mouse_down;
                }
                else
                {
                    this.autoscroll_timer = 10;
                    this.autoscroll_spec_freq = this.SpecCenterFreq;
                    this.autoscroll_rx_vfo_offset = this.RxVFO - this.SpecCenterFreq;
                    this.autoscroll_new_freq = this.autoscroll_spec_freq;
                    this.autoscroll_old_freq = this.autoscroll_new_freq;
                    this.autoscroll_inertia = this.autoscroll_peak_rate;
                    this.autoscroll_peak_rate = 0.0;
                    this.autoscroll_mouse_down_prev = this.autoscroll_mouse_down;
                    this.autoscroll_go = true;
                }
            }
        }

        /// <summary>
        /// While the mouse is held, new_freq_timer counts passes between drag updates. When one
        /// arrives, the local rate is the frequency change per pass: from 7000000 to 7001000 over 4
        /// passes gives 250.
        /// </summary>
        private void AutoScrollMouseDragging()
        {
            double old_weight;
            double autoscroll_peak_rate = 0.0;
            if (this.autoscroll_mouse_down)
            {
                this.autoscroll_spec_freq = Math.Round(this.SpecCenterFreq);
                this.autoscroll_new_freq_timer++;
                if (this.autoscroll_new_freq_flag)
                {
                    autoscroll_peak_rate = (this.autoscroll_new_freq - this.autoscroll_old_freq) / ((double)this.autoscroll_new_freq_timer);
                    this.autoscroll_old_freq = this.autoscroll_new_freq;
                    this.autoscroll_new_freq_timer = 0;
                    // Smoothing is lopsided: a faster rate replaces the peak almost at once (peak
                    // 100, new 250 gives 0.99*250 + 0.01*100 = 248.5), while a slower one barely
                    // pulls it down (new 50 gives 0.001*50 + 0.999*248.5 = 248.3015).
                    if (Math.Abs(this.autoscroll_peak_rate) < Math.Abs(autoscroll_peak_rate))
                    {
                        old_weight = 0.01;
                    }
                    else
                    {
                        old_weight = 0.999;
                    }
                    this.autoscroll_peak_rate = (autoscroll_peak_rate * (1.0 - old_weight)) + (this.autoscroll_peak_rate * old_weight);
                }
                // The idle timer restarts on each drag update; after 16 passes with none (about 80
                // ms at the 5 ms sleep used while held), the peak rate is zeroed so that releasing
                // after a pause does not fling.
                if (this.autoscroll_new_freq_flag)
                {
                    this.autoscroll_timer = 0;
                }
                else if (this.autoscroll_timer >= 0x10)
                {
                    this.autoscroll_peak_rate = 0.0;
                }
                else
                {
                    this.autoscroll_timer++;
                }
                // Clearing the flag here makes each AutoScrollNewFreq call count toward the rate
                // only once.
                this.autoscroll_new_freq_flag = false;
                this.AutoScrollDebug();
            }
        }

        /// <summary>
        /// Picks one motion source per pass, in order: a nonzero key cursor speed moves the VFO;
        /// otherwise a spectrum scroll speed moves the centre; otherwise the fling inertia moves
        /// both. Every path clamps the frequency to the range from 0 to half the encode clock
        /// frequency, and on reaching either end it zeroes that speed and stops.
        /// </summary>
        private void AutoScrollDoScroll()
        {
            double freq;
            if (this.key_cursor_speed != 0f)
            {
                // A nonzero key speed below its threshold does nothing, and because of the outer
                // else it also blocks the other two sources for that pass.
                if (Math.Abs((double)this.key_cursor_speed) >= ((double)this.key_cursor_speed_threshold))
                {
                    freq = this.RxVFO + this.key_cursor_speed;
                    if (freq <= 0.0)
                    {
                        this.key_cursor_speed = 0f;
                        freq = 0.0;
                        this.autoscroll_spec_freq = freq;
                        this.AutoScrollSetFreq2(freq);
                        this.AutoScrollStop();
                    }
                    else if (freq >= (this._QS1REncodeClockFrequency / 2.0))
                    {
                        this.key_cursor_speed = 0f;
                        freq = this._QS1REncodeClockFrequency / 2.0;
                        this.autoscroll_spec_freq = freq;
                        this.AutoScrollSetFreq2(freq);
                        this.AutoScrollStop();
                    }
                    else
                    {
                        this.autoscroll_spec_freq = freq;
                        this.AutoScrollSetFreq2(freq);
                    }
                }
            }
            else
            {
                // After a spectrum scroll step the method returns, so inertia is not applied in
                // the same pass.
                if (Math.Abs(this.spec_scroll_speed) >= this.spec_scroll_speed_threshold)
                {
                    freq = this._SpecCenterFreq + this.spec_scroll_speed;
                    if (freq <= 0.0)
                    {
                        this.spec_scroll_speed = 0.0;
                        freq = 0.0;
                        this.AutoScrollSetSpecFreq(freq);
                        this.AutoScrollStop();
                    }
                    else if (freq >= (this._QS1REncodeClockFrequency / 2.0))
                    {
                        this.spec_scroll_speed = 0.0;
                        freq = this._QS1REncodeClockFrequency / 2.0;
                        this.AutoScrollSetSpecFreq(freq);
                        this.AutoScrollStop();
                    }
                    else
                    {
                        this.AutoScrollSetSpecFreq(freq);
                    }
                    return;
                }
                // The fling runs only when the mouse is up in this pass and was already up before,
                // so AutoScrollMouseButtonChange has handled the release first.
                if (!this.autoscroll_mouse_down && (!this.autoscroll_mouse_down_prev && this.autoscroll_go))
                {
                    // autoscroll_spec_freq carries the unrounded position and advances by the
                    // inertia every pass; AutoScrollSetFreq rounds only the value it shows.
                    freq = this.autoscroll_spec_freq + this.autoscroll_inertia;
                    if (freq <= 0.0)
                    {
                        freq = 0.0;
                        this.autoscroll_spec_freq = freq;
                        this.AutoScrollSetFreq(freq);
                        this.AutoScrollStop();
                    }
                    else if (freq >= (this._QS1REncodeClockFrequency / 2.0))
                    {
                        freq = this._QS1REncodeClockFrequency / 2.0;
                        this.autoscroll_spec_freq = freq;
                        this.AutoScrollSetFreq(freq);
                        this.AutoScrollStop();
                    }
                    else
                    {
                        this.autoscroll_spec_freq = freq;
                        this.AutoScrollSetFreq(freq);
                        this.AutoScrollDebug();
                        // The timer first counts down the 10 constant-speed passes set at release
                        // (about 200 ms at the 20 ms idle sleep). After that, inertia shrinks by
                        // 0.9999 per pass and stops at 10 or less: from 250 that takes about
                        // ln(25)/0.0001, roughly 32200 passes.
                        if (this.autoscroll_timer > 0)
                        {
                            this.autoscroll_timer--;
                        }
                        else
                        {
                            this.autoscroll_inertia *= 0.9999;
                            if (Math.Abs(this.autoscroll_inertia) <= 10.0)
                            {
                                this.AutoScrollStop();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The step order matters: a release is turned into a fling before the drag rate and the
        /// scroll step run. The busy flag covers all three steps for AutoScrollNewFreq. The sleep
        /// is 5 ms while the mouse is held, so drag rates are sampled more finely, and 20 ms
        /// otherwise. Clearing autoscroll_thread_go ends the loop after at most one more pass and
        /// sleep.
        /// </summary>
        private void AutoScrollUpdateProcess()
        {
            while (this.autoscroll_thread_go)
            {
                this.autoscroll_thread_busy = true;
                this.AutoScrollMouseButtonChange();
                this.AutoScrollMouseDragging();
                this.AutoScrollDoScroll();
                this.autoscroll_thread_busy = false;
                if (this.autoscroll_mouse_down)
                {
                    Thread.Sleep(5);
                }
                else
                {
                    Thread.Sleep(20);
                }
            }
        }

        /// <summary>
        /// Makes sure the table has 1024 entries; a fresh table marks the mode as -1. Modes 1 to 6
        /// copy that preset's base, break and peak colours and levels into the current fields and
        /// refill the table; any other value leaves the entries as they are.
        /// </summary>
        private void SetupWaterfallColourScale(int ColourMode)
        {
            if (this.waterfall_colour_scale == null)
            {
                this.waterfall_colour_scale = new TColour[0x400];
                this.CurrentColourMode = -1;
            }
            else if (this.waterfall_colour_scale.Length != 0x400)
            {
                this.waterfall_colour_scale = null;
                this.waterfall_colour_scale = new TColour[0x400];
                this.CurrentColourMode = -1;
            }
            if (ColourMode >= 1 && ColourMode <= 6)
            {                
                int top = 0x3ff;
                this.CurrentColourMode = ColourMode;
                switch (ColourMode)
                {
                    case 1:
                        this.BaseColour = this.BaseColour1;
                        this.BreakColourLevelA = this.BreakColourLevelA1;
                        this.BreakColourA = this.BreakColourA1;
                        this.BreakColourLevelB = this.BreakColourLevelB1;
                        this.BreakColourB = this.BreakColourB1;
                        this.PeakColour = this.PeakColour1;
                        break;
                    case 2:
                        this.BaseColour = this.BaseColour2;
                        this.BreakColourLevelA = this.BreakColourLevelA2;
                        this.BreakColourA = this.BreakColourA2;
                        this.BreakColourLevelB = this.BreakColourLevelB2;
                        this.BreakColourB = this.BreakColourB2;
                        this.PeakColour = this.PeakColour2;
                        break;
                    case 3:
                        this.BaseColour = this.BaseColour3;
                        this.BreakColourLevelA = this.BreakColourLevelA3;
                        this.BreakColourA = this.BreakColourA3;
                        this.BreakColourLevelB = this.BreakColourLevelB3;
                        this.BreakColourB = this.BreakColourB3;
                        this.PeakColour = this.PeakColour3;
                        break;
                    case 4:
                        this.BaseColour = this.BaseColour4;
                        this.BreakColourLevelA = this.BreakColourLevelA4;
                        this.BreakColourA = this.BreakColourA4;
                        this.BreakColourLevelB = this.BreakColourLevelB4;
                        this.BreakColourB = this.BreakColourB4;
                        this.PeakColour = this.PeakColour4;
                        break;
                    case 5:
                        this.BaseColour = this.BaseColour5;
                        this.BreakColourLevelA = this.BreakColourLevelA5;
                        this.BreakColourA = this.BreakColourA5;
                        this.BreakColourLevelB = this.BreakColourLevelB5;
                        this.BreakColourB = this.BreakColourB5;
                        this.PeakColour = this.PeakColour5;
                        break;
                    case 6:
                        this.BaseColour = this.BaseColour6;
                        this.BreakColourLevelA = this.BreakColourLevelA6;
                        this.BreakColourA = this.BreakColourA6;
                        this.BreakColourLevelB = this.BreakColourLevelB6;
                        this.BreakColourB = this.BreakColourB6;
                        this.PeakColour = this.PeakColour6;
                        break;
                }
                // Three segments fill the table: index 0 to level A runs from base to break A,
                // then up to level B runs to break B, then up to 1023 runs to the peak colour.
                // When 0 < A < B < 1023, every index is written exactly once.
                int i = 0;
                int segment_start = i;
                int level_a = this.BreakColourLevelA;
                float from_r = this.BaseColour.R;
                float to_r = this.BreakColourA.R;
                float from_g = this.BaseColour.G;
                float to_g = this.BreakColourA.G;
                float from_b = this.BaseColour.B;
                float to_b = this.BreakColourA.B;
                float delta_r = to_r - from_r;
                float delta_g = to_g - from_g;
                float delta_b = to_b - from_b;
                // The int difference over a double length gives a fractional t from 0 at the
                // segment start to 1 at its end.
                double segment_length = level_a - segment_start;
                while (i <= level_a)
                {
                    double t = (i - segment_start) / segment_length;
                    // The steps reduce to weight = 1.5t - 0.5(1 - cos(pi t))/2, which is 0 at t =
                    // 0, 1 at t = 1 and 0.5 at the midpoint. Example: t = 0.25 gives 0.375 -
                    // 0.0732 = 0.3018, so a red going from 0 to 200 becomes 60.
                    double weight = -Math.Cos(t * Math.PI);
                    weight *= 0.5;
                    weight += 0.5;
                    weight -= t;
                    weight *= 0.5;
                    weight = t - weight;
                    this.waterfall_colour_scale[i].red = (int)Math.Round(from_r + weight * delta_r);
                    this.waterfall_colour_scale[i].grn = (int)Math.Round(from_g + weight * delta_g);
                    this.waterfall_colour_scale[i].blu = (int)Math.Round(from_b + weight * delta_b);
                    i++;
                }
                // Each segment ends exactly on its target colour (t = 1) and the next starts from
                // that same colour (t = 0), so each break colour fills two adjacent entries.
                segment_start = i;
                int level_b = this.BreakColourLevelB;
                from_r = to_r;
                to_r = this.BreakColourB.R;
                from_g = to_g;
                to_g = this.BreakColourB.G;
                from_b = to_b;
                to_b = this.BreakColourB.B;
                delta_r = to_r - from_r;
                delta_g = to_g - from_g;
                delta_b = to_b - from_b;
                segment_length = level_b - segment_start;
                while (i <= level_b)
                {
                    double t = (i - segment_start) / segment_length;
                    double weight = -Math.Cos(t * Math.PI);
                    weight *= 0.5;
                    weight += 0.5;
                    weight -= t;
                    weight *= 0.5;
                    weight = t - weight;
                    this.waterfall_colour_scale[i].red = (int)Math.Round(from_r + weight * delta_r);
                    this.waterfall_colour_scale[i].grn = (int)Math.Round(from_g + weight * delta_g);
                    this.waterfall_colour_scale[i].blu = (int)Math.Round(from_b + weight * delta_b);
                    i++;
                }
                segment_start = i;
                int level_top = top;
                from_r = to_r;
                to_r = this.PeakColour.R;
                from_g = to_g;
                to_g = this.PeakColour.G;
                from_b = to_b;
                to_b = this.PeakColour.B;
                delta_r = to_r - from_r;
                delta_g = to_g - from_g;
                delta_b = to_b - from_b;
                segment_length = level_top - segment_start;
                while (i <= level_top)
                {
                    double t = (i - segment_start) / segment_length;
                    double weight = -Math.Cos(t * Math.PI);
                    weight *= 0.5;
                    weight += 0.5;
                    weight -= t;
                    weight *= 0.5;
                    weight = t - weight;
                    this.waterfall_colour_scale[i].red = (int)Math.Round(from_r + weight * delta_r);
                    this.waterfall_colour_scale[i].grn = (int)Math.Round(from_g + weight * delta_g);
                    this.waterfall_colour_scale[i].blu = (int)Math.Round(from_b + weight * delta_b);
                    i++;
                }
            }
        }

        /// <summary>
        /// For one receiver, it tracks the data's floor and peaks and writes them back as the
        /// waterfall low and high thresholds. Nothing happens without receivers, with rx_idx out of
        /// range, with an empty bin range or while ChangingReceiver is set. rx_idx also indexes
        /// WFAutoAdjustData, which is created with six entries, and end must not exceed the
        /// snapshot length.
        /// </summary>
        private void WaterfallAutoAdjustThresholds(int start, int end, int rx_idx)
        {
            int index;
            float value;
            int bin;
            if (this.Receiver != null)
            {
                if ((rx_idx >= 0) && (rx_idx < this.Receiver.Length))
                {
                    if (end > start)
                    {
                        float[] snapshot = null;
                        if (this.WFAutoAdjustData == null)
                        {
                            this.WFAutoAdjustData = new TWFAutoAdjustData[6];
                        }
                        if (!this.ChangingReceiver)
                        {
                            int points = 0;
                            // The source is the raw display data, or the noise-floor filtered data
                            // when NoiseFloorFilter is set. It is cloned under a lock on the array
                            // so later work uses a stable copy while other code may rewrite it.
                            if (!this.NoiseFloorFilter)
                            {
                                if (this.new_display_data == null)
                                {
                                    return;
                                }
                                if (this.new_display_data.Length <= 0)
                                {
                                    return;
                                }
                                lock (this.new_display_data)
                                {
                                    snapshot = (float[])this.new_display_data.Clone();
                                }
                            }
                            else
                            {
                                if (this.filtered_display_data == null)
                                {
                                    return;
                                }
                                if (this.filtered_display_data.Length <= 0)
                                {
                                    return;
                                }
                                lock (this.filtered_display_data)
                                {
                                    snapshot = (float[])this.filtered_display_data.Clone();
                                }                                
                            }
                            points = snapshot.Length;
                            if (points > 0)
                            {
                                // The history buffer is sized to the snapshot; when the size
                                // changes, a new zeroed buffer replaces it and the sample count is
                                // kept.
                                if (this.WFAutoAdjustData[rx_idx].data == null)
                                {
                                    this.WFAutoAdjustData[rx_idx].data = new float[points];
                                    this.WFAutoAdjustData[rx_idx].count = 0f;
                                }
                                else if (this.WFAutoAdjustData[rx_idx].data.Length != points)
                                {
                                    this.WFAutoAdjustData[rx_idx].data = null;
                                    this.WFAutoAdjustData[rx_idx].data = new float[points];
                                }
                                if (this.AutoThresholdOn)
                                {
                                    if (this.WFAutoAdjustData[rx_idx].data == null)
                                    {
                                        this.WFAutoAdjustData[rx_idx].data = new float[points];
                                        this.WFAutoAdjustData[rx_idx].count = 0f;
                                        this.Receiver[rx_idx].wf_auto_low_hang_time = 0;
                                        this.Receiver[rx_idx].wf_auto_high_hang_time = 0;
                                        this.Receiver[rx_idx].wf_auto_low_threshold = this._WaterfallThresholdLow;
                                        this.Receiver[rx_idx].wf_auto_high_threshold = this._WaterfallThresholdHigh;
                                    }
                                    else
                                    {
                                        if (this.WFAutoAdjustData[rx_idx].data.Length != points)
                                        {
                                            this.WFAutoAdjustData[rx_idx].data = null;
                                            this.WFAutoAdjustData[rx_idx].data = new float[points];
                                        }
                                        // The first three calls while auto mode is on (counts 0, 1
                                        // and 2) only seed the history with the bins in range and
                                        // reset both thresholds to the current manual values.
                                        if (this.WFAutoAdjustData[rx_idx].count <= 2f)
                                        {
                                            for (index = start; index < end; index++)
                                            {
                                                this.WFAutoAdjustData[rx_idx].data[index] = snapshot[index];
                                            }
                                            this.Receiver[rx_idx].wf_auto_low_hang_time = 0;
                                            this.Receiver[rx_idx].wf_auto_high_hang_time = 0;
                                            this.Receiver[rx_idx].wf_auto_low_threshold = this._WaterfallThresholdLow;
                                            this.Receiver[rx_idx].wf_auto_high_threshold = this._WaterfallThresholdHigh;
                                            this.WFAutoAdjustData[rx_idx].count++;
                                        }
                                        else
                                        {
                                            float threshold_weight;
                                            // Each bin's history keeps 90% of its old value and
                                            // takes 10% of the new sample.
                                            float history_weight = 0.9f;
                                            for (index = start; index < end; index++)
                                            {
                                                this.WFAutoAdjustData[rx_idx].data[index] = (snapshot[index] * (1f - history_weight)) + (this.WFAutoAdjustData[rx_idx].data[index] * history_weight);
                                            }
                                            // Both extremes start from the averaged first bin; the
                                            // low is the minimum of the averaged history, while
                                            // the high is the maximum of the raw snapshot, so
                                            // brief peaks lift the high but not the low.
                                            float low = this.WFAutoAdjustData[rx_idx].data[start];
                                            float high = low;
                                            for (bin = start + 1; bin < end; bin++)
                                            {
                                                value = this.WFAutoAdjustData[rx_idx].data[bin];
                                                if (low > value)
                                                {
                                                    low = value;
                                                }
                                                value = snapshot[bin];
                                                if (high < value)
                                                {
                                                    high = value;
                                                }
                                            }
                                            // The threshold follows fast (30% of the gap) when the
                                            // new extreme lies beyond it and slowly (2%)
                                            // otherwise. Example: low threshold -120 and low -130
                                            // give -39 - 84 = -123, which is lower, so it is taken
                                            // and a 10-call hang starts.
                                            if (this.Receiver[rx_idx].wf_auto_low_threshold > low)
                                            {
                                                threshold_weight = 0.7f;
                                            }
                                            else
                                            {
                                                threshold_weight = 0.98f;
                                            }
                                            value = (low * (1f - threshold_weight)) + (this.Receiver[rx_idx].wf_auto_low_threshold * threshold_weight);
                                            // An outward move is applied at once; an inward move
                                            // (for example low -110 giving -119.8) waits until the
                                            // hang time has counted down to zero.
                                            if (this.Receiver[rx_idx].wf_auto_low_threshold > value)
                                            {
                                                this.Receiver[rx_idx].wf_auto_low_threshold = value;
                                                this.Receiver[rx_idx].wf_auto_low_hang_time = 10;
                                            }
                                            else if (this.Receiver[rx_idx].wf_auto_low_hang_time > 0)
                                            {
                                                this.Receiver[rx_idx].wf_auto_low_hang_time--;
                                            }
                                            else
                                            {
                                                this.Receiver[rx_idx].wf_auto_low_threshold = value;
                                            }
                                            if (this.Receiver[rx_idx].wf_auto_high_threshold < high)
                                            {
                                                threshold_weight = 0.7f;
                                            }
                                            else
                                            {
                                                threshold_weight = 0.98f;
                                            }
                                            value = (high * (1f - threshold_weight)) + (this.Receiver[rx_idx].wf_auto_high_threshold * threshold_weight);
                                            if (this.Receiver[rx_idx].wf_auto_high_threshold < value)
                                            {
                                                this.Receiver[rx_idx].wf_auto_high_threshold = value;
                                                this.Receiver[rx_idx].wf_auto_high_hang_time = 10;
                                            }
                                            else if (this.Receiver[rx_idx].wf_auto_high_hang_time > 0)
                                            {
                                                this.Receiver[rx_idx].wf_auto_high_hang_time--;
                                            }
                                            else
                                            {
                                                this.Receiver[rx_idx].wf_auto_high_threshold = value;
                                            }
                                            // The high threshold is kept at least 20 above the low
                                            // one, so the colour range never collapses.
                                            value = this.Receiver[rx_idx].wf_auto_low_threshold + 20f;
                                            if (this.Receiver[rx_idx].wf_auto_high_threshold < value)
                                            {
                                                this.Receiver[rx_idx].wf_auto_high_threshold = value;
                                            }
                                            // Both thresholds are rounded to integers and set
                                            // through their properties only when they differ from
                                            // the current values, which avoids needless property
                                            // updates.
                                            int low_threshold = (int)Math.Round((double)this.Receiver[rx_idx].wf_auto_low_threshold);
                                            int high_threshold = (int)Math.Round((double)this.Receiver[rx_idx].wf_auto_high_threshold);
                                            if (this._WaterfallThresholdLow != low_threshold)
                                            {
                                                this.WaterfallThresholdLow = low_threshold;
                                            }
                                            if (this._WaterfallThresholdHigh != high_threshold)
                                            {
                                                this.WaterfallThresholdHigh = high_threshold;
                                            }
                                            this.WFAutoAdjustData[rx_idx].count++;
                                        }
                                    }
                                }
                                else
                                {
                                    // With auto mode off, the count and hang times reset and the
                                    // tracked thresholds copy the manual values, so turning auto
                                    // mode on again re-seeds from scratch.
                                    this.WFAutoAdjustData[rx_idx].count = 0f;
                                    this.Receiver[rx_idx].wf_auto_low_hang_time = 0;
                                    this.Receiver[rx_idx].wf_auto_high_hang_time = 0;
                                    this.Receiver[rx_idx].wf_auto_low_threshold = this._WaterfallThresholdLow;
                                    this.Receiver[rx_idx].wf_auto_high_threshold = this._WaterfallThresholdHigh;
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
