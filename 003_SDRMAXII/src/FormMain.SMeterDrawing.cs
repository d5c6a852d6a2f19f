/*
 * Draws two signal-strength meters onto a Graphics supplied by the caller. The horizontal meter
 * uses SMeterDrawScale2 for the graduated scale and SMeterDrawNeedle2 for the readouts, hold bar
 * and needle. The arc meter uses SMeterDrawdBScale3 and SMeterDrawdBNeedle3. Each pair derives the
 * same inset rectangle from X, Y, W, H and SMeter_3DBorderWidth, and maps a level through (dBm -
 * SMeter_min_dBm) / dB_range, so a needle lines up with its scale only when both get the same
 * arguments. The methods share form fields for pens, brushes, font_size, range and mode, and set
 * Width on the shared pens right before each draw.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Globalization;
using System.Security.Cryptography;

namespace SDRMAXII
{
    public partial class FormMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Draws the horizontal dBm scale: a baseline split into two colours, ticks every 5 dB up
        /// to +10 dBm with a label every 20 dB, then a lower scale in volts or S units chosen by
        /// SMeterMode.
        /// </summary>
        private void SMeterDrawScale2(Graphics g, int X, int Y, int W, int H)
        {
            // The font is built from font_size on each call, and every MeasureString below uses
            // it, so label spacing follows that field.
            Font font = new Font("Tahoma", font_size, FontStyle.Regular, GraphicsUnit.Point, 0);

            // This inset must match SMeterDrawNeedle2 exactly, or needle positions will not land
            // on these ticks.
            int x = X + SMeter_3DBorderWidth + 5;
            int y = Y + SMeter_3DBorderWidth + 2;
            // w is measured from x, not from X, to the right inset. For example, X = 0, border 2
            // and W = 300 give x = 7 and w = 286, so the scale runs from 7 to 293.
            int w = W - SMeter_3DBorderWidth - 5 - x;
            int h = H - SMeter_3DBorderWidth * 2 - 1;
            // cy is H / 2 without adding Y. Upper ticks hang above cy - 1 and the lower scale
            // starts at cy + 1.
            int cy = H / 2;
            // Tick lengths in pixels for long, medium and short ticks.
            int tick_width2 = 5;
            int tick_width1 = 4;
            int tick_width0 = 3;
            float tick_pen_width2 = 2.0f;
            float tick_pen_width1 = 1.0f;
            float tick_pen_width0 = 1.0f;
            float low_line_pen_width = 1.0f;
            float high_line_pen_width = 1.0f;
            Pen black_pen = new Pen(Color.Black);
            SolidBrush shadow_text = new SolidBrush(Color.Black);

            // level_right is the right edge of the space kept for the dBm readout that
            // SMeterDrawNeedle2 prints at the left, measured with a wide sample string. Upper
            // labels that start left of it are skipped, and the volt labels may start 15 px before
            // it.
            int level_right = (int)Math.Round(x + g.MeasureString("-000.0dBm", font).Width + 1.0f);

            // line_end sits at 15/16 of the width, where the baseline switches from low_line_pen
            // to high_line_pen; w = 320 gives line_end = x + 300.
            float multiplier = 15.0f / 16.0f;
            int line_end = x + (int)Math.Round(multiplier * w);

            // draw lines
            if (low_line_pen != null)
            {
                low_line_pen.Width = low_line_pen_width;
                // In Coloured mode a black copy is drawn first, 1 px right and 1 px lower, so it
                // shows as a drop shadow under the coloured line.
                if (SMeterColourMode == SMeterColourMode.Coloured)
                    g.DrawLine(black_pen, x + 1 - tick_pen_width1 / 2, cy + 1 - 1, line_end + 1 + tick_pen_width2 / 2, cy + 1 - 1);
                g.DrawLine(low_line_pen, x - tick_pen_width1 / 2 + 1, cy - 1, line_end + tick_pen_width2 / 2, cy - 1);
            }

            // A null high_line_pen leaves the last sixteenth of the baseline undrawn; the ticks
            // below are still drawn.
            if (high_line_pen != null)
            {
                high_line_pen.Width = high_line_pen_width;
                if (SMeterColourMode == SMeterColourMode.Coloured)
                    g.DrawLine(black_pen, line_end + 1 + tick_pen_width2 / 2, cy + 1 - 1, x + 1 + w + tick_pen_width1 / 2, cy + 1 - 1);
                g.DrawLine(high_line_pen, line_end + tick_pen_width2 / 2, cy - 1, x + w + tick_pen_width1 / 2, cy - 1);
            }

            // draw ticks and tick labels
            for (int dBm = SMeter_min_dBm; dBm <= 10; dBm += 5)
            {
                // Only multiples of 5 get a mark: divisible by 20 gives a long labelled tick, by
                // 10 a medium tick, otherwise a short one. C# remainders of negative values are
                // zero or negative, so -120 % 20 == 0 holds; if SMeter_min_dBm is not a multiple
                // of 5, no step matches and no upper ticks appear.
                if ((dBm % 20) == 0)	// long tick with label
                {
                    // Example: with SMeter_min_dBm = -120, dB_range = 130 and w = 260, dBm = -80
                    // gives scale 40/130 ≈ 0.308 and pos1 = x + 80.
                    float scale = (float)(dBm - SMeter_min_dBm) / (float)dB_range;
                    int pos1 = x + (int)Math.Round(scale * w);
                    string label = dBm.ToString();
                    // Centres the label on its tick by subtracting half its measured width.
                    float pos = pos1 - g.MeasureString(label, font).Width / 2;
                    // A label is skipped if it would start inside the readout area or at or past
                    // the right end. The tick below is drawn either way.
                    if (pos > level_right && pos < x + w)
                    {
                        if (SMeterColourMode == SMeterColourMode.Coloured)
                            g.DrawString(label, font, shadow_text, pos + 1, y + 1 - 1);
                        g.DrawString(label, font, low_text, pos, y - 1);
                    }

                    // Ticks above 0 dBm use high_pen and the rest use low_pen. The Width is reset
                    // before each draw because one pen serves all three tick sizes.
                    if (dBm > 0)
                    {
                        high_pen.Width = tick_pen_width2;
                        g.DrawLine(high_pen, pos1, cy - 1 - tick_width2, pos1, cy - 1);
                    }
                    else
                    {
                        low_pen.Width = tick_pen_width2;
                        g.DrawLine(low_pen, pos1, cy - 1 - tick_width2, pos1, cy - 1);
                    }
                }
                else if ((dBm % 10) == 0)	// medium tick
                {
                    // Same mapping as the long tick, with no label.
                    float scale = (float)(dBm - SMeter_min_dBm) / (float)dB_range;
                    int pos1 = x + (int)Math.Round(scale * w);

                    if (dBm > 0)
                    {
                        high_pen.Width = tick_pen_width1;
                        g.DrawLine(high_pen, pos1, cy - 1 - tick_width1, pos1, cy - 1);
                    }
                    else
                    {
                        low_pen.Width = tick_pen_width1;
                        g.DrawLine(low_pen, pos1, cy - 1 - tick_width1, pos1, cy - 1);
                    }
                }
                else if ((dBm % 5) == 0)	// short tick
                {
                    // Same mapping again, for the shortest tick.
                    float scale = (float)(dBm - SMeter_min_dBm) / (float)dB_range;
                    int pos1 = x + (int)Math.Round(scale * w);

                    if (dBm > 0)
                    {
                        high_pen.Width = tick_pen_width0;
                        g.DrawLine(high_pen, pos1, cy - 1 - tick_width0, pos1, cy - 1);
                    }
                    else
                    {
                        low_pen.Width = tick_pen_width0;
                        g.DrawLine(low_pen, pos1, cy - 1 - tick_width0, pos1, cy - 1);
                    }
                }
            }

            // draw lower scale and labels
            switch (SMeterMode)
            {
                // dB_V mode: a full-width line at cy + 1, with RMS-volt ticks hanging below it and
                // labels sitting on the bottom of the inset.
                case SMeterMode.dB_V:
                    // draw line
                    low_pen.Width = low_line_pen_width;
                    g.DrawLine(low_pen, x, cy + 1, x + w, cy + 1);

                    // draw voltage ticks and labels
                    double scale_left = dBm_2_RMSVolts(SMeter_min_dBm, span_angle);	// min_dBm
                    // scale_top, taken from autoscroll_stop_threshold, ends the loop. scale_left
                    // filters out values left of the scale start. Both use dBm_2_RMSVolts with
                    // span_angle as the second argument.
                    double scale_top = dBm_2_RMSVolts(autoscroll_stop_threshold, span_angle);	// max_dBm;
                    // Candidates start at 2e-8 V and are multiplied by sqrt(10) each pass: 20 nV,
                    // 63.2 nV, 200 nV, 632 nV, 2 µV and so on. A voltage ratio of sqrt(10) is 10
                    // dB.
                    double value = 0.00000002;
                    // right_end holds the right edge of the last label drawn. It starts 15 px left
                    // of level_right, so the first label may reach slightly into the readout area.
                    float right_end = level_right - 15.0f;
                    while (value < scale_top)
                    {
                        if (value > scale_left)
                        {
                            // Converting back to dBm places each volt tick on the same linear dBm
                            // axis as the upper ticks.
                            double value_dBm = RMSVolts_2_dBm(value, span_angle);
                            float scale = (float)(value_dBm - SMeter_min_dBm) / (float)dB_range;
                            float pos = x + scale * w;
                            // Candidates mapped outside x to x + w get no tick.
                            if (pos >= x && pos < x + w)
                            {
                                string label = "";
                                // Unit choice: below 0.1 µV, µV with three decimals (2e-8 gives
                                // "0.020uV"); below 1 mV, µV with one decimal; below 1 V, mV;
                                // otherwise V. The invariant culture keeps '.' as the decimal
                                // separator.
                                if (value < 0.0000001)
                                    label = (value * 1000000.0).ToString("f3", NumberFormatInfo.InvariantInfo) + "uV";
                                else
                                if (value < 0.001)
                                    label = (value * 1000000.0).ToString("f1", NumberFormatInfo.InvariantInfo) + "uV";
                                else
                                if (value < 1.0)
                                    label = (value * 1000.0).ToString("f1", NumberFormatInfo.InvariantInfo) + "mV";
                                else
                                    label = value.ToString("f1", NumberFormatInfo.InvariantInfo) + "V";
                                SizeF size = g.MeasureString(label, font);
                                float left = pos - size.Width / 2;
                                // A label that would overlap the previous one is dropped and only
                                // a shorter tick is drawn, so on a narrow meter only some volt
                                // steps get labels.
                                if (left >= right_end)
                                {
                                    low_pen.Width = tick_pen_width2;
                                    g.DrawLine(low_pen, pos, cy + 2 + tick_width2, pos, cy + 1);
                                    if (SMeterColourMode == SMeterColourMode.Coloured)
                                        g.DrawString(label, font, shadow_text, left + 1, y + 1 + h - size.Height);
                                    g.DrawString(label, font, low_text, left, y + h - size.Height);
                                    // Moving right_end to this label's right edge is what spaces
                                    // out the following labels.
                                    right_end = left + size.Width;
                                }
                                else
                                {
                                    low_pen.Width = tick_pen_width1;
                                    g.DrawLine(low_pen, pos, cy + 1 + tick_width1, pos, cy + 1);
                                }
                            }
                        }
                        // Each pass is one 10 dB step.
                        value *= Math.Sqrt(10.0);
                    }
                    break;

                // dB_S mode: every position is a fixed fraction of w and ignores SMeter_min_dBm
                // and dB_range.
                case SMeterMode.dB_S:
                    // draw S unit labels
                    float S1pos = x + 0.14375f * w;
                    // Up to pos100 the positions step by 0.0375·w. After it they step by 0.0625·w,
                    // from pos20base = 0.54375 up to pos160base = 0.98125. With w = 400, pos100 =
                    // x + 192.5 and pos20base = x + 217.5.
                    float S3pos = x + 0.18125f * w;
                    float S5pos = x + 0.21875f * w;
                    float S7pos = x + 0.25625f * w;
                    float S9pos = x + 0.29375f * w;
                    float pos20 = x + 0.33125f * w;
                    float pos40 = x + 0.36875f * w;
                    float pos60 = x + 0.40625f * w;
                    float pos80 = x + 0.44375f * w;
                    float pos100 = x + 0.48125f * w;
                    float pos20base = x + 0.54375f * w;
                    float pos40base = x + 0.60625f * w;
                    float pos60base = x + 0.66875f * w;
                    float pos80base = x + 0.73125f * w;
                    float pos100base = x + 0.79375f * w;
                    float pos120base = x + 0.85625f * w;
                    float pos140base = x + 0.91875f * w;
                    float pos160base = x + 0.98125f * w;

                    // lines
                    if (low_line_pen != null)
                    {
                        // The low-colour line runs from x to pos100 and the high-colour line from
                        // pos100 to the right end, both at cy + 1.
                        low_line_pen.Width = low_line_pen_width;
                        g.DrawLine(low_line_pen, x, cy + 1, pos100, cy + 1);
                    }

                    if (high_line_pen != null)
                    {
                        high_line_pen.Width = high_line_pen_width;
                        g.DrawLine(high_line_pen, pos100 + tick_pen_width2 / 2, cy + 1, x + w + tick_pen_width1 / 2, cy + 1);
                    }

                    // ticks
                    low_pen.Width = tick_pen_width2;
                    // Long ticks go at S3pos, S7pos, pos20, pos60 and pos100, the points labelled
                    // below; medium ticks sit between them.
                    g.DrawLine(low_pen, S3pos, cy + 1 + tick_width2, S3pos, cy + 1);
                    g.DrawLine(low_pen, S7pos, cy + 1 + tick_width2, S7pos, cy + 1);
                    g.DrawLine(low_pen, pos20, cy + 1 + tick_width2, pos20, cy + 1);
                    g.DrawLine(low_pen, pos60, cy + 1 + tick_width2, pos60, cy + 1);
                    g.DrawLine(low_pen, pos100, cy + 1 + tick_width2, pos100, cy + 1);
                    low_pen.Width = tick_pen_width1;
                    g.DrawLine(low_pen, S1pos, cy + 1 + tick_width1, S1pos, cy + 1);
                    g.DrawLine(low_pen, S5pos, cy + 1 + tick_width1, S5pos, cy + 1);
                    g.DrawLine(low_pen, S9pos, cy + 1 + tick_width1, S9pos, cy + 1);
                    g.DrawLine(low_pen, pos40, cy + 1 + tick_width1, pos40, cy + 1);
                    g.DrawLine(low_pen, pos80, cy + 1 + tick_width1, pos80, cy + 1);

                    // Above pos100, long ticks go at pos40base, pos80base, pos120base and
                    // pos160base, with medium ticks between them.
                    high_pen.Width = tick_pen_width2;
                    g.DrawLine(high_pen, pos40base, cy + 1 + tick_width2, pos40base, cy + 1);
                    g.DrawLine(high_pen, pos80base, cy + 1 + tick_width2, pos80base, cy + 1);
                    g.DrawLine(high_pen, pos120base, cy + 1 + tick_width2, pos120base, cy + 1);
                    g.DrawLine(high_pen, pos160base, cy + 1 + tick_width2, pos160base, cy + 1);

                    high_pen.Width = tick_pen_width1;
                    g.DrawLine(high_pen, pos20base, cy + 1 + tick_width1, pos20base, cy + 1);
                    g.DrawLine(high_pen, pos60base, cy + 1 + tick_width1, pos60base, cy + 1);
                    g.DrawLine(high_pen, pos100base, cy + 1 + tick_width1, pos100base, cy + 1);
                    g.DrawLine(high_pen, pos140base, cy + 1 + tick_width1, pos140base, cy + 1);

                    // label S units
                    string S_units_label = "S1";
                    // S1, S3, S5, S7 and S9 are centred on the long ticks at S3pos, S7pos, pos20,
                    // pos60 and pos100, which are 0.075·w apart. Each label is measured on its
                    // own, because widths differ.
                    SizeF label_size = g.MeasureString(S_units_label, font);
                    if (SMeterColourMode == SMeterColourMode.Coloured)
                        g.DrawString(S_units_label, font, shadow_text, S3pos + 1 - label_size.Width / 2, y + 1 + h - label_size.Height);
                    g.DrawString(S_units_label, font, low_text, S3pos - label_size.Width / 2, y + h - label_size.Height);

                    S_units_label = "S3";
                    label_size = g.MeasureString(S_units_label, font);
                    if (SMeterColourMode == SMeterColourMode.Coloured)
                        g.DrawString(S_units_label, font, shadow_text, S7pos + 1 - label_size.Width / 2, y + 1 + h - label_size.Height);
                    g.DrawString(S_units_label, font, low_text, S7pos - label_size.Width / 2, y + h - label_size.Height);

                    S_units_label = "S5";
                    label_size = g.MeasureString(S_units_label, font);
                    if (SMeterColourMode == SMeterColourMode.Coloured)
                        g.DrawString(S_units_label, font, shadow_text, pos20 + 1 - label_size.Width / 2, y + 1 + h - label_size.Height);
                    g.DrawString(S_units_label, font, low_text, pos20 - label_size.Width / 2, y + h - label_size.Height);

                    S_units_label = "S7";
                    label_size = g.MeasureString(S_units_label, font);
                    if (SMeterColourMode == SMeterColourMode.Coloured)
                        g.DrawString(S_units_label, font, shadow_text, pos60 + 1 - label_size.Width / 2, y + 1 + h - label_size.Height);
                    g.DrawString(S_units_label, font, low_text, pos60 - label_size.Width / 2, y + h - label_size.Height);

                    S_units_label = "S9";
                    label_size = g.MeasureString(S_units_label, font);
                    if (SMeterColourMode == SMeterColourMode.Coloured)
                        g.DrawString(S_units_label, font, shadow_text, pos100 + 1 - label_size.Width / 2, y + 1 + h - label_size.Height);
                    g.DrawString(S_units_label, font, low_text, pos100 - label_size.Width / 2, y + h - label_size.Height);

                    // The labels above S9 use high_text instead of low_text.
                    S_units_label = "+20";
                    label_size = g.MeasureString(S_units_label, font);
                    if (SMeterColourMode == SMeterColourMode.Coloured)
                        g.DrawString(S_units_label, font, shadow_text, pos40base + 1 - label_size.Width / 2, y + 1 + h - label_size.Height);
                    g.DrawString(S_units_label, font, high_text, pos40base - label_size.Width / 2, y + h - label_size.Height);

                    S_units_label = "+40";
                    label_size = g.MeasureString(S_units_label, font);
                    if (SMeterColourMode == SMeterColourMode.Coloured)
                        g.DrawString(S_units_label, font, shadow_text, pos80base + 1 - label_size.Width / 2, y + 1 + h - label_size.Height);
                    g.DrawString(S_units_label, font, high_text, pos80base - label_size.Width / 2, y + h - label_size.Height);

                    S_units_label = "+60";
                    label_size = g.MeasureString(S_units_label, font);
                    if (SMeterColourMode == SMeterColourMode.Coloured)
                        g.DrawString(S_units_label, font, shadow_text, pos120base + 1 - label_size.Width / 2, y + 1 + h - label_size.Height);
                    g.DrawString(S_units_label, font, high_text, pos120base - label_size.Width / 2, y + h - label_size.Height);

                    S_units_label = "+80";
                    label_size = g.MeasureString(S_units_label, font);
                    if (SMeterColourMode == SMeterColourMode.Coloured)
                        g.DrawString(S_units_label, font, shadow_text, pos160base + 1 - label_size.Width / 2, y + 1 + h - label_size.Height);
                    g.DrawString(S_units_label, font, high_text, pos160base - label_size.Width / 2, y + h - label_size.Height);
                    break;
            }

            // Only the brush and pen created in this method are disposed; the shared pens and text
            // brushes are left alone.
            shadow_text.Dispose();
            shadow_text = null;
            black_pen.Dispose();
            black_pen = null;
        }

        /// <summary>
        /// Draws the moving parts of the horizontal meter: the dBm readout, a voltage readout, the
        /// bar between the low and high hold levels, and a needle with a soft shadow.
        /// </summary>
        private void SMeterDrawNeedle2(Graphics g, int X, int Y, int W, int H)
        {
            Font font = new Font("Tahoma", font_size, FontStyle.Regular, GraphicsUnit.Point, 0);
    
            // The inset is the same as in SMeterDrawScale2, so the needle lands on that method's
            // ticks.
            int x = X + SMeter_3DBorderWidth + 5;
            int y = Y + SMeter_3DBorderWidth + 2;
            int w = W - SMeter_3DBorderWidth - 5 - x;
            int h = H - SMeter_3DBorderWidth * 2 - 1;
            int cy = H / 2;
            SolidBrush shadow_brush = new SolidBrush(Color.Black);

            // calculate needle and peak-hold positions
            float scale = (needle_dBm - SMeter_min_dBm) / (float)dB_range;
            // Clamping to 0..1 pins the needle at the scale ends when the level is out of range.
            // Example: min -120, range 130, w = 260, needle_dBm = -50 gives 70/130 ≈ 0.538 and pos
            // = x + 140; needle_dBm = -150 clamps to pos = x.
            if ( scale < 0.0f ) scale = 0.0f;
            if ( scale > 1.0f ) scale = 1.0f;
            int pos = x + (int)Math.Round(scale * w);

            // The hold levels use the same clamped mapping, so the bar never extends past the
            // scale.
            float low = (meter_low_hold_level_dBm - SMeter_min_dBm) / (float)dB_range;
            if ( low < 0.0f ) low = 0.0f;
            if ( low > 1.0f ) low = 1.0f;
            int low_pos = x + (int)Math.Round(low * w);

            float high = (meter_high_hold_level_dBm - SMeter_min_dBm) / (float)dB_range;
            if ( high < 0.0f ) high = 0.0f;
            if ( high > 1.0f ) high = 1.0f;			
            int high_pos = x + (int)Math.Round(high * w);

            // draw numerical text output
            string label = needle_dBm.ToString("f1", NumberFormatInfo.InvariantInfo) + "dBm";
            // The readout sits at a fixed left offset of SMeter_3DBorderWidth + 1, not relative to
            // X, inside the space SMeterDrawScale2 keeps free up to level_right.
            if (SMeterColourMode == SMeterColourMode.Coloured)
                g.DrawString(label, font, shadow_brush, SMeter_3DBorderWidth + 1 + 1, y + 1 - 1);
            g.DrawString(label, font, level_text, SMeter_3DBorderWidth + 1, y - 1);

            // draw numerical text (dBV)
            if (SMeterMode == SMeterMode.dB_V || SMeterMode == SMeterMode.dB_S)
            {
                // convert dBm to V to form label
                double peak_V = dBm_2_RMSVolts(needle_dBm, span_angle);
                // The voltage readout appears in the dB_V and dB_S modes. Below 1 mV it shows µV,
                // below 1 V mV, both with one decimal, otherwise V with two decimals. It sits at
                // the bottom left, placed by its measured height.
                if (peak_V < 0.001)
                {
                    double tempvalue = peak_V * 1000000.0;
                    label = tempvalue.ToString("f1", NumberFormatInfo.InvariantInfo) + "uV";
                }
                else
                if (peak_V < 1.0)
                    label = (peak_V * 1000.0).ToString("f1", NumberFormatInfo.InvariantInfo) + "mV";
                else
                    label = peak_V.ToString("f2", NumberFormatInfo.InvariantInfo) + "V";

                if (SMeterColourMode == SMeterColourMode.Coloured)
                    g.DrawString(label, font, shadow_brush, SMeter_3DBorderWidth + 1 + 1, y + 1 + h - g.MeasureString(label, font).Height);
                g.DrawString(label, font, level_text, SMeter_3DBorderWidth + 1, y + h - g.MeasureString(label, font).Height);
            }

            // draw peak-hold bar and needle
            needle_pen.Width = 1;
            // The 3 px edge pen under the 1 px core pen gives the needle an outline.
            needle_edge_pen.Width = 3;

            // The bar runs from low_pos to high_pos and is 7 px tall starting at cy - 3. It is
            // skipped when bar_brush is null.
            if ( bar_brush != null )
                g.FillRectangle(bar_brush, low_pos, cy - 3, high_pos - low_pos, 7);

            // Anti-aliasing is switched on only for the needle and set back to Default afterwards,
            // so later drawing on this Graphics is not affected.
            g.InterpolationMode = InterpolationMode.HighQualityBicubic;
            g.SmoothingMode = SmoothingMode.HighQuality;
            // The shadow is black at alpha 80, 2 px wide, offset 3 px right and 2 px down. It is
            // drawn first so the needle covers it.
            Pen shadow = new Pen(Color.FromArgb(80, 0, 0, 0), 2);
            g.DrawLine(shadow, pos + 3, cy - 15 + 2, pos + 3, cy + 15 + 2);
            // The 30 px edge line goes first, then the 28 px core on top, leaving 1 px of edge
            // visible at each end.
            g.DrawLine(needle_edge_pen, pos, cy - 15, pos, cy + 15);
            g.DrawLine(needle_pen, pos, cy - 14, pos, cy + 14);
            g.InterpolationMode = InterpolationMode.Default;
            g.SmoothingMode = SmoothingMode.Default;

            shadow_brush.Dispose();
            shadow_brush = null;
        }
        /// <summary>
        /// Draws the arc scale: a polyline along an elliptical arc through each 5 dB step, ticks
        /// pointing outward, and a label every 20 dB.
        /// </summary>
        private void SMeterDrawdBScale3(Graphics g, int X, int Y, int W, int H)
        {
            // The inset is 10 px on each side. radius is half the width, and the pivot cy is 0.6·w
            // below the top; w = 200 gives radius 100 and cy = y + 120. SMeterDrawdBNeedle3
            // repeats this.
            int x = X + SMeter_3DBorderWidth + 10;
            int y = Y + SMeter_3DBorderWidth + 2;
            int w = W - SMeter_3DBorderWidth * 2 - 20;
            int h = H - SMeter_3DBorderWidth * 2 - 4;
            int radius = w / 2;
            int cx = x + radius;
            int cy = y + (int)Math.Round(w * 0.6f);

            float tick_pen_width2 = 2.0f;
            float tick_pen_width1 = 1.0f;
            float tick_pen_width0 = 1.0f;

            float low_line_pen_width = 2.0f;
            float high_line_pen_width = 2.0f;

            Font font = new Font("Tahoma", font_size, FontStyle.Regular, GraphicsUnit.Point, 0);

            // The height of "dBm" reserves a text row. The vertical radius is cy - y -
            // space.Height, so the arc is elliptical: its horizontal radius is radius, its
            // vertical one the pivot-to-top distance minus that row.
            SizeF space = g.MeasureString("dBm", font);
            g.DrawString("dB", font, low_text, x, y - 1);
            int text_end = (int)Math.Round(x + space.Width + 1.0f);

            // sine_angle scales the horizontal offset so that a point at start_angle + span_angle
            // reaches exactly the horizontal radius; it must not be zero.
            float sine_angle = (float)Math.Sin((start_angle + span_angle) * pi180);

            // count = dB_range / 5 with integer division; a range of 130 gives 26 steps and points
            // N = 0 to 26.
            int step = 5;
            int count = dB_range / step;
            float last_x = 0, last_y = 0;
            for (int N = 0; N <= count; N++)
            {
                int dBm = SMeter_min_dBm + N * step;
                string S = dBm.ToString();
                SizeF s_size = g.MeasureString(S, font);

                // The angle starts at start_angle and sweeps |2·start_angle|, symmetric about
                // vertical when start_angle is negative. With start_angle = -45 and count 26, N =
                // 13 gives 0° (straight up) and N = 26 gives +45°.
                double prop = start_angle;
                double center = Math.Abs(prop * 2);
                double angle = prop + (center * N / count);

                float sine_pos = (float)Math.Sin(angle * pi180);
                float cosine_pos = (float)Math.Cos(angle * pi180);


                // Points sit on the 0.95 arc. The sine sets x and the cosine sets y, subtracted
                // from cy because screen y grows downward.
                float pos_x = x + radius + (sine_pos / sine_angle) * radius * 0.95f;
                float pos_y = cy - (cosine_pos * (cy - y - space.Height) * 0.95f);

                // Each point after the first joins the previous one with a 2 px segment, coloured
                // by the dBm of its end point.
                if ( N > 0 )
                {
                    g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                    g.SmoothingMode = SmoothingMode.HighQuality;
                    if ( dBm > 0 )
                    {
                        high_pen.Width = high_line_pen_width;
                        g.DrawLine ( high_pen, last_x, last_y, pos_x, pos_y );
                    }
                    else
                    {
                        low_pen.Width = low_line_pen_width;
                        g.DrawLine ( low_pen, last_x, last_y, pos_x, pos_y );
                    }
                    g.InterpolationMode = InterpolationMode.Default;
                    g.SmoothingMode = SmoothingMode.Default;
                }

                // Ticks run outward from the 0.95 arc to 1.0 (long, labelled), 0.985 (medium) or
                // 0.970 (short). Unlike the horizontal scale, every step not divisible by 10 gets
                // a short tick.
                if ((dBm % 20) == 0)	// long tick with label
                {
                    float wx = x + radius + (sine_pos / sine_angle) * radius * 1.0f;
                    float wy = cy - (cosine_pos * (cy - y - space.Height) * 1.0f);

                    // The label is centred on the outer tick end and raised by one text row. It
                    // always uses low_text and has no overlap check.
                    g.DrawString(S, font, low_text, wx - s_size.Width * 0.5f, wy - space.Height );

                    g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                    g.SmoothingMode = SmoothingMode.HighQuality;
                    if ( dBm > 0 )
                    {
                        high_pen.Width = tick_pen_width2;
                        g.DrawLine ( high_pen, pos_x, pos_y, wx, wy );
                    }
                    else
                    {
                        low_pen.Width = tick_pen_width2;
                        g.DrawLine ( low_pen, pos_x, pos_y, wx, wy );
                    }
                    g.InterpolationMode = InterpolationMode.Default;
                    g.SmoothingMode = SmoothingMode.Default;
                }
                else
                if ((dBm % 10) == 0)	// medium tick
                {
                    float wx = x + radius + (sine_pos / sine_angle) * radius * 0.985f;
                    float wy = cy - (cosine_pos * (cy - y - space.Height) * 0.985f);

                    g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                    g.SmoothingMode = SmoothingMode.HighQuality;
                    if ( dBm > 0 )
                    {
                        high_pen.Width = tick_pen_width1;
                        g.DrawLine ( high_pen, pos_x, pos_y, wx, wy );
                    }
                    else
                    {
                        low_pen.Width = tick_pen_width1;
                        g.DrawLine ( low_pen, pos_x, pos_y, wx, wy );
                    }
                    g.InterpolationMode = InterpolationMode.Default;
                    g.SmoothingMode = SmoothingMode.Default;
                }
                else							// short tick
                {
                    float wx = x + radius + (sine_pos / sine_angle) * radius * 0.970f;
                    float wy = cy - (cosine_pos * (cy - y - space.Height) * 0.970f);

                    g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                    g.SmoothingMode = SmoothingMode.HighQuality;
                    if ( dBm > 0 )
                    {
                        high_pen.Width = tick_pen_width0;
                        g.DrawLine ( high_pen, pos_x, pos_y, wx, wy );
                    }
                    else
                    {
                        low_pen.Width = tick_pen_width0;
                        g.DrawLine ( low_pen, pos_x, pos_y, wx, wy );
                    }
                    g.InterpolationMode = InterpolationMode.Default;
                    g.SmoothingMode = SmoothingMode.Default;
                }
                // The point is kept as the start of the next arc segment.
                last_x = pos_x;
                last_y = pos_y;
            }
        }

        /// <summary>
        /// Draws the arc needle as one anti-aliased line from the pivot outward, at the angle that
        /// matches needle_dBm.
        /// </summary>
        private void SMeterDrawdBNeedle3(Graphics g, int X, int Y, int W, int H)
        {
            // This geometry must stay identical to SMeterDrawdBScale3, or the needle leaves the
            // arc.
            int x = X + SMeter_3DBorderWidth + 10;
            int y = Y + SMeter_3DBorderWidth + 2;
            int w = W - SMeter_3DBorderWidth * 2 - 20;
            int h = H - SMeter_3DBorderWidth * 2 - 4;
            int radius = w / 2;
            int cx = x + radius;
            int cy = y + (int)Math.Round(w * 0.6f);

            // Clamping keeps the needle within the swept angle when the level is out of range.
            float scale = (needle_dBm - SMeter_min_dBm) / (float)dB_range;
            if ( scale < 0.0f ) scale = 0.0f;
            if ( scale > 1.0f ) scale = 1.0f;

            Font font = new Font("Tahoma", font_size, FontStyle.Regular, GraphicsUnit.Point, 0);
            // The readout string is measured in the same font so its height sets the vertical
            // radius, as the "dBm" height does in the scale.
            SizeF space = g.MeasureString(needle_dBm.ToString("f1", NumberFormatInfo.InvariantInfo) + "dBm", font);

            float sine_angle = (float)Math.Sin((start_angle + span_angle) * pi180);

            // The needle angle is start_angle + span_angle·scale, while the scale ticks sweep
            // |2·start_angle|, so the needle meets its ticks when span_angle equals that sweep.
            // Example: start -45, span 90, scale 0.5 gives 0°, straight up.
            double angle = start_angle + span_angle * scale;
            float sine_pos = (float)Math.Sin(angle * pi180);
            float cosine_pos = (float)Math.Cos(angle * pi180);

            float bx = cx;
            float by = cy;

            // The tip reaches 1.05 of each radius, just past the long-tick ends at 1.0.
            float wx = x + radius + (sine_pos / sine_angle)*radius * 1.05f;
            float wy = cy - (cosine_pos*(cy-y-space.Height) * 1.05f);

            // Smoothing is on for this one line and then set back to Default for later drawing.
            g.InterpolationMode = InterpolationMode.HighQualityBicubic;
            g.SmoothingMode = SmoothingMode.HighQuality;
            g.DrawLine(needle_pen, bx, by, wx, wy);
            g.InterpolationMode = InterpolationMode.Default;
            g.SmoothingMode = SmoothingMode.Default;
        }
    }
}
