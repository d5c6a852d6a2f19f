/*
 * Keeps the display settings dialog and the main form in step, in both directions. Public
 * properties store a display option and mirror it into this dialog's check boxes, labels and
 * swatches, while the click handlers push the user's changes to MainForm by flipping or setting
 * the matching MainForm property. Most of the code is an interactive colour-scale editor on a
 * picture box. Paint draws four swatches sampled from MainForm.waterfall_colour_scale, leader
 * lines to each one's level, and the gradient itself, and stores the swatch and break-line
 * rectangles in form fields. MouseDown hit-tests those rectangles to open a colour dialog or start
 * a drag, MouseMove turns the drag into a new break level for the active scale (1 to 6), and
 * MouseUp ends it, so Paint must have run before the mouse does anything.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;

namespace SDRMAXII
{
    public partial class DisplaySettingsForm : Form
    {
        /// <summary>
        /// The setter stores the flag and copies it into AASpecLineCheckBox.
        /// AASpecLineCheckBox_Click toggles MainForm.SpecAntiAlias and never writes this field, so
        /// the stored value here changes only when this property is assigned.
        /// </summary>
        public bool SpecAntiAlias
        {
            get { return this._SpecAntiAlias; }
            set
            {
                _SpecAntiAlias = value;
                AASpecLineCheckBox.Checked = _SpecAntiAlias;
            }
        }
        /// <summary>
        /// The setter stores the value, then redraws both its text label and its slider picture
        /// box, so the slider paint code must read the field that was just set.
        /// </summary>
        public float WaterfallAutoBrightness
        {
            get { return this._WaterfallAutoBrightness; }
            set
            {
                _WaterfallAutoBrightness = value;
                // Two decimals in the invariant culture, so 1.5 shows as "Auto Brightness: 1.50"
                // with a dot whatever the user's locale.
                this.AutoBrightnessLabel.Text = "Auto Brightness: " + _WaterfallAutoBrightness.ToString("f2", System.Globalization.NumberFormatInfo.InvariantInfo);
                // Update repaints the label immediately instead of waiting for the message queue.
                // Refresh invalidates and synchronously repaints the slider, so both show the new
                // value before the setter returns.
                this.AutoBrightnessLabel.Update();
                this.pbWaterfallAutoBrightnessSlider.Refresh();
            }
        }
        public bool ShowNoiseFloor
        {
            get { return _ShowNoiseFloor; }
            set
            {
                _ShowNoiseFloor = value;
                this.ShowNoiseFloorCheckBox.Checked = _ShowNoiseFloor;
            }
        }

        /// <summary>
        /// The same store-then-redraw pattern as WaterfallAutoBrightness, using the contrast label
        /// and slider.
        /// </summary>
        public float WaterfallAutoContrast
        {
            get { return this._WaterfallAutoContrast; }
            set
            {
                this._WaterfallAutoContrast = value;
                AutoContrastLabel.Text = "Auto Contrast: " + _WaterfallAutoContrast.ToString("f2", System.Globalization.NumberFormatInfo.InvariantInfo);
                AutoContrastLabel.Update();
                this.pbWaterfallAutoContrastSlider.Refresh();
            }
        }
        /// <summary>
        /// The integer is formatted with the current culture and has no forced Update on the label.
        /// Only the slider is refreshed at once, and the label repaints on the next paint cycle.
        /// </summary>
        public int PanaGridContrast
        {
            get { return this._PanaGridContrast; }
            set
            {
                this._PanaGridContrast = value;
                PanaGridContrastLabel.Text = "Grid Contrast: " + _PanaGridContrast.ToString();
                this.pbPanaGridContrastSlider.Refresh();
            }
        }
        public bool ShowOtherRxs
        {
            get { return this._ShowOtherRxs; }
            set
            {
                this._ShowOtherRxs = value;
                this.ShowOtherRxsCheckBox.Checked = this._ShowOtherRxs;
            }
        }
        public bool ShowPanAdapterWidth
        {
            get { return _ShowPanAdapterWidth; }
            set
            {
                this._ShowPanAdapterWidth = value;
                this.ShowPanaWidthCheckBox.Checked = this._ShowPanAdapterWidth;
            }
        }
        public bool ShowMarkers
        {
            get { return _ShowMarkers; }
            set
            {
                _ShowMarkers = value;
                ShowMarkersCheckBox.Checked = this._ShowMarkers;
            }
        }

        public bool GammaBoost
        {
            get { return _GammaBoost; }
            set
            {
                _GammaBoost = value;
                GammaBoostCheckBox.Checked = this._GammaBoost;
            }
        }

        /// <summary>
        /// Invalidate only queues a repaint. pbSpecctrumLineColour_Paint fills from
        /// _SpectrumLineColour, so the field has to be assigned first, as it is here.
        /// </summary>
        public Color SpectrumLineColour
        {
            get { return this._SpectrumLineColour; }
            set
            {
                this._SpectrumLineColour = value;
                this.pbSpecctrumLineColour.Invalidate();
            }
        }

        /// <summary>
        /// Drives one check box both ways: Checked holds the flag, and its caption switches between
        /// "UTC" when true and "LOC" when false.
        /// </summary>
        public bool UTCDateTime
        {
            get { return _UTCDateTime; }
            set
            {
                this._UTCDateTime = value;
                this.cbDateTimeMode.Checked = _UTCDateTime;
                if (_UTCDateTime)
                {
                    this.cbDateTimeMode.Text = "UTC";
                }
                else
                {
                    this.cbDateTimeMode.Text = "LOC";
                }
            }
        }

        /// <summary>
        /// Resets the break levels and all four colours of the active scale only, chosen by
        /// MainForm._ColourScale. A value outside 1 to 6 matches no case and changes nothing.
        /// </summary>
        private void ColourScaleDefaultButton_Click(object sender, EventArgs e)
        {
            if (MainForm != null)
            {
                switch (MainForm._ColourScale)
                {
                    case 1:
                        // These level numbers are positions on the same scale that
                        // ColourScalePictureBox_MouseMove later writes and clamps. Scale 1 uses
                        // 338/716, scales 2 to 4 use 340/700, scale 5 uses 338/818 and scale 6
                        // uses 256/512.
                        MainForm.BreakColourLevelA1 = 338;
                        MainForm.BreakColourLevelB1 = 716;
                        MainForm.PeakColour1 = Global.PeakColourDefault1;
                        MainForm.BreakColourB1 = Global.BreakColourDefaultB1;
                        MainForm.BreakColourA1 = Global.BreakColourDefaultA1;
                        MainForm.BaseColour1 = Global.BaseColourDefault1;
                        // Assigns the scale's own number back through the ColourScale property,
                        // not the _ColourScale field, so the property setter runs after the new
                        // levels and colours are in place. The same pattern closes every edit in
                        // this file.
                        MainForm.ColourScale = MainForm._ColourScale;
                        break;

                    case 2:
                        MainForm.BreakColourLevelA2 = 340;
                        MainForm.BreakColourLevelB2 = 700;
                        MainForm.PeakColour2 = Global.PeakColourDefault2;
                        MainForm.BreakColourB2 = Global.BreakColourDefaultB2;
                        MainForm.BreakColourA2 = Global.BreakColourDefaultA2;
                        MainForm.BaseColour2 = Global.BaseColourDefault2;
                        MainForm.ColourScale = MainForm._ColourScale;
                        break;

                    case 3:
                        MainForm.BreakColourLevelA3 = 340;
                        MainForm.BreakColourLevelB3 = 700;
                        MainForm.PeakColour3 = Global.PeakColourDefault3;
                        MainForm.BreakColourB3 = Global.BreakColourDefaultB3;
                        MainForm.BreakColourA3 = Global.BreakColourDefaultA3;
                        MainForm.BaseColour3 = Global.BaseColourDefault3;
                        MainForm.ColourScale = MainForm._ColourScale;
                        break;

                    case 4:
                        MainForm.BreakColourLevelA4 = 340;
                        MainForm.BreakColourLevelB4 = 700;
                        MainForm.PeakColour4 = Global.PeakColourDefault4;
                        MainForm.BreakColourB4 = Global.BreakColourDefaultB4;
                        MainForm.BreakColourA4 = Global.BreakColourDefaultA4;
                        MainForm.BaseColour4 = Global.BaseColourDefault4;
                        MainForm.ColourScale = MainForm._ColourScale;
                        break;

                    case 5:
                        MainForm.BreakColourLevelA5 = 338;
                        MainForm.BreakColourLevelB5 = 818;
                        MainForm.PeakColour5 = Global.PeakColourDefault5;
                        MainForm.BreakColourB5 = Global.BreakColourDefaultB5;
                        MainForm.BreakColourA5 = Global.BreakColourDefaultA5;
                        MainForm.BaseColour5 = Global.BaseColourDefault5;
                        MainForm.ColourScale = MainForm._ColourScale;
                        break;

                    case 6:
                        MainForm.BreakColourLevelA6 = 256;
                        MainForm.BreakColourLevelB6 = 512;
                        MainForm.PeakColour6 = Global.PeakColourDefault6;
                        MainForm.BreakColourB6 = Global.BreakColourDefaultB6;
                        MainForm.BreakColourA6 = Global.BreakColourDefaultA6;
                        MainForm.BaseColour6 = Global.BaseColourDefault6;
                        MainForm.ColourScale = MainForm._ColourScale;
                        break;
                }
            }
        }

        /// <summary>
        /// Like the other single-option check box handlers below, this takes the new value by
        /// negating MainForm's current value, not by reading the box's Checked state. It does
        /// nothing while MainForm is null.
        /// </summary>
        private void AutoThresholdCheckBox_Click(object sender, EventArgs e)
        {
            if (MainForm != null)
            {
                MainForm.AutoThresholdOn = !MainForm.AutoThresholdOn;
            }
        }

        private void GammaBoostCheckBox_Click(object sender, EventArgs e)
        {
            if (MainForm != null)
            {
                MainForm.GammaBoost = !MainForm.GammaBoost;
            }
        }

        /// <summary>
        /// Maps whichever of the six scale check boxes raised the event to scale number 1 to 6 by
        /// reference identity. The if statements are independent, but a given sender matches at
        /// most one.
        /// </summary>
        private void ColourScaleCheckBox_Click(System.Object sender, System.EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            // GetType is compared for an exact match, so a control derived from CheckBox is
            // ignored, not handled.
            if (sender.GetType() != typeof(CheckBox))
            {
                return;
            }
            CheckBox cb = (CheckBox)sender;
            if (MainForm != null)
            {
                // Only MainForm.ColourScale is set here. None of the other scale boxes is
                // unchecked by this handler.
                if (cb == ColourScaleCheckBox1)
                {
                    MainForm.ColourScale = 1;
                }
                if (cb == ColourScaleCheckBox2)
                {
                    MainForm.ColourScale = 2;
                }
                if (cb == ColourScaleCheckBox3)
                {
                    MainForm.ColourScale = 3;
                }
                if (cb == ColourScaleCheckBox4)
                {
                    MainForm.ColourScale = 4;
                }
                if (cb == ColourScaleCheckBox5)
                {
                    MainForm.ColourScale = 5;
                }
                if (cb == ColourScaleCheckBox6)
                {
                    MainForm.ColourScale = 6;
                }
            }
        }

        private void NoiseFloorFilterCheckBox_Click(object sender, EventArgs e)
        {
            if (MainForm != null)
            {
                MainForm.NoiseFloorFilter = !MainForm.NoiseFloorFilter;
            }
        }

        private void ShowNoiseFloorCheckBox_Click(object sender, EventArgs e)
        {
            if (MainForm != null)
            {
                MainForm.ShowNoiseFloor = !MainForm.ShowNoiseFloor;
            }
        }

        private void DisplaySmoothingCheckBox_Click(object sender, EventArgs e)
        {
            if (MainForm != null)
            {
                MainForm.SpectrumSmoothing = !MainForm.SpectrumSmoothing;
            }
        }

        private void ShadedBackGroundCheckBox_Click(object sender, EventArgs e)
        {
            if (MainForm != null)
            {
                MainForm.ShadedBackGround = !MainForm.ShadedBackGround;
            }
        }

        private void PeakHoldCheckBox_Click(object sender, EventArgs e)
        {
            if (MainForm != null)
            {
                MainForm.PeakHold = !MainForm.PeakHold;
            }
        }

        private void ShowPanaWidthCheckBox_Click(object sender, EventArgs e)
        {
            if (MainForm != null)
            {
                MainForm.ShowPanAdapterWidth = !MainForm.ShowPanAdapterWidth;
            }
        }

        private void ShowOtherRxsCheckBox_Click(object sender, EventArgs e)
        {
            if (MainForm != null)
            {
                MainForm.ShowOtherRxs = !MainForm.ShowOtherRxs;
            }
        }

        private void AASpecLineCheckBox_Click(object sender, EventArgs e)
        {
            if (MainForm != null)
            {
                MainForm.SpecAntiAlias = !MainForm.SpecAntiAlias;
            }
        }

        private void ShowBandMarkersCheckBox_Click(object sender, EventArgs e)
        {
            if (MainForm != null)
            {
                MainForm.ShowBandMarkers = !MainForm.ShowBandMarkers;
            }
        }

        private void ShowMarkersCheckBox_Click(object sender, EventArgs e)
        {
            if (MainForm != null)
            {
                MainForm.ShowMarkers = !MainForm.ShowMarkers;
            }
        }

        /// <summary>
        /// Redraws the colour-scale editor and, as a side effect, rebuilds the six hit-test
        /// rectangles (BreakColourRectA/B, ColourRect1 to 4) that the mouse handlers use. The
        /// gradient runs bottom to top from waterfall_colour_scale[0] to its last entry.
        /// </summary>
        private void ColourScalePictureBox_Paint(System.Object sender, System.Windows.Forms.PaintEventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            if (sender.GetType() != typeof(PictureBox))
            {
                return;
            }
            PictureBox pb = (PictureBox)sender;
            // The receiver index is used only in the guard below: if it does not fall inside
            // MainForm.Receiver, nothing at all is drawn.
            int ri = MainForm._ReceiverIndex;

            if (pb.Width <= 0 || pb.Height <= 0)
            {
                return;
            }
            if (MainForm.Receiver == null)
            {
                return;
            }
            if (ri < 0 || ri >= MainForm.Receiver.Length)
            {
                return;
            }
            // With no colour table the box is painted black and the method returns before the
            // rectangles are rebuilt. The mouse handlers then keep hit-testing against the
            // rectangles from the last full paint, or against empty ones if there was none.
            if (MainForm.waterfall_colour_scale == null || MainForm.waterfall_colour_scale.Length <= 0)
            {
                e.Graphics.FillRectangle(new SolidBrush(Color.Black), 0, 0, pb.Width, pb.Height);
                return;
            }
            Pen DrawPen = new Pen(Color.Empty);
            int h = pb.Height;
            // Table entries per pixel row. With 1024 entries and a 200-pixel box, s = 1024 / 200 =
            // 5.12.
            float s = (float)(MainForm.waterfall_colour_scale.Length) / (float)h;
            // Horizontal layout from the left edge: swatches from x 0 to 20, leader stubs starting
            // at 22 and 25, tick/grab area from x 40, and the gradient from PBMinX = 62 to the
            // right edge.
            int PicBordX1 = 0;
            int ColourRectX1 = PicBordX1 + 20;
            int TickMarkX1 = ColourRectX1 + 10;
            int TickMarkX2 = TickMarkX1 + 10;
            int PBMinX = TickMarkX2 + 20 + 2;

            // A level L maps to row y = Height - 1 - floor(L / s), with level 0 at the bottom.
            // With s = 5.12 and Height 200, the top entry 1023 gives 199 - 199 = 0, level 700
            // gives 199 - 136 = 63, and level 340 gives 199 - 66 = 133.
            int BreakColourScalePos = pb.Height - 1 - (int)Math.Floor((float)(MainForm.waterfall_colour_scale.Length - 1) / s);
            int BreakPointBY = pb.Height - 1 - (int)Math.Floor((float)(MainForm.BreakColourLevelB) / s);
            int BreakPointAY = pb.Height - 1 - (int)Math.Floor((float)(MainForm.BreakColourLevelA) / s);
            // Level 0 always maps to the bottom row, Height - 1.
            int BreakPointBaseY = pb.Height - 1 - (int)Math.Floor((float)(0));

            // The four swatches are stacked top to bottom as peak, break B, break A and base. Each
            // band is Height/4 - 5 pixels tall, and each starts 7 pixels below the one above it.
            // For Height 200 the bands are 0-45, 52-97, 104-149 and 156-201, with leader centres
            // at 22, 74, 126 and 178.
            int ColourRectPeakY1 = 0;
            int ColourRectPeakY2 = ColourRectPeakY1 + (pb.Height / 4) - 5;
            int TickMarkPeakCY = ColourRectPeakY1 + (ColourRectPeakY2 - ColourRectPeakY1) / 2;

            int ColourRectBreakBY1 = ColourRectPeakY2 + 7;
            int ColourRectBreakBY2 = ColourRectBreakBY1 + (pb.Height / 4) - 5;
            int TickMarkBreakBCY = ColourRectBreakBY1 + (ColourRectBreakBY2 - ColourRectBreakBY1) / 2;

            int ColourRectBreakAY1 = ColourRectBreakBY2 + 7;
            int ColourRectBreakAY2 = ColourRectBreakAY1 + (pb.Height / 4) - 5;
            int TickMarkBreakACY = ColourRectBreakAY1 + (ColourRectBreakAY2 - ColourRectBreakAY1) / 2;

            int ColourRectBaseY1 = ColourRectBreakAY2 + 7;
            int ColourRectBaseY2 = ColourRectBaseY1 + (pb.Height / 4) - 5;
            int TickMarkBaseCY = ColourRectBaseY1 + (ColourRectBaseY2 - ColourRectBaseY1) / 2;

            // The grab strips for dragging are 4 pixels tall and centred on each break line's row,
            // running from x 40 for PBMinX - 42 pixels, which is 20 pixels with the layout above.
            this.BreakColourRectB = new System.Drawing.Rectangle(TickMarkX2, BreakPointBY - 2, PBMinX - TickMarkX2 - 2, 4);
            this.BreakColourRectA = new System.Drawing.Rectangle(TickMarkX2, BreakPointAY - 2, PBMinX - TickMarkX2 - 2, 4);

            // The swatch rectangles are kept in fields so MouseDown can open the matching colour
            // dialog and MouseMove can show the hand cursor over them.
            this.ColourRect1 = new System.Drawing.Rectangle(PicBordX1, ColourRectPeakY1, ColourRectX1 - PicBordX1, ColourRectPeakY2 - ColourRectPeakY1);
            this.ColourRect2 = new System.Drawing.Rectangle(PicBordX1, ColourRectBreakBY1, ColourRectX1 - PicBordX1, ColourRectBreakBY2 - ColourRectBreakBY1);
            this.ColourRect3 = new System.Drawing.Rectangle(PicBordX1, ColourRectBreakAY1, ColourRectX1 - PicBordX1, ColourRectBreakAY2 - ColourRectBreakAY1);
            this.ColourRect4 = new System.Drawing.Rectangle(PicBordX1, ColourRectBaseY1, ColourRectX1 - PicBordX1, ColourRectBaseY2 - ColourRectBaseY1);

            // Swatch colours are read from the built table at the top, the two break levels and
            // index 0, not from MainForm's per-scale colour fields. BreakColourLevelA and
            // BreakColourLevelB must therefore lie within 0 to Length - 1.
            TColour PeakColour = MainForm.waterfall_colour_scale[(MainForm.waterfall_colour_scale.Length - 1)];
            TColour BreakColourB = MainForm.waterfall_colour_scale[MainForm.BreakColourLevelB];
            TColour BreakColourA = MainForm.waterfall_colour_scale[MainForm.BreakColourLevelA];
            TColour BaseColour = MainForm.waterfall_colour_scale[0];

            // Each swatch is filled first and then outlined in dark grey, so the outline stays
            // visible on top of the fill.
            DrawPen.Color = Color.DarkGray;

            e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(PeakColour.red, PeakColour.grn, PeakColour.blu)), this.ColourRect1);
            e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(BreakColourB.red, BreakColourB.grn, BreakColourB.blu)), this.ColourRect2);
            e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(BreakColourA.red, BreakColourA.grn, BreakColourA.blu)), this.ColourRect3);
            e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(BaseColour.red, BaseColour.grn, BaseColour.blu)), this.ColourRect4);

            e.Graphics.DrawRectangle(DrawPen, this.ColourRect1);
            e.Graphics.DrawRectangle(DrawPen, this.ColourRect2);
            e.Graphics.DrawRectangle(DrawPen, this.ColourRect3);
            e.Graphics.DrawRectangle(DrawPen, this.ColourRect4);

            // Each leader is drawn as a short stub out of the swatch centre, then a diagonal to
            // its level's row at x 40, then a horizontal across to the gradient. The two draggable
            // break lines get a white horizontal; the peak and base lines stay grey.
            DrawPen.Color = Color.FromArgb(76, 76, 76);
            e.Graphics.DrawLine(DrawPen, ColourRectX1 + 2, TickMarkPeakCY, ColourRectX1 + 5, TickMarkPeakCY);
            e.Graphics.DrawLine(DrawPen, ColourRectX1 + 5, TickMarkPeakCY, TickMarkX2, BreakColourScalePos);

            e.Graphics.DrawLine(DrawPen, TickMarkX2, BreakColourScalePos, PBMinX - 2, BreakColourScalePos);

            e.Graphics.DrawLine(DrawPen, ColourRectX1 + 2, TickMarkBreakBCY, ColourRectX1 + 5, TickMarkBreakBCY);
            e.Graphics.DrawLine(DrawPen, ColourRectX1 + 5, TickMarkBreakBCY, TickMarkX2, BreakPointBY);
            DrawPen.Color = Color.White;
            e.Graphics.DrawLine(DrawPen, TickMarkX2, BreakPointBY, PBMinX - 2, BreakPointBY);

            DrawPen.Color = Color.FromArgb(76, 76, 76);
            e.Graphics.DrawLine(DrawPen, ColourRectX1 + 2, TickMarkBreakACY, ColourRectX1 + 5, TickMarkBreakACY);
            e.Graphics.DrawLine(DrawPen, ColourRectX1 + 5, TickMarkBreakACY, TickMarkX2, BreakPointAY);
            DrawPen.Color = Color.White;
            e.Graphics.DrawLine(DrawPen, TickMarkX2, BreakPointAY, PBMinX - 2, BreakPointAY);

            DrawPen.Color = Color.FromArgb(76, 76, 76);
            e.Graphics.DrawLine(DrawPen, ColourRectX1 + 2, TickMarkBaseCY, ColourRectX1 + 5, TickMarkBaseCY);
            e.Graphics.DrawLine(DrawPen, ColourRectX1 + 5, TickMarkBaseCY, TickMarkX2, BreakPointBaseY);
            e.Graphics.DrawLine(DrawPen, TickMarkX2, BreakPointBaseY, PBMinX - 2, BreakPointBaseY);

            // One horizontal line per pixel row, from the bottom (j = 0, table index 0) upward.
            // Because j < h, s * j < Length, so the index stays in range: at j = 199 with s = 5.12
            // it is floor(1018.88) = 1018 of 1024.
            for (int j = 0; j < h; j += 1)
            {
                int index = (int)Math.Floor(s * j);
                TColour colour = MainForm.waterfall_colour_scale[index];
                DrawPen.Color = Color.FromArgb(colour.red, colour.grn, colour.blu);
                e.Graphics.DrawLine(DrawPen, PBMinX, pb.Height - 1 - j, pb.Width - 1, pb.Height - 1 - j);
            }

            // The single pen was reused for every line by changing its Color, so one Dispose
            // releases it.
            DrawPen.Dispose();
        }

        /// <summary>
        /// The dialog opens on this form's stored colour. On OK only MainForm.SpectrumLineColour is
        /// set, and the swatch here changes only when this form's SpectrumLineColour property is
        /// assigned and invalidates it.
        /// </summary>
        private void pbSpecctrumLineColour_Click(System.Object sender, System.EventArgs e)
        {
            this.colorDialog1.Color = this._SpectrumLineColour;
            if (this.colorDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                MainForm.SpectrumLineColour = this.colorDialog1.Color;
            }
        }

        /// <summary>
        /// Fills the whole box with the stored spectrum line colour. The same exact-type sender
        /// guard as the other paint handler applies.
        /// </summary>
        private void pbSpecctrumLineColour_Paint(System.Object sender, System.Windows.Forms.PaintEventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            if (sender.GetType() != typeof(PictureBox))
            {
                return;
            }
            PictureBox pb = (PictureBox)sender;

            e.Graphics.FillRectangle(new SolidBrush(_SpectrumLineColour), 0, 0, pb.Width, pb.Height);
        }

        /// <summary>
        /// Handles left-button presses on the colour-scale box. The handler either starts dragging
        /// a break line or opens a colour dialog for one swatch of the active scale.
        /// </summary>
        private void ColourScalePictureBox_MouseDown(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (sender == null)
            {
                return;
            }

            if (sender.GetType() != typeof(PictureBox))
            {
                return;
            }

            PictureBox pb = (PictureBox)sender;

            // Other buttons are ignored entirely.
            if (e.Button == MouseButtons.Left)
            {
                Color PeakColour = Color.Empty;
                Color BreakColourB = Color.Empty;
                Color BreakColourA = Color.Empty;
                Color BaseColour = Color.Empty;
                // The current colours are taken from MainForm's per-scale fields so the dialog
                // opens on the stored colour. An active scale outside 1 to 6 makes the whole
                // handler return.
                int cs = MainForm._ColourScale;

                switch (cs)
                {
                    case 1:
                        PeakColour = MainForm.PeakColour1;
                        BreakColourA = MainForm.BreakColourA1;
                        BreakColourB = MainForm.BreakColourB1;
                        BaseColour = MainForm.BaseColour1;
                        break;

                    case 2:
                        PeakColour = MainForm.PeakColour2;
                        BreakColourA = MainForm.BreakColourA2;
                        BreakColourB = MainForm.BreakColourB2;
                        BaseColour = MainForm.BaseColour2;
                        break;

                    case 3:
                        PeakColour = MainForm.PeakColour3;
                        BreakColourA = MainForm.BreakColourA3;
                        BreakColourB = MainForm.BreakColourB3;
                        BaseColour = MainForm.BaseColour3;
                        break;

                    case 4:
                        PeakColour = MainForm.PeakColour4;
                        BreakColourA = MainForm.BreakColourA4;
                        BreakColourB = MainForm.BreakColourB4;
                        BaseColour = MainForm.BaseColour4;
                        break;

                    case 5:
                        PeakColour = MainForm.PeakColour5;
                        BreakColourA = MainForm.BreakColourA5;
                        BreakColourB = MainForm.BreakColourB5;
                        BaseColour = MainForm.BaseColour5;
                        break;

                    case 6:
                        PeakColour = MainForm.PeakColour6;
                        BreakColourA = MainForm.BreakColourA6;
                        BreakColourB = MainForm.BreakColourB6;
                        BaseColour = MainForm.BaseColour6;
                        break;

                    default:
                        return;
                }
                // Break strips are tested before swatches. A hit records the press position in
                // ColourScaleMouseDownX/Y and raises one drag flag, and MouseMove does the actual
                // level changes while that flag stays set.
                if (!this.BreakColourRectB.IsEmpty && this.BreakColourRectB.Contains(e.X, e.Y))
                {
                    this.Cursor = Cursors.HSplit;
                    ColourScaleMouseDownX = e.X;
                    ColourScaleMouseDownY = e.Y;
                    this.BreakColourMouseDownB = true;
                }
                else if (!this.BreakColourRectA.IsEmpty && this.BreakColourRectA.Contains(e.X, e.Y))
                {
                    this.Cursor = Cursors.HSplit;
                    ColourScaleMouseDownX = e.X;
                    ColourScaleMouseDownY = e.Y;
                    this.BreakColourMouseDownA = true;
                }
                else if (!this.ColourRect1.IsEmpty && this.ColourRect1.Contains(e.X, e.Y))
                {
                    this.Cursor = Cursors.Default;
                    colorDialog1.Color = PeakColour;
                    if (colorDialog1.ShowDialog() == DialogResult.OK)
                    {
                        PeakColour = colorDialog1.Color;
                        // _ColourScale is read again after the modal dialog closes, so the colour
                        // is written to whichever scale is active at that moment.
                        switch (MainForm._ColourScale)
                        {
                            case 1:
                                MainForm.PeakColour1 = PeakColour;
                                break;

                            case 2:
                                MainForm.PeakColour2 = PeakColour;
                                break;

                            case 3:
                                MainForm.PeakColour3 = PeakColour;
                                break;

                            case 4:
                                MainForm.PeakColour4 = PeakColour;
                                break;

                            case 5:
                                MainForm.PeakColour5 = PeakColour;
                                break;

                            case 6:
                                MainForm.PeakColour6 = PeakColour;
                                break;

                            default:
                                return;
                        }
                        // The active scale is re-assigned only after OK and a valid scale,
                        // following the same pattern as the default button.
                        MainForm.ColourScale = MainForm._ColourScale;
                    }
                }
                else if (!this.ColourRect2.IsEmpty && this.ColourRect2.Contains(e.X, e.Y))
                {
                    this.Cursor = Cursors.Default;
                    colorDialog1.Color = BreakColourB;
                    if (colorDialog1.ShowDialog() == DialogResult.OK)
                    {
                        BreakColourB = colorDialog1.Color;

                        switch (MainForm._ColourScale)
                        {
                            case 1:
                                MainForm.BreakColourB1 = BreakColourB;
                                break;

                            case 2:
                                MainForm.BreakColourB2 = BreakColourB;
                                break;

                            case 3:
                                MainForm.BreakColourB3 = BreakColourB;
                                break;

                            case 4:
                                MainForm.BreakColourB4 = BreakColourB;
                                break;

                            case 5:
                                MainForm.BreakColourB5 = BreakColourB;
                                break;

                            case 6:
                                MainForm.BreakColourB6 = BreakColourB;
                                break;

                            default:
                                return;
                        }
                        MainForm.ColourScale = MainForm._ColourScale;
                    }
                }
                else if (!this.ColourRect3.IsEmpty && this.ColourRect3.Contains(e.X, e.Y))
                {
                    this.Cursor = Cursors.Default;
                    colorDialog1.Color = BreakColourA;
                    if (colorDialog1.ShowDialog() == DialogResult.OK)
                    {
                        BreakColourA = colorDialog1.Color;

                        switch (MainForm._ColourScale)
                        {
                            case 1:
                                MainForm.BreakColourA1 = BreakColourA;
                                break;

                            case 2:
                                MainForm.BreakColourA2 = BreakColourA;
                                break;

                            case 3:
                                MainForm.BreakColourA3 = BreakColourA;
                                break;

                            case 4:
                                MainForm.BreakColourA4 = BreakColourA;
                                break;

                            case 5:
                                MainForm.BreakColourA5 = BreakColourA;
                                break;

                            case 6:
                                MainForm.BreakColourA6 = BreakColourA;
                                break;

                            default:
                                return;
                        }
                        MainForm.ColourScale = MainForm._ColourScale;
                    }
                }
                else if (!this.ColourRect4.IsEmpty && this.ColourRect4.Contains(e.X, e.Y))
                {
                    this.Cursor = Cursors.Default;
                    colorDialog1.Color = BaseColour;
                    if (colorDialog1.ShowDialog() == DialogResult.OK)
                    {
                        BaseColour = colorDialog1.Color;
                        switch (MainForm._ColourScale)
                        {
                            case 1:
                                MainForm.BaseColour1 = BaseColour;
                                break;

                            case 2:
                                MainForm.BaseColour2 = BaseColour;
                                break;

                            case 3:
                                MainForm.BaseColour3 = BaseColour;
                                break;

                            case 4:
                                MainForm.BaseColour4 = BaseColour;
                                break;

                            case 5:
                                MainForm.BaseColour5 = BaseColour;
                                break;

                            case 6:
                                MainForm.BaseColour6 = BaseColour;
                                break;

                            default:
                                return;
                        }
                        MainForm.ColourScale = MainForm._ColourScale;
                    }
                }
            }
        }

        /// <summary>
        /// While a drag flag is set, each move recomputes that break level for the active scale.
        /// Otherwise the cursor is set to a hand over any hit-test rectangle and to the default
        /// elsewhere.
        /// </summary>
        private void ColourScalePictureBox_MouseMove(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (sender == null)
            {
                return;
            }

            if (sender.GetType() != typeof(PictureBox))
            {
                return;
            }
            var pb = (PictureBox)sender;

            if (this.BreakColourMouseDownB)
            {
                // The new level comes from the Y stored at the previous event (or at the press),
                // and only then is the current position stored for the next move. Pixel to level
                // is round((Length - 1) * (Height - Y - 1) / Height). With Height 200, Length 1024
                // and Y 63 this is round(1023 * 0.68) = 696.
                float NewColourYPosn = (float)(pb.Height - ColourScaleMouseDownY - 1) / (float)pb.Height;
                this.ColourScaleMouseDownX = e.X;
                this.ColourScaleMouseDownY = e.Y;
                // The minimum gap is 5% of the table, rounded: round(1024 * 0.05) = 51 entries.
                int TemMinGap = (int)Math.Round((float)MainForm.waterfall_colour_scale.Length * 0.05f);
                int NewBreakPointB = (int)Math.Round((float)(MainForm.waterfall_colour_scale.Length - 1) * NewColourYPosn);

                // B is first capped at Length - 1 - gap, which is 972 for 1024 entries, so it
                // never reaches the peak entry.
                if (NewBreakPointB > MainForm.waterfall_colour_scale.Length - 1 - TemMinGap)
                {
                    NewBreakPointB = MainForm.waterfall_colour_scale.Length - 1 - TemMinGap;
                }

                // B is then raised to at least A + gap. This check runs last, so it wins when the
                // two limits conflict. With A = 340 and gap 51, any B below 391 becomes 391. An
                // active scale outside 1 to 6 stores nothing.
                switch (MainForm._ColourScale)
                {
                    case 1:
                        if (NewBreakPointB < MainForm.BreakColourLevelA1 + TemMinGap)
                        {
                            NewBreakPointB = MainForm.BreakColourLevelA1 + TemMinGap;
                        }
                        MainForm.BreakColourLevelB1 = NewBreakPointB;
                        break;
                    case 2:
                        if (NewBreakPointB < MainForm.BreakColourLevelA2 + TemMinGap)
                        {
                            NewBreakPointB = MainForm.BreakColourLevelA2 + TemMinGap;
                        }
                        MainForm.BreakColourLevelB2 = NewBreakPointB;
                        break;
                    case 3:
                        if (NewBreakPointB < MainForm.BreakColourLevelA3 + TemMinGap)
                        {
                            NewBreakPointB = MainForm.BreakColourLevelA3 + TemMinGap;
                        }
                        MainForm.BreakColourLevelB3 = NewBreakPointB;
                        break;
                    case 4:
                        if (NewBreakPointB < MainForm.BreakColourLevelA4 + TemMinGap)
                        {
                            NewBreakPointB = MainForm.BreakColourLevelA4 + TemMinGap;
                        }
                        MainForm.BreakColourLevelB4 = NewBreakPointB;
                        break;
                    case 5:
                        if (NewBreakPointB < MainForm.BreakColourLevelA5 + TemMinGap)
                        {
                            NewBreakPointB = MainForm.BreakColourLevelA5 + TemMinGap;
                        }
                        MainForm.BreakColourLevelB5 = NewBreakPointB;
                        break;
                    case 6:
                        if (NewBreakPointB < MainForm.BreakColourLevelA6 + TemMinGap)
                        {
                            NewBreakPointB = MainForm.BreakColourLevelA6 + TemMinGap;
                        }
                        MainForm.BreakColourLevelB6 = NewBreakPointB;
                        break;
                }
                // Assigned on every move during a drag, even when the clamped level did not
                // change.
                MainForm.ColourScale = MainForm._ColourScale;
            }
            else if (this.BreakColourMouseDownA)
            {
                // The A drag mirrors B using the same pixel-to-level formula and gap.
                float NewColourYPosn = (float)(pb.Height - ColourScaleMouseDownY - 1) / (float)pb.Height;
                this.ColourScaleMouseDownX = e.X;
                this.ColourScaleMouseDownY = e.Y;
                int TemMinGap = (int)Math.Round((float)MainForm.waterfall_colour_scale.Length * 0.05f);
                int NewBreakPointA = (int)Math.Round((float)(MainForm.waterfall_colour_scale.Length - 1) * NewColourYPosn);

                // A is first raised to at least the gap, so it stays clear of the base entry. It
                // is then capped at B - gap, and that later cap wins when the limits conflict.
                if (NewBreakPointA < TemMinGap)
                {
                    NewBreakPointA = TemMinGap;
                }

                switch (MainForm._ColourScale)
                {
                    case 1:
                        if (NewBreakPointA > MainForm.BreakColourLevelB1 - TemMinGap)
                        {
                            NewBreakPointA = MainForm.BreakColourLevelB1 - TemMinGap;
                        }
                        MainForm.BreakColourLevelA1 = NewBreakPointA;
                        break;
                    case 2:
                        if (NewBreakPointA > MainForm.BreakColourLevelB2 - TemMinGap)
                        {
                            NewBreakPointA = MainForm.BreakColourLevelB2 - TemMinGap;
                        }
                        MainForm.BreakColourLevelA2 = NewBreakPointA;
                        break;
                    case 3:
                        if (NewBreakPointA > MainForm.BreakColourLevelB3 - TemMinGap)
                        {
                            NewBreakPointA = MainForm.BreakColourLevelB3 - TemMinGap;
                        }
                        MainForm.BreakColourLevelA3 = NewBreakPointA;
                        break;
                    case 4:
                        if (NewBreakPointA > MainForm.BreakColourLevelB4 - TemMinGap)
                        {
                            NewBreakPointA = MainForm.BreakColourLevelB4 - TemMinGap;
                        }
                        MainForm.BreakColourLevelA4 = NewBreakPointA;
                        break;
                    case 5:
                        if (NewBreakPointA > MainForm.BreakColourLevelB5 - TemMinGap)
                        {
                            NewBreakPointA = MainForm.BreakColourLevelB5 - TemMinGap;
                        }
                        MainForm.BreakColourLevelA5 = NewBreakPointA;
                        break;
                    case 6:
                        if (NewBreakPointA > MainForm.BreakColourLevelB6 - TemMinGap)
                        {
                            NewBreakPointA = MainForm.BreakColourLevelB6 - TemMinGap;
                        }
                        MainForm.BreakColourLevelA6 = NewBreakPointA;
                        break;
                }
                MainForm.ColourScale = MainForm._ColourScale;
            }
            else if (!this.BreakColourRectB.IsEmpty && this.BreakColourRectB.Contains(e.X, e.Y))
            {
                this.Cursor = Cursors.Hand;
            }
            else if (!this.BreakColourRectA.IsEmpty && this.BreakColourRectA.Contains(e.X, e.Y))
            {
                this.Cursor = Cursors.Hand;
            }
            else if (!this.ColourRect1.IsEmpty && this.ColourRect1.Contains(e.X, e.Y))
            {
                this.Cursor = Cursors.Hand;
            }
            else if (!this.ColourRect2.IsEmpty && this.ColourRect2.Contains(e.X, e.Y))
            {
                this.Cursor = Cursors.Hand;
            }
            else if (!this.ColourRect3.IsEmpty && this.ColourRect3.Contains(e.X, e.Y))
            {
                this.Cursor = Cursors.Hand;
            }
            else if (!this.ColourRect4.IsEmpty && this.ColourRect4.Contains(e.X, e.Y))
            {
                this.Cursor = Cursors.Hand;
            }
            else
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Ends any break-line drag by clearing both flags, whatever button was released or where.
        /// </summary>
        private void ColourScalePictureBox_MouseUp(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (sender == null)
            {
                return;
            }

            if (sender.GetType() != typeof(PictureBox))
            {
                return;
            }
            this.BreakColourMouseDownB = false;
            this.BreakColourMouseDownA = false;
            // Only the HSplit cursor set by a drag start is swapped back to the hand; any other
            // cursor is left as it is.
            if (this.Cursor == Cursors.HSplit)
            {
                this.Cursor = Cursors.Hand;
            }
        }

        private void DisplaySettingsForm_KeyDown(object sender, KeyEventArgs e)
        {

        }

        private void DisplaySettingsForm_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        private void DisplaySettingsForm_KeyUp(object sender, KeyEventArgs e)
        {

        }

        private void DisplaySettingsForm_Load(object sender, EventArgs e)
        {

        }
    }
}
