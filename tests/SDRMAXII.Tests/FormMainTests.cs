/*
 * Checks FormMain's layout, its tool-window check boxes and its marker and memory file round
 * trips, all on forms that are never shown. Private controls and members are reached by name
 * through the fixture's Get and Call reflection helpers, so a renamed field breaks these tests at
 * run time rather than at compile time. AssertStacked holds the layout rules that are checked
 * again after each resize and divider move. xUnit builds a new FormMainTests for every test, so
 * the constructor and Dispose run around each one.
 */
using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static SDRMAXII.Tests.ClientServerFixture;

namespace SDRMAXII.Tests
{
    /// <summary>
    /// FormMain is made as Program makes it and loaded, but not shown (LoadClient). The client keeps
    /// its files beside the runner (Application.StartupPath), so each test writes its settings there,
    /// pointed at a local port where nothing answers, and puts back what was there before.
    /// </summary>
    public class FormMainTests : IDisposable
    {
        /// <summary>
        /// The folder of the built client assembly, where the shipped Markers.txt is read from.
        /// </summary>
        static readonly string ExeDir = Path.GetDirectoryName(typeof(FormMain).Assembly.Location);
        /// <summary>
        /// Copies any existing settings, markers, memories, band plan and error log aside now;
        /// Dispose moves them back.
        /// </summary>
        readonly ClientFiles files = new ClientFiles();
        /// <summary>
        /// Port 0 lets the OS pick a free loopback port. The socket is never read, so the client's
        /// ping to it gets no reply instead of landing on a real server's port.
        /// </summary>
        readonly UdpClient silentServer = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0));

        public FormMainTests()
        {
            var gls = new GUILocalSettings();
            gls.ServerIPAddress = "127.0.0.1";
            gls.ServerControlPort = ((IPEndPoint)silentServer.Client.LocalEndPoint).Port;
            // Kept false so closing or disposing the form does not try to end a server.
            gls.CloseServerOnExit = false;
            new GUIConfigurationSerialization().SerializeState(gls, SettingsFile);
        }

        public void Dispose()
        {
            silentServer.Close();
            files.Dispose();
        }

        /// <summary>
        /// Control.OnClick is protected, so it is called by reflection; for a CheckBox it also
        /// toggles Checked, which the tool-window test relies on.
        /// </summary>
        static void Click(Control c)
        {
            Call(c, "OnClick", EventArgs.Empty);
        }

        /// <summary>The stacking that ArrangePanels and SetCenterDividerPos keep.</summary>
        static void AssertStacked(FormMain form)
        {
            Panel main = Get<Panel>(form, "MainPanel");
            PictureBox pana = Get<PictureBox>(form, "pbPana"), center = Get<PictureBox>(form, "pbCenter");
            PictureBox water = Get<PictureBox>(form, "pbWater"), bottom = Get<PictureBox>(form, "pbBottom");
            // MainPanel sits under the title bar with a 6-pixel horizontal and 3-pixel bottom
            // margin; at ClientSize 1200x860 that is width 1194 and bottom 857.
            Assert.Equal(Get<PictureBox>(form, "pbTitleBar").Height, main.Top);
            Assert.Equal(form.ClientSize.Width - 6, main.Width);
            Assert.Equal(form.ClientSize.Height - 3, main.Bottom);
            // The four picture boxes tile MainPanel from the top panel down to its bottom with no
            // gaps.
            Assert.Equal(Get<Panel>(form, "MainPanel1").Bottom, pana.Top);
            Assert.Equal(pana.Bottom, center.Top);
            Assert.Equal(center.Bottom, water.Top);
            Assert.Equal(bottom.Top, water.Bottom);
            Assert.Equal(main.Height, bottom.Bottom);
            foreach (Control c in new Control[] { pana, center, water, bottom })
                Assert.Equal(main.Width, c.Right);
            // The pan-range slider is pinned 25 pixels inside the panadapter's right edge, and the
            // divider button rides on pbCenter.
            Assert.Equal(pana.Right - 25, Get<TrackBar>(form, "trackBarPanRange").Left);
            Assert.Equal(center.Location, Get<Button>(form, "CenterUpDownButton").Location);
        }

        [Fact]
        public void MainWindowBuildsAndLaysOut()
        {
            using (FormMain form = LoadClient())
            {
                AssertStacked(form);
                Assert.Equal(24, form.BandRange.Count);     // BandRanges.txt beside the exe
                Assert.Equal(26, Get<ContextMenuStrip>(form, "ContextMenuStripBandRange").Items.Count);

                form.ClientSize = new Size(1200, 860);
                AssertStacked(form);

                // Narrower than both top panels side by side: the button panel moves above. The grid
                // minimum raised before (as the display settings do), the sliders follow it.
                form.SpectrumGridMinimum = -40;
                // Going below the width that fits both top panels side by side makes MainPanel2
                // stack above MainPanel1 at full width.
                form.Width = Get<int>(form, "DisplayMode1_MinimumWidth") - 100;
                // The slider holds the grid minimum negated: -40 becomes 40.
                Assert.Equal(40, Get<TrackBar>(form, "trackBarPanMin").Value);
                Panel panel1 = Get<Panel>(form, "MainPanel1"), panel2 = Get<Panel>(form, "MainPanel2");
                Assert.Equal(panel2.Bottom, panel1.Top);
                Assert.Equal(Get<Panel>(form, "MainPanel").Width, panel2.Width);
                AssertStacked(form);

                // The divider stops where the panadapter and the waterfall keep their minimum heights.
                PictureBox pana = Get<PictureBox>(form, "pbPana"), water = Get<PictureBox>(form, "pbWater");
                // Position 0 and position 5000 are past either end, so each call must clamp to the
                // minimum height of the box it shrinks.
                Call(form, "SetCenterDividerPos", 0);
                Assert.True(pana.MinimumSize.Height > 0);
                Assert.Equal(pana.MinimumSize.Height, pana.Height);
                Call(form, "SetCenterDividerPos", 5000);
                Assert.True(water.MinimumSize.Height > 0);
                Assert.Equal(water.MinimumSize.Height, water.Height);
                AssertStacked(form);
            }
        }

        [Fact]
        public void EachToolWindowCheckBoxOpensAndClosesItsWindow()
        {
            using (FormMain form = LoadClient())
            {
                foreach (var pair in new[] { "DisplaySettingsCheckBox:DispSettingsForm", "ModulationModeCheckBox:ModModeForm",
                    "FilterSettingsCheckBox:FilterSettingsForm", "ServerCommandLineCheckBox:ServerCmdLineForm",
                    "AGCSettingsCheckBox:AGCSettingsForm", "QS1RSettingsCheckBox:QS1RSettingsForm", "BandSettingCheckBox:BandSettingForm",
                    "KeypadCheckBox:KeypadEntryForm", "ServerSettingsCheckBox:ServerSettingsForm",
                    "AudioOscilloscopeCheckBox:AudioOscilloForm", "CAT_Form_Enable:CatForm" })
                {
                    // Each entry is "checkbox field:form field", split on the colon.
                    string[] names = pair.Split(':');
                    CheckBox box = Get<CheckBox>(form, names[0]);
                    Click(box);
                    Assert.True(box.Checked, names[0]);
                    Assert.True(Get<Form>(form, names[1]).Visible, names[1]);
                    Click(box);
                    Application.DoEvents();
                    Assert.False(box.Checked, names[0]);
                    // Read again after closing, since the field may be cleared to null; null or
                    // hidden both count as closed.
                    Form window = Get<Form>(form, names[1]);
                    Assert.True(window == null || !window.Visible, names[1]);
                }
            }
        }

        [Fact]
        public void MarkersAndMemoriesComeBackFromTheirFiles()
        {
            string markers = Path.GetTempFileName(), memories = Path.GetTempFileName();
            // Constructed but not loaded: the marker and memory methods are called directly on
            // their lists.
            using (FormMain form = new FormMain())
            {
                // The return value is the number of markers read; the shipped Markers.txt holds
                // three.
                Assert.Equal(3, form.LoadMarkerFile(Path.Combine(ExeDir, "Markers.txt")));

                form.Marker.Clear();
                form.Marker.Add(new FormMain.Markers("FT8 40m", true, true, false, -73.5, true, 7.074, 2500));
                form.Marker.Add(new FormMain.Markers("Beacon", false, false, true, -101, false, 14.1, 0));
                // Saving returns 0 when it succeeds.
                Assert.Equal(0, form.SaveMarkerFile(markers));
                form.Marker.Clear();
                Assert.Equal(2, form.LoadMarkerFile(markers));
                FormMain.Markers a = form.Marker[0], b = form.Marker[1];
                // A tuple compares every field at once; 2500.0 is used because width is a double.
                Assert.Equal(("FT8 40m", true, true, false, -73.5, true, 7.074, 2500.0), (a.name, a.show, a.locked, a.fixed_level, a.dBm, a.peak_hold, a.freq, a.width));
                Assert.Equal(("Beacon", false, false, true, -101.0, false, 14.1, 0.0), (b.name, b.show, b.locked, b.fixed_level, b.dBm, b.peak_hold, b.freq, b.width));

                form.Memory.Clear();
                form.Memory.Add(new FormMain.Memories("Ham", "FT8", 7074000, ModulationMode.USB, 100, 2800, 0.3f, false, 1000, 1, 7074000, false, -90));
                form.Memory.Add(new FormMain.Memories("Broadcast", "BBC", 9410000, ModulationMode.SAM, -4000, 4000, 0.5f, true, 5000, 2, 9400000, true, -75.5f));
                Assert.Equal(0, form.SaveMemoriesFile(memories));
                form.Memory.Clear();
                Assert.Equal(2, form.LoadMemoriesFile(memories));
                // The second constructor argument is the name and the first the category, so "BBC"
                // finds the Broadcast record.
                FormMain.Memories m = form.Memory.Find(x => x.name == "BBC");
                Assert.Equal(("Broadcast", 9410000.0, ModulationMode.SAM, -4000, 4000, 0.5f, true, 5000.0, 2f, 9400000.0, true, -75.5f),
                    (m.category, m.freq, m.modulation_mode, m.filt_low, m.filt_high, m.volume, m.vfo_locked, m.freq_step_size, m.zoom, m.spec_center_freq, m.squelch_enabled, m.squelch_level));
                Assert.Equal(ModulationMode.USB, form.Memory.Find(x => x.name == "FT8").modulation_mode);

                // older records end after the volume: each is kept, with the defaults for the rest
                File.WriteAllText(memories, "[Ham]\nNDB\n350000\nAM\n-3000\n3000\n0.4\n[Ham]\nWSPR\n7038600\nUSB\n100\n2800\n0.3\n");
                Assert.Equal(2, form.LoadMemoriesFile(memories));
                m = form.Memory.Find(x => x.name == "WSPR");
                // The missing fields take the defaults: unlocked VFO and squelch level -90.
                Assert.Equal((7038600.0, ModulationMode.USB, false, -90f), (m.freq, m.modulation_mode, m.vfo_locked, m.squelch_level));
            }
            // Deleted only after the form is disposed.
            File.Delete(markers);
            File.Delete(memories);
        }
    }
}
