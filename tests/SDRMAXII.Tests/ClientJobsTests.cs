using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static SDRMAXII.Tests.ClientServerFixture;

namespace SDRMAXII.Tests
{
    /// <summary>
    /// The client's jobs, each done as its user does it on FormMain as Program makes it, connected to the
    /// project's own server (ClientServerFixture); what the server was told is read back from it.
    /// </summary>
    [Collection(ClientServer.Name)]
    public class ClientJobsTests
    {
        static void On(Control c, string evt, EventArgs e)
        {
            typeof(Control).GetMethod("On" + evt, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { e });
        }

        static void Click(Control c)
        {
            On(c, "Click", EventArgs.Empty);
        }

        static void Mouse(Control c, string evt, int x, int y, MouseButtons button = MouseButtons.Left, int clicks = 1, int delta = 0)
        {
            On(c, "Mouse" + evt, new MouseEventArgs(button, clicks, x, y, delta));
        }

        /// <summary>Hovers at from, presses, moves to toX and lets go.</summary>
        static void Drag(Control c, Point from, int toX)
        {
            Mouse(c, "Move", from.X, from.Y, MouseButtons.None, 0);
            Mouse(c, "Down", from.X, from.Y);
            Mouse(c, "Move", toX, from.Y);
            Mouse(c, "Up", toX, from.Y);
        }

        /// <summary>Drags the thumb of owner's slider (once painted) to x.</summary>
        static void DragThumb(object owner, string slider, string thumb, int x)
        {
            WaitFor(() => !Get<Rectangle>(owner, thumb).IsEmpty, 5000, thumb);
            Rectangle r = Get<Rectangle>(owner, thumb);
            Drag(Get<PictureBox>(owner, slider), new Point(r.X + r.Width / 2, r.Y + r.Height / 2), x);
        }

        static void Key(Form form, Keys key)
        {
            Call(form, "ProcessCmdKey", new Message(), key);
        }

        static double Freq(int channel)
        {
            return double.Parse(Ask("r:freqch" + channel + "[]"), CultureInfo.InvariantCulture);
        }

        static void WaitForFreqs(double ch0, double ch1)
        {
            // the server keeps a frequency as a float: to about a hertz
            WaitFor(() => Math.Abs(Freq(0) - ch0) <= 1 && Math.Abs(Freq(1) - ch1) <= 1, 5000,
                "freqch0 " + ch0 + ", freqch1 " + ch1 + " (the server has " + Freq(0) + ", " + Freq(1) + ")");
        }

        /// <summary>Clicks the check box that opens a tool window and returns the window.</summary>
        static Form Open(FormMain form, string checkBox, string window)
        {
            Click(Get<CheckBox>(form, checkBox));
            WaitFor(() => Get<Form>(form, window) != null && Get<Form>(form, window).Visible, 5000, window);
            return Get<Form>(form, window);
        }

        /// <summary>The share of the pixels of a control, as on the screen, that are not near black.</summary>
        static double LitOnScreen(Control c)
        {
            Rectangle r = c.RectangleToScreen(c.ClientRectangle);
            using (var b = new Bitmap(r.Width, r.Height))
            {
                using (Graphics g = Graphics.FromImage(b))
                    g.CopyFromScreen(r.Location, Point.Empty, r.Size);
                int lit = 0;
                for (int x = 0; x < b.Width; x++)
                    for (int y = 0; y < b.Height; y++)
                    {
                        Color p = b.GetPixel(x, y);
                        if (p.R + p.G + p.B > 120) lit++;
                    }
                return (double)lit / (b.Width * b.Height);
            }
        }

        static T Find<T>(Control root, string text) where T : Control
        {
            foreach (Control c in root.Controls)
            {
                if (c is T && c.Text == text) return (T)c;
                T inner = Find<T>(c, text);
                if (inner != null) return inner;
            }
            return null;
        }

        static void Pump(int ms)
        {
            var until = DateTime.Now.AddMilliseconds(ms);
            WaitFor(() => DateTime.Now > until, ms + 1000);
        }

        [Fact]
        public void AtStartItConnectsAndTheStreamsDriveTheMeterPanadapterAndWaterfall()
        {
            Ask("w:stop[]");
            FormMain form = StartClient();
            try
            {
                // the r:ver[] ping and the reads of GetServerSettings
                Assert.True(form.Connected);
                Assert.Equal(Ask("r:ver[]"), form.ServerVersion);
                Assert.Equal(Ask("r:specbandwidths[]").Split(',').Select(float.Parse), form.ServerSpecBandwidths);
                Assert.Equal(float.Parse(Ask("r:specsr[]"), CultureInfo.InvariantCulture), form.ServerSpecSampleRate);
                Assert.Equal(int.Parse(Ask("r:specbsz[]")), form.ServerSpecBlockSize);
                Assert.False(form.RunMode);

                // w:ipaddr and the streams: once the radio runs, its meter and spectrum reach the client
                Click(Get<CheckBox>(form, "RunCheckBox"));
                WaitFor(() => Get<int>(form, "waterfall_counter") > 20, 20000, "waterfall lines");
                float carrier = Get<float>(form, "meterval_dBm");
                Assert.True(carrier > -60, "the test carrier at 10 MHz: " + carrier);
                WaitFor(() => Math.Abs(Get<float>(form, "meter_level_dBm") - carrier) < 3, 5000, "the S-meter at " + carrier);
                // a datagram too short for a level is passed over, and the meter goes on
                int packets = Get<int>(form, "meter_stream_packets_rxed");
                using (var stray = new UdpClient()) stray.Send(new byte[2], 2, "127.0.0.1", form.ServerMeterPort);
                WaitFor(() => Get<int>(form, "meter_stream_packets_rxed") > packets + 3, 5000, "meter packets after a short one");

                // the panadapter: the carrier in the middle of the span, far above the noise
                float[] spectrum = Get<float[]>(form, "new_display_data");
                int n = spectrum.Length;
                Assert.True(spectrum.Skip(n / 2 - 2).Take(5).Max() > spectrum[n / 8] + 40);

                // the waterfall: its newest line is higher on the colour scale at the carrier than beside it
                TColour[] scale = Get<TColour[]>(form, "waterfall_colour_scale");
                Func<Color, int> level = c => Enumerable.Range(0, scale.Length).OrderBy(i =>
                    Math.Pow(scale[i].red - c.R, 2) + Math.Pow(scale[i].grn - c.G, 2) + Math.Pow(scale[i].blu - c.B, 2)).First();
                Bitmap waterfall = Get<Bitmap[]>(form, "waterfall_bmp")[0];
                lock (waterfall)
                {
                    int line = Get<int[]>(form, "waterfall_bmp_line")[0];
                    Color at = waterfall.GetPixel(waterfall.Width / 2, line), beside = waterfall.GetPixel(waterfall.Width / 8, line);
                    Assert.True(level(at) > level(beside), at + " / " + beside);
                }

                // on the screen (Mono shows a 24 bpp image that was drawn on black): the S-meter, and the
                // waterfall after the memories panel has narrowed it; the grid sliders stay at the
                // panadapter's right edge
                PictureBox meter = Get<PictureBox>(form, "pbMeter"), pana = Get<PictureBox>(form, "pbPana"), water = Get<PictureBox>(form, "pbWater");
                Pump(500);
                Assert.InRange(LitOnScreen(meter), 0.05, 1);
                Click(Get<CheckBox>(form, "MemoriesCheckBox"));
                Assert.InRange(pana.Left, 1, pana.Right);
                Assert.Equal(pana.Right - 25, Get<TrackBar>(form, "trackBarPanRange").Left);
                Pump(1500);
                Assert.InRange(LitOnScreen(water), 0.2, 1);
            }
            finally { Close(form); }
        }

        [Fact]
        public void RunStartsAndStopsTheRadio()
        {
            Ask("w:stop[]");
            FormMain form = StartClient();
            try
            {
                CheckBox run = Get<CheckBox>(form, "RunCheckBox");
                Click(run);
                WaitForServer("r:start[]", "1");
                Assert.True(run.Checked);
                Click(run);
                WaitForServer("r:start[]", "0");
                Assert.False(run.Checked);
            }
            finally { Close(form); }
        }

        [Fact]
        public void TuningOnThePanadapterWithTheWheelKeysAndKeypadSendsTheFrequencies()
        {
            var settings = new GUILocalSettings { AutoScrollInertiaOn = false, VariTuneOn = false };
            FormMain form = StartClient(settings);
            try
            {
                PictureBox pana = Get<PictureBox>(form, "pbPana");
                int low = Get<int>(form, "rx_display_low_limit"), high = Get<int>(form, "rx_display_high_limit");
                Func<int, double> hz = x => low + (double)x / pana.Width * (high - low);
                WaitForFreqs(10e6, 10e6);

                // dragging the spectrum 100 px to the right moves the centre (ch1) and the VFO (ch0) down
                Drag(pana, new Point(100, 60), 200);
                double vfo = 10e6 - (hz(200) - hz(100)), center = Math.Round(vfo);
                WaitForFreqs(vfo, center);

                // click-tune (from the panadapter's menu): a click tunes the VFO there
                Get<ToolStripMenuItem>(form, "ClickTuneModeToolStripMenuItem").PerformClick();
                Mouse(pana, "Down", 700, 60);
                Mouse(pana, "Up", 700, 60);
                vfo = center + hz(700);
                WaitForFreqs(vfo, center);
                Get<ToolStripMenuItem>(form, "SpectrumDragModeToolStripMenuItem").PerformClick();

                // the wheel: one notch moves both by the 20 Hz step, onto the step; with WHEEL (VFO only) just the VFO
                On(form, "MouseWheel", new MouseEventArgs(MouseButtons.None, 0, 10, 10, 120));
                vfo = Math.Round((vfo + 20) / 20) * 20;
                center = Math.Round((center + 20) / 20) * 20;
                WaitForFreqs(vfo, center);
                Click(Get<CheckBox>(form, "MouseWheelModeCheckBox"));
                On(form, "MouseWheel", new MouseEventArgs(MouseButtons.None, 0, 10, 10, -120));
                vfo -= 20;
                WaitForFreqs(vfo, center);

                // the keys: Right steps the VFO up; after S the step is ten times
                Key(form, Keys.Right);
                vfo += 20;
                WaitForFreqs(vfo, center);
                On(form, "KeyDown", new KeyEventArgs(Keys.S));
                Key(form, Keys.Left);
                vfo = Math.Round((vfo - 200) / 200) * 200;
                WaitForFreqs(vfo, center);

                // the keypad window: 7.1 and Enter tunes the centre and the VFO there
                Click(Get<CheckBox>(form, "KeypadCheckBox"));
                Form keypad = Get<Form>(form, "KeypadEntryForm");
                foreach (Keys k in new[] { Keys.D7, Keys.OemPeriod, Keys.D1, Keys.Return })
                    Key(keypad, k);
                WaitForFreqs(7.1e6, 7.1e6);
            }
            finally { Close(form); }
        }

        [Fact]
        public void TheMainWindowsControlsSendTheirCommands()
        {
            FormMain form = StartClient();
            try
            {
                Click(Get<CheckBox>(form, "cbUSB"));
                WaitForServer("r:mode[]", "USB");
                Assert.Equal(form.MainRxFilterHigh + "," + form.MainRxFilterLow, Ask("r:filter[]"));
                Get<ToolStripMenuItem>(form, "toolStripMenuItem2700").PerformClick();
                WaitForServer("r:filter[]", "2700,10");
                Get<ToolStripMenuItem>(form, "fastToolStripMenuItem").PerformClick();
                WaitForServer("r:agcmode[]", "agcFast");

                DragThumb(form, "pbVolumeSlider", "VolumeSlider_ThumbRect", 1000);
                WaitForServer("r:volume[]", "1.00,1.00");
                CheckBox mute = Get<CheckBox>(form, "MuteCheckBox");
                Click(mute);
                WaitForServer("r:mute[]", "1");
                Click(mute);
                WaitForServer("r:mute[]", "0");
                Click(Get<CheckBox>(form, "BinauralCheckBox"));
                WaitForServer("r:bin[]", "1");
                Click(Get<CheckBox>(form, "SquelchEnableCheckBox"));
                WaitForServer("r:sqch0[]", "1");

                // NB1, NB2, NR, ANF: a single click toggles once half the double-click time has gone
                foreach (string dsp in new[] { "nb1", "nb2", "nr", "anf" })
                {
                    string before = Ask("r:" + dsp + "[]");
                    Mouse(Get<CheckBox>(form, dsp.ToUpper() + "CheckBox"), "Down", 5, 5);
                    WaitForServer("r:" + dsp + "[]", before == "1" ? "0" : "1");
                }

                // the spectrum span slider, onto the third of the server's bandwidths
                PictureBox span = Get<PictureBox>(form, "pbMainSpectrumBandwidth");
                float thumb = Get<float>(form, "MainSpecBandwidthSlider_ThumbWidth");
                int x = (int)Math.Round(2f / (form.ServerSpecBandwidths.Length - 1) * (span.Width - thumb) + thumb / 2);
                DragThumb(form, "pbMainSpectrumBandwidth", "MainSpecBandwidthSlider_ThumbRect", x);
                WaitForServer("r:specbandwidth[]", form.ServerSpecBandwidths[2].ToString(CultureInfo.InvariantCulture));
                Assert.Equal(2, form.ServerSpecBandwidthIndex);
                Assert.Equal(float.Parse(Ask("r:specsr[]"), CultureInfo.InvariantCulture), form.ServerSpecSampleRate);
            }
            finally { Close(form); }
        }

        [Fact]
        public void EachToolWindowChangesWhatItNames()
        {
            FormMain form = StartClient();
            try
            {
                // the command line window: a typed command goes to the server, and it shows what the others send
                Form cmd = Open(form, "ServerCommandLineCheckBox", "ServerCmdLineForm");
                TextBox line = Get<TextBox>(cmd, "ServerCommandSendTextBox"), traffic = Get<TextBox>(cmd, "ServerCommandTrafficTextBox");
                line.Text = "w:mode[DSB]";
                On(line, "KeyDown", new KeyEventArgs(Keys.Return));
                WaitForServer("r:mode[]", "DSB");
                Assert.Contains("Tx: w:mode[DSB]", traffic.Text);

                Form mode = Open(form, "ModulationModeCheckBox", "ModModeForm");
                Get<RadioButton>(mode, "rbLSB").PerformClick();
                WaitForServer("r:mode[]", "LSB");

                // the filter window: a preset; in CW the pitch slider moves both edges by the pitch (high, low)
                Form filter = Open(form, "FilterSettingsCheckBox", "FilterSettingsForm");
                Get<RadioButton>(filter, "rb500").PerformClick();
                WaitForServer("r:filter[]", "-10,-500");
                Click(Get<CheckBox>(form, "cbCW"));
                WaitForFreqs(form.RxVFO - form.CWFreq, Freq(1));    // from LSB into CW the VFO goes out less the pitch
                DragThumb(filter, "pbCWFreqSlider", "CWFreqSlider_ThumbRect", 0);
                Assert.Equal(300, form.CWFreq);
                WaitForServer("r:filter[]", (form.MainRxFilterHigh + 300) + "," + (form.MainRxFilterLow + 300));

                // the AGC window: the mode and the four sliders (hang time and slope seen in the command line window)
                Form agc = Open(form, "AGCSettingsCheckBox", "AGCSettingsForm");
                Get<RadioButton>(agc, "rbAGCSlow").PerformClick();
                WaitForServer("r:agcmode[]", "agcSlow");
                DragThumb(agc, "pbAGCMaxGainSlider", "AGCMaxGainSlider_ThumbRect", 0);
                WaitForServer("r:agcmax[]", form.AGCMaxGain.ToString());
                DragThumb(agc, "pbAGCFixedGainSlider", "AGCFixedGainSlider_ThumbRect", 0);
                WaitForServer("r:agcfixedgain[]", form.AGCFixedGain.ToString());
                DragThumb(agc, "pbAGCHangTimeSlider", "AGCHangTimeSlider_ThumbRect", 1000);
                DragThumb(agc, "pbAGCSlopeSlider", "AGCSlopeSlider_ThumbRect", 1000);
                Assert.Contains("Tx: w:agchangtime[1]", traffic.Text);
                Assert.Contains("Tx: w:agcslope[3]", traffic.Text);

                Form qs1r = Open(form, "QS1RSettingsCheckBox", "QS1RSettingsForm");
                string pga = Ask("r:pga[]");
                Click(Get<CheckBox>(qs1r, "ADCPGAModeCheckBox"));
                WaitForServer("r:pga[]", pga == "1" ? "0" : "1");

                Form band = Open(form, "BandSettingCheckBox", "BandSettingForm");
                Find<Button>(band, "40M").PerformClick();
                WaitForServer("r:freqch1[]", "7060000.000");

                // NB1, NB2, NR and ANF open on a double click; their sliders set what they name
                foreach (string[] w in new[] { new[] { "NB1", "pbNB1Slider", "NB1ThresholdSlider_ThumbRect", "nb1threshold", "NB1Threshold" },
                    new[] { "NB2", "pbNB2Slider", "NB2ThresholdSlider_ThumbRect", "nb2threshold", "NB2Threshold" },
                    new[] { "NR", "pbNRDelaySlider", "NRDelaySlider_ThumbRect", "nrdelay", "NRDelay" },
                    new[] { "ANF", "pbANFTapsSlider", "ANFTapsSlider_ThumbRect", "anftaps", "ANFTaps" } })
                {
                    Mouse(Get<CheckBox>(form, w[0] + "CheckBox"), "Down", 5, 5, clicks: 2);
                    Form window = Get<Form>(form, w[0] + "SettingsForm");
                    int before = Get<int>(form, w[4]);
                    DragThumb(window, w[1], w[2], 1000);
                    Assert.NotEqual(before, Get<int>(form, w[4]));
                    WaitForServer("r:" + w[3] + "[]", Get<int>(form, w[4]).ToString());
                }

                Form display = Open(form, "DisplaySettingsCheckBox", "DispSettingsForm");
                DragThumb(display, "pbSpectrumUpdateRateSlider", "SpectrumUpdateRateSlider_ThumbRect", 1000);
                Assert.Equal(40, form.SpectrumUpdateRate);
                WaitForServer("r:specupdaterate[]", form.SpectrumUpdateRate.ToString());

                // the server window: ReInit, and closing the server on exit (set back, the fixture's server stays)
                Form server = Open(form, "ServerSettingsCheckBox", "ServerSettingsForm");
                Get<Button>(server, "ReInitServerButton").PerformClick();
                Assert.Contains("Tx: w:reinit[]", traffic.Text);
                CheckBox closeServer = Get<CheckBox>(server, "CloseServerOnExitCheckBox");
                Click(closeServer);
                Assert.True(form.CloseServerOnExit && closeServer.Checked);
                Click(closeServer);
                Assert.False(form.CloseServerOnExit);
            }
            finally { Close(form); }
        }

        [Fact]
        public void TheAudioOscilloscopeShowsTheServersAudio()
        {
            FormMain form = StartClient();
            try
            {
                Click(Get<CheckBox>(form, "cbAM"));
                WaitForServer("r:mode[]", "AM");
                if (!form.RunMode) Click(Get<CheckBox>(form, "RunCheckBox"));
                Form scope = Open(form, "AudioOscilloscopeCheckBox", "AudioOscilloForm");
                // the test carrier's 1 kHz tone: about two zero crossings a millisecond at 48000 Hz
                Func<float[], double> tone = a => Enumerable.Range(1, a.Length - 1).Count(i => Math.Sign(a[i]) != Math.Sign(a[i - 1])) * 48000.0 / a.Length / 2;
                float[] left = null;
                WaitFor(() => (left = Get<float[]>(scope, "AudioSamplesLeft")) != null && left.Max() > 0.01f && Math.Abs(tone(left) - 1000) < 200, 15000,
                    "a 1 kHz tone on the scope");
            }
            finally { Close(form); }
        }
    }
}
