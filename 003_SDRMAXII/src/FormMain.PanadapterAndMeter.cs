/*
 * Draws one frame of the panadapter spectrum display and runs the background loop that receives
 * signal-meter readings over UDP. DrawPanadapter copies the latest spectrum array under a lock,
 * maps FFT bins onto pixel columns and dB values onto rows, and draws the peak-hold, live and
 * noise-floor traces. It then adds cursor, measurement, tuning, filter, VFO and marker overlays
 * chosen by the mouse mode, and a zoom label. The meter thread binds a UdpClient to the server
 * meter port, issues one asynchronous receive at a time, and waits on an AutoResetEvent that the
 * receive callback always sets. Each accepted reading stores a float and asks the UI thread to
 * repaint the meter box.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;
using System.Net.Sockets;

namespace SDRMAXII
{
    public partial class FormMain : Form
    {
        #region Panadapter
        /// <summary>
        /// Renders one frame for receiver index rx_idx into g at size W by H and returns false when
        /// the display span is empty or the index is outside 0..5, true otherwise. Every trace uses
        /// the same mapping: pixel column i starts at FFT bin i*z + x, and a dB value v is drawn at
        /// row (_SpectrumGridMaximum - v) * H / dB_span.
        /// </summary>
        private bool DrawPanadapter(Graphics g, int W, int H, int rx_idx)
        {
            float z;
            int y;
            int x;

            // The code treats these limits as Hz offsets from the spectrum centre, because the bin
            // mapping below adds half a block to them.
            int left = rx_display_low_limit;
            int right = rx_display_high_limit;
            int sample_span = right - left;
            // A zero or inverted span would give no bins per pixel, so nothing is drawn.
            if (sample_span <= 0) return false;

            // Divisor for every row calculation below, so it is the full dB height of the grid.
            int dB_span = _SpectrumGridMaximum - _SpectrumGridMinimum;
            double freq = _BaseFrequency + _SpecCenterFreq;

            if (rx_idx < 0 || rx_idx >= 6) return false;

            // The background and grid are redrawn only while this counter is zero or below; it is
            // not changed in this method.
            if (update_spec_background_counter <= 0)
            {
                if (!ShadedBackGround)
                {
                    if (pbPana.BackgroundImage != null)
                        pbPana.BackgroundImage = null;

                }
                else
                {
                    // The image is assigned only when none is set, so a user file or the built-in
                    // meter background is picked once rather than on each frame.
                    if (pbPana.BackgroundImage == null)
                    {
                        if (PanAdapterBackGroundFileUnscaled != null)
                            pbPana.BackgroundImage = PanAdapterBackGroundFileUnscaled;
                        else
                            pbPana.BackgroundImage = SDRMAXII.Properties.Resources.MeterBackground4;

                        pbPana.BackgroundImageLayout = ImageLayout.Stretch;
                    }
                }

                // The grid goes first so all traces and labels are drawn over it.
                DrawPanadapterGrid(g, W, H, rx_idx);
            }

            String tmpstr1;
            String tmpstr2;
            // A clone is taken under the same lock the array is locked with here, so the traces
            // work on a stable copy while new data keeps arriving. NoiseFloorFilter picks the
            // filtered array over the raw one.
            if (!NoiseFloorFilter)
            {
                if (new_display_data != null)
                    lock (new_display_data)
                        pana_spectrum_data = (float[])new_display_data.Clone();
            }
            else
            {
                if (filtered_display_data != null)
                    lock (filtered_display_data)
                        pana_spectrum_data = (float[])filtered_display_data.Clone();
            }

            //draw spectrum data display

            x = (int)(_ServerSpecBlockSize / 2 + (left / (float)_ServerSpecSampleRate) * _ServerSpecBlockSize);
            // The line above turns the left offset into a first bin x, with the centre at half a
            // block. This line counts the bins the span covers. Example: block 4096, rate 96000,
            // left -24000, right 24000 gives x = 2048 - 1024 = 1024 and y = 48000 * 4096 / 96000 =
            // 2048.
            y = (int)(sample_span * (_ServerSpecBlockSize / (float)_ServerSpecSampleRate));

            // A negative first bin is wrapped to the other end of the block.
            if (x < 0) x += _ServerSpecBlockSize;
            // If the covered bins run too far past the block end, y is cut back to the bins left
            // after x.
            if (y - x > _ServerSpecBlockSize + 1) y = _ServerSpecBlockSize - x;

            // Bins per pixel column; in the example above, W = 1024 gives z = 2, so each column
            // spans two bins.
            z = (float)y / W;

            // The cursor frequency and level strings are built once here and reused by the
            // measurement, click-tune, filter and normal overlays.
            double f = freq + PixelToHz(display_cursor_x);
            tmpstr1 = FreqToStr2(f);

            double dB = PixelTodB(display_cursor_y);
            tmpstr2 = dB.ToString("f1", NumberFormatInfo.InvariantInfo) + "dBm";

            #region peak line

            // The peak trace is only drawn when live data exists and PeakHold is on.
            if (pana_spectrum_data != null && PeakHold)
            {
                // Point arrays are reallocated when the width changes, so there is always exactly
                // one point per pixel column.
                if (pana_peak_points == null) pana_peak_points = new Point[W];
                if (pana_peak_points.Length != W) pana_peak_points = new Point[W];
                // Refreshes peak_data before it is read below.
                UpdateSpectrumPeakHold();
                try
                {
                    for (int i = 0; i < pana_peak_points.Length; i++)
                    {
                        float max = float.MinValue;
                        float start = i * z + x;
                        int start_floor = (int)Math.Floor(start);
                        int end_floor = (int)Math.Floor(start + z);

                        // When a column covers one bin or less, the level is linearly interpolated
                        // between the two nearest bins. Example: start 10.25 gives 0.75 * bin 10 +
                        // 0.25 * bin 11.
                        if (z <= 1f || start_floor == end_floor)  // if we have just one sample to interpolate
                        {
                            // Peak indices wrap with modulo the block size instead of being
                            // clamped.
                            max = peak_data[start_floor % _ServerSpecBlockSize] * (start_floor - start + 1) + peak_data[(start_floor + 1) % _ServerSpecBlockSize] * (start - start_floor);
                        }
                        else 	// take the highest of several samples
                        {
                            // When a column covers several bins, the highest bin in [start_floor,
                            // end_floor) is used, so narrow peaks still show when zoomed out.
                            for (int index = start_floor; index < end_floor; index++)
                            {
                                if (peak_data[index % _ServerSpecBlockSize] > max)
                                    max = peak_data[index % _ServerSpecBlockSize];
                            }
                        }

                        // Calibration and preamp offsets are added after bin selection, so all
                        // three traces shift by the same amount.
                        max += display_cal_offset;
                        max += preamp_offset;

                        // Example: grid maximum -40, minimum -140 (span 100), H 200 and a level of
                        // -90 give row floor(50 * 200 / 100) = 100, the middle of the box.
                        int y_p = (int)Math.Floor((_SpectrumGridMaximum - max) * H / dB_span);

                        pana_peak_points[i].X = i;
                        pana_peak_points[i].Y = y_p;
                    }

                    #region antialias
                    // Smoothing is switched off while AutoScrolling even when SpecAntiAlias is
                    // set. Both modes are put back to Default after drawing so later overlays are
                    // unaffected.
                    if (!SpecAntiAlias || AutoScrolling)//no antialias
                    {
                        g.SmoothingMode = SmoothingMode.None;
                        g.DrawLines(pana_peak_line_pen, pana_peak_points);
                        g.SmoothingMode = SmoothingMode.Default;
                    }
                    else
                    {
                        g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                        g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                        g.DrawLines(pana_peak_line_pen, pana_peak_points);
                        g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
                        g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.Default;
                    }
                    #endregion
                }
                catch (Exception) { }
            }
            #endregion

            #region data line

            if (pana_spectrum_data != null)
            {
                // The pen colour is refreshed each frame so a colour setting change shows on the
                // next draw.
                pana_spec_line_pen.Color = _SpectrumLineColour;

                if (pana_spec_points == null)
                    pana_spec_points = new Point[W];
                if (pana_spec_points.Length != W)
                    pana_spec_points = new Point[W];

                try
                {
                    // The live trace clamps each index to [0, data_length - 1] instead of
                    // wrapping, so columns past either end repeat the edge sample.
                    int data_length = pana_spectrum_data.Length;
                    for (int i = 0; i < pana_spec_points.Length; i++)
                    {
                        float max = float.MinValue;
                        float start = i * z + x;
                        int start_floor = (int)Math.Floor(start);
                        int end_floor = (int)Math.Floor(start + z);

                        if (z <= 1f || start_floor == end_floor)  // if we have just one sample to interpolate
                        {
                            int s1 = start_floor;
                            int s2 = start_floor + 1;
                            if (s1 < 0) s1 = 0;
                            if (s1 >= data_length) s1 = data_length - 1;
                            if (s2 < 0) s2 = 0;
                            if (s2 >= data_length) s2 = data_length - 1;
                            max = pana_spectrum_data[s1] * (start_floor - start + 1) + pana_spectrum_data[s2] * (start - start_floor);
                        }
                        else 	// take the highest of several samples
                        {
                            // The same clamping is applied in the multi-bin case; any exception in
                            // point building is swallowed, and the draw below still runs with
                            // whatever points were set.
                            for (int index = start_floor; index < end_floor; index++)
                            {
                                int sample_index = index;
                                if (sample_index < 0) sample_index = 0;
                                if (sample_index >= data_length) sample_index = data_length - 1;
                                float dat = pana_spectrum_data[sample_index];
                                if (max < dat) max = dat;
                            }
                        }

                        max += display_cal_offset;
                        max += preamp_offset;

                        int y_p = (int)Math.Floor((_SpectrumGridMaximum - max) * H / dB_span);

                        pana_spec_points[i].X = i;
                        pana_spec_points[i].Y = y_p;
                    }
                }
                catch (Exception) { }

                // Drawing is in its own try so a failure here does not stop the overlays that
                // follow.
                try
                {
                    #region antialias
                    if (!SpecAntiAlias || AutoScrolling)//no antialias
                    {
                        g.SmoothingMode = SmoothingMode.None;
                        g.DrawLines(pana_spec_line_pen, pana_spec_points);
                        g.SmoothingMode = SmoothingMode.Default;
                    }
                    else
                    {
                        g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                        g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                        g.DrawLines(pana_spec_line_pen, pana_spec_points);
                        g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
                        g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.Default;
                    }
                    #endregion
                }
                catch (Exception) { }
            }
            #endregion

            #region noise floor line

            // The noise-floor line is built like the peak trace, with modulo indexing, and it is
            // always drawn with the current smoothing mode.
            if (pana_spectrum_data != null && _ShowNoiseFloor)
            {
                if (pana_nf_points == null) pana_nf_points = new Point[W];
                if (pana_nf_points.Length != W) pana_nf_points = new Point[W];

                try
                {
                    for (int i = 0; i < pana_nf_points.Length; i++)
                    {
                        float max = float.MinValue;
                        float start = i * z + x;
                        int start_floor = (int)Math.Floor(start);
                        int end_floor = (int)Math.Floor(start + z);

                        if (z <= 1f || start_floor == end_floor)  // if we have just one sample to interpolate
                        {
                            max = noise_floor_line[start_floor % _ServerSpecBlockSize] * (start_floor - start + 1) + noise_floor_line[(start_floor + 1) % _ServerSpecBlockSize] * (start - start_floor);
                        }
                        else 	// take the highest of several samples
                        {
                            for (int index = start_floor; index < end_floor; index++)
                            {
                                if (noise_floor_line[index % _ServerSpecBlockSize] > max)
                                    max = noise_floor_line[index % _ServerSpecBlockSize];
                            }
                        }

                        max += display_cal_offset;
                        max += preamp_offset;

                        int y_p = (int)Math.Floor((_SpectrumGridMaximum - max) * H / dB_span);

                        pana_nf_points[i].X = i;
                        pana_nf_points[i].Y = y_p;
                    }

                    g.DrawLines(pana_nf_line_pen, pana_nf_points);
                }
                catch (Exception) { }
            }
            #endregion

            #region measurement

            // Measurement overlay; it needs a second point with non-negative coordinates.
            if (PanaMeasure_Enabled && PanaMeasure_X2 >= 0 && PanaMeasure_Y2 >= 0)
            {
                // The height of "Hg" is used as one text line height, so labels stack by whole
                // lines.
                SizeF strsz = g.MeasureString("Hg", pana_font);
                if (PanaMeasure_Started)
                {
                    // Frequency and level at the anchor point X1, Y1.
                    double f1 = freq + PixelToHz(PanaMeasure_X1);
                    double dB1 = PixelTodB(PanaMeasure_Y1);
                    String tmpstr12 = FreqToStr2(f1);
                    String tmpstr22 = dB1.ToString("f1", System.Globalization.NumberFormatInfo.InvariantInfo) + "dBm";

                    float dx = g.MeasureString(tmpstr12, pana_font).Width;

                    // The anchor labels go right of the anchor when the second point is to its
                    // left, and left of it otherwise, so they sit away from the measured line.
                    if (PanaMeasure_X2 <= PanaMeasure_X1)
                    {
                        g.DrawString(tmpstr12, pana_font, pana_text_brush, PanaMeasure_X1 + 1, PanaMeasure_Y1 + 1);
                        g.DrawString(tmpstr22, pana_font, pana_text_brush,
                            PanaMeasure_X1 + 1, PanaMeasure_Y1 + 1 + strsz.Height);

                    }
                    else
                    {
                        g.DrawString(tmpstr12, pana_font, pana_text_brush,
                            PanaMeasure_X1 - 1 - dx, PanaMeasure_Y1 + 1);
                        g.DrawString(tmpstr22, pana_font, pana_text_brush,
                            PanaMeasure_X1 - 1 - dx, PanaMeasure_Y1 + 1 + strsz.Height);
                    }

                    g.DrawLine(pana_measure_vline_pen, PanaMeasure_X1, 0, PanaMeasure_X1, H);
                    // The measured line runs from the anchor to the second point.
                    g.DrawLine(pana_measure_hline_pen, PanaMeasure_X1, PanaMeasure_Y1, PanaMeasure_X2, PanaMeasure_Y2);

                    // The halves are taken in integer arithmetic before being stored as float, so
                    // odd distances round toward zero.
                    float x1 = PanaMeasure_X1 + ((PanaMeasure_X2 - PanaMeasure_X1) / 2);
                    float y1 = PanaMeasure_Y1 + ((PanaMeasure_Y2 - PanaMeasure_Y1) / 2);

                    // The differences are taken from the live cursor readout (f and dB) to the
                    // anchor, not from the second point.
                    double diff_f = f - f1;
                    double diff_dB = dB - dB1;

                    // The two difference labels go below the midpoint or two lines above it,
                    // depending on which way the line slopes, so the text is less likely to lie on
                    // the line.
                    if (PanaMeasure_Y2 <= PanaMeasure_Y1)
                    {
                        if (PanaMeasure_X2 >= PanaMeasure_X1)
                        {
                            g.DrawString(FreqToStr1(diff_f, true, true, true, true), pana_font, pana_text_brush, x1, y1);
                            g.DrawString(diff_dB.ToString("f1", System.Globalization.NumberFormatInfo.InvariantInfo) + "dBm",
                                pana_font, pana_text_brush, x1, y1 + strsz.Height);
                        }
                        else
                        {
                            g.DrawString(FreqToStr1(diff_f, true, true, true, true), pana_font, pana_text_brush, x1, y1 - strsz.Height * 2);
                            g.DrawString(diff_dB.ToString("f1", System.Globalization.NumberFormatInfo.InvariantInfo) + "dBm",
                                pana_font, pana_text_brush, x1, y1 - strsz.Height);
                        }
                    }
                    else
                    {
                        if (PanaMeasure_X2 <= PanaMeasure_X1)
                        {
                            g.DrawString(FreqToStr1(diff_f, true, true, true, true), pana_font, pana_text_brush, x1, y1);
                            g.DrawString(diff_dB.ToString("f1", System.Globalization.NumberFormatInfo.InvariantInfo) + "dBm",
                                pana_font, pana_text_brush, x1, y1 + strsz.Height);
                        }
                        else
                        {
                            g.DrawString(FreqToStr1(diff_f, true, true, true, true), pana_font, pana_text_brush, x1, y1 - strsz.Height * 2);
                            g.DrawString(diff_dB.ToString("f1", System.Globalization.NumberFormatInfo.InvariantInfo) + "dBm",
                                pana_font, pana_text_brush, x1, y1 - strsz.Height);
                        }
                    }
                }

                // A full crosshair is drawn at the live cursor whether or not a measurement has
                // started.
                g.DrawLine(pana_measure_vline_pen, display_cursor_x, 1, display_cursor_x, H - 1);
                g.DrawLine(pana_measure_vline_pen, 1, display_cursor_y, W - 1, display_cursor_y);
                float dx2 = g.MeasureString(tmpstr1, pana_font).Width;

                // The cursor labels switch sides by the same left-or-right test as the anchor
                // labels.
                if (PanaMeasure_X1 <= PanaMeasure_X2)
                {
                    g.DrawString("Measuring", pana_font, pana_text_brush, display_cursor_x + 1, display_cursor_y - 1 - strsz.Height);
                    g.DrawString(tmpstr1, pana_font, pana_text_brush, display_cursor_x + 1, display_cursor_y + 1);
                    g.DrawString(tmpstr2, pana_font, pana_text_brush, display_cursor_x + 1, display_cursor_y + 1 + strsz.Height);
                }
                else
                {
                    g.DrawString("Measuring", pana_font, pana_text_brush, display_cursor_x - 1 - dx2, display_cursor_y - 1 - strsz.Height);
                    g.DrawString(tmpstr1, pana_font, pana_text_brush, display_cursor_x - 1 - dx2, display_cursor_y + 1);
                    g.DrawString(tmpstr2, pana_font, pana_text_brush, display_cursor_x - 1 - dx2, display_cursor_y + 1 + strsz.Height);
                }
            }
            #endregion

            #region measurement for click tune mode

            // The click-tune preview is hidden while measurement mode is on or the cursor is off
            // the display.
            if (mouse_mode == MouseMode.ClickTune || mouse_mode == MouseMode.ClickTuneWithSnap)
            {
                if (!PanaMeasure_Enabled && display_cursor_x >= 0 && display_cursor_y >= 0)
                {
                    SizeF strsz = g.MeasureString("Hg", pana_font);
                    double f1 = freq + PixelToHz(display_cursor_x);
                    if (mouse_mode == MouseMode.ClickTuneWithSnap)
                    {
                        // Snap rounds to the nearest wheel tune step; for example 7,074,430 Hz
                        // with a 100 Hz step becomes 7,074,400 Hz.
                        double tune_step = wheel_tune_list[WheelTuneIndex];
                        f1 = Math.Round(f1 / tune_step) * tune_step;
                    }
                    // The label keeps the absolute frequency. f1 is then made relative to the
                    // display centre frequency so HzToPixel can place it.
                    String str_tune = FreqToStr2(f1);
                    f1 = f1 - freq;

                    int tune_x = HzToPixel(f1);

                    // The receiver's filter edges, offset from the tune point, are shaded as a
                    // band. Example: span -24000..24000, W 1000, low edge 300 Hz gives (300 +
                    // 24000) / 48000 * 1000, about 506.
                    if (left != 0 && right != 0)
                    {
                        double low_f = f1 + Receiver[rx_idx].filter_lo;
                        double high_f = f1 + Receiver[rx_idx].filter_hi;
                        int low_x = (int)Math.Round((low_f - left) / (right - left) * W);
                        int high_x = (int)Math.Round((high_f - left) / (right - left) * W);

                        g.FillRectangle(pana_click_tune_filter_brush, low_x, 3, high_x - low_x, H - 6);
                    }

                    g.DrawLine(pana_long_cursor_pen, tune_x, 0, tune_x, H);
                    g.DrawLine(pana_long_cursor_pen, 0, display_cursor_y, W, display_cursor_y);

                    // The label names the active click-tune variant.
                    if (mouse_mode == MouseMode.ClickTune)
                        g.DrawString("click tune", pana_font, pana_text_brush, tune_x + 1, display_cursor_y - 1 - strsz.Height);
                    else
                        g.DrawString("click tune snap", pana_font, pana_text_brush, tune_x + 1, display_cursor_y - 1 - strsz.Height);

                    g.DrawString(str_tune, pana_font, pana_text_brush, tune_x + 1, display_cursor_y + 1);
                    g.DrawString(tmpstr2, pana_font, pana_text_brush, tune_x + 1, display_cursor_y + 1 + strsz.Height);
                }
            }
            #endregion

            #region filter mode

            // Filter-drag overlay; the cursor readout goes above the pointer and the filter edges
            // below it.
            if (mouse_mode == MouseMode.Filt && (display_cursor_x >= 0 && display_cursor_y >= 0))
            {
                SizeF strsz2 = g.MeasureString("Filter Drag", pana_font);
                if (dragging)
                {
                    // While dragging, a line marks the filter centre. freq - _BaseFrequency is the
                    // spectrum centre offset, so the VFO is made relative to the display centre
                    // before HzToPixel.
                    int center_x_fd = HzToPixel((RxVFO - (freq - _BaseFrequency) + ((MainRxFilterLow + MainRxFilterHigh) / 2)));
                    g.DrawLine(pana_long_cursor_pen, center_x_fd, 1, center_x_fd, H - 1);
                }

                g.DrawString(tmpstr1, pana_font, pana_text_brush, display_cursor_x + 1, display_cursor_y - 10 - strsz2.Height * 2);
                g.DrawString(tmpstr2, pana_font, pana_text_brush, display_cursor_x + 1, display_cursor_y - 10 - strsz2.Height);
                g.DrawString("Filter Drag", pana_font, pana_text_brush, display_cursor_x + 1, display_cursor_y + 10);
                g.DrawString(MainRxFilterHigh.ToString() + "Hz", pana_font, pana_text_brush, display_cursor_x + 1, display_cursor_y + 10 + strsz2.Height);
                g.DrawString(MainRxFilterLow.ToString() + "Hz", pana_font, pana_text_brush, display_cursor_x + 1, display_cursor_y + 10 + strsz2.Height * 2);
            }

            #endregion
            #region low filter mode

            if (mouse_mode == MouseMode.LowFilt || mouse_mode == MouseMode.LowFiltSym)
            {
                if (display_cursor_x >= 0 && display_cursor_y >= 0)
                {
                    SizeF strsz2 = g.MeasureString("Low Filter Side", pana_font);
                    if (dragging)
                    {
                        // Same placement as the filter centre, but at the low filter edge only.
                        int center_x_fd = HzToPixel((RxVFO - (freq - _BaseFrequency) + MainRxFilterLow));
                        g.DrawLine(pana_long_cursor_pen, center_x_fd, 1, center_x_fd, H - 1);
                    }

                    g.DrawString(tmpstr1, pana_font, pana_text_brush, display_cursor_x + 1, display_cursor_y - 10 - strsz2.Height * 2);
                    g.DrawString(tmpstr2, pana_font, pana_text_brush, display_cursor_x + 1, display_cursor_y - 10 - strsz2.Height);
                    g.DrawString("Low Filter Side", pana_font, pana_text_brush, display_cursor_x + 1, display_cursor_y + 10);
                    g.DrawString(MainRxFilterLow.ToString() + "Hz", pana_font, pana_text_brush, display_cursor_x + 1, display_cursor_y + 10 + strsz2.Height);
                }
            }

            #endregion
            #region high filter mode

            if (mouse_mode == MouseMode.HighFilt || mouse_mode == MouseMode.HighFiltSym)
            {
                if (display_cursor_x >= 0 && display_cursor_y >= 0)
                {
                    SizeF strsz2 = g.MeasureString("High Filter Side", pana_font);
                    if (dragging)
                    {
                        // Same placement, at the high filter edge.
                        int center_x_fd = HzToPixel((RxVFO - (freq - _BaseFrequency) + MainRxFilterHigh));
                        g.DrawLine(pana_long_cursor_pen, center_x_fd, 1, center_x_fd, H - 1);
                    }

                    g.DrawString(tmpstr1, pana_font, pana_text_brush, display_cursor_x + 1, display_cursor_y - 10 - strsz2.Height * 2);
                    g.DrawString(tmpstr2, pana_font, pana_text_brush, display_cursor_x + 1, display_cursor_y - 10 - strsz2.Height);
                    g.DrawString("High Filter Side", pana_font, pana_text_brush, display_cursor_x + 1, display_cursor_y + 10);
                    g.DrawString(MainRxFilterHigh.ToString() + "Hz", pana_font, pana_text_brush, display_cursor_x + 1, display_cursor_y + 10 + strsz2.Height);
                }
            }

            #endregion

            #region VFO mode

            if (mouse_mode == MouseMode.VFO || mouse_mode == MouseMode.VFOWithSnap)
            {
                if (display_cursor_x >= 0 && display_cursor_y >= 0)
                {
                    SizeF strsz3 = g.MeasureString("VFO", pana_font);
                    if (mouse_mode == MouseMode.VFO)
                        g.DrawString("VFO", pana_font, pana_text_brush, display_cursor_x + 1, display_cursor_y - 10 - strsz3.Height);
                    else
                        g.DrawString("VFO Snap", pana_font, pana_text_brush, display_cursor_x + 1, display_cursor_y - 10 - strsz3.Height);
                    // The VFO label shows the absolute frequency, base plus RxVFO, not the cursor
                    // position.
                    g.DrawString(FreqToStr2(_BaseFrequency + RxVFO), pana_font, pana_text_brush, display_cursor_x + 1, display_cursor_y + 10);
                }
            }

            #endregion

            #region Marker Mode
            if (mouse_mode == MouseMode.Marker)
            {
                SizeF strsz4 = g.MeasureString("Marker", pana_font);
                // A negative marker_number means no marker is selected, so only the mode label is
                // drawn.
                if (marker_number >= 0)
                {
                    g.DrawString("Marker", pana_font, pana_text_brush, display_cursor_x + 1, display_cursor_y - 1 - (strsz4.Height * 3));
                    // The marker frequency is multiplied by 1e6 before formatting.
                    g.DrawString(FreqToStr1(Marker[marker_number].freq * 1e6, true, true, true, true), pana_font, pana_marker_brush_2,
                        display_cursor_x + 1, display_cursor_y - 1 - (strsz4.Height * 2));
                    // Peak-hold markers show their held level; the others show the live level.
                    if (Marker[marker_number].peak_hold)
                        g.DrawString(Marker[marker_number].dBm.ToString("f1", System.Globalization.NumberFormatInfo.InvariantInfo) + "dBm", pana_font, pana_marker_brush_2,
                            display_cursor_x + 1, display_cursor_y - 1 - strsz4.Height);
                    else
                        g.DrawString(Marker[marker_number].rt_dBm.ToString("f1", System.Globalization.NumberFormatInfo.InvariantInfo) + "dBm", pana_font, pana_marker_brush_2,
                            display_cursor_x + 1, display_cursor_y - 1 - strsz4.Height);
                }
                else
                    g.DrawString("Marker", pana_font, pana_text_brush, display_cursor_x + 1, display_cursor_y - 1 - strsz4.Height);

            }
            #endregion

            #region Normal Mode

            // The plain crosshair appears only in Normal mode with measurement off and the cursor
            // on the display.
            if (mouse_mode == MouseMode.Normal && !PanaMeasure_Enabled && display_cursor_x >= 0 && display_cursor_y >= 0)
            {
                SizeF strsz = g.MeasureString("Hg", pana_font);
                // A solid grey cursor is used on a plain background and a translucent white one
                // over a shaded image.
                if (!_ShadedBackGround) pana_cursor_pen.Color = Color.FromArgb(80, 80, 80);
                else pana_cursor_pen.Color = Color.FromArgb(70, 255, 255, 255);
                g.DrawLine(pana_cursor_pen, display_cursor_x, 1, display_cursor_x, H - 1);
                g.DrawLine(pana_cursor_pen, 1, display_cursor_y, W - 1, display_cursor_y);
                g.DrawString(tmpstr1, pana_font, pana_text_brush, display_cursor_x + 1, display_cursor_y - 1 - strsz.Height);
                g.DrawString(tmpstr2, pana_font, pana_text_brush, display_cursor_x + 1, display_cursor_y + 1);
                if (VFOLock) g.DrawString("VFO LOCK", pana_font, pana_text_brush, display_cursor_x + 1, display_cursor_y + 1 + strsz.Height);
            }

            #endregion

            #region Markers
            // Markers are drawn after the cursor overlays, so they sit on top.
            if (_ShowMarkers == true)
                DrawPanadapterMarkers(g, W, H);
            #endregion

            #region Zoom Text
            String tmp = "";
            // The label is built by prefixing onto an empty string and then trimmed, which removes
            // the trailing spaces. It is anchored 4 px from the right and 2 px from the bottom.
            tmp = "zoom:" + _Zoom.ToString("f2", System.Globalization.NumberFormatInfo.InvariantInfo) + "   " + tmp;

            tmp = tmp.Trim();
            SizeF zoom_text_size = g.MeasureString(tmp, pana_font);
            g.DrawString(tmp, pana_font, pana_status_brush, W - 4 - zoom_text_size.Width, H - 2 - zoom_text_size.Height);
            #endregion

            // The working copy is dropped, so each frame must take a fresh clone.
            pana_spectrum_data = null;
            return true;
        }
        #endregion

        #region Meter
        /// <summary>
        /// Sets the run flag before the thread starts so its loop begins running. The thread has
        /// lowest priority and is a background thread, so it does not keep the process alive. The
        /// return value is the flag just set.
        /// </summary>
        private bool StartMeterThread()
        {
            meter_thread_go = true;
            meterThread = new Thread(new ThreadStart(MeterUpdateProcess));
            meterThread.Name = "Samples Thread";
            meterThread.Priority = ThreadPriority.Lowest;
            meterThread.IsBackground = true;
            meterThread.Start();
            return meter_thread_go;
        }

        private delegate void MeterUpdateDelegate();
        /// <summary>
        /// When called from a worker thread, it marks the meter box invalid and posts itself to the
        /// UI thread without blocking. On the UI thread, Update paints the invalid area at once.
        /// </summary>
        private void MeterUpdate()
        {
            if (this.InvokeRequired)
            {
                pbMeter.Invalidate();
                this.BeginInvoke(new MeterUpdateDelegate(MeterUpdate));
            }
            else
            {

                pbMeter.Update();
            }
        }

        /// <summary>
        /// Completes one asynchronous meter receive. Every path out sets meter_are_rx, so the loop
        /// waiting on it is released even on failure.
        /// </summary>
        private void RcvMeterThreadCallback(IAsyncResult ar)
        {
            byte[] buffer = null;
            UdpClient state;
            try
            {
                state = (UdpClient)ar.AsyncState;
                // EndReceive fills mep with the sender endpoint.
                buffer = state.EndReceive(ar, ref mep);
            }
            catch (Exception)
            {
                // A failed receive, for example after the client is closed for a port change, just
                // releases the waiter.
                meter_are_rx.Set();
                return;
            }
            if (buffer == null)
            {
                meter_are_rx.Set();
                return;
            }

            // These counters are raised here, on the callback thread, and the loop thread copies
            // and zeroes the byte count once per second.
            meter_stream_bytes_per_sec_tmp += buffer.Length;
            meter_stream_packets_rxed++;

            // Only the first four bytes are read, as a float in machine byte order. A packet
            // shorter than four bytes is ignored.
            if (buffer.Length < 4)
            {
                meter_are_rx.Set();
                return;
            }
            float tmpval = BitConverter.ToSingle(buffer, 0);

            // The latest reading replaces the previous one; no averaging is done here.
            meterval_dBm = tmpval;


            meter_are_rx.Set();
        }

        /// <summary>
        /// Meter receive loop; runs until meter_thread_go is cleared.
        /// </summary>
        private void MeterUpdateProcess()
        {
            try
            {
                meter_subscriber_current_port = _ServerMeterPort;
                // If binding fails, the error is logged and the subscriber stays as it was, so
                // nothing is received until a port change gives a new bind attempt.
                meter_subscriber = new UdpClient(meter_subscriber_current_port);
            }
            catch (Exception exc)
            { Console.WriteLine("Meter stream thread: " + exc.Message); }
            // The event is created before the loop's first BeginReceive, which the callback
            // depends on.
            meter_are_rx = new AutoResetEvent(false);
            meter_stopwatch.Start();
            while (meter_thread_go == true)
            {
                // Once a second, the bytes counted in that second are published as the rate and
                // the count restarts.
                if (meter_stopwatch != null)
                    if (meter_stopwatch.ElapsedMilliseconds >= 1000)
                    {
                        meter_stopwatch.Reset();
                        meter_stopwatch.Start();

                        meter_stream_bytes_per_sec = meter_stream_bytes_per_sec_tmp;
                        meter_stream_bytes_per_sec_tmp = 0;
                    }

                // A changed server meter port closes the old client and binds a new one; a failure
                // is logged and retried on the next pass while the ports still differ.
                if (meter_subscriber_current_port != _ServerMeterPort)
                {
                    try
                    {
                        if (meter_subscriber != null)
                            meter_subscriber.Close();
                        meter_subscriber = null;
                        meter_subscriber_current_port = _ServerMeterPort;
                        meter_subscriber = new UdpClient(meter_subscriber_current_port);
                    }
                    catch (Exception exc)
                    { Console.WriteLine("Meter stream thread: " + exc.Message); }
                }

                // A receive is only started when data is already waiting, so BeginReceive should
                // complete quickly.
                if (meter_subscriber != null && meter_subscriber.Available > 0)
                {

                    try
                    {
                        // The event is reset before the receive starts, so an earlier signal
                        // cannot be taken as this packet's completion.
                        meter_are_rx.Reset();
                        meter_subscriber.BeginReceive(new AsyncCallback(RcvMeterThreadCallback), meter_subscriber);
                    }
                    catch (Exception)
                    {
                        Thread.Sleep(10);
                        continue;
                    }

                    // The wait is at most 10 ms. The display is only refreshed when a packet
                    // arrived, nothing is Loading and RunMode is on.
                    if (meter_are_rx.WaitOne(10, false) == true && !Loading && RunMode == true)
                    {
                        MeterUpdate(); // this updates the display
                    }
                    // Sleep(0) yields the rest of the time slice so the loop can read packets back
                    // to back without spinning hard.
                    Thread.Sleep(0);
                }
                else
                    Thread.Sleep(10);	// wait some ms to avoid busy-looping
            }
        }
        #endregion
    }
}
