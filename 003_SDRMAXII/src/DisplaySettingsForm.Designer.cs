namespace SDRMAXII
{
    /// <summary>
    /// Form to allow setting of parameters for the pan adapter and waterfall.
    /// </summary>
    public partial class DisplaySettingsForm
    {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label45 = new System.Windows.Forms.Label();
            this.MeterUpdateRateLabel = new System.Windows.Forms.Label();
            this.PanAdapterUpdateRateLabel = new System.Windows.Forms.Label();
            this.PanaGridContrastLabel = new System.Windows.Forms.Label();
            this.lblSpectrumGridStep = new System.Windows.Forms.Label();
            this.ZoomLabel = new System.Windows.Forms.Label();
            this.lblSmoothingValue = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.lblSpectrumGridRange = new System.Windows.Forms.Label();
            this.PeakHoldTimeLabel = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.AutoContrastLabel = new System.Windows.Forms.Label();
            this.AutoBrightnessLabel = new System.Windows.Forms.Label();
            this.WaterfallUpdateRatePerSecLabel = new System.Windows.Forms.Label();
            this.WaterfallThresholdRangeLabel = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.ShowMarkersCheckBox = new System.Windows.Forms.CheckBox();
            this.ShowPanaWidthCheckBox = new System.Windows.Forms.CheckBox();
            this.NoiseFloorFilterCheckBox = new System.Windows.Forms.CheckBox();
            this.GammaBoostCheckBox = new System.Windows.Forms.CheckBox();
            this.ShowOtherRxsCheckBox = new System.Windows.Forms.CheckBox();
            this.ShowBandMarkersCheckBox = new System.Windows.Forms.CheckBox();
            this.ShadedBackGroundCheckBox = new System.Windows.Forms.CheckBox();
            this.PeakHoldCheckBox = new System.Windows.Forms.CheckBox();
            this.AASpecLineCheckBox = new System.Windows.Forms.CheckBox();
            this.ShowNoiseFloorCheckBox = new System.Windows.Forms.CheckBox();
            this.AutoThresholdCheckBox = new System.Windows.Forms.CheckBox();
            this.ColourScaleDefaultButton = new System.Windows.Forms.Button();
            this.cbDateTimeMode = new System.Windows.Forms.CheckBox();
            this.SpectrumAverageCountLabel = new System.Windows.Forms.Label();
            this.pbSpectrumAverageCountSlider = new System.Windows.Forms.PictureBox();
            this.ColourScaleCheckBox6 = new System.Windows.Forms.CheckBox();
            this.ColourScaleCheckBox5 = new System.Windows.Forms.CheckBox();
            this.ColourScaleCheckBox4 = new System.Windows.Forms.CheckBox();
            this.ColourScaleCheckBox3 = new System.Windows.Forms.CheckBox();
            this.ColourScaleCheckBox2 = new System.Windows.Forms.CheckBox();
            this.ColourScaleCheckBox1 = new System.Windows.Forms.CheckBox();
            this.pbTitleBar = new System.Windows.Forms.PictureBox();
            this.pbMeterUpdateRateSlider = new System.Windows.Forms.PictureBox();
            this.pbSpectrumGridRangeSlider = new System.Windows.Forms.PictureBox();
            this.pbSpectrumGridStepSizeSlider = new System.Windows.Forms.PictureBox();
            this.pbSpectrumSmoothingSlider = new System.Windows.Forms.PictureBox();
            this.pbPeakHoldTimeSlider = new System.Windows.Forms.PictureBox();
            this.pbPanaGridContrastSlider = new System.Windows.Forms.PictureBox();
            this.pbSpectrumUpdateRateSlider = new System.Windows.Forms.PictureBox();
            this.pbZoomSlider = new System.Windows.Forms.PictureBox();
            this.DisplaySmoothingCheckBox = new System.Windows.Forms.CheckBox();
            this.pbWaterfallMaxUpdateRatePerSecSlider = new System.Windows.Forms.PictureBox();
            this.pbWaterfallThresholdRangeSlider = new System.Windows.Forms.PictureBox();
            this.pbWaterfallAutoBrightnessSlider = new System.Windows.Forms.PictureBox();
            this.pbWaterfallAutoContrastSlider = new System.Windows.Forms.PictureBox();
            this.ColourScalePictureBox = new System.Windows.Forms.PictureBox();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.label1 = new System.Windows.Forms.Label();
            this.pbSpecctrumLineColour = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.pbMeterAverageCountSlider = new System.Windows.Forms.PictureBox();
            this.MeterAverageCountLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pbSpectrumAverageCountSlider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTitleBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMeterUpdateRateSlider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbSpectrumGridRangeSlider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbSpectrumGridStepSizeSlider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbSpectrumSmoothingSlider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPeakHoldTimeSlider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPanaGridContrastSlider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbSpectrumUpdateRateSlider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbZoomSlider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbWaterfallMaxUpdateRatePerSecSlider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbWaterfallThresholdRangeSlider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbWaterfallAutoBrightnessSlider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbWaterfallAutoContrastSlider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ColourScalePictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbSpecctrumLineColour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMeterAverageCountSlider)).BeginInit();
            this.SuspendLayout();
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.BackColor = System.Drawing.Color.Transparent;
            this.label45.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label45.ForeColor = System.Drawing.Color.Khaki;
            this.label45.Location = new System.Drawing.Point(6, 293);
            this.label45.Margin = new System.Windows.Forms.Padding(0);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(56, 13);
            this.label45.TabIndex = 137;
            this.label45.Text = "S-Meter ~";
            this.label45.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // MeterUpdateRateLabel
            // 
            this.MeterUpdateRateLabel.AutoSize = true;
            this.MeterUpdateRateLabel.BackColor = System.Drawing.Color.Transparent;
            this.MeterUpdateRateLabel.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MeterUpdateRateLabel.ForeColor = System.Drawing.Color.LightGray;
            this.MeterUpdateRateLabel.Location = new System.Drawing.Point(6, 308);
            this.MeterUpdateRateLabel.Margin = new System.Windows.Forms.Padding(0);
            this.MeterUpdateRateLabel.Name = "MeterUpdateRateLabel";
            this.MeterUpdateRateLabel.Size = new System.Drawing.Size(83, 11);
            this.MeterUpdateRateLabel.TabIndex = 139;
            this.MeterUpdateRateLabel.Text = "Max Update Rate: ";
            this.MeterUpdateRateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PanAdapterUpdateRateLabel
            // 
            this.PanAdapterUpdateRateLabel.AutoSize = true;
            this.PanAdapterUpdateRateLabel.BackColor = System.Drawing.Color.Transparent;
            this.PanAdapterUpdateRateLabel.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PanAdapterUpdateRateLabel.ForeColor = System.Drawing.Color.LightGray;
            this.PanAdapterUpdateRateLabel.Location = new System.Drawing.Point(5, 38);
            this.PanAdapterUpdateRateLabel.Margin = new System.Windows.Forms.Padding(0);
            this.PanAdapterUpdateRateLabel.Name = "PanAdapterUpdateRateLabel";
            this.PanAdapterUpdateRateLabel.Size = new System.Drawing.Size(83, 11);
            this.PanAdapterUpdateRateLabel.TabIndex = 136;
            this.PanAdapterUpdateRateLabel.Text = "Max Update Rate: ";
            this.PanAdapterUpdateRateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PanaGridContrastLabel
            // 
            this.PanaGridContrastLabel.AutoSize = true;
            this.PanaGridContrastLabel.BackColor = System.Drawing.Color.Transparent;
            this.PanaGridContrastLabel.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PanaGridContrastLabel.ForeColor = System.Drawing.Color.LightGray;
            this.PanaGridContrastLabel.Location = new System.Drawing.Point(336, 64);
            this.PanaGridContrastLabel.Margin = new System.Windows.Forms.Padding(0);
            this.PanaGridContrastLabel.Name = "PanaGridContrastLabel";
            this.PanaGridContrastLabel.Size = new System.Drawing.Size(60, 11);
            this.PanaGridContrastLabel.TabIndex = 145;
            this.PanaGridContrastLabel.Text = "Grid Contrast";
            this.PanaGridContrastLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSpectrumGridStep
            // 
            this.lblSpectrumGridStep.AutoSize = true;
            this.lblSpectrumGridStep.BackColor = System.Drawing.Color.Transparent;
            this.lblSpectrumGridStep.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSpectrumGridStep.ForeColor = System.Drawing.Color.LightGray;
            this.lblSpectrumGridStep.Location = new System.Drawing.Point(170, 64);
            this.lblSpectrumGridStep.Margin = new System.Windows.Forms.Padding(0);
            this.lblSpectrumGridStep.Name = "lblSpectrumGridStep";
            this.lblSpectrumGridStep.Size = new System.Drawing.Size(44, 11);
            this.lblSpectrumGridStep.TabIndex = 115;
            this.lblSpectrumGridStep.Text = "Grid Step";
            this.lblSpectrumGridStep.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ZoomLabel
            // 
            this.ZoomLabel.AutoSize = true;
            this.ZoomLabel.BackColor = System.Drawing.Color.Transparent;
            this.ZoomLabel.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ZoomLabel.ForeColor = System.Drawing.Color.LightGray;
            this.ZoomLabel.Location = new System.Drawing.Point(5, 251);
            this.ZoomLabel.Margin = new System.Windows.Forms.Padding(0);
            this.ZoomLabel.Name = "ZoomLabel";
            this.ZoomLabel.Size = new System.Drawing.Size(28, 11);
            this.ZoomLabel.TabIndex = 141;
            this.ZoomLabel.Text = "Zoom";
            this.ZoomLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSmoothingValue
            // 
            this.lblSmoothingValue.AutoSize = true;
            this.lblSmoothingValue.BackColor = System.Drawing.Color.Transparent;
            this.lblSmoothingValue.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSmoothingValue.ForeColor = System.Drawing.Color.LightGray;
            this.lblSmoothingValue.Location = new System.Drawing.Point(298, 265);
            this.lblSmoothingValue.Name = "lblSmoothingValue";
            this.lblSmoothingValue.Size = new System.Drawing.Size(30, 11);
            this.lblSmoothingValue.TabIndex = 116;
            this.lblSmoothingValue.Text = "100%";
            this.lblSmoothingValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.BackColor = System.Drawing.Color.Transparent;
            this.label18.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.ForeColor = System.Drawing.Color.Khaki;
            this.label18.Location = new System.Drawing.Point(5, 233);
            this.label18.Margin = new System.Windows.Forms.Padding(0);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(93, 13);
            this.label18.TabIndex = 129;
            this.label18.Text = "Pan && Waterfall ~";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSpectrumGridRange
            // 
            this.lblSpectrumGridRange.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.lblSpectrumGridRange.AutoSize = true;
            this.lblSpectrumGridRange.BackColor = System.Drawing.Color.Transparent;
            this.lblSpectrumGridRange.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSpectrumGridRange.ForeColor = System.Drawing.Color.LightGray;
            this.lblSpectrumGridRange.Location = new System.Drawing.Point(5, 64);
            this.lblSpectrumGridRange.Margin = new System.Windows.Forms.Padding(0);
            this.lblSpectrumGridRange.Name = "lblSpectrumGridRange";
            this.lblSpectrumGridRange.Size = new System.Drawing.Size(51, 11);
            this.lblSpectrumGridRange.TabIndex = 114;
            this.lblSpectrumGridRange.Text = "Grid Range";
            this.lblSpectrumGridRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PeakHoldTimeLabel
            // 
            this.PeakHoldTimeLabel.AutoSize = true;
            this.PeakHoldTimeLabel.BackColor = System.Drawing.Color.Transparent;
            this.PeakHoldTimeLabel.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PeakHoldTimeLabel.ForeColor = System.Drawing.Color.LightGray;
            this.PeakHoldTimeLabel.Location = new System.Drawing.Point(170, 38);
            this.PeakHoldTimeLabel.Margin = new System.Windows.Forms.Padding(0);
            this.PeakHoldTimeLabel.Name = "PeakHoldTimeLabel";
            this.PeakHoldTimeLabel.Size = new System.Drawing.Size(72, 11);
            this.PeakHoldTimeLabel.TabIndex = 131;
            this.PeakHoldTimeLabel.Text = "Peak Hold Time";
            this.PeakHoldTimeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.BackColor = System.Drawing.Color.Transparent;
            this.label16.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.ForeColor = System.Drawing.Color.Khaki;
            this.label16.Location = new System.Drawing.Point(5, 125);
            this.label16.Margin = new System.Windows.Forms.Padding(0);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(62, 13);
            this.label16.TabIndex = 126;
            this.label16.Text = "Waterfall ~";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // AutoContrastLabel
            // 
            this.AutoContrastLabel.AutoSize = true;
            this.AutoContrastLabel.BackColor = System.Drawing.Color.Transparent;
            this.AutoContrastLabel.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AutoContrastLabel.ForeColor = System.Drawing.Color.LightGray;
            this.AutoContrastLabel.Location = new System.Drawing.Point(170, 169);
            this.AutoContrastLabel.Margin = new System.Windows.Forms.Padding(0);
            this.AutoContrastLabel.Name = "AutoContrastLabel";
            this.AutoContrastLabel.Size = new System.Drawing.Size(63, 11);
            this.AutoContrastLabel.TabIndex = 140;
            this.AutoContrastLabel.Text = "Auto Contrast";
            this.AutoContrastLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // AutoBrightnessLabel
            // 
            this.AutoBrightnessLabel.AutoSize = true;
            this.AutoBrightnessLabel.BackColor = System.Drawing.Color.Transparent;
            this.AutoBrightnessLabel.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AutoBrightnessLabel.ForeColor = System.Drawing.Color.LightGray;
            this.AutoBrightnessLabel.Location = new System.Drawing.Point(6, 169);
            this.AutoBrightnessLabel.Margin = new System.Windows.Forms.Padding(0);
            this.AutoBrightnessLabel.Name = "AutoBrightnessLabel";
            this.AutoBrightnessLabel.Size = new System.Drawing.Size(70, 11);
            this.AutoBrightnessLabel.TabIndex = 135;
            this.AutoBrightnessLabel.Text = "Auto Brightness";
            this.AutoBrightnessLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // WaterfallUpdateRatePerSecLabel
            // 
            this.WaterfallUpdateRatePerSecLabel.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.WaterfallUpdateRatePerSecLabel.AutoSize = true;
            this.WaterfallUpdateRatePerSecLabel.BackColor = System.Drawing.Color.Transparent;
            this.WaterfallUpdateRatePerSecLabel.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.WaterfallUpdateRatePerSecLabel.ForeColor = System.Drawing.Color.LightGray;
            this.WaterfallUpdateRatePerSecLabel.Location = new System.Drawing.Point(5, 141);
            this.WaterfallUpdateRatePerSecLabel.Margin = new System.Windows.Forms.Padding(0);
            this.WaterfallUpdateRatePerSecLabel.Name = "WaterfallUpdateRatePerSecLabel";
            this.WaterfallUpdateRatePerSecLabel.Size = new System.Drawing.Size(83, 11);
            this.WaterfallUpdateRatePerSecLabel.TabIndex = 134;
            this.WaterfallUpdateRatePerSecLabel.Text = "Max Update Rate: ";
            this.WaterfallUpdateRatePerSecLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // WaterfallThresholdRangeLabel
            // 
            this.WaterfallThresholdRangeLabel.AutoSize = true;
            this.WaterfallThresholdRangeLabel.BackColor = System.Drawing.Color.Transparent;
            this.WaterfallThresholdRangeLabel.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.WaterfallThresholdRangeLabel.ForeColor = System.Drawing.Color.LightGray;
            this.WaterfallThresholdRangeLabel.Location = new System.Drawing.Point(170, 141);
            this.WaterfallThresholdRangeLabel.Margin = new System.Windows.Forms.Padding(0);
            this.WaterfallThresholdRangeLabel.Name = "WaterfallThresholdRangeLabel";
            this.WaterfallThresholdRangeLabel.Size = new System.Drawing.Size(74, 11);
            this.WaterfallThresholdRangeLabel.TabIndex = 118;
            this.WaterfallThresholdRangeLabel.Text = "Threshold Range";
            this.WaterfallThresholdRangeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.ForeColor = System.Drawing.Color.LightGray;
            this.label11.Location = new System.Drawing.Point(337, 148);
            this.label11.Margin = new System.Windows.Forms.Padding(0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(36, 11);
            this.label11.TabIndex = 119;
            this.label11.Text = "Colours";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.BackColor = System.Drawing.Color.Transparent;
            this.label17.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.ForeColor = System.Drawing.Color.Khaki;
            this.label17.Location = new System.Drawing.Point(5, 22);
            this.label17.Margin = new System.Windows.Forms.Padding(0);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(75, 13);
            this.label17.TabIndex = 127;
            this.label17.Text = "PanAdapter ~";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // toolTip1
            // 
            this.toolTip1.ShowAlways = true;
            // 
            // ShowMarkersCheckBox
            // 
            this.ShowMarkersCheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.ShowMarkersCheckBox.AutoCheck = false;
            this.ShowMarkersCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.ShowMarkersCheckBox.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.ShowMarkersCheckBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ShowMarkersCheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ShowMarkersCheckBox.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.ShowMarkersCheckBox.FlatAppearance.BorderSize = 0;
            this.ShowMarkersCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ShowMarkersCheckBox.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ShowMarkersCheckBox.ForeColor = System.Drawing.Color.White;
            this.ShowMarkersCheckBox.Location = new System.Drawing.Point(413, 94);
            this.ShowMarkersCheckBox.Margin = new System.Windows.Forms.Padding(0);
            this.ShowMarkersCheckBox.Name = "ShowMarkersCheckBox";
            this.ShowMarkersCheckBox.Size = new System.Drawing.Size(81, 20);
            this.ShowMarkersCheckBox.TabIndex = 158;
            this.ShowMarkersCheckBox.TabStop = false;
            this.ShowMarkersCheckBox.Text = "User Markers";
            this.ShowMarkersCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.ShowMarkersCheckBox, "Show/Hide your own markers - not finished");
            this.ShowMarkersCheckBox.UseVisualStyleBackColor = false;
            this.ShowMarkersCheckBox.Click += new System.EventHandler(this.ShowMarkersCheckBox_Click);
            this.ShowMarkersCheckBox.CheckedChanged += new System.EventHandler(this.Button_CheckedChanged);
            // 
            // ShowPanaWidthCheckBox
            // 
            this.ShowPanaWidthCheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.ShowPanaWidthCheckBox.AutoCheck = false;
            this.ShowPanaWidthCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.ShowPanaWidthCheckBox.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.ShowPanaWidthCheckBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ShowPanaWidthCheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ShowPanaWidthCheckBox.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.ShowPanaWidthCheckBox.FlatAppearance.BorderSize = 0;
            this.ShowPanaWidthCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ShowPanaWidthCheckBox.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ShowPanaWidthCheckBox.ForeColor = System.Drawing.Color.White;
            this.ShowPanaWidthCheckBox.Location = new System.Drawing.Point(170, 94);
            this.ShowPanaWidthCheckBox.Margin = new System.Windows.Forms.Padding(0);
            this.ShowPanaWidthCheckBox.Name = "ShowPanaWidthCheckBox";
            this.ShowPanaWidthCheckBox.Size = new System.Drawing.Size(80, 20);
            this.ShowPanaWidthCheckBox.TabIndex = 156;
            this.ShowPanaWidthCheckBox.TabStop = false;
            this.ShowPanaWidthCheckBox.Text = "Width";
            this.ShowPanaWidthCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.ShowPanaWidthCheckBox, "Show/Hide the PanAdapter width");
            this.ShowPanaWidthCheckBox.UseVisualStyleBackColor = false;
            this.ShowPanaWidthCheckBox.Click += new System.EventHandler(this.ShowPanaWidthCheckBox_Click);
            this.ShowPanaWidthCheckBox.CheckedChanged += new System.EventHandler(this.Button_CheckedChanged);
            // 
            // NoiseFloorFilterCheckBox
            // 
            this.NoiseFloorFilterCheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.NoiseFloorFilterCheckBox.AutoCheck = false;
            this.NoiseFloorFilterCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.NoiseFloorFilterCheckBox.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.NoiseFloorFilterCheckBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.NoiseFloorFilterCheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.NoiseFloorFilterCheckBox.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.NoiseFloorFilterCheckBox.FlatAppearance.BorderSize = 0;
            this.NoiseFloorFilterCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.NoiseFloorFilterCheckBox.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NoiseFloorFilterCheckBox.ForeColor = System.Drawing.Color.White;
            this.NoiseFloorFilterCheckBox.Location = new System.Drawing.Point(337, 255);
            this.NoiseFloorFilterCheckBox.Margin = new System.Windows.Forms.Padding(0);
            this.NoiseFloorFilterCheckBox.Name = "NoiseFloorFilterCheckBox";
            this.NoiseFloorFilterCheckBox.Size = new System.Drawing.Size(156, 20);
            this.NoiseFloorFilterCheckBox.TabIndex = 132;
            this.NoiseFloorFilterCheckBox.TabStop = false;
            this.NoiseFloorFilterCheckBox.Text = "Noise Floor Filter";
            this.NoiseFloorFilterCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.NoiseFloorFilterCheckBox, "Add\'s a little smoothing to the Noise Floor");
            this.NoiseFloorFilterCheckBox.UseVisualStyleBackColor = false;
            this.NoiseFloorFilterCheckBox.Click += new System.EventHandler(this.NoiseFloorFilterCheckBox_Click);
            this.NoiseFloorFilterCheckBox.CheckedChanged += new System.EventHandler(this.Button_CheckedChanged);
            // 
            // GammaBoostCheckBox
            // 
            this.GammaBoostCheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.GammaBoostCheckBox.AutoCheck = false;
            this.GammaBoostCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.GammaBoostCheckBox.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.GammaBoostCheckBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.GammaBoostCheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.GammaBoostCheckBox.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.GammaBoostCheckBox.FlatAppearance.BorderSize = 0;
            this.GammaBoostCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.GammaBoostCheckBox.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GammaBoostCheckBox.ForeColor = System.Drawing.Color.White;
            this.GammaBoostCheckBox.Location = new System.Drawing.Point(74, 202);
            this.GammaBoostCheckBox.Margin = new System.Windows.Forms.Padding(0);
            this.GammaBoostCheckBox.Name = "GammaBoostCheckBox";
            this.GammaBoostCheckBox.Size = new System.Drawing.Size(98, 20);
            this.GammaBoostCheckBox.TabIndex = 160;
            this.GammaBoostCheckBox.TabStop = false;
            this.GammaBoostCheckBox.Text = "Gamma Boost";
            this.GammaBoostCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.GammaBoostCheckBox, "Increases the Gamma on the Waterfall ..\r\nbrings out the lower level signals a lit" +
        "tle (display only)");
            this.GammaBoostCheckBox.UseVisualStyleBackColor = false;
            this.GammaBoostCheckBox.Click += new System.EventHandler(this.GammaBoostCheckBox_Click);
            this.GammaBoostCheckBox.CheckedChanged += new System.EventHandler(this.Button_CheckedChanged);
            // 
            // ShowOtherRxsCheckBox
            // 
            this.ShowOtherRxsCheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.ShowOtherRxsCheckBox.AutoCheck = false;
            this.ShowOtherRxsCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.ShowOtherRxsCheckBox.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.ShowOtherRxsCheckBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ShowOtherRxsCheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ShowOtherRxsCheckBox.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.ShowOtherRxsCheckBox.FlatAppearance.BorderSize = 0;
            this.ShowOtherRxsCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ShowOtherRxsCheckBox.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ShowOtherRxsCheckBox.ForeColor = System.Drawing.Color.White;
            this.ShowOtherRxsCheckBox.Location = new System.Drawing.Point(251, 94);
            this.ShowOtherRxsCheckBox.Margin = new System.Windows.Forms.Padding(0);
            this.ShowOtherRxsCheckBox.Name = "ShowOtherRxsCheckBox";
            this.ShowOtherRxsCheckBox.Size = new System.Drawing.Size(80, 20);
            this.ShowOtherRxsCheckBox.TabIndex = 144;
            this.ShowOtherRxsCheckBox.TabStop = false;
            this.ShowOtherRxsCheckBox.Text = "Show All Rx\'s";
            this.ShowOtherRxsCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.ShowOtherRxsCheckBox, "Show/Hide the other VFO\'s ..\r\nIF they are within the current\r\nPanAdapter frequen" +
        "cy range");
            this.ShowOtherRxsCheckBox.UseVisualStyleBackColor = false;
            this.ShowOtherRxsCheckBox.Click += new System.EventHandler(this.ShowOtherRxsCheckBox_Click);
            this.ShowOtherRxsCheckBox.CheckedChanged += new System.EventHandler(this.Button_CheckedChanged);
            // 
            // ShowBandMarkersCheckBox
            // 
            this.ShowBandMarkersCheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.ShowBandMarkersCheckBox.AutoCheck = false;
            this.ShowBandMarkersCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.ShowBandMarkersCheckBox.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.ShowBandMarkersCheckBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ShowBandMarkersCheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ShowBandMarkersCheckBox.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.ShowBandMarkersCheckBox.FlatAppearance.BorderSize = 0;
            this.ShowBandMarkersCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ShowBandMarkersCheckBox.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ShowBandMarkersCheckBox.ForeColor = System.Drawing.Color.White;
            this.ShowBandMarkersCheckBox.Location = new System.Drawing.Point(332, 94);
            this.ShowBandMarkersCheckBox.Margin = new System.Windows.Forms.Padding(0);
            this.ShowBandMarkersCheckBox.Name = "ShowBandMarkersCheckBox";
            this.ShowBandMarkersCheckBox.Size = new System.Drawing.Size(80, 20);
            this.ShowBandMarkersCheckBox.TabIndex = 143;
            this.ShowBandMarkersCheckBox.TabStop = false;
            this.ShowBandMarkersCheckBox.Text = "Band Markers";
            this.ShowBandMarkersCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.ShowBandMarkersCheckBox, "Show/Hide the various band markers\r\nthat are listed in the \'BandRanges.txt\' file");
            this.ShowBandMarkersCheckBox.UseVisualStyleBackColor = false;
            this.ShowBandMarkersCheckBox.Click += new System.EventHandler(this.ShowBandMarkersCheckBox_Click);
            this.ShowBandMarkersCheckBox.CheckedChanged += new System.EventHandler(this.Button_CheckedChanged);
            // 
            // ShadedBackGroundCheckBox
            // 
            this.ShadedBackGroundCheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.ShadedBackGroundCheckBox.AutoCheck = false;
            this.ShadedBackGroundCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.ShadedBackGroundCheckBox.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.ShadedBackGroundCheckBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ShadedBackGroundCheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ShadedBackGroundCheckBox.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.ShadedBackGroundCheckBox.FlatAppearance.BorderSize = 0;
            this.ShadedBackGroundCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ShadedBackGroundCheckBox.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ShadedBackGroundCheckBox.ForeColor = System.Drawing.Color.White;
            this.ShadedBackGroundCheckBox.Location = new System.Drawing.Point(8, 94);
            this.ShadedBackGroundCheckBox.Margin = new System.Windows.Forms.Padding(0);
            this.ShadedBackGroundCheckBox.Name = "ShadedBackGroundCheckBox";
            this.ShadedBackGroundCheckBox.Size = new System.Drawing.Size(80, 20);
            this.ShadedBackGroundCheckBox.TabIndex = 117;
            this.ShadedBackGroundCheckBox.TabStop = false;
            this.ShadedBackGroundCheckBox.Text = "BackGround";
            this.ShadedBackGroundCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.ShadedBackGroundCheckBox, "PanAdapter background Image");
            this.ShadedBackGroundCheckBox.UseVisualStyleBackColor = false;
            this.ShadedBackGroundCheckBox.Click += new System.EventHandler(this.ShadedBackGroundCheckBox_Click);
            this.ShadedBackGroundCheckBox.CheckedChanged += new System.EventHandler(this.Button_CheckedChanged);
            // 
            // PeakHoldCheckBox
            // 
            this.PeakHoldCheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.PeakHoldCheckBox.AutoCheck = false;
            this.PeakHoldCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.PeakHoldCheckBox.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.PeakHoldCheckBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PeakHoldCheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PeakHoldCheckBox.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.PeakHoldCheckBox.FlatAppearance.BorderSize = 0;
            this.PeakHoldCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.PeakHoldCheckBox.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PeakHoldCheckBox.ForeColor = System.Drawing.Color.White;
            this.PeakHoldCheckBox.Location = new System.Drawing.Point(339, 42);
            this.PeakHoldCheckBox.Margin = new System.Windows.Forms.Padding(0);
            this.PeakHoldCheckBox.Name = "PeakHoldCheckBox";
            this.PeakHoldCheckBox.Size = new System.Drawing.Size(88, 20);
            this.PeakHoldCheckBox.TabIndex = 128;
            this.PeakHoldCheckBox.TabStop = false;
            this.PeakHoldCheckBox.Text = "Peak Hold";
            this.PeakHoldCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.PeakHoldCheckBox, "Show/Hide the PanAdapter Peak Hold line");
            this.PeakHoldCheckBox.UseVisualStyleBackColor = false;
            this.PeakHoldCheckBox.Click += new System.EventHandler(this.PeakHoldCheckBox_Click);
            this.PeakHoldCheckBox.CheckedChanged += new System.EventHandler(this.Button_CheckedChanged);
            // 
            // AASpecLineCheckBox
            // 
            this.AASpecLineCheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.AASpecLineCheckBox.AutoCheck = false;
            this.AASpecLineCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.AASpecLineCheckBox.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.AASpecLineCheckBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.AASpecLineCheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.AASpecLineCheckBox.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.AASpecLineCheckBox.FlatAppearance.BorderSize = 0;
            this.AASpecLineCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.AASpecLineCheckBox.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AASpecLineCheckBox.ForeColor = System.Drawing.Color.White;
            this.AASpecLineCheckBox.Location = new System.Drawing.Point(89, 94);
            this.AASpecLineCheckBox.Margin = new System.Windows.Forms.Padding(0);
            this.AASpecLineCheckBox.Name = "AASpecLineCheckBox";
            this.AASpecLineCheckBox.Size = new System.Drawing.Size(80, 20);
            this.AASpecLineCheckBox.TabIndex = 142;
            this.AASpecLineCheckBox.TabStop = false;
            this.AASpecLineCheckBox.Text = "AntiAlias";
            this.AASpecLineCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.AASpecLineCheckBox, "Watch the Spectrum Line as you toggle\r\nthis setting to find out what this does");
            this.AASpecLineCheckBox.UseVisualStyleBackColor = false;
            this.AASpecLineCheckBox.Click += new System.EventHandler(this.AASpecLineCheckBox_Click);
            this.AASpecLineCheckBox.CheckedChanged += new System.EventHandler(this.Button_CheckedChanged);
            // 
            // ShowNoiseFloorCheckBox
            // 
            this.ShowNoiseFloorCheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.ShowNoiseFloorCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.ShowNoiseFloorCheckBox.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.ShowNoiseFloorCheckBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ShowNoiseFloorCheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ShowNoiseFloorCheckBox.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.ShowNoiseFloorCheckBox.FlatAppearance.BorderSize = 0;
            this.ShowNoiseFloorCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ShowNoiseFloorCheckBox.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ShowNoiseFloorCheckBox.ForeColor = System.Drawing.Color.White;
            this.ShowNoiseFloorCheckBox.Location = new System.Drawing.Point(337, 234);
            this.ShowNoiseFloorCheckBox.Margin = new System.Windows.Forms.Padding(0);
            this.ShowNoiseFloorCheckBox.Name = "ShowNoiseFloorCheckBox";
            this.ShowNoiseFloorCheckBox.Size = new System.Drawing.Size(156, 20);
            this.ShowNoiseFloorCheckBox.TabIndex = 133;
            this.ShowNoiseFloorCheckBox.TabStop = false;
            this.ShowNoiseFloorCheckBox.Text = "Show Noise Floor (test)";
            this.ShowNoiseFloorCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.ShowNoiseFloorCheckBox, "This was only added for testing the Noise Floor detection code");
            this.ShowNoiseFloorCheckBox.UseVisualStyleBackColor = false;
            this.ShowNoiseFloorCheckBox.Click += new System.EventHandler(this.ShowNoiseFloorCheckBox_Click);
            this.ShowNoiseFloorCheckBox.CheckedChanged += new System.EventHandler(this.Button_CheckedChanged);
            // 
            // AutoThresholdCheckBox
            // 
            this.AutoThresholdCheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.AutoThresholdCheckBox.AutoCheck = false;
            this.AutoThresholdCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.AutoThresholdCheckBox.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.AutoThresholdCheckBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.AutoThresholdCheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.AutoThresholdCheckBox.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.AutoThresholdCheckBox.FlatAppearance.BorderSize = 0;
            this.AutoThresholdCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.AutoThresholdCheckBox.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AutoThresholdCheckBox.ForeColor = System.Drawing.Color.White;
            this.AutoThresholdCheckBox.Location = new System.Drawing.Point(8, 202);
            this.AutoThresholdCheckBox.Margin = new System.Windows.Forms.Padding(0);
            this.AutoThresholdCheckBox.Name = "AutoThresholdCheckBox";
            this.AutoThresholdCheckBox.Size = new System.Drawing.Size(57, 20);
            this.AutoThresholdCheckBox.TabIndex = 130;
            this.AutoThresholdCheckBox.TabStop = false;
            this.AutoThresholdCheckBox.Text = "Auto";
            this.AutoThresholdCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.AutoThresholdCheckBox, "Automatically tries to keep the WaterFall at a readable level");
            this.AutoThresholdCheckBox.UseVisualStyleBackColor = false;
            this.AutoThresholdCheckBox.Click += new System.EventHandler(this.AutoThresholdCheckBox_Click);
            this.AutoThresholdCheckBox.CheckedChanged += new System.EventHandler(this.Button_CheckedChanged);
            // 
            // ColourScaleDefaultButton
            // 
            this.ColourScaleDefaultButton.BackColor = System.Drawing.Color.Transparent;
            this.ColourScaleDefaultButton.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.ColourScaleDefaultButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ColourScaleDefaultButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ColourScaleDefaultButton.FlatAppearance.BorderSize = 0;
            this.ColourScaleDefaultButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ColourScaleDefaultButton.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ColourScaleDefaultButton.ForeColor = System.Drawing.Color.White;
            this.ColourScaleDefaultButton.Location = new System.Drawing.Point(337, 203);
            this.ColourScaleDefaultButton.Margin = new System.Windows.Forms.Padding(0);
            this.ColourScaleDefaultButton.Name = "ColourScaleDefaultButton";
            this.ColourScaleDefaultButton.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ColourScaleDefaultButton.Size = new System.Drawing.Size(65, 20);
            this.ColourScaleDefaultButton.TabIndex = 171;
            this.ColourScaleDefaultButton.TabStop = false;
            this.ColourScaleDefaultButton.Text = "Default";
            this.toolTip1.SetToolTip(this.ColourScaleDefaultButton, "Center the Spectrum onto the Rx VFO");
            this.ColourScaleDefaultButton.UseVisualStyleBackColor = false;
            this.ColourScaleDefaultButton.Click += new System.EventHandler(this.ColourScaleDefaultButton_Click);
            this.ColourScaleDefaultButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Button_MouseDown);
            this.ColourScaleDefaultButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Button_MouseUp);
            // 
            // cbDateTimeMode
            // 
            this.cbDateTimeMode.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbDateTimeMode.BackColor = System.Drawing.Color.Transparent;
            this.cbDateTimeMode.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.cbDateTimeMode.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cbDateTimeMode.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbDateTimeMode.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.cbDateTimeMode.FlatAppearance.BorderSize = 0;
            this.cbDateTimeMode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbDateTimeMode.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbDateTimeMode.ForeColor = System.Drawing.Color.White;
            this.cbDateTimeMode.Location = new System.Drawing.Point(445, 313);
            this.cbDateTimeMode.Margin = new System.Windows.Forms.Padding(0);
            this.cbDateTimeMode.Name = "cbDateTimeMode";
            this.cbDateTimeMode.Size = new System.Drawing.Size(47, 20);
            this.cbDateTimeMode.TabIndex = 174;
            this.cbDateTimeMode.TabStop = false;
            this.cbDateTimeMode.Text = "LOC";
            this.cbDateTimeMode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.cbDateTimeMode, "Show Local Time or Universal Time in the status bar");
            this.cbDateTimeMode.UseVisualStyleBackColor = false;
            this.cbDateTimeMode.Click += new System.EventHandler(this.cbDateTimeMode_Click);
            this.cbDateTimeMode.CheckedChanged += new System.EventHandler(this.Button_CheckedChanged);
            // 
            // SpectrumAverageCountLabel
            // 
            this.SpectrumAverageCountLabel.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.SpectrumAverageCountLabel.AutoSize = true;
            this.SpectrumAverageCountLabel.BackColor = System.Drawing.Color.Transparent;
            this.SpectrumAverageCountLabel.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SpectrumAverageCountLabel.ForeColor = System.Drawing.Color.LightGray;
            this.SpectrumAverageCountLabel.Location = new System.Drawing.Point(170, 231);
            this.SpectrumAverageCountLabel.Margin = new System.Windows.Forms.Padding(0);
            this.SpectrumAverageCountLabel.Name = "SpectrumAverageCountLabel";
            this.SpectrumAverageCountLabel.Size = new System.Drawing.Size(75, 11);
            this.SpectrumAverageCountLabel.TabIndex = 168;
            this.SpectrumAverageCountLabel.Text = "Average Count: ";
            this.SpectrumAverageCountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pbSpectrumAverageCountSlider
            // 
            this.pbSpectrumAverageCountSlider.BackColor = System.Drawing.Color.Transparent;
            this.pbSpectrumAverageCountSlider.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pbSpectrumAverageCountSlider.Cursor = System.Windows.Forms.Cursors.Default;
            this.pbSpectrumAverageCountSlider.Location = new System.Drawing.Point(173, 245);
            this.pbSpectrumAverageCountSlider.Margin = new System.Windows.Forms.Padding(0);
            this.pbSpectrumAverageCountSlider.Name = "pbSpectrumAverageCountSlider";
            this.pbSpectrumAverageCountSlider.Size = new System.Drawing.Size(154, 10);
            this.pbSpectrumAverageCountSlider.TabIndex = 169;
            this.pbSpectrumAverageCountSlider.TabStop = false;
            this.pbSpectrumAverageCountSlider.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbSpectrumAverageCountSlider_MouseMove);
            this.pbSpectrumAverageCountSlider.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbSpectrumAverageCountSlider_MouseDown);
            this.pbSpectrumAverageCountSlider.Paint += new System.Windows.Forms.PaintEventHandler(this.pbSpectrumAverageCountSlider_Paint);
            this.pbSpectrumAverageCountSlider.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbSpectrumAverageCountSlider_MouseUp);
            // 
            // ColourScaleCheckBox6
            // 
            this.ColourScaleCheckBox6.Appearance = System.Windows.Forms.Appearance.Button;
            this.ColourScaleCheckBox6.AutoCheck = false;
            this.ColourScaleCheckBox6.BackColor = System.Drawing.Color.Transparent;
            this.ColourScaleCheckBox6.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.ColourScaleCheckBox6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ColourScaleCheckBox6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ColourScaleCheckBox6.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.ColourScaleCheckBox6.FlatAppearance.BorderSize = 0;
            this.ColourScaleCheckBox6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ColourScaleCheckBox6.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ColourScaleCheckBox6.ForeColor = System.Drawing.Color.White;
            this.ColourScaleCheckBox6.Location = new System.Drawing.Point(381, 183);
            this.ColourScaleCheckBox6.Margin = new System.Windows.Forms.Padding(0);
            this.ColourScaleCheckBox6.Name = "ColourScaleCheckBox6";
            this.ColourScaleCheckBox6.Size = new System.Drawing.Size(21, 20);
            this.ColourScaleCheckBox6.TabIndex = 167;
            this.ColourScaleCheckBox6.TabStop = false;
            this.ColourScaleCheckBox6.Text = "6";
            this.ColourScaleCheckBox6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ColourScaleCheckBox6.UseVisualStyleBackColor = false;
            this.ColourScaleCheckBox6.Click += new System.EventHandler(this.ColourScaleCheckBox_Click);
            this.ColourScaleCheckBox6.CheckedChanged += new System.EventHandler(this.Button_CheckedChanged);
            // 
            // ColourScaleCheckBox5
            // 
            this.ColourScaleCheckBox5.Appearance = System.Windows.Forms.Appearance.Button;
            this.ColourScaleCheckBox5.AutoCheck = false;
            this.ColourScaleCheckBox5.BackColor = System.Drawing.Color.Transparent;
            this.ColourScaleCheckBox5.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.ColourScaleCheckBox5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ColourScaleCheckBox5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ColourScaleCheckBox5.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.ColourScaleCheckBox5.FlatAppearance.BorderSize = 0;
            this.ColourScaleCheckBox5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ColourScaleCheckBox5.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ColourScaleCheckBox5.ForeColor = System.Drawing.Color.White;
            this.ColourScaleCheckBox5.Location = new System.Drawing.Point(359, 183);
            this.ColourScaleCheckBox5.Margin = new System.Windows.Forms.Padding(0);
            this.ColourScaleCheckBox5.Name = "ColourScaleCheckBox5";
            this.ColourScaleCheckBox5.Size = new System.Drawing.Size(21, 20);
            this.ColourScaleCheckBox5.TabIndex = 166;
            this.ColourScaleCheckBox5.TabStop = false;
            this.ColourScaleCheckBox5.Text = "5";
            this.ColourScaleCheckBox5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ColourScaleCheckBox5.UseVisualStyleBackColor = false;
            this.ColourScaleCheckBox5.Click += new System.EventHandler(this.ColourScaleCheckBox_Click);
            this.ColourScaleCheckBox5.CheckedChanged += new System.EventHandler(this.Button_CheckedChanged);
            // 
            // ColourScaleCheckBox4
            // 
            this.ColourScaleCheckBox4.Appearance = System.Windows.Forms.Appearance.Button;
            this.ColourScaleCheckBox4.AutoCheck = false;
            this.ColourScaleCheckBox4.BackColor = System.Drawing.Color.Transparent;
            this.ColourScaleCheckBox4.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.ColourScaleCheckBox4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ColourScaleCheckBox4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ColourScaleCheckBox4.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.ColourScaleCheckBox4.FlatAppearance.BorderSize = 0;
            this.ColourScaleCheckBox4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ColourScaleCheckBox4.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ColourScaleCheckBox4.ForeColor = System.Drawing.Color.White;
            this.ColourScaleCheckBox4.Location = new System.Drawing.Point(337, 183);
            this.ColourScaleCheckBox4.Margin = new System.Windows.Forms.Padding(0);
            this.ColourScaleCheckBox4.Name = "ColourScaleCheckBox4";
            this.ColourScaleCheckBox4.Size = new System.Drawing.Size(21, 20);
            this.ColourScaleCheckBox4.TabIndex = 165;
            this.ColourScaleCheckBox4.TabStop = false;
            this.ColourScaleCheckBox4.Text = "4";
            this.ColourScaleCheckBox4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ColourScaleCheckBox4.UseVisualStyleBackColor = false;
            this.ColourScaleCheckBox4.Click += new System.EventHandler(this.ColourScaleCheckBox_Click);
            this.ColourScaleCheckBox4.CheckedChanged += new System.EventHandler(this.Button_CheckedChanged);
            // 
            // ColourScaleCheckBox3
            // 
            this.ColourScaleCheckBox3.Appearance = System.Windows.Forms.Appearance.Button;
            this.ColourScaleCheckBox3.AutoCheck = false;
            this.ColourScaleCheckBox3.BackColor = System.Drawing.Color.Transparent;
            this.ColourScaleCheckBox3.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.ColourScaleCheckBox3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ColourScaleCheckBox3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ColourScaleCheckBox3.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.ColourScaleCheckBox3.FlatAppearance.BorderSize = 0;
            this.ColourScaleCheckBox3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ColourScaleCheckBox3.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ColourScaleCheckBox3.ForeColor = System.Drawing.Color.White;
            this.ColourScaleCheckBox3.Location = new System.Drawing.Point(381, 163);
            this.ColourScaleCheckBox3.Margin = new System.Windows.Forms.Padding(0);
            this.ColourScaleCheckBox3.Name = "ColourScaleCheckBox3";
            this.ColourScaleCheckBox3.Size = new System.Drawing.Size(21, 20);
            this.ColourScaleCheckBox3.TabIndex = 164;
            this.ColourScaleCheckBox3.TabStop = false;
            this.ColourScaleCheckBox3.Text = "3";
            this.ColourScaleCheckBox3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ColourScaleCheckBox3.UseVisualStyleBackColor = false;
            this.ColourScaleCheckBox3.Click += new System.EventHandler(this.ColourScaleCheckBox_Click);
            this.ColourScaleCheckBox3.CheckedChanged += new System.EventHandler(this.Button_CheckedChanged);
            // 
            // ColourScaleCheckBox2
            // 
            this.ColourScaleCheckBox2.Appearance = System.Windows.Forms.Appearance.Button;
            this.ColourScaleCheckBox2.AutoCheck = false;
            this.ColourScaleCheckBox2.BackColor = System.Drawing.Color.Transparent;
            this.ColourScaleCheckBox2.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.ColourScaleCheckBox2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ColourScaleCheckBox2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ColourScaleCheckBox2.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.ColourScaleCheckBox2.FlatAppearance.BorderSize = 0;
            this.ColourScaleCheckBox2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ColourScaleCheckBox2.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ColourScaleCheckBox2.ForeColor = System.Drawing.Color.White;
            this.ColourScaleCheckBox2.Location = new System.Drawing.Point(359, 163);
            this.ColourScaleCheckBox2.Margin = new System.Windows.Forms.Padding(0);
            this.ColourScaleCheckBox2.Name = "ColourScaleCheckBox2";
            this.ColourScaleCheckBox2.Size = new System.Drawing.Size(21, 20);
            this.ColourScaleCheckBox2.TabIndex = 163;
            this.ColourScaleCheckBox2.TabStop = false;
            this.ColourScaleCheckBox2.Text = "2";
            this.ColourScaleCheckBox2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ColourScaleCheckBox2.UseVisualStyleBackColor = false;
            this.ColourScaleCheckBox2.Click += new System.EventHandler(this.ColourScaleCheckBox_Click);
            this.ColourScaleCheckBox2.CheckedChanged += new System.EventHandler(this.Button_CheckedChanged);
            // 
            // ColourScaleCheckBox1
            // 
            this.ColourScaleCheckBox1.Appearance = System.Windows.Forms.Appearance.Button;
            this.ColourScaleCheckBox1.AutoCheck = false;
            this.ColourScaleCheckBox1.BackColor = System.Drawing.Color.Transparent;
            this.ColourScaleCheckBox1.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.ColourScaleCheckBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ColourScaleCheckBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ColourScaleCheckBox1.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.ColourScaleCheckBox1.FlatAppearance.BorderSize = 0;
            this.ColourScaleCheckBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ColourScaleCheckBox1.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ColourScaleCheckBox1.ForeColor = System.Drawing.Color.White;
            this.ColourScaleCheckBox1.Location = new System.Drawing.Point(337, 163);
            this.ColourScaleCheckBox1.Margin = new System.Windows.Forms.Padding(0);
            this.ColourScaleCheckBox1.Name = "ColourScaleCheckBox1";
            this.ColourScaleCheckBox1.Size = new System.Drawing.Size(21, 20);
            this.ColourScaleCheckBox1.TabIndex = 162;
            this.ColourScaleCheckBox1.TabStop = false;
            this.ColourScaleCheckBox1.Text = "1";
            this.ColourScaleCheckBox1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ColourScaleCheckBox1.UseVisualStyleBackColor = false;
            this.ColourScaleCheckBox1.Click += new System.EventHandler(this.ColourScaleCheckBox_Click);
            this.ColourScaleCheckBox1.CheckedChanged += new System.EventHandler(this.Button_CheckedChanged);
            // 
            // pbTitleBar
            // 
            this.pbTitleBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pbTitleBar.BackgroundImage = global::SDRMAXII.Properties.Resources.TitleBar;
            this.pbTitleBar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pbTitleBar.Location = new System.Drawing.Point(0, 0);
            this.pbTitleBar.Margin = new System.Windows.Forms.Padding(0);
            this.pbTitleBar.Name = "pbTitleBar";
            this.pbTitleBar.Size = new System.Drawing.Size(504, 16);
            this.pbTitleBar.TabIndex = 161;
            this.pbTitleBar.TabStop = false;
            this.pbTitleBar.MouseLeave += new System.EventHandler(this.pbTitleBar_MouseLeave);
            this.pbTitleBar.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbTitleBar_MouseMove);
            this.pbTitleBar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbTitleBar_MouseDown);
            this.pbTitleBar.Paint += new System.Windows.Forms.PaintEventHandler(this.pbTitleBar_Paint);
            this.pbTitleBar.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbTitleBar_MouseUp);
            // 
            // pbMeterUpdateRateSlider
            // 
            this.pbMeterUpdateRateSlider.BackColor = System.Drawing.Color.Transparent;
            this.pbMeterUpdateRateSlider.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pbMeterUpdateRateSlider.Cursor = System.Windows.Forms.Cursors.Default;
            this.pbMeterUpdateRateSlider.Location = new System.Drawing.Point(8, 323);
            this.pbMeterUpdateRateSlider.Margin = new System.Windows.Forms.Padding(0);
            this.pbMeterUpdateRateSlider.Name = "pbMeterUpdateRateSlider";
            this.pbMeterUpdateRateSlider.Size = new System.Drawing.Size(154, 10);
            this.pbMeterUpdateRateSlider.TabIndex = 147;
            this.pbMeterUpdateRateSlider.TabStop = false;
            this.pbMeterUpdateRateSlider.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbMeterUpdateRateSlider_MouseMove);
            this.pbMeterUpdateRateSlider.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbMeterUpdateRateSlider_MouseDown);
            this.pbMeterUpdateRateSlider.Paint += new System.Windows.Forms.PaintEventHandler(this.pbMeterUpdateRateSlider_Paint);
            this.pbMeterUpdateRateSlider.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbMeterUpdateRateSlider_MouseUp);
            // 
            // pbSpectrumGridRangeSlider
            // 
            this.pbSpectrumGridRangeSlider.BackColor = System.Drawing.Color.Transparent;
            this.pbSpectrumGridRangeSlider.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pbSpectrumGridRangeSlider.Cursor = System.Windows.Forms.Cursors.Default;
            this.pbSpectrumGridRangeSlider.Location = new System.Drawing.Point(8, 78);
            this.pbSpectrumGridRangeSlider.Margin = new System.Windows.Forms.Padding(0);
            this.pbSpectrumGridRangeSlider.Name = "pbSpectrumGridRangeSlider";
            this.pbSpectrumGridRangeSlider.Size = new System.Drawing.Size(154, 10);
            this.pbSpectrumGridRangeSlider.TabIndex = 153;
            this.pbSpectrumGridRangeSlider.TabStop = false;
            this.pbSpectrumGridRangeSlider.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbSpectrumGridRangeSlider_MouseMove);
            this.pbSpectrumGridRangeSlider.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbSpectrumGridRangeSlider_MouseDown);
            this.pbSpectrumGridRangeSlider.Paint += new System.Windows.Forms.PaintEventHandler(this.pbSpectrumGridRangeSlider_Paint);
            this.pbSpectrumGridRangeSlider.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbSpectrumGridRangeSlider_MouseUp);
            // 
            // pbSpectrumGridStepSizeSlider
            // 
            this.pbSpectrumGridStepSizeSlider.BackColor = System.Drawing.Color.Transparent;
            this.pbSpectrumGridStepSizeSlider.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pbSpectrumGridStepSizeSlider.Cursor = System.Windows.Forms.Cursors.Default;
            this.pbSpectrumGridStepSizeSlider.Location = new System.Drawing.Point(173, 78);
            this.pbSpectrumGridStepSizeSlider.Margin = new System.Windows.Forms.Padding(0);
            this.pbSpectrumGridStepSizeSlider.Name = "pbSpectrumGridStepSizeSlider";
            this.pbSpectrumGridStepSizeSlider.Size = new System.Drawing.Size(154, 10);
            this.pbSpectrumGridStepSizeSlider.TabIndex = 152;
            this.pbSpectrumGridStepSizeSlider.TabStop = false;
            this.pbSpectrumGridStepSizeSlider.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbSpectrumGridStepSizeSlider_MouseMove);
            this.pbSpectrumGridStepSizeSlider.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbSpectrumGridStepSizeSlider_MouseDown);
            this.pbSpectrumGridStepSizeSlider.Paint += new System.Windows.Forms.PaintEventHandler(this.pbSpectrumGridStepSizeSlider_Paint);
            this.pbSpectrumGridStepSizeSlider.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbSpectrumGridStepSizeSlider_MouseUp);
            // 
            // pbSpectrumSmoothingSlider
            // 
            this.pbSpectrumSmoothingSlider.BackColor = System.Drawing.Color.Transparent;
            this.pbSpectrumSmoothingSlider.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pbSpectrumSmoothingSlider.Cursor = System.Windows.Forms.Cursors.Default;
            this.pbSpectrumSmoothingSlider.Location = new System.Drawing.Point(222, 265);
            this.pbSpectrumSmoothingSlider.Margin = new System.Windows.Forms.Padding(0);
            this.pbSpectrumSmoothingSlider.Name = "pbSpectrumSmoothingSlider";
            this.pbSpectrumSmoothingSlider.Size = new System.Drawing.Size(77, 10);
            this.pbSpectrumSmoothingSlider.TabIndex = 150;
            this.pbSpectrumSmoothingSlider.TabStop = false;
            this.pbSpectrumSmoothingSlider.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbSpectrumSmoothingSlider_MouseMove);
            this.pbSpectrumSmoothingSlider.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbSpectrumSmoothingSlider_MouseDown);
            this.pbSpectrumSmoothingSlider.Paint += new System.Windows.Forms.PaintEventHandler(this.pbSpectrumSmoothingSlider_Paint);
            this.pbSpectrumSmoothingSlider.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbSpectrumSmoothingSlider_MouseUp);
            // 
            // pbPeakHoldTimeSlider
            // 
            this.pbPeakHoldTimeSlider.BackColor = System.Drawing.Color.Transparent;
            this.pbPeakHoldTimeSlider.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pbPeakHoldTimeSlider.Cursor = System.Windows.Forms.Cursors.Default;
            this.pbPeakHoldTimeSlider.Location = new System.Drawing.Point(173, 52);
            this.pbPeakHoldTimeSlider.Margin = new System.Windows.Forms.Padding(0);
            this.pbPeakHoldTimeSlider.Name = "pbPeakHoldTimeSlider";
            this.pbPeakHoldTimeSlider.Size = new System.Drawing.Size(154, 10);
            this.pbPeakHoldTimeSlider.TabIndex = 151;
            this.pbPeakHoldTimeSlider.TabStop = false;
            this.pbPeakHoldTimeSlider.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbPeakHoldTimeSlider_MouseMove);
            this.pbPeakHoldTimeSlider.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbPeakHoldTimeSlider_MouseDown);
            this.pbPeakHoldTimeSlider.Paint += new System.Windows.Forms.PaintEventHandler(this.pbPeakHoldTimeSlider_Paint);
            this.pbPeakHoldTimeSlider.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbPeakHoldTimeSlider_MouseUp);
            // 
            // pbPanaGridContrastSlider
            // 
            this.pbPanaGridContrastSlider.BackColor = System.Drawing.Color.Transparent;
            this.pbPanaGridContrastSlider.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pbPanaGridContrastSlider.Cursor = System.Windows.Forms.Cursors.Default;
            this.pbPanaGridContrastSlider.Location = new System.Drawing.Point(339, 78);
            this.pbPanaGridContrastSlider.Margin = new System.Windows.Forms.Padding(0);
            this.pbPanaGridContrastSlider.Name = "pbPanaGridContrastSlider";
            this.pbPanaGridContrastSlider.Size = new System.Drawing.Size(154, 10);
            this.pbPanaGridContrastSlider.TabIndex = 149;
            this.pbPanaGridContrastSlider.TabStop = false;
            this.pbPanaGridContrastSlider.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbPanaGridContrastSlider_MouseMove);
            this.pbPanaGridContrastSlider.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbPanaGridContrastSlider_MouseDown);
            this.pbPanaGridContrastSlider.Paint += new System.Windows.Forms.PaintEventHandler(this.pbPanaGridContrastSlider_Paint);
            this.pbPanaGridContrastSlider.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbPanaGridContrastSlider_MouseUp);
            // 
            // pbSpectrumUpdateRateSlider
            // 
            this.pbSpectrumUpdateRateSlider.BackColor = System.Drawing.Color.Transparent;
            this.pbSpectrumUpdateRateSlider.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pbSpectrumUpdateRateSlider.Cursor = System.Windows.Forms.Cursors.Default;
            this.pbSpectrumUpdateRateSlider.Location = new System.Drawing.Point(8, 52);
            this.pbSpectrumUpdateRateSlider.Margin = new System.Windows.Forms.Padding(0);
            this.pbSpectrumUpdateRateSlider.Name = "pbSpectrumUpdateRateSlider";
            this.pbSpectrumUpdateRateSlider.Size = new System.Drawing.Size(154, 10);
            this.pbSpectrumUpdateRateSlider.TabIndex = 146;
            this.pbSpectrumUpdateRateSlider.TabStop = false;
            this.pbSpectrumUpdateRateSlider.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbSpectrumUpdateRateSlider_MouseMove);
            this.pbSpectrumUpdateRateSlider.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbSpectrumUpdateRateSlider_MouseDown);
            this.pbSpectrumUpdateRateSlider.Paint += new System.Windows.Forms.PaintEventHandler(this.pbSpectrumUpdateRateSlider_Paint);
            this.pbSpectrumUpdateRateSlider.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbSpectrumUpdateRateSlider_MouseUp);
            // 
            // pbZoomSlider
            // 
            this.pbZoomSlider.BackColor = System.Drawing.Color.Transparent;
            this.pbZoomSlider.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pbZoomSlider.Cursor = System.Windows.Forms.Cursors.Default;
            this.pbZoomSlider.Location = new System.Drawing.Point(8, 265);
            this.pbZoomSlider.Margin = new System.Windows.Forms.Padding(0);
            this.pbZoomSlider.Name = "pbZoomSlider";
            this.pbZoomSlider.Size = new System.Drawing.Size(154, 10);
            this.pbZoomSlider.TabIndex = 148;
            this.pbZoomSlider.TabStop = false;
            this.pbZoomSlider.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbZoomSlider_MouseMove);
            this.pbZoomSlider.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbZoomSlider_MouseDown);
            this.pbZoomSlider.Paint += new System.Windows.Forms.PaintEventHandler(this.pbZoomSlider_Paint);
            this.pbZoomSlider.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbZoomSlider_MouseUp);
            // 
            // DisplaySmoothingCheckBox
            // 
            this.DisplaySmoothingCheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.DisplaySmoothingCheckBox.AutoCheck = false;
            this.DisplaySmoothingCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.DisplaySmoothingCheckBox.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.DisplaySmoothingCheckBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.DisplaySmoothingCheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.DisplaySmoothingCheckBox.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.DisplaySmoothingCheckBox.FlatAppearance.BorderSize = 0;
            this.DisplaySmoothingCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.DisplaySmoothingCheckBox.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DisplaySmoothingCheckBox.ForeColor = System.Drawing.Color.White;
            this.DisplaySmoothingCheckBox.Location = new System.Drawing.Point(173, 255);
            this.DisplaySmoothingCheckBox.Margin = new System.Windows.Forms.Padding(0);
            this.DisplaySmoothingCheckBox.Name = "DisplaySmoothingCheckBox";
            this.DisplaySmoothingCheckBox.Size = new System.Drawing.Size(46, 20);
            this.DisplaySmoothingCheckBox.TabIndex = 113;
            this.DisplaySmoothingCheckBox.TabStop = false;
            this.DisplaySmoothingCheckBox.Text = "AVG";
            this.DisplaySmoothingCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.DisplaySmoothingCheckBox.UseVisualStyleBackColor = false;
            this.DisplaySmoothingCheckBox.Click += new System.EventHandler(this.DisplaySmoothingCheckBox_Click);
            this.DisplaySmoothingCheckBox.CheckedChanged += new System.EventHandler(this.Button_CheckedChanged);
            // 
            // pbWaterfallMaxUpdateRatePerSecSlider
            // 
            this.pbWaterfallMaxUpdateRatePerSecSlider.BackColor = System.Drawing.Color.Transparent;
            this.pbWaterfallMaxUpdateRatePerSecSlider.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pbWaterfallMaxUpdateRatePerSecSlider.Cursor = System.Windows.Forms.Cursors.Default;
            this.pbWaterfallMaxUpdateRatePerSecSlider.Location = new System.Drawing.Point(8, 155);
            this.pbWaterfallMaxUpdateRatePerSecSlider.Margin = new System.Windows.Forms.Padding(0);
            this.pbWaterfallMaxUpdateRatePerSecSlider.Name = "pbWaterfallMaxUpdateRatePerSecSlider";
            this.pbWaterfallMaxUpdateRatePerSecSlider.Size = new System.Drawing.Size(154, 10);
            this.pbWaterfallMaxUpdateRatePerSecSlider.TabIndex = 159;
            this.pbWaterfallMaxUpdateRatePerSecSlider.TabStop = false;
            this.pbWaterfallMaxUpdateRatePerSecSlider.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbWaterfallMaxUpdateRatePerSecSlider_MouseMove);
            this.pbWaterfallMaxUpdateRatePerSecSlider.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbWaterfallMaxUpdateRatePerSecSlider_MouseDown);
            this.pbWaterfallMaxUpdateRatePerSecSlider.Paint += new System.Windows.Forms.PaintEventHandler(this.pbWaterfallMaxUpdateRatePerSecSlider_Paint);
            this.pbWaterfallMaxUpdateRatePerSecSlider.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbWaterfallMaxUpdateRatePerSecSlider_MouseUp);
            // 
            // pbWaterfallThresholdRangeSlider
            // 
            this.pbWaterfallThresholdRangeSlider.BackColor = System.Drawing.Color.Transparent;
            this.pbWaterfallThresholdRangeSlider.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pbWaterfallThresholdRangeSlider.Cursor = System.Windows.Forms.Cursors.Default;
            this.pbWaterfallThresholdRangeSlider.Location = new System.Drawing.Point(173, 155);
            this.pbWaterfallThresholdRangeSlider.Margin = new System.Windows.Forms.Padding(0);
            this.pbWaterfallThresholdRangeSlider.Name = "pbWaterfallThresholdRangeSlider";
            this.pbWaterfallThresholdRangeSlider.Size = new System.Drawing.Size(154, 10);
            this.pbWaterfallThresholdRangeSlider.TabIndex = 157;
            this.pbWaterfallThresholdRangeSlider.TabStop = false;
            this.pbWaterfallThresholdRangeSlider.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbWaterfallThresholdRangeSlider_MouseMove);
            this.pbWaterfallThresholdRangeSlider.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbWaterfallThresholdRangeSlider_MouseDown);
            this.pbWaterfallThresholdRangeSlider.Paint += new System.Windows.Forms.PaintEventHandler(this.pbWaterfallThresholdRangeSlider_Paint);
            this.pbWaterfallThresholdRangeSlider.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbWaterfallThresholdRangeSlider_MouseUp);
            // 
            // pbWaterfallAutoBrightnessSlider
            // 
            this.pbWaterfallAutoBrightnessSlider.BackColor = System.Drawing.Color.Transparent;
            this.pbWaterfallAutoBrightnessSlider.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pbWaterfallAutoBrightnessSlider.Cursor = System.Windows.Forms.Cursors.Default;
            this.pbWaterfallAutoBrightnessSlider.Location = new System.Drawing.Point(8, 183);
            this.pbWaterfallAutoBrightnessSlider.Margin = new System.Windows.Forms.Padding(0);
            this.pbWaterfallAutoBrightnessSlider.Name = "pbWaterfallAutoBrightnessSlider";
            this.pbWaterfallAutoBrightnessSlider.Size = new System.Drawing.Size(154, 10);
            this.pbWaterfallAutoBrightnessSlider.TabIndex = 155;
            this.pbWaterfallAutoBrightnessSlider.TabStop = false;
            this.pbWaterfallAutoBrightnessSlider.DoubleClick += new System.EventHandler(this.pbWaterfallAutoBrightnessSlider_DoubleClick);
            this.pbWaterfallAutoBrightnessSlider.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbWaterfallAutoBrightnessSlider_MouseMove);
            this.pbWaterfallAutoBrightnessSlider.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbWaterfallAutoBrightnessSlider_MouseDown);
            this.pbWaterfallAutoBrightnessSlider.Paint += new System.Windows.Forms.PaintEventHandler(this.pbWaterfallAutoBrightnessSlider_Paint);
            this.pbWaterfallAutoBrightnessSlider.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbWaterfallAutoBrightnessSlider_MouseUp);
            // 
            // pbWaterfallAutoContrastSlider
            // 
            this.pbWaterfallAutoContrastSlider.BackColor = System.Drawing.Color.Transparent;
            this.pbWaterfallAutoContrastSlider.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pbWaterfallAutoContrastSlider.Cursor = System.Windows.Forms.Cursors.Default;
            this.pbWaterfallAutoContrastSlider.Location = new System.Drawing.Point(173, 183);
            this.pbWaterfallAutoContrastSlider.Margin = new System.Windows.Forms.Padding(0);
            this.pbWaterfallAutoContrastSlider.Name = "pbWaterfallAutoContrastSlider";
            this.pbWaterfallAutoContrastSlider.Size = new System.Drawing.Size(154, 10);
            this.pbWaterfallAutoContrastSlider.TabIndex = 154;
            this.pbWaterfallAutoContrastSlider.TabStop = false;
            this.pbWaterfallAutoContrastSlider.DoubleClick += new System.EventHandler(this.pbWaterfallAutoContrastSlider_DoubleClick);
            this.pbWaterfallAutoContrastSlider.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbWaterfallAutoContrastSlider_MouseMove);
            this.pbWaterfallAutoContrastSlider.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbWaterfallAutoContrastSlider_MouseDown);
            this.pbWaterfallAutoContrastSlider.Paint += new System.Windows.Forms.PaintEventHandler(this.pbWaterfallAutoContrastSlider_Paint);
            this.pbWaterfallAutoContrastSlider.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbWaterfallAutoContrastSlider_MouseUp);
            // 
            // ColourScalePictureBox
            // 
            this.ColourScalePictureBox.BackColor = System.Drawing.Color.Black;
            this.ColourScalePictureBox.Location = new System.Drawing.Point(407, 128);
            this.ColourScalePictureBox.Name = "ColourScalePictureBox";
            this.ColourScalePictureBox.Size = new System.Drawing.Size(87, 94);
            this.ColourScalePictureBox.TabIndex = 138;
            this.ColourScalePictureBox.TabStop = false;
            this.ColourScalePictureBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ColourScalePictureBox_MouseMove);
            this.ColourScalePictureBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ColourScalePictureBox_MouseDown);
            this.ColourScalePictureBox.Paint += new System.Windows.Forms.PaintEventHandler(this.ColourScalePictureBox_Paint);
            this.ColourScalePictureBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ColourScalePictureBox_MouseUp);
            // 
            // colorDialog1
            // 
            this.colorDialog1.AnyColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.LightGray;
            this.label1.Location = new System.Drawing.Point(337, 24);
            this.label1.Margin = new System.Windows.Forms.Padding(0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(51, 11);
            this.label1.TabIndex = 172;
            this.label1.Text = "Line Colour";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pbSpecctrumLineColour
            // 
            this.pbSpecctrumLineColour.BackColor = System.Drawing.Color.Black;
            this.pbSpecctrumLineColour.Location = new System.Drawing.Point(392, 23);
            this.pbSpecctrumLineColour.Name = "pbSpecctrumLineColour";
            this.pbSpecctrumLineColour.Size = new System.Drawing.Size(34, 12);
            this.pbSpecctrumLineColour.TabIndex = 173;
            this.pbSpecctrumLineColour.TabStop = false;
            this.pbSpecctrumLineColour.Click += new System.EventHandler(this.pbSpecctrumLineColour_Click);
            this.pbSpecctrumLineColour.Paint += new System.Windows.Forms.PaintEventHandler(this.pbSpecctrumLineColour_Paint);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.LightGray;
            this.label2.Location = new System.Drawing.Point(443, 300);
            this.label2.Margin = new System.Windows.Forms.Padding(0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(49, 11);
            this.label2.TabIndex = 175;
            this.label2.Text = "Date/Time";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pbMeterAverageCountSlider
            // 
            this.pbMeterAverageCountSlider.BackColor = System.Drawing.Color.Transparent;
            this.pbMeterAverageCountSlider.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pbMeterAverageCountSlider.Cursor = System.Windows.Forms.Cursors.Default;
            this.pbMeterAverageCountSlider.Location = new System.Drawing.Point(173, 323);
            this.pbMeterAverageCountSlider.Margin = new System.Windows.Forms.Padding(0);
            this.pbMeterAverageCountSlider.Name = "pbMeterAverageCountSlider";
            this.pbMeterAverageCountSlider.Size = new System.Drawing.Size(154, 10);
            this.pbMeterAverageCountSlider.TabIndex = 177;
            this.pbMeterAverageCountSlider.TabStop = false;
            this.pbMeterAverageCountSlider.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbMeterAverageCountSlider_MouseMove);
            this.pbMeterAverageCountSlider.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbMeterAverageCountSlider_MouseDown);
            this.pbMeterAverageCountSlider.Paint += new System.Windows.Forms.PaintEventHandler(this.pbMeterAverageCountSlider_Paint);
            this.pbMeterAverageCountSlider.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbMeterAverageCountSlider_MouseUp);
            // 
            // MeterAverageCountLabel
            // 
            this.MeterAverageCountLabel.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.MeterAverageCountLabel.AutoSize = true;
            this.MeterAverageCountLabel.BackColor = System.Drawing.Color.Transparent;
            this.MeterAverageCountLabel.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MeterAverageCountLabel.ForeColor = System.Drawing.Color.LightGray;
            this.MeterAverageCountLabel.Location = new System.Drawing.Point(170, 309);
            this.MeterAverageCountLabel.Margin = new System.Windows.Forms.Padding(0);
            this.MeterAverageCountLabel.Name = "MeterAverageCountLabel";
            this.MeterAverageCountLabel.Size = new System.Drawing.Size(75, 11);
            this.MeterAverageCountLabel.TabIndex = 176;
            this.MeterAverageCountLabel.Text = "Average Count: ";
            this.MeterAverageCountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // DisplaySettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.BackgroundImage = global::SDRMAXII.Properties.Resources.DispSetBackground;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(504, 341);
            this.ControlBox = false;
            this.Controls.Add(this.pbMeterAverageCountSlider);
            this.Controls.Add(this.MeterAverageCountLabel);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbDateTimeMode);
            this.Controls.Add(this.pbSpecctrumLineColour);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.ColourScaleDefaultButton);
            this.Controls.Add(this.pbSpectrumSmoothingSlider);
            this.Controls.Add(this.pbSpectrumAverageCountSlider);
            this.Controls.Add(this.SpectrumAverageCountLabel);
            this.Controls.Add(this.ColourScaleCheckBox6);
            this.Controls.Add(this.ColourScaleCheckBox5);
            this.Controls.Add(this.ColourScaleCheckBox4);
            this.Controls.Add(this.ColourScaleCheckBox3);
            this.Controls.Add(this.ColourScaleCheckBox2);
            this.Controls.Add(this.ColourScaleCheckBox1);
            this.Controls.Add(this.pbTitleBar);
            this.Controls.Add(this.ShowMarkersCheckBox);
            this.Controls.Add(this.ShowPanaWidthCheckBox);
            this.Controls.Add(this.pbMeterUpdateRateSlider);
            this.Controls.Add(this.pbSpectrumGridRangeSlider);
            this.Controls.Add(this.label45);
            this.Controls.Add(this.pbSpectrumGridStepSizeSlider);
            this.Controls.Add(this.pbPeakHoldTimeSlider);
            this.Controls.Add(this.MeterUpdateRateLabel);
            this.Controls.Add(this.pbPanaGridContrastSlider);
            this.Controls.Add(this.pbSpectrumUpdateRateSlider);
            this.Controls.Add(this.PanAdapterUpdateRateLabel);
            this.Controls.Add(this.pbZoomSlider);
            this.Controls.Add(this.PanaGridContrastLabel);
            this.Controls.Add(this.NoiseFloorFilterCheckBox);
            this.Controls.Add(this.GammaBoostCheckBox);
            this.Controls.Add(this.lblSpectrumGridStep);
            this.Controls.Add(this.DisplaySmoothingCheckBox);
            this.Controls.Add(this.ShowOtherRxsCheckBox);
            this.Controls.Add(this.ZoomLabel);
            this.Controls.Add(this.ShowBandMarkersCheckBox);
            this.Controls.Add(this.pbWaterfallMaxUpdateRatePerSecSlider);
            this.Controls.Add(this.ShadedBackGroundCheckBox);
            this.Controls.Add(this.lblSmoothingValue);
            this.Controls.Add(this.PeakHoldCheckBox);
            this.Controls.Add(this.pbWaterfallThresholdRangeSlider);
            this.Controls.Add(this.AASpecLineCheckBox);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.lblSpectrumGridRange);
            this.Controls.Add(this.ShowNoiseFloorCheckBox);
            this.Controls.Add(this.PeakHoldTimeLabel);
            this.Controls.Add(this.pbWaterfallAutoBrightnessSlider);
            this.Controls.Add(this.pbWaterfallAutoContrastSlider);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.AutoContrastLabel);
            this.Controls.Add(this.AutoThresholdCheckBox);
            this.Controls.Add(this.ColourScalePictureBox);
            this.Controls.Add(this.AutoBrightnessLabel);
            this.Controls.Add(this.WaterfallUpdateRatePerSecLabel);
            this.Controls.Add(this.WaterfallThresholdRangeLabel);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label17);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DisplaySettingsForm";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Deactivate += new System.EventHandler(this.DisplaySettingsForm_Deactivate);
            this.Load += new System.EventHandler(this.DisplaySettingsForm_Load);
            this.Activated += new System.EventHandler(this.DisplaySettingsForm_Activated);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DisplaySettingsForm_KeyPress);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.DisplaySettingsForm_KeyUp);
            this.Move += new System.EventHandler(this.DisplaySettingsForm_Move);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DisplaySettingsForm_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DisplaySettingsForm_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.pbSpectrumAverageCountSlider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTitleBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMeterUpdateRateSlider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbSpectrumGridRangeSlider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbSpectrumGridStepSizeSlider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbSpectrumSmoothingSlider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPeakHoldTimeSlider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPanaGridContrastSlider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbSpectrumUpdateRateSlider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbZoomSlider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbWaterfallMaxUpdateRatePerSecSlider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbWaterfallThresholdRangeSlider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbWaterfallAutoBrightnessSlider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbWaterfallAutoContrastSlider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ColourScalePictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbSpecctrumLineColour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMeterAverageCountSlider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
