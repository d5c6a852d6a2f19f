/*
 * Estimates and smooths the spectrum noise floor, interpolates B-spline segments, loads, saves,
 * sorts and lists radio memories, and paints the S-meter background. For the noise floor,
 * DoNoiseFloorFilter turns the displayed frequency limits into a span of spectrum bins. It then
 * calls FindNoiseFloor, which sets noise_floor_level, and only after that FilterNoiseFloor, which
 * reads that level and the shared noise_floor_counter. Memories live in the Memory list:
 * LoadMemoriesFile replaces it from a line-per-field text file and SaveMemoriesFile writes the
 * same layout back, while the combo box and list box fillers read it, using CurrentMemoryCategory
 * to pick what to show. The S-meter bitmap is cached in a field and rebuilt at the control's size,
 * along with the pens and brushes the scale drawing uses.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace SDRMAXII
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Recomputes both grid bounds from the two sliders, then limits how low the minimum slider
        /// can go. Example: range 80 and min 10 give SpectrumGridMaximum -90, SpectrumGridMinimum
        /// -10, and trackBarPanMin.Minimum -90.
        /// </summary>
        private void trackBarPanRange_Scroll(object sender, EventArgs e)
        {
            this.SpectrumGridMaximum = checked(-1 * (this.trackBarPanRange.Value + this.trackBarPanMin.Value));
            this.SpectrumGridMinimum = checked(-1 * this.trackBarPanMin.Value);
            this.trackBarPanMin.Minimum = checked((this.trackBarPanRange.Value * -1) - 10);
        }

        /// <summary>
        /// Uses the same bound formulas as the range handler, then sets the range slider's lower
        /// limit from the new grid minimum. Example: min 10 gives SpectrumGridMinimum -10, so
        /// trackBarPanRange.Minimum becomes -20.
        /// </summary>
        private void trackBarPanMin_Scroll(object sender, EventArgs e)
        {
            this.SpectrumGridMaximum = checked(-1 * (this.trackBarPanRange.Value + this.trackBarPanMin.Value));
            this.SpectrumGridMinimum = checked(-1 * this.trackBarPanMin.Value);
            this.trackBarPanRange.Minimum = checked(this.SpectrumGridMinimum - 10);
        }

        /// <summary>
        /// Plain 2-D control point handed to BSPLINE by value.
        /// </summary>
        public struct point
        {
            public float x;
            public float y;
        }

        /// <summary>
        /// Evaluates one uniform cubic B-spline segment from four control points into spline_x and
        /// spline_y, at indices 0 to divisions-1, so both arrays must hold at least that many
        /// entries. Because t only reaches (divisions-1)/divisions, the segment's end point is not
        /// written; it is the start of the next segment, shifted by one control point. With
        /// divisions of 1 or less, only index 0 is set. Example: x values 0, 6, 12, 18 give
        /// coefficients 0, 0, 6, 6, so x = 6 + 6t, and divisions 3 yields 6, 8, 10.
        /// </summary>
        public void BSPLINE(FormMain.point p1, FormMain.point p2, FormMain.point p3, FormMain.point p4, int divisions)
        {
            float[] cx = new float[4];
            float[] cy = new float[4];
            // Index 0 holds the t^3 coefficient and index 3 the constant term. The constant term
            // (p1 + 4*p2 + p3)/6 is the point at t = 0.
            cx[0] = (-p1.x + 3f * (p2.x) - 3f * (p3.x) + p4.x) / 6f;
            cx[1] = (3f * p1.x - 6f * (p2.x) + 3f * (p3.x)) / 6f;
            cx[2] = (-3f * (p1.x) + 3f * (p3.x)) / 6f;
            cx[3] = (p1.x + 4f * (p2.x) + p3.x) / 6f;

            cy[0] = (-p1.y + 3f * (p2.y) - 3f * (p3.y) + p4.y) / 6f;
            cy[1] = (3f * p1.y - 6f * (p2.y) + 3f * (p3.y)) / 6f;
            cy[2] = (-3f * (p1.y) + 3f * (p3.y)) / 6f;
            cy[3] = (p1.y + 4f * (p2.y) + p3.y) / 6f;

            // At t = 0 the polynomial collapses to its constant term, so index 0 is stored without
            // running the loop.
            this.spline_x[0] = cx[3];
            this.spline_y[0] = cy[3];

            for (int i = 1; i < divisions; i = checked(i + 1))
            {
                // The cast to float before dividing keeps the fraction; plain int division would
                // make t zero for every i.
                float t = (float)((float)i / divisions);
                // Horner form of c3 + c2*t + c1*t^2 + c0*t^3, which needs three multiplies per
                // axis.
                this.spline_x[i] = cx[3] + t * (cx[2] + t * (cx[1] + t * cx[0]));
                this.spline_y[i] = cy[3] + t * (cy[2] + t * (cy[1] + t * cy[0]));
            }
        }

        /// <summary>
        /// Estimates a single noise-floor level over bins [start, end) of new_display_data, smooths
        /// it against the previous frame's value, and stores the result in noise_floor_level. It
        /// also writes that level into noise_floor_line across the same span, and FilterNoiseFloor
        /// depends on noise_floor_level being current.
        /// </summary>
        private void FindNoiseFloor(int start, int end)
        {
            float offset_for_peaks;

            if (this.new_display_data == null)
            {
                return;
            }

            if (this.new_display_data.Length <= 0)
            {
                return;
            }

            int points = this.new_display_data.Length;
            checked
            {
                int length = end - start;

                // Both line buffers are replaced only when missing or shorter than the display
                // data. A longer buffer is kept, so entries past the current data length may hold
                // older values.
                if (this.noise_floor_line == null)
                {
                    this.noise_floor_line = new float[points];
                }
                if ((int)this.noise_floor_line.Length < points)
                {
                    this.noise_floor_line = new float[points];
                }

                if (this.filtered_noise_floor_line == null)
                {
                    this.filtered_noise_floor_line = new float[points];
                }

                if ((int)this.filtered_noise_floor_line.Length < points)
                {
                    this.filtered_noise_floor_line = new float[points];
                }

                float avg_noise_floor_level = 0f;
                float sum = 0f;
                // The first pass is a plain mean over the span, so strong peaks still pull it
                // upward.
                for (int i = 0; i < length; i = checked(i + 1))
                {
                    sum += this.new_display_data[start + i];
                }
                avg_noise_floor_level = sum / (float)length;

                // Each of five passes averages only bins no more than 5 above the previous
                // average, which drops peaks step by step. Example: bins -100, -100, -100, -40
                // give a first mean of -85. The cutoff is then -80, which keeps only the three
                // -100 bins, so the level becomes -100 and stays there. At least one bin always
                // passes, because the smallest bin never exceeds the average of any subset.
                for (int i = 5; i > 0; i = checked(i - 1))
                {
                    float total = 0f;
                    int count = 0;
                    for (int j = 0; j < length; j = checked(j + 1))
                    {
                        float value = this.new_display_data[start + j];
                        if (!(value > avg_noise_floor_level + 5f))
                        {
                            total = checked(total + value);
                            count = checked(count + 1);
                        }
                    }
                    total /= (float)count;
                    avg_noise_floor_level = total;
                }

                // Exponential smoothing that gives 60% weight to the previous frame's value.
                // Example: previous -100 and new estimate -90 give 0.4*-90 + 0.6*-100 = -96.
                offset_for_peaks = 0.6f;
                this.noise_floor_value = avg_noise_floor_level * (1f - offset_for_peaks) + this.noise_floor_value * offset_for_peaks;
                avg_noise_floor_level = this.noise_floor_value;
                this.noise_floor_level = avg_noise_floor_level;

                // Only the span is filled; entries outside [start, end) keep whatever an earlier
                // call left there.
                for (int i = 0; i < length; i = checked(i + 1))
                {
                    this.noise_floor_line[start + i] = avg_noise_floor_level;
                }
            }
            return;
        }

        /// <summary>
        /// Smooths each bin in [start, end) over time, with a weight that grows with the bin's
        /// height above noise_floor_level. Signals well above the floor follow new data at once,
        /// while bins near or below the floor move slowly. When neither the filter nor the
        /// noise-floor display is on, the counter is reset, so the next active frame starts fresh.
        /// </summary>
        private void FilterNoiseFloor(int start, int end)
        {
            if (this.new_display_data == null)
            {
                return;
            }

            if (!this.NoiseFloorFilter && !this.ShowNoiseFloor)
            {
                this.noise_floor_counter = 0;
                return;
            }

            int points = this.new_display_data.Length;
            checked
            {
                int length = end - start;

                if (this.filtered_display_data == null)
                {
                    this.filtered_display_data = new float[points];
                }
                if ((int)this.filtered_display_data.Length < points)
                {
                    this.filtered_display_data = new float[points];
                }

                // the first frame is passed through unfiltered
                int previous_count = this.noise_floor_counter;
                // The counter is advanced before the check, so only the call that finds it at zero
                // or below takes the copy path.
                this.noise_floor_counter = checked(previous_count + 1);
                if (previous_count <= 0)
                {
                    // Clone replaces the whole buffer with a copy of the full frame, not only the
                    // span. Bins outside later spans keep these values until a later first frame
                    // copies them again.
                    this.filtered_display_data = (float[])this.new_display_data.Clone();
                    return;
                }

                for (int i = start; i < end; i = checked(i + 1))
                {
                    float datum = this.new_display_data[i];

                    // The blend weight is 0.3 per unit above the floor, clamped to [0.1, 1].
                    // Example with floor -100: a bin at -95 gives 1.5, clamped to 1, so it passes
                    // unchanged. A bin at -98 gives 0.6, so it becomes 0.4*old + 0.6*new. A bin at
                    // or below the floor uses weight 0.1.
                    float diff = (datum - this.noise_floor_level) * 0.3f;

                    if (diff < 0.1f)
                    {
                        diff = 0.1f;
                    }

                    if (diff > 1f)
                    {
                        diff = 1f;
                    }

                    // A weight of exactly 1 would blend to the new value anyway, so the blend is
                    // skipped.
                    if (diff < 1f)
                    {
                        datum = this.filtered_display_data[i] * (1f - diff) + datum * diff;
                    }

                    this.filtered_display_data[i] = datum;
                }
            }
            return;
        }

        /// <summary>
        /// Maps the receiver's displayed frequency limits onto spectrum bin indices and runs
        /// noise-floor estimation, then optional filtering, over that span. It does nothing unless
        /// the filter or the noise-floor display is enabled and display data is present.
        /// </summary>
        private void DoNoiseFloorFilter()
        {
            if (!this._NoiseFloorFilter && !this._ShowNoiseFloor)
            {
                return;
            }

            if (this.new_display_data == null)
            {
                return;
            }

            if (this.new_display_data.Length <= 0)
            {
                return;
            }

            int low_limit = this.rx_display_low_limit;
            int high_limit = this.rx_display_high_limit;

            int diff = checked(high_limit - low_limit);
            // An empty or inverted frequency span leaves the noise floor and filtered data
            // untouched.
            if (diff <= 0)
            {
                return;
            }

            // Bin index of the low limit, counted from the block's middle, which is taken as zero
            // frequency.
            int start = checked((int)((this.ServerSpecBlockSize >> 1) + (float)(low_limit / this.ServerSpecSampleRate) * this.ServerSpecBlockSize));
            // Number of bins covering the displayed span, i.e. span times bins-per-hertz; the calls
            // below pass start + length as the exclusive end.
            int length = checked((int)(diff * (this.ServerSpecBlockSize / this.ServerSpecSampleRate)));
            // A negative index is moved up by one full block, which wraps it to the other end of
            // the spectrum array.
            if (start < 0)
            {
                start = checked(start + this.ServerSpecBlockSize);
            }

            // Caps the length at BlockSize - start so that start + length does not run past the
            // block.
            if (checked(start + length > this.ServerSpecBlockSize))
            {
                length = checked(this.ServerSpecBlockSize - start);
            }

            // The floor must be found first, because FilterNoiseFloor blends each bin by its
            // height above noise_floor_level. When only ShowNoiseFloor is on, the floor is updated
            // but the data is not filtered.
            this.FindNoiseFloor(start, checked(start + length));

            if (this._NoiseFloorFilter)
            {
                this.FilterNoiseFloor(start, checked(start + length));
            }
        }

        /// <summary>
        /// Returns the next line that is not blank and does not start with '#' or ';', with
        /// whitespace trimmed. An empty string marks end of file, a null reader or a read error, so
        /// callers treat "" as the end of input.
        /// </summary>
        internal string MemoriesGetNextLine(StreamReader File)
        {
            if (File == null)
            {
                return "";
            }

            string line = "";

            try
            {
                while (File.Peek() != -1)
                {
                    string text = File.ReadLine().Trim();
                    if (!(text == "") && !text.StartsWith("#") && !text.StartsWith(";"))
                    {
                        line = text;
                        break;
                    }
                }
            }
            catch (Exception)
            {
                line = "";
            }
            return line;
        }

        /// <summary>
        /// Clears Memory and rebuilds it from the file, returning how many memories were loaded.
        /// Each record is a [category] line followed by name, frequency, mode, filter low, filter
        /// high and volume lines, optionally followed by the extended fields. Any bad field drops
        /// the whole record: the loop restarts with the offending line, so a category marker there
        /// starts a new record, other text is skipped, and "" ends the loop. If the file cannot be
        /// opened or a read fails, the exception is caught and the count so far is returned, which
        /// is 0 for a missing file.
        /// </summary>
        public int LoadMemoriesFile(string filename)
        {
            this.Memory.Clear();
            StreamReader File = null;

            try
            {
                File = new StreamReader(filename);
                if (File == null)
                {
                    return -1;
                }

                string line = this.MemoriesGetNextLine(File);
                while (line != "")
                {
                    // Defaults used for fields that a short record leaves out.
                    string category = "";
                    string name = "";
                    double freq = -1.0;
                    ModulationMode modulation_mode = ModulationMode.AM;
                    int filt_low = 0;
                    int filt_high = 0;
                    float volume = 0.3f;
                    bool vfo_locked = false;
                    double freq_step_size = 0.0;
                    float zoom = 1f;
                    double spec_center_freq = -1.0;
                    bool squelch_enabled = false;
                    float squelch_level = -90f;

                    // Lines shorter than two characters cannot be a bracketed category, so they
                    // are skipped.
                    if (line.Length < 2)
                    {
                        line = this.MemoriesGetNextLine(File);
                        continue;
                    }

                    // first expecting the category name
                    if (!(line.StartsWith("[")) || !(line.EndsWith("]")))
                    {
                        line = this.MemoriesGetNextLine(File);
                        continue;
                    }
                    // Example: "[ HF Broadcast ]" gives the category "HF Broadcast".
                    category = line.Substring(1, checked(line.Length - 2)).Trim();

                    // get next line ready for memory name
                    line = this.MarkerGetNextLine(File);
                    if (line == "")
                    {
                        continue;
                    }

                    // do not want another category marker
                    if (line.StartsWith("[") && line.EndsWith("]"))
                    {
                        continue;
                    }

                    // expecting the memory name
                    name = line.Trim();

                    // get next line ready for freq
                    line = this.MarkerGetNextLine(File);
                    if (line == "")
                    {
                        continue;
                    }

                    // do not want another category marker
                    if (line.StartsWith("[") && line.EndsWith("]"))
                    {
                        continue;
                    }

                    // Parsing with the invariant culture means the file always uses '.' as the
                    // decimal point, which matches what SaveMemoriesFile writes.
                    try
                    {
                        // expecting freq for the memory
                        freq = Convert.ToDouble(line, NumberFormatInfo.InvariantInfo);
                    }
                    catch (Exception)
                    {
                        continue;
                    }

                    // get next line ready for mode
                    line = this.MarkerGetNextLine(File);
                    if (line == "")
                    {
                        continue;
                    }

                    // do not want another category marker
                    if (line.StartsWith("[") && line.EndsWith("]"))
                    {
                        continue;
                    }

                    try
                    {
                        // expecting modulation mode
                        switch (line.ToLower())
                        {
                            case "am":
                                modulation_mode = ModulationMode.AM;
                                break;
                            case "sam":
                                modulation_mode = ModulationMode.SAM;
                                break;
                            case "lsb":
                                modulation_mode = ModulationMode.LSB;
                                break;
                            case "usb":
                                modulation_mode = ModulationMode.USB;
                                break;
                            case "fmn":
                                modulation_mode = ModulationMode.FMN;
                                break;
                            case "cwl":
                                modulation_mode = ModulationMode.CWL;
                                break;
                            case "cwu":
                                modulation_mode = ModulationMode.CWU;
                                break;
                            case "digl":
                                modulation_mode = ModulationMode.DIGL;
                                break;
                            case "digu":
                                modulation_mode = ModulationMode.DIGU;
                                break;
                            case "drm":
                                modulation_mode = ModulationMode.DRM;
                                break;
                            case "drm12k":
                                modulation_mode = ModulationMode.DRM12K;
                                break;
                            case "dsb":
                                modulation_mode = ModulationMode.DSB;
                                break;
                            case "spec":
                                modulation_mode = ModulationMode.SPEC;
                                break;
                            default:
                                // Inside the switch, continue applies to the outer while loop, so
                                // an unknown mode drops the record and the mode text itself is
                                // skipped on the next pass.
                                continue;
                        }
                    }
                    catch (Exception)
                    {
                        continue;
                    }

                    // get next line ready for filt_low
                    line = this.MarkerGetNextLine(File);
                    if (line == "")
                    {
                        continue;
                    }

                    // do not want another category marker
                    if (line.StartsWith("[") && line.EndsWith("]"))
                    {
                        continue;
                    }

                    try
                    {
                        // expecting filt_low freq
                        filt_low = Convert.ToInt32(line, NumberFormatInfo.InvariantInfo);
                    }
                    catch (Exception)
                    {
                        continue;
                    }

                    // get next line ready for filt_high
                    line = this.MarkerGetNextLine(File);
                    if (line == "")
                    {
                        continue;
                    }

                    // do not want another category marker
                    if (line.StartsWith("[") && line.EndsWith("]"))
                    {
                        continue;
                    }

                    try
                    {
                        // expecting filt_high freq
                        filt_high = Convert.ToInt32(line, NumberFormatInfo.InvariantInfo);
                    }
                    catch (Exception)
                    {
                        continue;
                    }

                    // get next line ready for volume
                    line = this.MarkerGetNextLine(File);
                    if (line == "")
                    {
                        continue;
                    }

                    // do not want another category marker
                    if (line.StartsWith("[") && line.EndsWith("]"))
                    {
                        continue;
                    }

                    try
                    {
                        // expecting volume
                        volume = Convert.ToSingle(line, NumberFormatInfo.InvariantInfo);
                    }
                    catch (Exception)
                    {
                        continue;
                    }

                    // get next line ready for vfo_locked
                    line = this.MarkerGetNextLine(File);

                    // Older records can stop after volume. In that case the record is added with
                    // defaults, and the current line is re-examined as the next category.
                    if (!((line != "vfo_locked") && (line != "vfo_unlocked")))
                    {
                        // expecting vfo_locked or vfo_unlocked
                        vfo_locked = (line == "vfo_locked");

                        // get next line ready for freq_step_size
                        line = this.MarkerGetNextLine(File);
                        // From here on a record is only stored once every extended field through
                        // the spectrum centre frequency has parsed; otherwise it is dropped like a
                        // short bad record.
                        if (line == "")
                        {
                            continue;
                        }

                        // do not want another category marker
                        if (line.StartsWith("[") && line.EndsWith("]"))
                        {
                            continue;
                        }

                        try
                        {
                            // Unlike the vfo line, the vfo test just before is case-sensitive and
                            // needs exactly "vfo_locked" or "vfo_unlocked".
                            freq_step_size = Convert.ToDouble(line, NumberFormatInfo.InvariantInfo);
                        }
                        catch (Exception)
                        {
                            continue;
                        }

                        // get next line ready for zoom
                        line = this.MarkerGetNextLine(File);
                        if (line == "")
                        {
                            continue;
                        }

                        // do not want another category marker
                        if (line.StartsWith("[") && line.EndsWith("]"))
                        {
                            continue;
                        }

                        try
                        {
                            zoom = Convert.ToSingle(line, NumberFormatInfo.InvariantInfo);
                        }
                        catch (Exception)
                        {
                            continue;
                        }

                        // get next line ready for spec_center_freq
                        line = this.MarkerGetNextLine(File);
                        if (line == "")
                        {
                            continue;
                        }

                        // do not want another category marker
                        if (line.StartsWith("[") && line.EndsWith("]"))
                        {
                            continue;
                        }

                        try
                        {
                            // expecting spec_center_freq
                            spec_center_freq = Convert.ToDouble(line, NumberFormatInfo.InvariantInfo);
                        }
                        catch (Exception)
                        {
                            continue;
                        }

                        // get next line ready for squelch enabled or disabled
                        line = this.MarkerGetNextLine(File);

                        // do not want another category marker
                        if (!line.StartsWith("[") || !line.EndsWith("]"))
                        {
                            // Any text other than "squelch_enabled", ignoring case, leaves squelch
                            // disabled, and that includes an empty line at end of file.
                            squelch_enabled = (line.ToLower() == "squelch_enabled");

                            // get next line ready for squelch level
                            line = this.MarkerGetNextLine(File);
                            // do not want another category marker, but it could be end of file which is fine if there isn't a level set
                            if (!line.StartsWith("[") || !line.EndsWith("]"))
                            {
                                try
                                {
                                    // A missing or unparsable level is ignored, so the record
                                    // keeps the default of -90.
                                    squelch_level = Convert.ToSingle(line, NumberFormatInfo.InvariantInfo);
                                }
                                catch (Exception)
                                {
                                }
                            }
                        }

                        // A record that reached the extended fields is stored even when its
                        // squelch lines are missing.
                        this.Memory.Add(new Memories(category, name, freq, modulation_mode, filt_low, filt_high, volume, vfo_locked, freq_step_size, zoom, spec_center_freq, squelch_enabled, squelch_level));

                        // If the line just read is already the next category marker, it is kept
                        // for the loop; otherwise the loop needs a fresh line to continue.
                        if (!line.StartsWith("[") || !line.EndsWith("]"))
                        {
                            // get next line ready for the next memory category marker
                            line = this.MemoriesGetNextLine(File);
                        }
                    }
                    else
                    {
                        // This branch also covers a file that ends right after the volume line:
                        // the record is stored, and the empty line then ends the loop.
                        this.Memory.Add(new Memories(category, name, freq, modulation_mode, filt_low, filt_high, volume, vfo_locked, freq_step_size, zoom, spec_center_freq, squelch_enabled, squelch_level));
                    }
                }
            }
            catch (Exception)
            {
            }
            // Runs on normal completion and after a caught exception, so the reader is closed in
            // both cases.
            if (File != null)
            {
                File.Close();
                File.Dispose();
                File = null;
            }
            // The count includes every record added before any exception was caught.
            return this.Memory.Count;
        }

        /// <summary>
        /// Sorts memories in place by name using string.CompareTo, which is culture-sensitive.
        /// List.Sort is not stable, so memories with equal names may swap order. Lists with fewer
        /// than two entries are left alone.
        /// </summary>
        public void SortMemoriesByName()
        {
            if (this.Memory == null)
            {
                return;
            }

            if (this.Memory.Count < 2)
            {
                return;
            }

            this.Memory.Sort(delegate (Memories p1, Memories p2)
            {
                return p1.name.CompareTo(p2.name);
            });
        }

        /// <summary>
        /// Sorts memories in place by ascending frequency. As with the name sort, memories with
        /// equal frequencies may change order.
        /// </summary>
        public void SortMemoriesByFreq()
        {
            if (this.Memory == null)
            {
                return;
            }

            if (this.Memory.Count < 2)
            {
                return;
            }

            this.Memory.Sort(delegate (Memories p1, Memories p2)
            {
                return p1.freq.CompareTo(p2.freq);
            });
        }

        // format ...

        // [category name]

        // memory name
        // freq (Hz)
        // mode
        // filter low (Hz)
        // filter high (Hz)
        // volume (0.0 to 1.0)
        // vfo_locked or vfo_unlocked
        // freq step size (Hz)
        // zoom level (1.0 to 16.0)
        // spectrum center freq (Hz)
        // squelch_enabled or squelch_disabled
        // squelch level (in dBm)
        public int SaveMemoriesFile(string filename)
        {
            // Writes every memory in the order LoadMemoriesFile reads its fields, replacing the
            // file's contents. It returns -1 when there is no memory list, otherwise 0.
            DateTime now;

            if (this.Memory == null)
            {
                return -1;
            }

            StreamWriter File = null;

            try
            {
                File = new StreamWriter(filename);
                if (File == null)
                {
                    return -2;
                }

                now = DateTime.Now;
                // The header lines all start with '#', so MemoriesGetNextLine skips them when the
                // file is loaded again.
                File.WriteLine("#");
                File.WriteLine("# A list of all your memories");
                File.WriteLine("#");
                File.WriteLine("# GUI saved " + now.ToLongDateString() + " " + now.ToLongTimeString());

                File.WriteLine("#");
                File.WriteLine("# format ..");
                File.WriteLine("#");
                File.WriteLine("# [category name]");
                File.WriteLine("# memory name");
                File.WriteLine("# freq (Hz)");
                File.WriteLine("# mode");
                File.WriteLine("# filter low (Hz)");
                File.WriteLine("# filter high (Hz)");
                File.WriteLine("# volume (0.0 to 1.0)");
                File.WriteLine("# vfo_locked or vfo_unlocked");
                File.WriteLine("# freq step size (Hz)");
                File.WriteLine("# zoom level (1.0 to 16.0)");
                File.WriteLine("# spectrum center freq (Hz)");
                File.WriteLine("# squelch_enabled or squelch_disabled");
                File.WriteLine("# squelch level (in dBm)");
                File.WriteLine("#");

                this.Memory.ForEach(delegate (Memories p)
                {
                    // The blank separator line is skipped on load, just as comment lines are.
                    File.WriteLine("");
                    File.WriteLine("[" + p.category + "]");
                    File.WriteLine(p.name);
                    File.WriteLine(p.freq.ToString(NumberFormatInfo.InvariantInfo));
                    // Enum names, such as "USB", round-trip because the loader compares modes in
                    // lower case.
                    File.WriteLine(p.modulation_mode.ToString());
                    File.WriteLine(p.filt_low.ToString());
                    File.WriteLine(p.filt_high.ToString());
                    // Volume is saved with two decimals, so 0.333 is written as "0.33" and reloads
                    // rounded.
                    File.WriteLine(p.volume.ToString("f2", NumberFormatInfo.InvariantInfo));
                    if (p.vfo_locked)
                    {
                        File.WriteLine("vfo_locked");
                    }
                    else
                    {
                        File.WriteLine("vfo_unlocked");
                    }
                    File.WriteLine(p.freq_step_size.ToString(NumberFormatInfo.InvariantInfo));
                    // The zoom, frequency and level values are written with the invariant culture
                    // so they parse back regardless of the user's locale.
                    File.WriteLine(p.zoom.ToString(NumberFormatInfo.InvariantInfo));
                    File.WriteLine(p.spec_center_freq.ToString(NumberFormatInfo.InvariantInfo));
                    if (p.squelch_enabled)
                    {
                        File.WriteLine("squelch_enabled");
                    }
                    else
                    {
                        File.WriteLine("squelch_disabled");
                    }
                    File.WriteLine(p.squelch_level.ToString(NumberFormatInfo.InvariantInfo));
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
            return 0;
        }

        /// <summary>
        /// Fills the combo box with each distinct category in the order the memories list them,
        /// ignoring case and keeping the first spelling seen. It then selects the entry that
        /// matches CurrentMemoryCategory. Example: categories "HF", "hf", "VHF" give the items "HF"
        /// and "VHF". It returns the item count, -1 for a null control, or -2 when there is no
        /// memory list. Every return after BeginUpdate also calls EndUpdate.
        /// </summary>
        public int UpdateMemoryCategoryComboBox(ComboBox combobox)
        {
            if (combobox == null)
            {
                return -1;
            }

            combobox.BeginUpdate();
            combobox.Items.Clear();

            if (this.Memory == null)
            {
                combobox.EndUpdate();
                return -2;
            };

            for (int i = 0; i < this.Memory.Count; i = checked(i + 1))
            {
                Memories mem = this.Memory[i];

                int j;
                // If the loop finds no match, j finishes equal to the item count, and that is the
                // signal to add the category.
                for (j = 0; j < combobox.Items.Count; j = checked(j + 1))
                {
                    string item = combobox.Items[j].ToString().ToLower();
                    if (!(mem.category.ToLower() != item))
                    {
                        break;
                    }
                }

                if (combobox.Items.Count <= 0 || j >= combobox.Items.Count)
                {
                    combobox.Items.Add(mem.category);
                }
            }

            // If no entry matches the current category, no selection is made here, and the
            // Items.Clear call above has already removed the old one.
            for (int i = 0; i < combobox.Items.Count; i = checked(i + 1))
            {
                if (!(combobox.Items[i].ToString().ToLower() != this.CurrentMemoryCategory.ToLower()))
                {
                    combobox.SelectedIndex = i;
                    break;
                }
            }

            combobox.EndUpdate();
            return combobox.Items.Count;
        }

        /// <summary>
        /// Fills the list box with the names of memories in CurrentMemoryCategory, compared without
        /// regard to case, in list order. It tries to restore the previously selected name and
        /// returns the item count, or -1 or -2 like the combo box filler.
        /// </summary>
        public int UpdateMemoryListBox(ListBox listbox)
        {
            if (listbox == null)
            {
                return -1;
            }

            // The selection text is captured before Items.Clear, which would otherwise discard it.
            string current_item = "";
            if (listbox.SelectedItem != null)
            {
                current_item = listbox.SelectedItem.ToString();
            }

            listbox.BeginUpdate();
            listbox.Items.Clear();
            if (this.Memory == null)
            {
                listbox.EndUpdate();
                return -2;
            }

            for (int i = 0; i < this.Memory.Count; i = checked(i + 1))
            {
                Memories mem = this.Memory[i];
                if (!(mem.category.ToLower() != this.CurrentMemoryCategory.ToLower()))
                {
                    listbox.Items.Add(mem.name);
                }
            }

            if (current_item != "")
            {
                // FindString matches an item that begins with the old text, ignoring case, so a
                // longer name with the same start can be selected instead.
                int index = listbox.FindString(current_item, 0);
                if (index >= 0)
                {
                    listbox.SelectedIndex = index;
                }
            }

            listbox.EndUpdate();
            return listbox.Items.Count;
        }

        /// <summary>
        /// Renders the cached S-meter background at the control's size. It draws the background
        /// image for the colour mode, builds that mode's scale pens and brushes, draws the squelch
        /// marker, then draws the scale and a 3-D border. It also records smeter_squelch_rect
        /// around the marker.
        /// </summary>
        private void CreateSMeterBackgroundImage(Control control, System.Drawing.Color BorderColour)
        {
            Pen pen_squelch = null;
            Pen pen_squelch_2 = null;
            if (control == null)
            {
                return;
            }

            // The cached bitmap is only reused when its size matches the control; otherwise it is
            // disposed and recreated.
            if (this.SMeterBackGroundImage != null)
            {
                if (this.SMeterBackGroundImage.Width != control.Width || this.SMeterBackGroundImage.Height != control.Height)
                {
                    this.SMeterBackGroundImage.Dispose();
                    this.SMeterBackGroundImage = null;
                }
            }

            // A zero-sized control leaves the image null, which happens after a resize has
            // disposed it.
            if (control.Width <= 0 || control.Height <= 0)
            {
                return;
            }

            if (this.SMeterBackGroundImage == null)
            {
                this.SMeterBackGroundImage = new Bitmap(control.Width, control.Height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            }

            using (Graphics g = Graphics.FromImage(this.SMeterBackGroundImage))
            {
                RectangleF destRect = new RectangleF(0f, 0f, (float)(this.SMeterBackGroundImage.Width), (float)(this.SMeterBackGroundImage.Height));
                switch (this.SMeterColourMode)
                {
                    case SMeterColourMode.Yellow:
                        {
                            // The source rectangle is one pixel smaller than the resource in each
                            // direction, and that region is stretched over the whole bitmap.
                            RectangleF srcRect = new RectangleF(0f, 0f, (float)Properties.Resources.MeterBackground1.Width - 1f, (float)Properties.Resources.MeterBackground1.Height - 1f);
                            g.DrawImage(Properties.Resources.MeterBackground1, destRect, srcRect, GraphicsUnit.Pixel);
                            break;
                        }
                    case SMeterColourMode.Blue:
                        {
                            RectangleF srcRect = new RectangleF(0f, 0f, (float)Properties.Resources.MeterBackground2.Width - 1f, (float)Properties.Resources.MeterBackground2.Height - 1f);
                            g.DrawImage(Properties.Resources.MeterBackground2, destRect, srcRect, GraphicsUnit.Pixel);
                            break;
                        }
                    case SMeterColourMode.Brown:
                        {
                            RectangleF srcRect = new RectangleF(0f, 0f, (float)Properties.Resources.MeterBackground3.Width - 1f, (float)Properties.Resources.MeterBackground3.Height - 1f);
                            g.DrawImage(Properties.Resources.MeterBackground3, destRect, srcRect, GraphicsUnit.Pixel);
                            break;
                        }
                    case SMeterColourMode.Black:
                        {
                            RectangleF srcRect = new RectangleF(0f, 0f, (float)Properties.Resources.MeterBackground4.Width - 1f, (float)Properties.Resources.MeterBackground4.Height - 1f);
                            g.DrawImage(Properties.Resources.MeterBackground4, destRect, srcRect, GraphicsUnit.Pixel);
                            break;
                        }
                    case SMeterColourMode.Green:
                        {
                            RectangleF srcRect = new RectangleF(0f, 0f, (float)Properties.Resources.MeterBackground5.Width - 1f, (float)Properties.Resources.MeterBackground5.Height - 1f);
                            g.DrawImage(Properties.Resources.MeterBackground5, destRect, srcRect, GraphicsUnit.Pixel);
                            break;
                        }
                    case SMeterColourMode.Colourfull_1:
                        {
                            RectangleF srcRect = new RectangleF(0f, 0f, (float)Properties.Resources.MeterBackground6.Width - 1f, (float)Properties.Resources.MeterBackground6.Height - 1f);
                            g.DrawImage(Properties.Resources.MeterBackground6, destRect, srcRect, GraphicsUnit.Pixel);
                            break;
                        }
                }
            }

            // Old pens and brushes are disposed before new ones are made, so repeated rebuilds
            // release them. Any colour mode not listed below leaves them null.
            if (this.low_text != null)
            {
                this.low_text.Dispose();
                this.low_text = null;
            }

            if (this.high_text != null)
            {
                this.high_text.Dispose();
                this.high_text = null;
            }

            if (this.low_line_pen != null)
            {
                this.low_line_pen.Dispose();
                this.low_line_pen = null;
            }

            if (this.high_line_pen != null)
            {
                this.high_line_pen.Dispose();
                this.high_line_pen = null;
            }

            if (this.low_pen != null)
            {
                this.low_pen.Dispose();
                this.low_pen = null;
            }

            if (this.high_pen != null)
            {
                this.high_pen.Dispose();
                this.high_pen = null;
            }

            switch (this.SMeterColourMode)
            {
                case SMeterColourMode.Yellow:
                    // The squelch marker is drawn twice: a wide dark pen underneath and a narrow
                    // coloured pen on top, which gives an outlined line.
                    pen_squelch = new Pen(Color.Cyan, 2f);
                    pen_squelch_2 = new Pen(Color.FromArgb(64, 64, 64), 4f);

                    this.low_line_pen = new Pen(Color.FromArgb(32, 100, 32));
                    this.high_line_pen = new Pen(Color.FromArgb(180, 0, 0));
                    this.low_pen = new Pen(Color.FromArgb(32, 100, 32));
                    this.high_pen = new Pen(Color.FromArgb(180, 0, 0));
                    this.low_text = new SolidBrush(Color.Black);
                    this.high_text = new SolidBrush(Color.Black);
                    break;
                case SMeterColourMode.Blue:
                    pen_squelch = new Pen(Color.Yellow, 2f);
                    pen_squelch_2 = new Pen(Color.FromArgb(32, 32, 32), 4f);

                    this.low_line_pen = new Pen(Color.FromArgb(64, 180, 64));
                    this.high_line_pen = new Pen(Color.FromArgb(255, 100, 100));
                    this.low_pen = new Pen(Color.FromArgb(64, 180, 64));
                    this.high_pen = new Pen(Color.FromArgb(255, 100, 100));
                    this.low_text = new SolidBrush(Color.White);
                    this.high_text = new SolidBrush(Color.White);
                    break;
                case SMeterColourMode.Brown:
                    pen_squelch = new Pen(Color.Yellow, 2f);
                    pen_squelch_2 = new Pen(Color.FromArgb(64, 64, 64), 4f);

                    this.low_line_pen = new Pen(Color.FromArgb(32, 180, 32));
                    this.high_line_pen = new Pen(Color.FromArgb(255, 32, 32));
                    this.low_pen = new Pen(Color.FromArgb(32, 180, 32));
                    this.high_pen = new Pen(Color.FromArgb(255, 32, 32));
                    this.low_text = new SolidBrush(Color.White);
                    this.high_text = new SolidBrush(Color.White);
                    break;
                case SMeterColourMode.Black:
                    pen_squelch = new Pen(Color.Yellow, 2f);
                    pen_squelch_2 = new Pen(Color.FromArgb(64, 64, 64), 4f);

                    this.low_line_pen = new Pen(Color.FromArgb(80, 100, 255));
                    this.high_line_pen = new Pen(Color.FromArgb(150, 180, 255));
                    this.low_pen = new Pen(Color.FromArgb(80, 100, 255));
                    this.high_pen = new Pen(Color.FromArgb(150, 180, 255));
                    this.low_text = new SolidBrush(Color.White);
                    this.high_text = new SolidBrush(Color.White);
                    break;
                case SMeterColourMode.Green:
                    pen_squelch = new Pen(Color.Yellow, 2f);
                    pen_squelch_2 = new Pen(Color.FromArgb(32, 32, 32), 4f);

                    this.low_line_pen = new Pen(Color.FromArgb(32, 255, 32));
                    this.high_line_pen = new Pen(Color.FromArgb(255, 100, 100));
                    this.low_pen = new Pen(Color.FromArgb(32, 255, 32));
                    this.high_pen = new Pen(Color.FromArgb(255, 100, 100));
                    this.low_text = new SolidBrush(Color.White);
                    this.high_text = new SolidBrush(Color.White);
                    break;
                case SMeterColourMode.Colourfull_1:
                    pen_squelch = new Pen(Color.Cyan, 2f);
                    pen_squelch_2 = new Pen(Color.FromArgb(64, 64, 64), 4f);

                    this.low_line_pen = new Pen(Color.FromArgb(128, 200, 128));
                    this.high_line_pen = new Pen(Color.FromArgb(255, 255, 255));
                    this.low_pen = new Pen(Color.FromArgb(128, 200, 128));
                    this.high_pen = new Pen(Color.FromArgb(255, 255, 255));
                    this.low_text = new SolidBrush(Color.White);
                    this.high_text = new SolidBrush(Color.White);
                    break;
            }


            using (Graphics g = Graphics.FromImage(this.SMeterBackGroundImage))
            {
                try
                {
                    // The hit rectangle is zeroed first, so it stays empty whenever squelch is
                    // off.
                    this.smeter_squelch_rect.X = 0;
                    this.smeter_squelch_rect.Y = 0;
                    this.smeter_squelch_rect.Width = 0;
                    this.smeter_squelch_rect.Height = 0;
                    if (this.SquelchEnabled && pen_squelch_2 != null && pen_squelch != null)
                    {
                        // render at a higher quality for smoother lines
                        g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                        g.SmoothingMode = SmoothingMode.HighQuality;

                        int squelch_y = this.SMeter_3DBorderWidth;
                        int squelch_height = checked(control.Height - this.SMeter_3DBorderWidth);
                        int squelch_x = checked(this.SMeter_3DBorderWidth + 5);
                        int squelch_width = checked(control.Width - this.SMeter_3DBorderWidth - 5 - squelch_x);

                        // The level is clamped to [-150, 10] and mapped linearly across the scale
                        // width. Example: control width 200 with border 2 gives squelch_x 7 and
                        // width 186. A level of -70 is 80/160 = 0.5 of the width, which puts the
                        // line at x = 100.
                        float squelch_level = this.SquelchLevel;
                        if (squelch_level < -150f)
                        {
                            squelch_level = -150f;
                        }
                        if (squelch_level > 10f)
                        {
                            squelch_level = 10f;
                        }

                        float squelch_percent = (squelch_level - -150f) / (10f - -150f);
                        int squelch_line_x = checked(squelch_x + (int)Math.Round((double)((float)squelch_width * squelch_percent)));
                        g.DrawLine(pen_squelch_2, squelch_line_x, squelch_y, squelch_line_x, squelch_height);
                        checked
                        {
                            // The coloured line is one pixel shorter at each end, so the dark
                            // line's ends stay visible.
                            g.DrawLine(pen_squelch, squelch_line_x, squelch_y + 1, squelch_line_x, squelch_height - 1);
                        }
                        // Rendering quality is reset so the scale drawing below uses the default
                        // settings.
                        g.InterpolationMode = InterpolationMode.Default;
                        g.SmoothingMode = SmoothingMode.Default;

                        // The hit rectangle is 7 pixels wide, centred on the marker, from x-3 to
                        // x+3, and spans the marker's height.
                        this.smeter_squelch_rect = new Rectangle();
                        this.smeter_squelch_rect.X = checked(squelch_line_x - 3);
                        this.smeter_squelch_rect.Y = squelch_y;
                        this.smeter_squelch_rect.Width = 7;
                        this.smeter_squelch_rect.Height = checked(squelch_height - squelch_y);
                    }

                    // The squelch pens are local to this call and are disposed whether or not the
                    // marker was drawn.
                    if (pen_squelch_2 != null)
                    {
                        pen_squelch_2.Dispose();
                        pen_squelch_2 = null;
                    }

                    if (pen_squelch != null)
                    {
                        pen_squelch.Dispose();
                        pen_squelch = null;
                    }

                    // Both meter modes draw the same scale with one call, and any other mode
                    // leaves the scale off.
                    switch (this.SMeterMode)
                    {
                        case SMeterMode.dB_V:
                            this.SMeterDrawScale2(g, 0, 0, this.SMeterBackGroundImage.Width, this.SMeterBackGroundImage.Height);
                            break;
                        case SMeterMode.dB_S:
                            this.SMeterDrawScale2(g, 0, 0, this.SMeterBackGroundImage.Width, this.SMeterBackGroundImage.Height);
                            break;
                    }
                }
                finally
                {
                    if (g != null)
                    {
                        ((IDisposable)g).Dispose();
                    }
                }
                // The border is drawn onto the bitmap after the scale, so it sits on top of the
                // background and the scale.
                Draw3DBorderTopBottom(control, BorderColour, this.SMeter_3DBorderWidth, this.SMeterBackGroundImage);
            }
        }
    }
}
