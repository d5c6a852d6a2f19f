/*
 * Reads and writes two plain-text lists kept by the form, markers and band ranges, and lets the
 * marker context menu change or delete one marker. Each file entry is a "[name]" line followed by
 * value lines in a fixed order, and both loaders read through BandRangeGetNextLine, which skips
 * blank lines and lines starting with "#" or ";". Each loader empties its list before reading, so
 * a load replaces rather than merges. After loading band ranges, the band list is sorted by low
 * frequency and the band context menu is rebuilt, so each menu item's Tag is an index into the
 * sorted list.
 */
#region Includes


using System;
using System.Drawing;
using System.Media;
using System.Windows.Forms;

using SDRMAXII;
using System.IO;
using System.Globalization;
#endregion
namespace SDRMAXII
{
    public partial class FormMain : System.Windows.Forms.Form
    {
        #region File IO
        /// <summary>
        /// This will save the Marker freq list to a file
        /// </summary>
        public int SaveMarkerFile(string filename)
        {
            // A null list is reported as -1 and no file is created.
            if (this.Marker == null)
            {
                return (-1);
            }

            StreamWriter File = null;

            // An exception while opening or writing stops the output where it happened; the writer
            // is still closed below and 0 is returned.
            try
            {
                File = new System.IO.StreamWriter(filename);
                if (File == null)
                {
                    return (-2);
                }
                // Every header line starts with "#", so the loader skips all of them.
                DateTime now = DateTime.Now;
                File.WriteLine("#");
                File.WriteLine("# A list of markers that can be displayed in the PanAdapter");
                File.WriteLine("#");
                File.WriteLine("# GUI saved " + now.ToLongDateString() + " " + now.ToLongTimeString());
                File.WriteLine("#");
                File.WriteLine("# format ..");
                File.WriteLine("#");
                File.WriteLine("# [marker name]");
                File.WriteLine("# show or hide");
                File.WriteLine("# unlocked or locked");
                File.WriteLine("# unfixed_level or fixed_level");
                File.WriteLine("# fixed dBm level");
                File.WriteLine("# peak_hold or no_peak_hold");
                File.WriteLine("# freq (MHz)");
                File.WriteLine("# width (Hz)");
                File.WriteLine("#");
                Marker.ForEach(p =>
                {
                    // The blank separator line is only for people reading the file; the loader
                    // skips blank lines.
                    File.WriteLine("");
                    File.WriteLine("[" + p.name + "]");
                    if (p.show) File.WriteLine("show");
                    else File.WriteLine("hide");
                    if (p.locked) File.WriteLine("locked");
                    else File.WriteLine("unlocked");
                    if (p.fixed_level) File.WriteLine("fixed_level");
                    else File.WriteLine("unfixed_level");
                    // The level is written in the current culture, unlike the two values below;
                    // LoadMarkerFile parses each value with the same culture, so a file saved
                    // under one decimal separator and loaded under another drops its entries.
                    File.WriteLine(p.dBm.ToString());
                    if (p.peak_hold) File.WriteLine("peak_hold");
                    else File.WriteLine("no_peak_hold");
                    File.WriteLine(p.freq.ToString(NumberFormatInfo.InvariantInfo));
                    File.WriteLine(p.width.ToString(NumberFormatInfo.InvariantInfo));

                });
            }
            catch (Exception)
            {
            }
            if (File != null)
            {
                File.Close();
                File.Dispose();
                File = null;
            }
            return (0);
        }


        /// <summary>
        /// This will read the Marker freq list back from a file written by SaveMarkerFile
        /// </summary>
        public int LoadMarkerFile(string filename)
        {
            // The marker list is rebuilt from scratch, so markers from any earlier load do not
            // survive.
            Marker.Clear();

            StreamReader File = null;
            String Line;
            try
            {
                File = new System.IO.StreamReader(filename);
                Line = MarkerGetNextLine(File);
                // MarkerGetNextLine returns "" only at end of file or on a read error, because
                // blank lines are skipped, so "" ends the loop.
                while (Line != "")
                {
                    // look for the [marker name] line that starts an entry
                    if (Line.Length < 2 || !Line.StartsWith("[") || !Line.EndsWith("]"))
                    {
                        // Stray lines before the first header, or left over from a dropped entry,
                        // are skipped one at a time.
                        Line = MarkerGetNextLine(File);
                        continue;
                    }
                    String name = Line.Substring(1, Line.Length - 2).Trim();

                    // The seven value lines follow in the order SaveMarkerFile writes them. An
                    // entry that ends early is dropped, and a header met on the way is handled by
                    // the next pass of the loop.
                    String[] value = new String[7];
                    int n = 0;
                    while (n < 7)
                    {
                        // If this loop ends on a header, Line still holds it, so the next pass of
                        // the outer loop starts that entry without reading past it.
                        Line = MarkerGetNextLine(File);
                        if (Line == "" || (Line.StartsWith("[") && Line.EndsWith("]"))) break;
                        // Value lines are lowercased so tokens such as "Show" still match below;
                        // the name is not lowercased.
                        value[n++] = Line.ToLower();
                    }
                    // Line is already "" or the next header here, so no further read is needed
                    // before continuing.
                    if (n < 7) continue;

                    // The level is written in the current culture, frequency and width in the
                    // invariant one. An entry whose numbers do not parse is dropped.
                    double dBm, freq, width;
                    // When a number fails to parse, Line still holds the last value line; the next
                    // pass finds it is not a header and skips it.
                    if (!Double.TryParse(value[3], NumberStyles.Float, NumberFormatInfo.CurrentInfo, out dBm)) continue;
                    if (!Double.TryParse(value[5], NumberStyles.Float, NumberFormatInfo.InvariantInfo, out freq)) continue;
                    if (!Double.TryParse(value[6], NumberStyles.Float, NumberFormatInfo.InvariantInfo, out width)) continue;

                    // Each flag is true only for its exact token; any other text, e.g. "hide" or a
                    // typo, gives false.
                    Marker.Add(new Markers(name, value[0] == "show", value[1] == "locked", value[2] == "fixed_level", dBm, value[4] == "peak_hold", freq, width));
                    Line = MarkerGetNextLine(File);
                }
            }
            catch (Exception)
            {
            }
            if (File != null)
            {
                File.Close();
                File.Dispose();
                File = null;
            }
            // A missing or unreadable file gives 0 markers.
            return (Marker.Count);
        }

        /// <summary>
        /// Get the next line of data from a marker or memory file, but ignore header or blank lines
        /// </summary>
        internal string MarkerGetNextLine(StreamReader File)
        {
            // Markers use the same skip rules as band files: blank lines and lines starting with
            // "#" or ";".
            return BandRangeGetNextLine(File);
        }

        private void MarkerContextMenuStripItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // The menu acts on the marker that the hover test found under the pointer.
            if (marker_number < 0 || marker_number >= Marker.Count) return;
            Markers m = Marker[marker_number];
            if (e.ClickedItem == peakHoldToolStripMenuItem) m.peak_hold = !m.peak_hold;
            if (e.ClickedItem == fixedLevelToolStripMenuItem) m.fixed_level = !m.fixed_level;
            if (e.ClickedItem == lockedToolStripMenuItem) m.locked = !m.locked;
            // Hide only clears show; the menu has no item here that sets it back.
            if (e.ClickedItem == hideToolStripMenuItem) m.show = false;
            if (e.ClickedItem == deleteMarkerToolStripMenuItem)
            {
                Marker.Remove(m);
                // The index is cleared so that no later click or drag uses a position that now
                // names a different marker.
                marker_number = -1;
                mouse_mode = MouseMode.None;
            }
            if (e.ClickedItem == editMarkerToolStripMenuItem)
            {
                // The new name is asked for in a small box once the menu has closed: Return keeps
                // it, Escape (or an empty name) keeps the old one.
                BeginInvoke(new Action(() =>
                {
                    Form ask = new Form { Text = "Edit Marker", FormBorderStyle = FormBorderStyle.FixedToolWindow, ShowInTaskbar = false, StartPosition = FormStartPosition.CenterParent, ClientSize = new Size(200, 20) };
                    TextBox box = new TextBox { Text = m.name, Dock = DockStyle.Fill };
                    // Setting DialogResult on a modal form closes it, so Return and Escape end
                    // ShowDialog.
                    box.KeyDown += (s, a) => { if (a.KeyCode == Keys.Return) ask.DialogResult = DialogResult.OK; if (a.KeyCode == Keys.Escape) ask.DialogResult = DialogResult.Cancel; };
                    ask.Controls.Add(box);
                    if (ask.ShowDialog(this) == DialogResult.OK && box.Text.Trim() != "") m.name = box.Text.Trim();
                    ask.Dispose();
                }));
            }
            PanaDisplayUpdate = true;
        }

        /// <summary>
        /// Get the next line of data from a text stream, but ignore header or blank lines
        /// </summary>
        internal string BandRangeGetNextLine(StreamReader File)
        {
            if (File == null)
            {
                return ("");
            }
            String Line = "";
            try
            {
                // Peek returns -1 at end of stream, so an empty or fully commented file yields "".
                while (File.Peek() != -1)
                {
                    // Lines are trimmed first, so indented comments are skipped too; text after a
                    // value on the same line is not removed.
                    String Text = File.ReadLine().Trim();
                    if (Text == "")
                    {
                        continue;	// skip blank lines
                    }
                    if (Text.StartsWith("#"))
                    {
                        continue;	// skip comments

                    }
                    if (Text.StartsWith(";"))
                    {
                        continue;	// skip comments
                    }
                    Line = Text;
                    break;
                }
            }
            catch (Exception)
            {
                // A read error looks the same as end of file to callers, which stop their loops on
                // "".
                Line = "";
            }
            return (Line);
        }

        /// <summary>
        /// This will read the context menu strip freq list from a file
        /// </summary>
        public int LoadBandRangeFile(String filename)
        {
            // Both the list and the menu are emptied first, so a failed open leaves no bands and a
            // menu with only Cancel and the divider.
            BandRange.Clear();

            // first take a look at our Band freq range context menu
            ContextMenuStrip cms = this.ContextMenuStripBandRange;
            cms.Items.Clear();

            StreamReader File = null;
            String Line;
            String name;
            bool show;
            double low_freq, high_freq;
            try
            {
                File = new System.IO.StreamReader(filename);
                // The StreamReader constructor throws rather than returning null; a failed open
                // goes to the catch below and the method returns 0.
                if (File == null)
                {
                    return (-1);
                }
                Line = BandRangeGetNextLine(File);
                while (Line != "")
                {
                    if (Line.Length < 2)
                    {
                        Line = BandRangeGetNextLine(File);
                        continue;
                    }
                    // look for band range entry
                    if (!Line.StartsWith("["))
                    {
                        Line = BandRangeGetNextLine(File);
                        continue;
                    }
                    if (!Line.EndsWith("]"))
                    {
                        Line = BandRangeGetNextLine(File);
                        continue;
                    }
                    name = "";
                    show = true;
                    low_freq = -1;
                    high_freq = -1;
                    name = Line.Substring(1, Line.Length - 2).Trim();
                    // Lowercasing allows "Show"/"HIDE"; if this line is neither, the entry is
                    // dropped and the line is examined again at the top of the loop.
                    Line = BandRangeGetNextLine(File).ToLower();
                    if (Line == "show" || Line == "hide")
                    {
                        if (Line == "show") show = true;
                        else show = false;
                        Line = BandRangeGetNextLine(File);
                        if (Line != "")
                        {
                            // A header here means the entry has no low frequency; it is dropped
                            // and the header is handled by the next pass.
                            if (!Line.StartsWith("[") || !Line.EndsWith("]"))
                            {
                                try { low_freq = Convert.ToDouble(Line, NumberFormatInfo.InvariantInfo); }
                                catch (Exception) { continue; }
                                Line = BandRangeGetNextLine(File);
                                // The high frequency is optional: at end of file or at the next
                                // header, high_freq stays -1. For example "[WWV]", "show", "10.0"
                                // gives a band from 10.0 to -1.
                                if (Line != "" && (!Line.StartsWith("[") || !Line.EndsWith("]")))
                                {
                                    try { high_freq = Convert.ToDouble(Line, NumberFormatInfo.InvariantInfo); }
                                    catch (Exception) { continue; }
                                    Line = BandRangeGetNextLine(File);

                                }

                                BandRange.Add(new BandRanges(name, show, low_freq, high_freq));
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            if (File != null)
            {
                File.Close();
                File.Dispose();
                File = null;
            }

            // Sorting comes before the menu is built, so the Tag i set below matches BandRange[i]
            // after sorting.
            SortBandRanges();

            ToolStripMenuItem tsmi = null;

            // Band Ranges .. lets handle them now
            tsmi = new ToolStripMenuItem("&Cancel");
            // Tag -1 marks Cancel, so band entries are told apart by a Tag of 0 or more.
            tsmi.Tag = (int)(-1);
            tsmi.ForeColor = Color.LightGoldenrodYellow;
            tsmi.Font = new Font(cms.Font.Name, cms.Font.Size, FontStyle.Regular);
            tsmi.MouseEnter += new EventHandler(this.ToolStripMenuItem_MouseEnter);
            tsmi.MouseLeave += new EventHandler(this.ToolStripMenuItem_MouseLeave);
            cms.Items.Add(tsmi);

            // Cancel and the "-" item come first, so band i sits at menu position i + 2; code that
            // maps a clicked item to a band should use Tag, not position.
            cms.Items.Add("-");

            for (int i = 0; i < BandRange.Count; ++i)
            {
                BandRanges index = BandRange[i];
                tsmi = new ToolStripMenuItem(index.name);
                tsmi.Tag = (int)i;
                // The check mark shows the show/hide state read from the file.
                tsmi.Checked = index.show;
                tsmi.ForeColor = Color.BlanchedAlmond;
                // Each item gets its own Font built from the menu's font name and size in regular
                // style.
                tsmi.Font = new Font(cms.Font.Name, cms.Font.Size, FontStyle.Regular);

                tsmi.MouseEnter += new EventHandler(this.ToolStripMenuItem_MouseEnter);
                tsmi.MouseLeave += new EventHandler(this.ToolStripMenuItem_MouseLeave);
                cms.Items.Add(tsmi);
            }

            return (BandRange.Count);
        }

        /// <summary>
        /// This will sort our band ranges by frequency
        /// </summary>
        public void SortBandRanges()
        {
            if (this.BandRange == null)

                return;

            // A list of zero or one entry is already in order.
            if (BandRange.Count < 2)

                return;

            // Only low_freq is compared, e.g. bands starting at 14.0 and 7.0 come out as 7.0 then
            // 14.0; List.Sort is not stable, so bands with equal low frequencies may swap.
            BandRange.Sort((p1, p2) => {
                return p1.low_freq.CompareTo(p2.low_freq);
            });
        }

        /// <summary>
        /// This will save the Band range freq list to a file
        /// </summary>
        public int SaveBandRangeFile(string filename)
        {
            // As with markers, a null list gives -1 and no file; a write error still returns 0.
            if (this.BandRange == null)
            {
                return (-1);
            }

            StreamWriter File = null;

            try
            {
                File = new System.IO.StreamWriter(filename);
                if (File == null)
                {
                    return (-2);
                }
                DateTime now = DateTime.Now;
                File.WriteLine("#");
                File.WriteLine("# A list of band ranges that can be displayed in the PanAdapter");
                File.WriteLine("#");
                File.WriteLine("# GUI saved " + now.ToLongDateString() + " " + now.ToLongTimeString());
                File.WriteLine("#");
                File.WriteLine("# format ..");
                File.WriteLine("#");
                File.WriteLine("# [band name]");
                File.WriteLine("# show or hide");
                File.WriteLine("# low freq (MHz)");
                File.WriteLine("# high freq (MHz) .. leave this one blank if you just want a single marker");
                File.WriteLine("#");
                BandRange.ForEach(p =>
                {
                    File.WriteLine("");
                    File.WriteLine("[" + p.name + "]");
                    if (p.show) File.WriteLine("show");
                    else File.WriteLine("hide");
                    File.WriteLine(p.low_freq.ToString(NumberFormatInfo.InvariantInfo));
                    // A high frequency is written only when it is above the low one, so a
                    // single-frequency band (high_freq -1) saves one line and loads back with
                    // high_freq -1, while a high at or below the low is not saved.
                    if (p.high_freq > p.low_freq)
                    {
                        File.WriteLine(p.high_freq.ToString(NumberFormatInfo.InvariantInfo));
                    }
                });
            }
            catch (Exception)
            {
            }
            if (File != null)
            {
                File.Close();
                File.Dispose();
                File = null;
            }
            return (0);
        }


        #endregion
        #region Dispose functions

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose call, not when called with
            // disposing false; the base form then releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
