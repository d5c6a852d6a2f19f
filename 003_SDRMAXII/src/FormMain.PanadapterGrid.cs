/*
 * Draws the panadapter overlay onto a Graphics: frequency and dBm grid lines, receiver passbands,
 * VFO lines with labels, band edges, signal markers and an optional span caption.
 * DrawPanadapterGrid does most of this and calls DrawPanadapterBandEdges once for each shown
 * BandRange entry; DrawPanadapterMarkers is a separate pass. Each method maps frequency to screen
 * x linearly, dividing the span rx_display_high_limit minus rx_display_low_limit across width W.
 * Each returns early when that span is zero or negative. DrawPanadapterMarkers also writes peak
 * levels, hold counters, screen positions and hit rectangles back into each marker.
 */
using System;
using System.Globalization;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Media;

namespace SDRMAXII
{
    #region FormMain Class
    public partial class FormMain : Form
    {
        #region Private functions

        //==========================================================
        // Name :	DrawPanadapterGrid()
        // Action :	Draws panadapter grid in backbuffer
        //==========================================================
        private void DrawPanadapterGrid(Graphics g, int W, int H, int rx_idx)
        {
            // skip if not yet initialized
            if (Receiver == null) return;	// TS-2000
            // rx_idx indexes Receiver, vfo, filter_lo and filter_hi below, so it must be a valid
            // receiver index before any drawing starts.
            if (rx_idx < 0 || rx_idx >= Receiver.Length) return;

            // One entry per receiver, in pixels across the width W; values can fall below 0 or
            // above W when a receiver lies off screen.
            int[] vfo;						// pointers to receiver VFO center frequency (screen x coord)
            int[] filter_lo;				// pointers to receiver RX low pass filter pixel (screen x coord)
            int[] filter_hi;				// pointers to receiver RX high pass filter pixel (screen x coord)

            vfo = new int[Receiver.Length];
            filter_lo = new int[Receiver.Length];
            filter_hi = new int[Receiver.Length];

            // The display limits i and j are offsets relative to this center, so a receiver's
            // pixel position uses its VFO minus c.
            double c = _SpecCenterFreq;		// center frequency
            int i = rx_display_low_limit;		// start scale
            int j = rx_display_high_limit;	// end scale
            int hz;

            // hz is the visible span in Hz and is the divisor for every pixel mapping below, hence
            // the early return on zero or negative spans.
            hz = j - i;
            if (hz <= 0) return;

            // make a test string
            SizeF size = g.MeasureString("Hg", pana_grid_font);
            // The height of "Hg" spans ascender to descender, and it sets the row spacing of the
            // RX labels.
            float test_string_height = size.Height;

            // automatically select an appropriate frequency interval
            int spectrum_grid_width = _SpectrumGridMaximum - _SpectrumGridMinimum;
            // The grid step climbs the 1-2-5 series 100, 200, 500, 1000, 2000, 5000 and so on,
            // until no more than min major lines fit in the span.
            int[] divisor = { 10, 20, 50 };
            int i2 = 1;
            int k = 0;
            int mult = 10;
            int mark10 = 10;
            // In DisplayMode 1 the loop stops at coarser steps, because no more than 5 major
            // intervals are wanted.
            int min = 15;       // min number of vertical lines in panadapter
            if (DisplayMode == 1) min = 5;

            // determine how many Hz to show
            while ((hz / mult) > min)
            {
                // mark10 is the number of sub-divisions per major interval: 10 for a 1x step, 2
                // for a 2x step and 5 for a 5x step.
                mark10 = divisor[k] / 10;

                if (mark10 == 1) mark10 = 10;
                // Worked case: hz=48000 and min=15 walk mult through 100, 200, 500, 1000, 2000 and
                // 5000, then stop because 48000/5000=9 is not above 15. That leaves mult=5000 and
                // mark10=5, so each 5 kHz interval gets sub-lines every 1 kHz.
                mult = divisor[k] * (int)Math.Round(Math.Pow(10.0, i2));
                // k cycles through the three divisors, and the power of ten rises each time k
                // wraps back to 0.
                k = (k + 1) % 3;
                if (k == 0) i2++;
            }

            // This is the number of whole major intervals in the span; with the example above,
            // m=9.
            int m = hz / mult;							// grid ticks in the whole panadapter display
            // This is the number of horizontal dBm lines. An example: a maximum of -10, a minimum
            // of -130 and a step of 10 give 12.
            int spectrum_grid_steps = (_SpectrumGridMaximum - _SpectrumGridMinimum) / _SpectrumGridStepSize;

            // calculate x-axis limits
            for (int rx = 0; rx < Receiver.Length; rx++)
            {
                // a is the VFO, b the low filter edge and k2 the high filter edge, all first in Hz
                // and then made relative to the center.
                double a = Receiver[rx].rx_vfo;
                double b = a + Receiver[rx].filter_lo;
                double k2 = a + Receiver[rx].filter_hi;
                a -= c;
                b -= c;
                k2 -= c;

                // Since hz=j-i, (a-j+hz) equals a-i. An example: i=-24000, hz=48000, W=960 and
                // a=6000 give (30000/48000)*960 = 600 px.
                vfo[rx] = (int)Math.Round(((double)(a - j + hz) / hz) * W);
                filter_lo[rx] = (int)Math.Round(((double)(b - j + hz) / hz) * W);
                filter_hi[rx] = (int)Math.Round(((double)(k2 - j + hz) / hz) * W);

            }

            // Each scheme sets alpha on white pens from _PanaGridContrast. Sub-grid lines are
            // fainter than major lines (0.6 and 0.3 of the contrast). The filter brushes are
            // opaque on black and translucent white when shaded.
            if (!_ShadedBackGround)		// black background color scheme
            {
                pana_grid_pen.Color = Color.FromArgb(_PanaGridContrast, 255, 255, 255);
                pana_grid2_pen.Color = Color.FromArgb((int)Math.Round(_PanaGridContrast * 0.6f), 255, 255, 255);
                pana_rx_filter_brush1.Color = Color.FromArgb(80, 80, 100);
                pana_rx_filter_brush2.Color = Color.FromArgb(48, 48, 48);
            }
            else            // shaded colors
            {
                pana_grid_pen.Color = Color.FromArgb((int)Math.Round(_PanaGridContrast * 0.8f), 255, 255, 255);
                pana_grid2_pen.Color = Color.FromArgb((int)Math.Round(_PanaGridContrast * 0.3f), 255, 255, 255);
                pana_rx_filter_brush1.Color = Color.FromArgb(50, 255, 255, 255);
                pana_rx_filter_brush2.Color = Color.FromArgb(15, 255, 255, 255);
            }

            // mark filter passband Rx
            checked
            {
                // Other receivers' passbands are filled first so that the active receiver's fill,
                // drawn next, lies over them.
                if (_ShowOtherRxs)
                {
                    for (int idx = 0; idx < Receiver.Length; idx++)
                    {
                        // A passband is filled when either of its edges is inside [0, W); one
                        // whose edges both lie off the same side is skipped.
                        if ((idx != (int)rx_idx &&
                          ((filter_lo[idx] >= 0 && filter_lo[idx] < W) || (filter_hi[idx] >= 0 && filter_hi[idx] < W))))
                        {
                            g.FillRectangle(pana_rx_filter_brush2, filter_lo[idx], 3, filter_hi[idx] - filter_lo[idx], H - 3);
                        }
                    }
                }

                // The active receiver's passband is always filled, from y=3 down to the bottom,
                // even when partly off screen; GDI+ clips the rest. The checked block makes an int
                // overflow in the width arithmetic throw instead of wrapping.
                g.FillRectangle(pana_rx_filter_brush1, filter_lo[rx_idx], 3, filter_hi[rx_idx] - filter_lo[rx_idx], H - 3);
            }

            // draw

            // NOTE: NOT USING any centering has serious problems for panafall.
            // The original TS-2000 code at first calculated the screen intervals independent from the screen
            // center position.
            // The following code makes the grid algorithim centering insensitive.

            // you take the center frequency
            // "snap" it to the nearest grid interval underneath the center freq
            // define the low limit using that snapped center freq
            // then top limit is just based on that.
 
            // find grid interval just below the center freq
            Int64 centerfreq2 = (long)(c / mult) * mult;

            // find how many hz between the above coordinate and the center freq
            Int64 centerfreq_delta = (long)(c - centerfreq2);

            // Looping n from 0 to m+1 draws m+2 major lines, so the lines still reach the right
            // edge after the grid start is shifted by centerfreq_delta.
            int m2 = m + 1;
            if (_PanaGridContrast > 0)
            {
                // This is the width of the left-hand dBm label column; grid lines at or left of it
                // are not drawn so they don't cross the labels.
                int letter_width = (int)g.MeasureString(" -000dBm  ", pana_grid_font).Width;
                // draw vertical lines
                for (int n = 0; n <= (m2); n++)
                {
                    // find the grid lower limit x coordinate
                    int nx = n * mult + (i / mult) * mult;
                    int ix = (int)((float)(nx - centerfreq_delta - i) / (float)hz * W);

                    // find the grid upper limit x coordinate
                    int mx = ((n + 1) * mult) + (i / mult) * mult;
                    // jx is the next major line's x, and is only used to space the sub-grid lines
                    // between ix and jx.
                    int jx = (int)((float)(mx - centerfreq_delta - i) / (float)hz * W);

                    // With mark10=5 and 100 px between major lines, the sub-lines fall at ix+20,
                    // +40, +60 and +80.
                    float mark10_width = (float)(jx - ix) / (float)mark10;
                    for (int ix_m = 1; ix_m < mark10; ix_m++)	// draw a sub grid line if any
                    {
                        float tmp_x = ix + (ix_m * mark10_width);
                        if (tmp_x > letter_width)		// stop from overlapping letters
                            g.DrawLine(pana_grid2_pen, tmp_x, 1, tmp_x, H - 1);
                    }
                    if (ix > letter_width)				// stop from overlapping letters
                        g.DrawLine(pana_grid_pen, ix, 1, ix, H - 1);
                }
            }

            // draw horizontal lines
            SizeF tmp0 = g.MeasureString(" -000dBm", pana_grid_font);
            // The loop starts at n=1, so the line at _SpectrumGridMaximum (y=0) is not drawn.
            for (int n = 1; n <= spectrum_grid_steps; n++)
            {
                // noshow is a left shift of the label. Only the CENTER case uses it, because the
                // condition below excludes LEFT and AUTO, and RIGHT and OFF ignore it.
                int noshow = 0;
                int level = _SpectrumGridMaximum - (n * _SpectrumGridStepSize);
                // This reduces to n*step*H/width; with the example above and H=240 the lines fall
                // every 20 px, and n=12 (y=240) is dropped by the range check.
                int ypos = (int)Math.Round((float)(_SpectrumGridMaximum - level) * (float)H / (float)spectrum_grid_width);
                string freq_text = level.ToString() + "dBm";
                SizeF tmp1 = g.MeasureString(freq_text, pana_grid_font);

                // Lines on or within one pixel of the top and bottom border are skipped together
                // with their labels.
                if (ypos >= 1 && ypos < (H - 1))
                {
                    if (display_label_align != DisplayLabelAlignment.LEFT && display_label_align != DisplayLabelAlignment.AUTO)
                    {
                        // In USB mode a centered label moves 32 px left of the VFO line.
                        if (_ModulationMode == ModulationMode.USB) noshow -= 32;
                    }

                    if (_PanaGridContrast > 0)
                        g.DrawLine(pana_grid2_pen, 0, ypos, W, ypos);

                    int xpos = 0;
                    switch (display_label_align)
                    {
                        case DisplayLabelAlignment.LEFT:
                            // The label is right-aligned within the width of the " -000dBm"
                            // template, so the "dBm" ends of labels of different lengths line up.
                            xpos = noshow + (int)tmp0.Width - (int)tmp1.Width;
                            break;
                        case DisplayLabelAlignment.CENTER:
                            xpos = vfo[rx_idx] + noshow;
                            break;
                        case DisplayLabelAlignment.RIGHT:
                            // Here the label's right edge touches the right border.
                            xpos = (int)(W - tmp1.Width);
                            break;
                        case DisplayLabelAlignment.AUTO:
                            xpos = noshow + (int)tmp0.Width - (int)tmp1.Width;
                            break;
                        case DisplayLabelAlignment.OFF:
                            // Placing the label at x=W puts it just past the visible area, so OFF
                            // draws nothing in view.
                            xpos = W;
                            break;
                    }

                    // The label is moved up by half its height plus one pixel so it sits centered
                    // on its grid line; it is drawn only if it then fits fully inside the panel.
                    ypos = ypos - (int)Math.Round(tmp1.Height / 2.0f + 1);
                    if (ypos >= 0 && ypos < H - tmp1.Height)
                    {
                        g.DrawString(freq_text, pana_grid_font, pana_grid_text_brush, xpos, ypos);
                    }
                }
            }

            // Band edges appear when band markers are enabled, and also while tuning
            // interactively: center drag, auto scroll, keyboard cursor, spectrum mouse mode, or
            // dragging in either VFO mode.
            if (_ShowBandMarkers || pbCenterDrag || AutoScrolling || key_cursor_mode || mouse_mode == MouseMode.Spectrum || (mouse_mode == MouseMode.VFO && dragging) || (mouse_mode == MouseMode.VFOWithSnap && dragging))
            {
                // band markers
                if (BandRange != null)
                {
                    BandRange.ForEach((p) =>
                    {
                        if (p.show)
                        {
                            // Band limits are kept in MHz and passed on in Hz; a spot entry with a
                            // negative high_freq is drawn as a single tick by
                            // DrawPanadapterBandEdges.
                            DrawPanadapterBandEdges(g, W, H,
                                (float)(p.low_freq * 1000000),
                                (float)(p.high_freq * 1000000),
                                p.name);
                        }
                    }
                    );
                }
            }

            // mark other rx and vfo
            if (_ShowOtherRxs)
            {
                // The VFO lines and labels of other receivers use the same on-screen test as their
                // passband fill above.
                for (int idx = 0; idx < Receiver.Length; idx++)
                {
                    if ((idx != (int)rx_idx &&
                        ((filter_lo[idx] >= 0 && filter_lo[idx] < W) || (filter_hi[idx] >= 0 && filter_hi[idx] < W))))
                    {
                        checked
                        {
                            g.DrawLine(pana_vfo2_pen, vfo[idx], 20, vfo[idx], H - 20);

                            // Labels are hidden while a filter edge is being dragged, and also
                            // while a measurement is both enabled and started.
                            if (mouse_mode != MouseMode.Filt && mouse_mode != MouseMode.LowFilt && mouse_mode != MouseMode.LowFiltSym && mouse_mode != MouseMode.HighFilt && mouse_mode != MouseMode.HighFiltSym)
                            {
                                if (!PanaMeasure_Enabled || !PanaMeasure_Started)
                                {
                                    // The RX number is 1-based. Each receiver gets two rows at
                                    // y=30+idx*2*(h+2); for example idx=1 and h=12 put the name at
                                    // y=58 and the frequency at y=72.
                                    string name = "RX-" + (1 + idx).ToString();
                                    SizeF size3 = g.MeasureString(name, pana_grid_font);

                                    // The label goes on the side of the VFO line away from the
                                    // display cursor: to the right when the cursor is left of the
                                    // line, otherwise to the left.
                                    if (display_cursor_x < vfo[idx])
                                        g.DrawString(name, pana_grid_font, pana_rx_text_brush,
                                            vfo[idx] + 2,   // x
                                            30 + (idx * 2) * (test_string_height + 2));  // y
                                    else
                                        g.DrawString(name, pana_grid_font, pana_rx_text_brush,
                                            vfo[idx] - size3.Width - 2,   // x
                                            30 + (idx * 2) * (test_string_height + 2));  // y
                                }

                                if (!PanaMeasure_Enabled || !PanaMeasure_Started)
                                {
                                    // The shown frequency is the absolute one, _BaseFrequency plus
                                    // the receiver's VFO.
                                    String tmp = FreqToStr2(_BaseFrequency + Receiver[idx].rx_vfo);
                                    SizeF size3 = g.MeasureString(tmp, pana_grid_font);
                                    if (display_cursor_x < vfo[idx])
                                        g.DrawString(tmp, pana_grid_font, pana_rx_text_brush,
                                            vfo[idx] + 2,   // x
                                            30 + (idx * 2) * (test_string_height + 2) + test_string_height + 2);  // y
                                    else                                    
                                        g.DrawString(tmp, pana_grid_font, pana_rx_text_brush,
                                           vfo[idx] - size3.Width - 2,   // x
                                           30 + (idx * 2) * (test_string_height + 2) + test_string_height + 2);  // y
                                }
                            }
                        }
                    }
                }
            }


            // While a filter is being adjusted, by mouse or with FilterSettingsForm open, short
            // markers show ±20 kHz around the active VFO from a quarter to half the panel height.
            if (mouse_mode == MouseMode.Filt ||
                mouse_mode == MouseMode.HighFilt ||
                mouse_mode == MouseMode.HighFiltSym ||
                mouse_mode == MouseMode.LowFilt ||
                mouse_mode == MouseMode.LowFiltSym ||
                FilterSettingsForm != null)
            {
                // HzToPixel gets the offset from the center c, like the vfo array mapping above.
                int low_x = HzToPixel(Receiver[(int)rx_idx].rx_vfo - c + (-20000));
                int high_x = HzToPixel(Receiver[(int)rx_idx].rx_vfo - c + (20000));
                int y1 = H / 4;
                int y2 = H / 2;
                g.DrawLine(pana_Filter_Limits_Pen, low_x, y1, low_x, y2);
                g.DrawLine(pana_Filter_Limits_Pen, high_x, y1, high_x, y2);
            }

            // The active VFO line is drawn after every other element of the grid pass, so it lies
            // over passbands, band edges and other receivers.
            if (vfo[(int)rx_idx] >= 0 && vfo[(int)rx_idx] <= W)
                g.DrawLine(pana_vfo_pen, vfo[(int)rx_idx], 20, vfo[(int)rx_idx], H - 20);

            // The active receiver's labels are hidden in both VFO drag modes and in every filter
            // mode, and also while a measurement is running.
            if (mouse_mode != MouseMode.VFO &&
                mouse_mode != MouseMode.VFOWithSnap &&
                mouse_mode != MouseMode.Filt &&
                mouse_mode != MouseMode.LowFilt &&
                mouse_mode != MouseMode.LowFiltSym &&
                mouse_mode != MouseMode.HighFilt &&
                mouse_mode != MouseMode.HighFiltSym)
            {
                if (!PanaMeasure_Enabled || !PanaMeasure_Started)
                {
                    // This uses the same row formula as the other receivers, so each receiver
                    // keeps its own label rows.
                    int y = (int)(30 + (rx_idx * 2) * (test_string_height + 2));
                    string name = "RX-" + (1 + rx_idx).ToString();
                    SizeF size3 = g.MeasureString(name, pana_grid_font);
                    checked
                    {
                        if (display_cursor_x < vfo[(int)rx_idx])
                            g.DrawString(name, pana_grid_font, pana_rx_text_brush, vfo[(int)rx_idx] + 2, y);
                        else
                            g.DrawString(name, pana_grid_font, pana_rx_text_brush, vfo[(int)rx_idx] - size3.Width - 2, y);
                    }

                    // The active label uses RxVFO rather than Receiver[rx_idx].rx_vfo. It sits one
                    // text height below the name, with no 2 px gap.
                    name = FreqToStr2(_BaseFrequency + RxVFO);
                    size3 = g.MeasureString(name, pana_grid_font);
                    checked
                    {
                        if (display_cursor_x < vfo[(int)rx_idx])
                            g.DrawString(name, pana_grid_font, pana_rx_text_brush, vfo[(int)rx_idx] + 2, y + test_string_height);
                        else
                            g.DrawString(name, pana_grid_font, pana_rx_text_brush, vfo[(int)rx_idx] - size3.Width - 2, y + test_string_height);
                    }
                }
            }
            // This draws a caption at the top: span, FFT sample rate, bin count and bin width,
            // between two arrow lines from the left to the right border.
            if (_ShowPanAdapterWidth)
            {
                int p1_x = 1;
                int p2_x = 100;
                int p3_x = W - 2;
                int scl_y = 0;

                // The span is rounded to the nearest 100 Hz for the caption, e.g. 47960 becomes
                // 48000.
                float tmp2 = j - i;
                int line1_x = p1_x;
                int line2_x = p2_x - 2;
                int line3_x = p2_x + 4;
                int line4_x = p3_x;

                // The bin width is sample rate divided by block size; for example 192000/4096 =
                // 46.875 Hz.
                string label = FreqToStr1(Math.Round(tmp2 / 100.0f) * 100.0f, true, true, true, true) + "    FFT-Span " + FreqToStr1(_ServerSpecSampleRate, true, true, true, true) +
                    "    FFT-BINS " + _ServerSpecBlockSize.ToString() + "    FFT-BIN-WIDTH " + FreqToStr1(_ServerSpecSampleRate / (float)_ServerSpecBlockSize, true, true, true, true);
                SizeF letter_size = g.MeasureString(label, pana_grid_font);
                // Half the text height puts the arrow lines through the middle of the caption row.
                int letter_height = (int)Math.Round(letter_size.Height / 2.0f);
                g.DrawString(label, pana_grid_font, pana_span_brush, p2_x, scl_y);

                // The left line runs from x=1 up to 2 px before the caption; the right line starts
                // 4 px after the caption and runs to W-2.
                g.DrawLine(pana_span_pen, line1_x, scl_y + letter_height, line2_x, scl_y + letter_height);
                g.DrawLine(pana_span_pen, line3_x + letter_size.Width, scl_y + letter_height, line4_x, scl_y + letter_height);
                // These four diagonals form 4 px arrowheads pointing outward at both ends of the
                // span line.
                g.DrawLine(pana_span_pen, line1_x, scl_y + letter_height, line1_x + 4, scl_y + letter_height - 4);
                g.DrawLine(pana_span_pen, line1_x, scl_y + letter_height, line1_x + 4, scl_y + letter_height + 4);
                g.DrawLine(pana_span_pen, line4_x, scl_y + letter_height, line4_x - 4, scl_y + letter_height - 4);
                g.DrawLine(pana_span_pen, line4_x, scl_y + letter_height, line4_x - 4, scl_y + letter_height + 4);
            }
        }
        /// <summary>
        /// Draws one band or spot marker near the top of the panel; start and end are absolute
        /// frequencies in Hz, and a negative end marks a spot.
        /// </summary>
        private void DrawPanadapterBandEdges(Graphics g, int W, int H, float start, float end, string name)
        {
            int low = rx_display_low_limit;
            int high = rx_display_high_limit;
            int hz = high - low;
            if (hz <= 0) return;

            // Unlike DrawPanadapterGrid, this works in absolute Hz and treats the span as
            // symmetric around the center: lo_limit is center minus half the span.
            double c = _BaseFrequency + SpecCenterFreq;

            SizeF size = g.MeasureString(name, pana_band_edge_font);

            float hz_half = (float)hz / 2.0f;
            double lo_limit = c - hz_half;

            int start_x = (int)Math.Round(((start - lo_limit) / (double)hz) * W);
            int end_x = -1;
            int y = 20;

            // Without the span caption the markers move up into the top row, centered on half a
            // text height.
            if (!_ShowPanAdapterWidth)
            {
                y = 1 + (int)Math.Round(size.Height / 2.0f);
            }

            // spot
            if (end < 0)
            {
                // A spot sits one text row lower. Its tick runs from half a text height below y to
                // y+10, and the name is centered horizontally on the tick.
                y += (int)size.Height;
                if (start_x >= 0 && start_x < W)
                {
                    g.DrawLine(pana_band_edge_pen_spot, start_x, y + (size.Height / 2.0f), start_x, y + 10);
                    if (name != "")
                    {
                        g.DrawString(name, pana_band_edge_font, pana_band_edge_brush_spot, start_x - (size.Width / 2.0f), y - (size.Height / 2.0f));
                    }
                }
                return;
            }

            // For a band range both edges are mapped; it is drawn only if it overlaps the screen
            // at all.
            end_x = (int)Math.Round(((end - lo_limit) / (double)hz) * W);

            if (start_x < W && end_x >= 0)
            {
                // The band name starts at the dBm label column, or 10 px right of the start edge
                // if that edge is further right. For example, a 60 px column with start_x=200
                // gives 210.
                int letter_width = (int)g.MeasureString(" -000dBm  ", pana_band_edge_font).Width;
                if (letter_width < start_x + 10) letter_width = start_x + 10;
                // The name takes its width plus a 2 px gap; an empty name takes no room.
                int name_end_x = letter_width + (int)size.Width + 2;
                if (name == "") name_end_x = letter_width;

                // A 10 px tick hangs down from y at each edge that is on screen.
                if (start_x >= 0 && start_x < W) g.DrawLine(pana_band_edge_pen, start_x, y, start_x, y + 10);
                if (end_x >= 0 && end_x < W) g.DrawLine(pana_band_edge_pen, end_x, y, end_x, y + 10);

                // When the name fits before the end edge, the horizontal line is split around it.
                // An example: start 200, name at 210 and 40 px wide, end 400 give segments 200–208
                // and 252–400.
                if (name_end_x <= end_x)
                {
                    if (name != "")
                    {
                        g.DrawString(name, pana_band_edge_font, pana_band_edge_brush, letter_width, y - (size.Height / 2.0f));
                    }
                    // Clamping start and end to the screen keeps the horizontal segments within
                    // 0..W.
                    if (start_x < 0) start_x = 0;
                    g.DrawLine(pana_band_edge_pen, start_x, y, letter_width - 2, y);
                    if (end_x > W) end_x = W;
                    if (name_end_x < end_x)
                    {
                        g.DrawLine(pana_band_edge_pen, name_end_x, y, end_x, y);
                    }
                }
                else
                {
                    // When the name does not fit, only a continuous line is drawn, without the
                    // name.
                    if (start_x < 0) start_x = 0;
                    if (end_x > W) end_x = W;
                    g.DrawLine(pana_band_edge_pen, start_x, y, end_x, y);
                }
            }
        }
        /// <summary>
        /// Draws each visible marker as a triangle on the spectrum, with its level tracking and
        /// leader text, and stores its screen position and hit rectangle back into the marker.
        /// </summary>
        private void DrawPanadapterMarkers(Graphics g, int W, int H)
        {
            if (g == null) return;
            if (W <= 0) return;
            if (H <= 0) return;
            if (Marker == null) return;
            if (Marker.Count <= 0) return;
            if (pana_spectrum_data == null) return;
            if (pana_spectrum_data.Length <= 0) return;

            int low = rx_display_low_limit;
            int high = rx_display_high_limit;
            int hz = high - low;
            if (hz <= 0) return;

            // The limits are absolute Hz, symmetric around the center as in
            // DrawPanadapterBandEdges; markers whose center falls outside them are reset rather
            // than drawn.
            double c = _BaseFrequency + _SpecCenterFreq;
            float hz_half = (float)hz / 2.0f;
            double lo_limit = c - hz_half;
            double hi_limit = c + hz_half;

            // marker_index counts only markers actually drawn, so hidden or off-screen markers
            // don't use up the four text slots.
            int marker_index = 0;

            checked
            {
                for (int i = 0; i < Marker.Count; i++)
                {
                    Markers m = Marker[i];

                    // A hidden marker gets level -200, position -1 and an empty rectangle, so
                    // nothing stale is left from an earlier frame.
                    if (!m.show)	// marker is off
                    {
                        m.dBm = -200;
                        m.screen_x = -1;
                        m.screen_y = -1;
                        m.rect.X = 0;
                        m.rect.Y = 0;
                        m.rect.Width = 0;
                        m.rect.Height = 0;
                        continue;
                    }

                    // freq is in MHz. b and c2 are the band edges at half the width on each side;
                    // for example 7.1 MHz with width 3000 gives 7098500 to 7101500 Hz.
                    double a = m.freq * 1000000.0;
                    double b = a - (m.width / 2.0);
                    double c2 = a + (m.width / 2.0);

                    // outside of panadapter
                    if (a < lo_limit || a > hi_limit)
                    {
                        m.dBm = -200;
                        m.screen_x = -1;
                        m.screen_y = -1;
                        m.rect.X = 0;
                        m.rect.Y = 0;
                        m.rect.Width = 0;
                        m.rect.Height = 0;
                        continue;
                    }

                    SizeF size = g.MeasureString(m.name, pana_marker_font);

                    double b_x = (((double)b - lo_limit) / hz) * W;
                    double c_x = (((double)c2 - lo_limit) / hz) * W;
                    double a_x = (((double)a - lo_limit) / hz) * W;
                    
                    // get max dBm
                    if (!m.fixed_level)
                    {
                        // Levels come from pana_spectrum_data at the bins HzToSpecIdx returns for
                        // the edges and the center.
                        int b_i = HzToSpecIdx(b);
                        int c_i = HzToSpecIdx(c2);
                        int a_i = HzToSpecIdx(a);

                        // has to get a dB from the spectrum data
                        if (b_i < 0) return;
                        // A negative bin ends the whole pass, not just this marker, so later
                        // markers are not drawn or updated this frame.
                        if (c_i < 0) return;
                        if (a_i < 0) return;

                        int j;
                        int p_start, p_end;
                        // The peak is searched one bin beyond each edge, or over three bins around
                        // a spot, always clamped to the data array.
                        if (m.width > 0)
                        {
                            p_start = b_i - 1;
                            p_end = c_i + 1;
                            if (p_start < 0) p_start = 0;
                            if (p_end >= pana_spectrum_data.Length) p_end = pana_spectrum_data.Length - 1;
                        }
                        else
                        {   // spot
                            p_start = a_i - 1;
                            p_end = a_i + 1;
                            if (p_start < 0) p_start = 0;
                            if (p_end >= pana_spectrum_data.Length) p_end = pana_spectrum_data.Length - 1;
                        }

                        // The search starts from the center bin's value, then takes the maximum
                        // over the range.
                        float max = pana_spectrum_data[a_i];

                        // find max
                        for (j = p_start; j <= p_end; j++)
                        {
                            float v = pana_spectrum_data[j];
                            if (max < v) max = v;
                        }

                        // Peak hold: a new maximum is taken at once and held for 10 calls. After
                        // that the held level falls 1 dB per call in RunMode, never below the
                        // current peak. For example, a hold of -50 over a current -60 goes -51,
                        // -52 and so on after the hold, stopping at -60.
                        if (m.dBm <= max)
                        {
                            m.dBm = max;
                            m.hang_time = 10;	// hold marker for a few counts

                        }
                        else if (m.hang_time > 0)
                        {
                            m.hang_time--;
                        }
                        else if (RunMode)
                        {
                            // keep the level while a marker is being dragged
                            if (!dragging || mouse_mode != MouseMode.Marker || marker_number < 0)
                            {
                                // The level is not decayed while this marker is being dragged, so
                                // the displayed level stays still during the drag.
                                m.dBm--;
                                if (m.dBm < max)
                                    m.dBm = max;
                            }
                        }
                        // rt_dBm always gets the current peak with no hold; fixed-level markers
                        // keep both levels unchanged.
                        m.rt_dBm = max;
                    }

                    // The peak-hold flag picks whether the sprite shows the held or the live
                    // level.
                    int y;
                    if (m.peak_hold)
                        y = (int)Math.Round(dBToPixel((float)m.dBm));
                    else
                        y = (int)Math.Round(dBToPixel((float)m.rt_dBm));

                    // The triangle points down with its tip at the level on the spectrum and an 8
                    // px wide base 10 px above.
                    Point[] marker_sprite = new Point[3];
                    marker_sprite[0].X = (int)Math.Round(a_x);
                    marker_sprite[0].Y = y;
                    marker_sprite[1].X = marker_sprite[0].X - 4;
                    marker_sprite[1].Y = marker_sprite[0].Y - 10;
                    marker_sprite[2].X = marker_sprite[0].X + 4;
                    marker_sprite[2].Y = marker_sprite[0].Y - 10;

                    g.FillPolygon(pana_marker_sprite_brush, marker_sprite);

                    m.screen_x = (int)Math.Round(a_x);
                    m.screen_y = y;
                    m.rect = new Rectangle();
                    // The stored rectangle is exactly the triangle's bounding box, 8 by 10 px
                    // above the tip.
                    m.rect.X = marker_sprite[0].X - 4;
                    m.rect.Y = marker_sprite[0].Y - 10;
                    m.rect.Width = 8;
                    m.rect.Height = 10;

                    // A non-fixed wide marker gets 5 px ticks at its edges; a fixed one gets edge
                    // lines down to the bottom. A marker being dragged also gets a center line
                    // almost the full height.
                    if (m.width > 0)
                    {
                        if (!m.fixed_level)
                        {
                            g.DrawLine(pana_marker_line_pen, (int)Math.Round(b_x), y, (int)Math.Round(b_x), y + 5);
                            g.DrawLine(pana_marker_line_pen, (int)Math.Round(c_x), y, (int)Math.Round(c_x), y + 5);
                            if (dragging && mouse_mode == MouseMode.Marker && marker_number == i)
                            {
                                g.DrawLine(pana_marker_line_pen, (int)Math.Round(a_x), 2, (int)Math.Round(a_x), H - 2);
                            }
                        }
                        else
                        {
                            g.DrawLine(pana_marker_line_pen, (int)Math.Round(b_x), y, (int)Math.Round(b_x), H - 1);
                            g.DrawLine(pana_marker_line_pen, (int)Math.Round(c_x), y, (int)Math.Round(c_x), H - 1);
                            if (dragging && mouse_mode == MouseMode.Marker && marker_number == i)
                            {
                                g.DrawLine(pana_marker_line_pen, (int)Math.Round(a_x), 2, (int)Math.Round(a_x), H - 2);
                            }
                            else
                            {
                                // For fixed-level markers the center line runs from just below the
                                // tip down to near the bottom.
                                g.DrawLine(pana_marker_line_pen, (int)Math.Round(a_x), y + 2, (int)Math.Round(a_x), H - 5);
                            }
                        }
                    }
                    else
                    {
                        if (dragging && mouse_mode == MouseMode.Marker && marker_number == i)
                        {
                            g.DrawLine(pana_marker_line_pen, (int)Math.Round(a_x), 2, (int)Math.Round(a_x), H - 2);
                        }
                        else
                        {
                            if (m.fixed_level)
                            {
                                g.DrawLine(pana_marker_line_pen, (int)Math.Round(a_x), y + 2, (int)Math.Round(a_x), H - 5);
                            }
                        }
                    }

                    // Wide markers also get a horizontal line between the edges at the level.
                    if (m.width > 0)
                    {
                        g.DrawLine(pana_marker_line_pen, (int)Math.Round(b_x), y, (int)Math.Round(c_x), y);
                    }

                    // display marker text
                    if (marker_index < 4)
                    {
                        string text1 = m.name;
                        string text2 = "";
                        // The text shows the same level the sprite shows, formatted with the
                        // invariant culture, followed by the frequency, the width and flag letters
                        // for locked, fixed and peak hold.
                        if (m.peak_hold)
                            text2 = m.dBm.ToString("f1", NumberFormatInfo.InvariantInfo) + "dBm";
                        else
                            text2 = m.rt_dBm.ToString("f1", NumberFormatInfo.InvariantInfo) + "dBm";
                        text2 = text2 + "  " + FreqToStr1(m.freq * 1000000.0, true, true, true, true);
                        text2 = text2 + "  " + m.width.ToString(NumberFormatInfo.InvariantInfo) + "Hz";

                        if (m.locked) text2 = text2 + " (L)";
                        if (m.fixed_level) text2 = text2 + " (F)";
                        if (m.peak_hold) text2 = text2 + " (P)";

                        // Each text slot is two text rows high, starting at
                        // WFAutoAdjustMinThresholdDist; slot 1 starts one double row lower than
                        // slot 0.
                        int y2 = (int)(WFAutoAdjustMinThresholdDist + (marker_index) * size.Height * 2);
                        // Both text lines are right-aligned 2 px from the right border.
                        g.DrawString(text1, pana_marker_font, pana_marker_brush, W - 2 - g.MeasureString(text1, pana_marker_font).Width, y2);
                        g.DrawString(text2, pana_marker_font, pana_marker_brush, W - 2 - g.MeasureString(text2, pana_marker_font).Width, y2 + size.Height);

                        // The leader runs horizontally from 3 px left of the second text line to
                        // 30 px right of the marker, then diagonally down to the top of the
                        // triangle.
                        int line_x1 = (int)Math.Round(W - 2 - g.MeasureString(text2, pana_marker_font).Width - 3.0f);
                        int line_y1 = y - 10;
                        int line_y2 = (int)Math.Round(y2 + size.Height + (size.Height / 2.0f));

                        g.DrawLine(pana_marker_line_pen, line_x1, line_y2, (float)a_x + 30, line_y2);
                        g.DrawLine(pana_marker_line_pen, (float)a_x + 30, line_y2, (float)a_x, line_y1);
                    }

                    marker_sprite = null;
                    marker_index++;
                }
            }
        }
        #endregion
    }
    #endregion
}
