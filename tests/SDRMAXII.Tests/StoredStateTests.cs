/*
 * Tests the memories, panadapter markers, six receiver buttons and saved settings on a FormMain
 * connected to the running server, by raising the form's own event handlers through the fixture's
 * Call and Get instead of moving a real pointer. Each test starts its own client and closes it in
 * a finally block. Results are checked in three places: the form's state, the server's answers to
 * queries such as r:freqch0[] and r:mode[], and the files the client writes (Memories.txt,
 * Markers.txt and the settings file). xUnit runs the tests of one collection one after another, so
 * the tests here never share the server at the same moment.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static SDRMAXII.Tests.ClientServerFixture;

namespace SDRMAXII.Tests
{
    /// <summary>
    /// Memories, markers, the six receivers and the settings kept from one start to the next, on
    /// FormMain shown as Program shows it and connected to the started server.
    /// </summary>
    [Collection(ClientServer.Name)]
    public class StoredStateTests
    {
        /// <summary>
        /// Raising the protected OnClick runs the control's Click handlers without needing pointer
        /// position or focus.
        /// </summary>
        static void Click(object control) { Call(control, "OnClick", EventArgs.Empty); }

        static void WaitForServerFreq(double hz)
        {
            // Polls for up to 5000 ms. The reply is parsed with the invariant culture so a decimal
            // point reads the same on any machine, and the comparison is exact: "7074000" and
            // "7.074e6" both match 7074000.
            WaitFor(() => double.TryParse(Ask("r:freqch0[]"), NumberStyles.Float, CultureInfo.InvariantCulture, out double f) && f == hz, 5000, "r:freqch0 = " + hz);
        }

        /// <summary>A press on a list item, as the list box passes it on (clicks 1 or 2).</summary>
        static void PressItem(FormMain form, ListBox list, string name, int clicks)
        {
            // The item is selected first so the handler sees it as the chosen memory. A name
            // missing from the list gives index -1, and GetItemRectangle then throws.
            list.SelectedIndex = list.Items.IndexOf(name);
            Rectangle r = list.GetItemRectangle(list.SelectedIndex);
            // Two pixels in from the item's corner keeps the point inside that item, so the
            // handler's hit test finds it.
            Call(form, "MemoriesListBox_MouseDown", list, new MouseEventArgs(MouseButtons.Left, clicks, r.X + 2, r.Y + 2, 0));
        }

        /// <summary>A click on an item of the marker menu, as the menu passes it on.</summary>
        static void MarkerMenu(FormMain form, string item)
        {
            // Raises the menu's protected OnItemClicked with the form's own item, as a real menu
            // click would.
            Call(Get<ContextMenuStrip>(form, "ContextMenuStripMarker"), "OnItemClicked", new ToolStripItemClickedEventArgs(Get<ToolStripItem>(form, item)));
        }

        static void Drop(FormMain form, string source, string target)
        {
            // The DataObject carries the source check box, which the drop handler reads back to
            // know which receiver to copy; Link is given as both the allowed and the current
            // effect.
            Call(form, "RxCheckBox_DragDrop", Get<CheckBox>(form, target),
                new DragEventArgs(new DataObject(Get<CheckBox>(form, source)), 0, 0, 0, DragDropEffects.Link, DragDropEffects.Link));
        }

        /// <summary>Hovers over the marker once it is drawn, which gives the panadapter the marker menu.</summary>
        static void Hover(FormMain form, FormMain.Markers m)
        {
            // Until the marker's rectangle has a width above zero there is nothing to hover over.
            WaitFor(() => m.rect.Width > 0, 5000, "marker " + m.name + " drawn");
            Rectangle r = m.rect;
            Call(form, "pbPanAdapter_MouseMove", Get<PictureBox>(form, "pbPana"), new MouseEventArgs(MouseButtons.None, 0, r.X + 4, r.Y + 5, 0));
            // The hover counts only if it switched the panadapter's context menu to the marker
            // menu.
            Assert.Same(Get<ContextMenuStrip>(form, "ContextMenuStripMarker"), Get<PictureBox>(form, "pbPana").ContextMenuStrip);
        }

        /// <summary>Add Marker from the menu that a right click at x, y opens (the pointer then leaves).</summary>
        static FormMain.Markers AddMarker(FormMain form, int x, int y)
        {
            PictureBox pana = Get<PictureBox>(form, "pbPana");
            Call(form, "pbPanAdapter_MouseDown", pana, new MouseEventArgs(MouseButtons.Right, 1, x, y, 0));
            // The pointer leaves before Add Marker is clicked, as it does when a user moves onto
            // the menu.
            Call(form, "pbPanAdapter_MouseLeave", pana, EventArgs.Empty);
            Get<ToolStripMenuItem>(form, "AddMarkerToolStripMenuItem").PerformClick();
            // Takes the new marker to be the one appended at the end of the list.
            return form.Marker.Last();
        }

        [Fact]
        public void MemoriesAreAddedRecalledRenamedUpdatedSortedAndDeleted()
        {
            FormMain form = StartClient();
            try
            {
                ComboBox category = Get<ComboBox>(form, "MemoriesCategoryComboBox");
                ListBox list = Get<ListBox>(form, "MemoriesListBox");
                Click(Get<CheckBox>(form, "MemoriesCheckBox"));
                // With the list cleared, the names asserted below are exactly the three memories
                // added here.
                form.Memory.Clear();
                foreach (var (cat, hz, mode) in new[] { ("Ham", 7074000.0, ModulationMode.USB), ("Ham", 3573000.0, ModulationMode.LSB), ("Broadcast", 9410000.0, ModulationMode.AM) })
                {
                    // The category is set before each add, so each memory is filed under it. Names
                    // come from the frequency: 9410000 gives "9.41MHz", without trailing zeros.
                    category.Text = cat;
                    form.ModulationMode = mode;
                    form.RxVFO = hz;
                    Click(Get<Button>(form, "AddMemoryButton"));
                }
                Assert.Equal(new[] { "7.074MHz", "3.573MHz", "9.41MHz" }, form.Memory.Select(m => m.name));

                // recall by double click: mode and frequency go to the server
                category.Text = "Ham";
                // The list box shows only the memories of the category in the box, so Broadcast is
                // left out.
                Assert.Equal(new object[] { "7.074MHz", "3.573MHz" }, list.Items.Cast<object>());
                // Tuning away first makes the recall visible: the server must move back from 5 MHz
                // to 7.074 MHz.
                form.RxVFO = 5000000;
                PressItem(form, list, "7.074MHz", 1);
                PressItem(form, list, "7.074MHz", 2);
                WaitForServerFreq(7074000);
                WaitForServer("r:mode[]", "USB");

                // rename: a single click on the chosen memory opens the box over it
                PressItem(form, list, "7.074MHz", 1);
                TextBox box = Get<TextBox>(form, "MemoryEditTextBox");
                WaitFor(() => box.Visible, 3000, "the rename box");
                box.Focus();
                box.Text = "FT8";
                // Return commits the typed name.
                Call(form, "MemoryEditTextBox_KeyDown", box, new KeyEventArgs(Keys.Return));
                WaitFor(() => list.Items.Contains("FT8"), 3000, "the new name in the list");

                // the memory chosen before a sort is the one updated after it
                PressItem(form, list, "3.573MHz", 1);
                // The sort runs over every category and orders names by text, so digits come
                // before letters: "3.573MHz", "9.41MHz", "FT8".
                Click(Get<Button>(form, "SortMemoryButton"));
                Assert.Equal(new[] { "3.573MHz", "9.41MHz", "FT8" }, form.Memory.Select(m => m.name));
                Assert.Equal(new object[] { "3.573MHz", "FT8" }, list.Items.Cast<object>());
                form.ModulationMode = ModulationMode.DIGL;
                // The chosen memory has moved from second to first place, yet the update must
                // still land on 3.573MHz.
                Click(Get<Button>(form, "UpdateMemoryButton"));
                Assert.Equal(ModulationMode.DIGL, form.Memory.Single(m => m.name == "3.573MHz").modulation_mode);

                PressItem(form, list, "FT8", 1);
                Click(Get<Button>(form, "DeleteMemoryButton"));
                Assert.Equal(new object[] { "3.573MHz" }, list.Items.Cast<object>());

                // deleting the category leaves the other one, shown in the box
                Click(Get<Button>(form, "MemoryCatagoryDeleteButton"));
                Assert.Equal(new[] { "9.41MHz" }, form.Memory.Select(m => m.name));
                Assert.Equal("Broadcast", category.Text);
                Assert.Equal(new object[] { "9.41MHz" }, list.Items.Cast<object>());
                // Reloading Memories.txt must give 1, so the deletions also reached the file.
                Assert.Equal(1, form.LoadMemoriesFile(ClientDir + @"\Memories.txt"));
            }
            finally { Close(form); }
        }

        [Fact]
        public void MarkersAreAddedEditedAndDeletedFromTheirMenus()
        {
            FormMain form = StartClient();
            try
            {
                form.RunMode = true;
                PictureBox pana = Get<PictureBox>(form, "pbPana");
                // A quarter of the width is left of the centre, so the marker lies below the
                // spectrum's centre frequency.
                int x = pana.Width / 4, y = pana.Height / 2;
                int count = form.Marker.Count;
                FormMain.Markers a = AddMarker(form, x, y);
                // The expected frequency is the centre plus the pixel's offset, rounded to whole
                // hertz; the marker stores it in MHz.
                double hz = Math.Round(form.SpecCenterFreq + (double)Call(form, "PixelToHz", (double)x));
                // The level goes through float, as PixelTodB returns it, so the comparison sees
                // the same rounding.
                Assert.Equal((count + 1, hz / 1e6, (double)(float)Call(form, "PixelTodB", (float)y), 0.0), (form.Marker.Count, a.freq, a.dBm, a.width));
                Assert.Equal(form.FreqToStr1(hz, true, true, true, true), a.name);
                Assert.Equal((true, false, false, false), (a.show, a.locked, a.fixed_level, a.peak_hold));

                Hover(form, a);
                foreach (string item in new[] { "peakHoldToolStripMenuItem", "fixedLevelToolStripMenuItem", "lockedToolStripMenuItem" })
                    MarkerMenu(form, item);
                // All three flags start false, so a single click on each item must turn it on.
                Assert.Equal((true, true, true), (a.peak_hold, a.fixed_level, a.locked));

                // Edit Marker asks for the name once the menu has closed
                var answer = new Timer { Interval = 100 };
                answer.Tick += (s, e) =>
                {
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "Edit Marker");
                    // Until the dialog is open, the timer keeps ticking.
                    if (box == null) return;
                    answer.Stop();
                    // Single requires the dialog to hold exactly one text box.
                    TextBox name = box.Controls.OfType<TextBox>().Single();
                    name.Text = "Beacon";
                    Call(name, "OnKeyDown", new KeyEventArgs(Keys.Return));
                };
                answer.Start();
                MarkerMenu(form, "editMarkerToolStripMenuItem");
                WaitFor(() => a.name == "Beacon", 5000, "the new name");
                answer.Dispose();

                // Three quarters of the width places this marker apart from the first, so the
                // hover below finds the new marker.
                FormMain.Markers b = AddMarker(form, x * 3, y);
                Hover(form, b);
                MarkerMenu(form, "deleteMarkerToolStripMenuItem");
                // The check is by reference: this marker object must have left the list.
                Assert.DoesNotContain(b, form.Marker);

                Hover(form, a);
                MarkerMenu(form, "hideToolStripMenuItem");
                Assert.False(a.show);
            }
            finally { Close(form); }
            // kept on exit
            string[] file = System.IO.File.ReadAllLines(ClientDir + @"\Markers.txt");
            int at = Array.IndexOf(file, "[Beacon]");
            // The three lines after the [Beacon] header must be hide, locked and fixed_level.
            // peak_hold is checked at the fifth line, so the fourth line is not checked.
            Assert.Equal(new[] { "hide", "locked", "fixed_level" }, file.Skip(at + 1).Take(3));
            Assert.Equal("peak_hold", file[at + 5]);
        }

        [Fact]
        public void ReceiversAreSelectedAndCopiedByDragAndDrop()
        {
            // Receiver 2 starts on 7.074 MHz USB, so a copy of it is easy to tell apart.
            FormMain form = StartClient(new GUILocalSettings { RxVFO2 = 7074000, SpecCenterFreq2 = 7074000, Mode2 = ModulationMode.USB });
            try
            {
                // Waiting for 10 MHz gives a known tuning before any drop.
                WaitForServerFreq(10000000);
                // a receiver button dropped on another copies its receiver there, written to the settings at once
                Drop(form, "RxCheckBox2", "RxCheckBox5");
                // Buttons are numbered from 1 and receivers from 0, so RxCheckBox5 is Receiver[4].
                Assert.Equal((7074000.0, ModulationMode.USB), (form.Receiver[4].rx_vfo, form.Receiver[4].modulation_mode));
                // The settings file is read while the client is still running, so the copy must be
                // written at the drop, not on exit.
                GUILocalSettings saved = new GUIConfigurationSerialization().DeSerializeState(new GUILocalSettings(), SettingsFile);
                Assert.Equal((7074000.0, ModulationMode.USB), (saved.RxVFO5, saved.Mode5));

                // dropped on itself (a click) it selects that receiver, whose settings go to the server
                Drop(form, "RxCheckBox5", "RxCheckBox5");
                // Only the dropped-on button stays checked, and receiver 1's button is cleared.
                Assert.Equal((4, true, false), (form.ReceiverIndex, Get<CheckBox>(form, "RxCheckBox5").Checked, Get<CheckBox>(form, "RxCheckBox1").Checked));
                WaitForServerFreq(7074000);
                WaitForServer("r:mode[]", "USB");
            }
            finally { Close(form); }
        }

        [Fact]
        public void SettingsAreSavedOnExitAndComeBackOnTheNextStart()
        {
            FormMain form = StartClient();
            try
            {
                form.Bounds = new Rectangle(40, 30, 1100, 760);
                form.SMeterColourMode = SMeterColourMode.Green;
                form.CWFreq = 650;
                // Selecting receiver 4 first makes the mode and frequency below belong to it, so
                // index 3 must come back with them.
                Drop(form, "RxCheckBox4", "RxCheckBox4");
                form.ModulationMode = ModulationMode.LSB;
                form.RxVFO = 3573000;
            }
            finally { Close(form); }
            // The second client starts from the settings the first one wrote on close.
            form = StartClient(new GUIConfigurationSerialization().DeSerializeState(new GUILocalSettings(), SettingsFile));
            try
            {
                Assert.Equal(new Rectangle(40, 30, 1100, 760), form.Bounds);
                Assert.Equal((SMeterColourMode.Green, 650), (form.SMeterColourMode, form.CWFreq));
                Assert.Equal((3, 3573000.0, ModulationMode.LSB), (form.ReceiverIndex, form.RxVFO, form.ModulationMode));
                WaitForServerFreq(3573000);
                WaitForServer("r:mode[]", "LSB");
            }
            finally { Close(form); }
        }
    }
}
