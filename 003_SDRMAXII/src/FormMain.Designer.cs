namespace SDRMAXII
{
    public partial class FormMain
    {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.fdOpenServer = new System.Windows.Forms.OpenFileDialog();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.ContextMenuStripPanAdapter = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cancelToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.SpectrumDragModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ClickTuneModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ClickTuneSnapModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ClickTuneCenterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.VFODragSnapModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.VariTuneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.InertialTuningToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.MeasureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripSeparator();
            this.AddMarkerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.showPanAdapterWidthToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showMarkersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showBandMarkersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showOtherRxsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.waterfallGammaBoostToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showWaterfallDateTimeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ContextMenuStripMarker = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cancelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.editMarkerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteMarkerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.peakHoldToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fixedLevelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lockedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hideToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ContextMenuStripSMeter = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cancelToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.sUnitsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uVToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
            this.blackToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.blueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.greenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.yellowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.brownToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripSeparator();
            this.colourfull1toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ContextMenuStripMouseWheel = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ContextMenuStripBandRange = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuStripFilter = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cancelToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem50 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem100 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem250 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem500 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem800 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1000 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2100 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2700 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3000 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4000 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5000 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6000 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem10000 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem20000 = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripAGC = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cancelToolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripSeparator();
            this.offToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.longToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.slowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mediumToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fastToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripModMode = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cancelToolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripSeparator();
            this.amToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.samToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fmnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dsbToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.usbToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lsbToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cwToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.diguToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.diglToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.drmToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.drm12ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.spectrumToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripQS1R = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.pbTitleBar = new System.Windows.Forms.PictureBox();
            this.MainPanel = new System.Windows.Forms.Panel();
            this.MainPanel1 = new System.Windows.Forms.Panel();
            this.MainPanel2 = new System.Windows.Forms.Panel();
            this.FreqPanel = new System.Windows.Forms.Panel();
            this.FrequencyLabel1 = new System.Windows.Forms.Label();
            this.FrequencyLabel2 = new System.Windows.Forms.Label();
            this.ModeLabel = new System.Windows.Forms.Label();
            this.AGCLabel = new System.Windows.Forms.Label();
            this.FilterLabel = new System.Windows.Forms.Label();
            this.VFOLockLabel = new System.Windows.Forms.Label();
            this.SquelchLabel = new System.Windows.Forms.Label();
            this.pbMeter = new System.Windows.Forms.PictureBox();
            this.RxCheckBox1 = new System.Windows.Forms.CheckBox();
            this.RxCheckBox2 = new System.Windows.Forms.CheckBox();
            this.RxCheckBox3 = new System.Windows.Forms.CheckBox();
            this.RxCheckBox4 = new System.Windows.Forms.CheckBox();
            this.RxCheckBox5 = new System.Windows.Forms.CheckBox();
            this.RxCheckBox6 = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.pbVolumeSlider = new System.Windows.Forms.PictureBox();
            this.pbMainSpectrumBandwidth = new System.Windows.Forms.PictureBox();
            this.RunCheckBox = new System.Windows.Forms.CheckBox();
            this.MuteCheckBox = new System.Windows.Forms.CheckBox();
            this.BinauralCheckBox = new System.Windows.Forms.CheckBox();
            this.RXEQCheckBox = new System.Windows.Forms.CheckBox();
            this.NB1CheckBox = new System.Windows.Forms.CheckBox();
            this.NB2CheckBox = new System.Windows.Forms.CheckBox();
            this.NRCheckBox = new System.Windows.Forms.CheckBox();
            this.ANFCheckBox = new System.Windows.Forms.CheckBox();
            this.SquelchEnableCheckBox = new System.Windows.Forms.CheckBox();
            this.VFOLockCheckBox = new System.Windows.Forms.CheckBox();
            this.cbAM = new System.Windows.Forms.CheckBox();
            this.cbSAM = new System.Windows.Forms.CheckBox();
            this.cbFMN = new System.Windows.Forms.CheckBox();
            this.cbDSB = new System.Windows.Forms.CheckBox();
            this.cbUSB = new System.Windows.Forms.CheckBox();
            this.cbLSB = new System.Windows.Forms.CheckBox();
            this.cbCW = new System.Windows.Forms.CheckBox();
            this.cbDIGU = new System.Windows.Forms.CheckBox();
            this.cbDIGL = new System.Windows.Forms.CheckBox();
            this.MemoriesCheckBox = new System.Windows.Forms.CheckBox();
            this.DisplaySettingsCheckBox = new System.Windows.Forms.CheckBox();
            this.ModulationModeCheckBox = new System.Windows.Forms.CheckBox();
            this.FilterSettingsCheckBox = new System.Windows.Forms.CheckBox();
            this.AGCSettingsCheckBox = new System.Windows.Forms.CheckBox();
            this.BandSettingCheckBox = new System.Windows.Forms.CheckBox();
            this.KeypadCheckBox = new System.Windows.Forms.CheckBox();
            this.QS1RSettingsCheckBox = new System.Windows.Forms.CheckBox();
            this.ServerSettingsCheckBox = new System.Windows.Forms.CheckBox();
            this.ServerCommandLineCheckBox = new System.Windows.Forms.CheckBox();
            this.AudioOscilloscopeCheckBox = new System.Windows.Forms.CheckBox();
            this.MouseWheelModeCheckBox = new System.Windows.Forms.CheckBox();
            this.MouseWheelStepSizeDownButton = new System.Windows.Forms.Button();
            this.MouseWheelStepSizeButton = new System.Windows.Forms.Button();
            this.MouseWheelStepSizeUpButton = new System.Windows.Forms.Button();
            this.CenterSpectrumButton = new System.Windows.Forms.Button();
            this.CenterVFOButton = new System.Windows.Forms.Button();
            this.UndoButton = new System.Windows.Forms.Button();
            this.RedoButton = new System.Windows.Forms.Button();
            this.CAT_Form_Enable = new System.Windows.Forms.CheckBox();
            this.CATENABLE = new System.Windows.Forms.CheckBox();
            this.RxTx = new System.Windows.Forms.CheckBox();
            this.cbRx1 = new System.Windows.Forms.CheckBox();
            this.cbRx2 = new System.Windows.Forms.CheckBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.pbPana = new System.Windows.Forms.PictureBox();
            this.pbCenter = new System.Windows.Forms.PictureBox();
            this.pbWater = new System.Windows.Forms.PictureBox();
            this.pbBottom = new System.Windows.Forms.PictureBox();
            this.CenterUpDownButton = new System.Windows.Forms.Button();
            this.trackBarPanRange = new System.Windows.Forms.TrackBar();
            this.trackBarPanMin = new System.Windows.Forms.TrackBar();
            this.MemoriesPanel = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.MemoriesPanelCloseButton = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.MemoriesCategoryComboBox = new System.Windows.Forms.ComboBox();
            this.MemoryCatagoryDeleteButton = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.MemoriesListBox = new System.Windows.Forms.ListBox();
            this.MemoryEditTextBox = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.AddMemoryButton = new System.Windows.Forms.Button();
            this.UpdateMemoryButton = new System.Windows.Forms.Button();
            this.DeleteMemoryButton = new System.Windows.Forms.Button();
            this.SortMemoryButton = new System.Windows.Forms.Button();
            this.ContextMenuStripPanAdapter.SuspendLayout();
            this.ContextMenuStripMarker.SuspendLayout();
            this.ContextMenuStripSMeter.SuspendLayout();
            this.ContextMenuStripMouseWheel.SuspendLayout();
            this.ContextMenuStripBandRange.SuspendLayout();
            this.contextMenuStripFilter.SuspendLayout();
            this.contextMenuStripAGC.SuspendLayout();
            this.contextMenuStripModMode.SuspendLayout();
            this.contextMenuStripQS1R.SuspendLayout();
            this.MainPanel.SuspendLayout();
            this.MainPanel1.SuspendLayout();
            this.MainPanel2.SuspendLayout();
            this.FreqPanel.SuspendLayout();
            this.MemoriesPanel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbTitleBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMeter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbVolumeSlider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMainSpectrumBandwidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPana)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCenter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbWater)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarPanRange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarPanMin)).BeginInit();
            this.SuspendLayout();
            // 
            // toolTip1
            // 
            this.toolTip1.ShowAlways = true;
            // 
            // fdOpenServer
            // 
            this.fdOpenServer.RestoreDirectory = true;
            // 
            // serialPort1
            // 
            // 
            // timer1
            // 
            // 
            // ContextMenuStripPanAdapter
            // 
            this.ContextMenuStripPanAdapter.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cancelToolStripMenuItem2,
            this.toolStripMenuItem1,
            this.SpectrumDragModeToolStripMenuItem,
            this.ClickTuneModeToolStripMenuItem,
            this.ClickTuneSnapModeToolStripMenuItem,
            this.ClickTuneCenterToolStripMenuItem,
            this.VFODragSnapModeToolStripMenuItem,
            this.toolStripMenuItem2,
            this.VariTuneToolStripMenuItem,
            this.InertialTuningToolStripMenuItem,
            this.toolStripSeparator1,
            this.MeasureToolStripMenuItem,
            this.toolStripMenuItem8,
            this.AddMarkerToolStripMenuItem,
            this.toolStripSeparator2,
            this.showPanAdapterWidthToolStripMenuItem,
            this.showMarkersToolStripMenuItem,
            this.showBandMarkersToolStripMenuItem,
            this.showOtherRxsToolStripMenuItem,
            this.toolStripSeparator3,
            this.waterfallGammaBoostToolStripMenuItem,
            this.showWaterfallDateTimeToolStripMenuItem});
            this.ContextMenuStripPanAdapter.BackColor = System.Drawing.Color.Black;
            this.ContextMenuStripPanAdapter.BackgroundImage = global::SDRMAXII.Properties.Resources.ContextMenuStripBackground;
            this.ContextMenuStripPanAdapter.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ContextMenuStripPanAdapter.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ContextMenuStripPanAdapter.Name = "ContextMenuStripPanAdapter";
            this.ContextMenuStripPanAdapter.Opening += new System.ComponentModel.CancelEventHandler(this.ContextMenuStripPanAdapter_Opening);
            this.ContextMenuStripPanAdapter.Closing += new System.Windows.Forms.ToolStripDropDownClosingEventHandler(this.ContextMenuStrip_Closing);
            // 
            // ContextMenuStripMarker
            // 
            this.ContextMenuStripMarker.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cancelToolStripMenuItem,
            this.toolStripMenuItem3,
            this.editMarkerToolStripMenuItem,
            this.deleteMarkerToolStripMenuItem,
            this.toolStripMenuItem4,
            this.peakHoldToolStripMenuItem,
            this.fixedLevelToolStripMenuItem,
            this.lockedToolStripMenuItem,
            this.hideToolStripMenuItem});
            this.ContextMenuStripMarker.BackColor = System.Drawing.Color.Black;
            this.ContextMenuStripMarker.BackgroundImage = global::SDRMAXII.Properties.Resources.ContextMenuStripBackground;
            this.ContextMenuStripMarker.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ContextMenuStripMarker.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ContextMenuStripMarker.Name = "ContextMenuStripMarker";
            this.ContextMenuStripMarker.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.ContextMenuStripMarker_ItemClicked);
            this.ContextMenuStripMarker.Closing += new System.Windows.Forms.ToolStripDropDownClosingEventHandler(this.ContextMenuStrip_Closing);
            // 
            // ContextMenuStripSMeter
            // 
            this.ContextMenuStripSMeter.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cancelToolStripMenuItem1,
            this.toolStripMenuItem5,
            this.sUnitsToolStripMenuItem,
            this.uVToolStripMenuItem,
            this.toolStripMenuItem6,
            this.blackToolStripMenuItem,
            this.blueToolStripMenuItem,
            this.greenToolStripMenuItem,
            this.yellowToolStripMenuItem,
            this.brownToolStripMenuItem,
            this.toolStripMenuItem7,
            this.colourfull1toolStripMenuItem});
            this.ContextMenuStripSMeter.BackColor = System.Drawing.Color.Black;
            this.ContextMenuStripSMeter.BackgroundImage = global::SDRMAXII.Properties.Resources.ContextMenuStripBackground;
            this.ContextMenuStripSMeter.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ContextMenuStripSMeter.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ContextMenuStripSMeter.Name = "ContextMenuStripSMeter";
            this.ContextMenuStripSMeter.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripSMeter_Opening);
            this.ContextMenuStripSMeter.Closing += new System.Windows.Forms.ToolStripDropDownClosingEventHandler(this.ContextMenuStrip_Closing);
            // 
            // ContextMenuStripMouseWheel
            // 
            this.ContextMenuStripMouseWheel.BackColor = System.Drawing.Color.Black;
            this.ContextMenuStripMouseWheel.BackgroundImage = global::SDRMAXII.Properties.Resources.ContextMenuStripBackground;
            this.ContextMenuStripMouseWheel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ContextMenuStripMouseWheel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ContextMenuStripMouseWheel.Name = "ContextMenuStripMouseWheel";
            this.ContextMenuStripMouseWheel.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.ContextMenuStripMouseWheel_ItemClicked);
            this.ContextMenuStripMouseWheel.Opening += new System.ComponentModel.CancelEventHandler(this.ContextMenuStripMouseWheel_Opening);
            this.ContextMenuStripMouseWheel.Closing += new System.Windows.Forms.ToolStripDropDownClosingEventHandler(this.ContextMenuStrip_Closing);
            // 
            // ContextMenuStripBandRange
            // 
            this.ContextMenuStripBandRange.BackColor = System.Drawing.Color.Black;
            this.ContextMenuStripBandRange.BackgroundImage = global::SDRMAXII.Properties.Resources.ContextMenuStripBackground;
            this.ContextMenuStripBandRange.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ContextMenuStripBandRange.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ContextMenuStripBandRange.Name = "ContextMenuStripBandRange";
            this.ContextMenuStripBandRange.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.ContextMenuStripBandRange_ItemClicked);
            this.ContextMenuStripBandRange.Closing += new System.Windows.Forms.ToolStripDropDownClosingEventHandler(this.ContextMenuStrip_Closing);
            // 
            // contextMenuStripFilter
            // 
            this.contextMenuStripFilter.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cancelToolStripMenuItem3,
            this.toolStripMenuItem9,
            this.toolStripMenuItem50,
            this.toolStripMenuItem100,
            this.toolStripMenuItem250,
            this.toolStripMenuItem500,
            this.toolStripMenuItem800,
            this.toolStripMenuItem1000,
            this.toolStripMenuItem2100,
            this.toolStripMenuItem2700,
            this.toolStripMenuItem3000,
            this.toolStripMenuItem4000,
            this.toolStripMenuItem5000,
            this.toolStripMenuItem6000,
            this.toolStripMenuItem10000,
            this.toolStripMenuItem20000});
            this.contextMenuStripFilter.BackColor = System.Drawing.Color.Black;
            this.contextMenuStripFilter.BackgroundImage = global::SDRMAXII.Properties.Resources.ContextMenuStripBackground;
            this.contextMenuStripFilter.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.contextMenuStripFilter.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.contextMenuStripFilter.Name = "contextMenuStripFilter";
            this.contextMenuStripFilter.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripFilter_Opening);
            this.contextMenuStripFilter.Closing += new System.Windows.Forms.ToolStripDropDownClosingEventHandler(this.ContextMenuStrip_Closing);
            // 
            // contextMenuStripAGC
            // 
            this.contextMenuStripAGC.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cancelToolStripMenuItem4,
            this.toolStripMenuItem10,
            this.offToolStripMenuItem,
            this.longToolStripMenuItem,
            this.slowToolStripMenuItem,
            this.mediumToolStripMenuItem,
            this.fastToolStripMenuItem});
            this.contextMenuStripAGC.BackColor = System.Drawing.Color.Black;
            this.contextMenuStripAGC.BackgroundImage = global::SDRMAXII.Properties.Resources.ContextMenuStripBackground;
            this.contextMenuStripAGC.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.contextMenuStripAGC.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.contextMenuStripAGC.Name = "contextMenuStripAGC";
            this.contextMenuStripAGC.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripAGC_Opening);
            this.contextMenuStripAGC.Closing += new System.Windows.Forms.ToolStripDropDownClosingEventHandler(this.ContextMenuStrip_Closing);
            // 
            // contextMenuStripModMode
            // 
            this.contextMenuStripModMode.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cancelToolStripMenuItem5,
            this.toolStripMenuItem11,
            this.amToolStripMenuItem,
            this.samToolStripMenuItem,
            this.fmnToolStripMenuItem,
            this.dsbToolStripMenuItem,
            this.usbToolStripMenuItem,
            this.lsbToolStripMenuItem,
            this.cwToolStripMenuItem,
            this.diguToolStripMenuItem,
            this.diglToolStripMenuItem,
            this.drmToolStripMenuItem,
            this.drm12ToolStripMenuItem,
            this.spectrumToolStripMenuItem});
            this.contextMenuStripModMode.BackColor = System.Drawing.Color.Black;
            this.contextMenuStripModMode.BackgroundImage = global::SDRMAXII.Properties.Resources.ContextMenuStripBackground;
            this.contextMenuStripModMode.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.contextMenuStripModMode.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.contextMenuStripModMode.Name = "contextMenuStripModMode";
            this.contextMenuStripModMode.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripModMode_Opening);
            this.contextMenuStripModMode.Closing += new System.Windows.Forms.ToolStripDropDownClosingEventHandler(this.ContextMenuStrip_Closing);
            // 
            // contextMenuStripQS1R
            // 
            this.contextMenuStripQS1R.BackColor = System.Drawing.Color.Black;
            this.contextMenuStripQS1R.BackgroundImage = global::SDRMAXII.Properties.Resources.ContextMenuStripBackground;
            this.contextMenuStripQS1R.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.contextMenuStripQS1R.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.contextMenuStripQS1R.Name = "contextMenuStripQS1R";
            this.contextMenuStripQS1R.Closing += new System.Windows.Forms.ToolStripDropDownClosingEventHandler(this.ContextMenuStrip_Closing);
            // 
            // pbTitleBar
            // 
            this.pbTitleBar.BackgroundImage = global::SDRMAXII.Properties.Resources.TitleBar;
            this.pbTitleBar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pbTitleBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.pbTitleBar.Location = new System.Drawing.Point(0, 0);
            this.pbTitleBar.Name = "pbTitleBar";
            this.pbTitleBar.Size = new System.Drawing.Size(1000, 20);
            this.pbTitleBar.TabStop = false;
            this.pbTitleBar.DoubleClick += new System.EventHandler(this.pbTitleBar_DoubleClick);
            this.pbTitleBar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbTitleBar_MouseDown);
            this.pbTitleBar.MouseEnter += new System.EventHandler(this.pbTitleBar_MouseEnter);
            this.pbTitleBar.MouseLeave += new System.EventHandler(this.pbTitleBar_MouseLeave);
            this.pbTitleBar.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbTitleBar_MouseMove);
            this.pbTitleBar.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbTitleBar_MouseUp);
            this.pbTitleBar.Paint += new System.Windows.Forms.PaintEventHandler(this.pbTitleBar_Paint);
            // 
            // MainPanel
            // 
            this.MainPanel.Controls.Add(this.MainPanel1);
            this.MainPanel.Controls.Add(this.MainPanel2);
            this.MainPanel.Controls.Add(this.pbPana);
            this.MainPanel.Controls.Add(this.pbCenter);
            this.MainPanel.Controls.Add(this.pbWater);
            this.MainPanel.Controls.Add(this.pbBottom);
            this.MainPanel.Controls.Add(this.CenterUpDownButton);
            this.MainPanel.Controls.Add(this.trackBarPanRange);
            this.MainPanel.Controls.Add(this.trackBarPanMin);
            this.MainPanel.Controls.Add(this.MemoriesPanel);
            this.MainPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.MainPanel.BackColor = System.Drawing.Color.Black;
            this.MainPanel.Location = new System.Drawing.Point(3, 20);
            this.MainPanel.Name = "MainPanel";
            this.MainPanel.Size = new System.Drawing.Size(994, 677);
            // 
            // MainPanel1
            // 
            this.MainPanel1.Controls.Add(this.FreqPanel);
            this.MainPanel1.Controls.Add(this.pbMeter);
            this.MainPanel1.Controls.Add(this.RxCheckBox1);
            this.MainPanel1.Controls.Add(this.RxCheckBox2);
            this.MainPanel1.Controls.Add(this.RxCheckBox3);
            this.MainPanel1.Controls.Add(this.RxCheckBox4);
            this.MainPanel1.Controls.Add(this.RxCheckBox5);
            this.MainPanel1.Controls.Add(this.RxCheckBox6);
            this.MainPanel1.Controls.Add(this.label1);
            this.MainPanel1.Controls.Add(this.pbVolumeSlider);
            this.MainPanel1.Controls.Add(this.pbMainSpectrumBandwidth);
            this.MainPanel1.BackColor = System.Drawing.Color.FromArgb(40, 44, 52);
            this.MainPanel1.Location = new System.Drawing.Point(0, 0);
            this.MainPanel1.Name = "MainPanel1";
            this.MainPanel1.Size = new System.Drawing.Size(424, 118);
            this.MainPanel1.Paint += new System.Windows.Forms.PaintEventHandler(this.Panel_Paint);
            // 
            // FreqPanel
            // 
            this.FreqPanel.Controls.Add(this.FrequencyLabel1);
            this.FreqPanel.Controls.Add(this.FrequencyLabel2);
            this.FreqPanel.Controls.Add(this.ModeLabel);
            this.FreqPanel.Controls.Add(this.AGCLabel);
            this.FreqPanel.Controls.Add(this.FilterLabel);
            this.FreqPanel.Controls.Add(this.VFOLockLabel);
            this.FreqPanel.Controls.Add(this.SquelchLabel);
            this.FreqPanel.BackColor = System.Drawing.Color.FromArgb(40, 44, 52);
            this.FreqPanel.BackgroundImage = global::SDRMAXII.Properties.Resources.MeterBackground1;
            this.FreqPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.FreqPanel.Location = new System.Drawing.Point(8, 8);
            this.FreqPanel.Name = "FreqPanel";
            this.FreqPanel.Size = new System.Drawing.Size(272, 80);
            // 
            // FrequencyLabel1
            // 
            this.FrequencyLabel1.BackColor = System.Drawing.Color.Transparent;
            this.FrequencyLabel1.Font = new System.Drawing.Font("Tahoma", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FrequencyLabel1.ForeColor = System.Drawing.Color.Black;
            this.FrequencyLabel1.Location = new System.Drawing.Point(6, 6);
            this.FrequencyLabel1.Name = "FrequencyLabel1";
            this.FrequencyLabel1.Size = new System.Drawing.Size(172, 42);
            this.FrequencyLabel1.Text = "";
            this.FrequencyLabel1.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.FrequencyLabel1.TextChanged += new System.EventHandler(this.FrequencyLabel1_TextChanged);
            this.FrequencyLabel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FrequencyLabel_MouseDown);
            // 
            // FrequencyLabel2
            // 
            this.FrequencyLabel2.BackColor = System.Drawing.Color.Transparent;
            this.FrequencyLabel2.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FrequencyLabel2.ForeColor = System.Drawing.Color.Black;
            this.FrequencyLabel2.Location = new System.Drawing.Point(178, 14);
            this.FrequencyLabel2.Name = "FrequencyLabel2";
            this.FrequencyLabel2.Size = new System.Drawing.Size(88, 34);
            this.FrequencyLabel2.Text = "";
            this.FrequencyLabel2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.FrequencyLabel2.TextChanged += new System.EventHandler(this.FrequencyLabel2_TextChanged);
            this.FrequencyLabel2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FrequencyLabel_MouseDown);
            // 
            // ModeLabel
            // 
            this.ModeLabel.BackColor = System.Drawing.Color.Transparent;
            this.ModeLabel.ContextMenuStrip = this.contextMenuStripModMode;
            this.ModeLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ModeLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ModeLabel.ForeColor = System.Drawing.Color.Black;
            this.ModeLabel.Location = new System.Drawing.Point(6, 56);
            this.ModeLabel.Name = "ModeLabel";
            this.ModeLabel.Size = new System.Drawing.Size(44, 18);
            this.ModeLabel.Text = "MODE";
            this.ModeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ModeLabel.Click += new System.EventHandler(this.ModeLabel_Click);
            this.ModeLabel.MouseEnter += new System.EventHandler(this.Label1_MouseEnter);
            this.ModeLabel.MouseLeave += new System.EventHandler(this.Label1_MouseLeave);
            // 
            // AGCLabel
            // 
            this.AGCLabel.BackColor = System.Drawing.Color.Transparent;
            this.AGCLabel.ContextMenuStrip = this.contextMenuStripAGC;
            this.AGCLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.AGCLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AGCLabel.ForeColor = System.Drawing.Color.Black;
            this.AGCLabel.Location = new System.Drawing.Point(52, 56);
            this.AGCLabel.Name = "AGCLabel";
            this.AGCLabel.Size = new System.Drawing.Size(44, 18);
            this.AGCLabel.Text = "AGC";
            this.AGCLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.AGCLabel.Click += new System.EventHandler(this.AGCModeLabel_Click);
            this.AGCLabel.MouseEnter += new System.EventHandler(this.Label1_MouseEnter);
            this.AGCLabel.MouseLeave += new System.EventHandler(this.Label1_MouseLeave);
            // 
            // FilterLabel
            // 
            this.FilterLabel.BackColor = System.Drawing.Color.Transparent;
            this.FilterLabel.ContextMenuStrip = this.contextMenuStripFilter;
            this.FilterLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.FilterLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FilterLabel.ForeColor = System.Drawing.Color.Black;
            this.FilterLabel.Location = new System.Drawing.Point(98, 56);
            this.FilterLabel.Name = "FilterLabel";
            this.FilterLabel.Size = new System.Drawing.Size(66, 18);
            this.FilterLabel.Text = "FILT";
            this.FilterLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.FilterLabel.Click += new System.EventHandler(this.FilterLabel_Click);
            this.FilterLabel.MouseEnter += new System.EventHandler(this.Label1_MouseEnter);
            this.FilterLabel.MouseLeave += new System.EventHandler(this.Label1_MouseLeave);
            // 
            // VFOLockLabel
            // 
            this.VFOLockLabel.BackColor = System.Drawing.Color.Transparent;
            this.VFOLockLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.VFOLockLabel.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VFOLockLabel.ForeColor = System.Drawing.Color.Black;
            this.VFOLockLabel.Location = new System.Drawing.Point(166, 56);
            this.VFOLockLabel.Name = "VFOLockLabel";
            this.VFOLockLabel.Size = new System.Drawing.Size(62, 18);
            this.VFOLockLabel.Text = "UNLOCKED";
            this.VFOLockLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.VFOLockLabel.Click += new System.EventHandler(this.VFOLockLabel_Click);
            this.VFOLockLabel.MouseEnter += new System.EventHandler(this.Label1_MouseEnter);
            this.VFOLockLabel.MouseLeave += new System.EventHandler(this.Label1_MouseLeave);
            // 
            // SquelchLabel
            // 
            this.SquelchLabel.BackColor = System.Drawing.Color.Transparent;
            this.SquelchLabel.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SquelchLabel.ForeColor = System.Drawing.Color.Black;
            this.SquelchLabel.Location = new System.Drawing.Point(228, 56);
            this.SquelchLabel.Name = "SquelchLabel";
            this.SquelchLabel.Size = new System.Drawing.Size(40, 18);
            this.SquelchLabel.Text = "";
            this.SquelchLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pbMeter
            // 
            this.pbMeter.BackColor = System.Drawing.Color.Black;
            this.pbMeter.ContextMenuStrip = this.ContextMenuStripSMeter;
            this.pbMeter.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbMeter.Location = new System.Drawing.Point(286, 8);
            this.pbMeter.Name = "pbMeter";
            this.pbMeter.Size = new System.Drawing.Size(130, 80);
            this.pbMeter.TabStop = false;
            this.pbMeter.Paint += new System.Windows.Forms.PaintEventHandler(this.pbMeter_Paint);
            this.pbMeter.Resize += new System.EventHandler(this.pbMeter_Resize);
            this.pbMeter.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbMeter_MouseDown);
            this.pbMeter.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbMeter_MouseMove);
            this.pbMeter.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbMeter_MouseUp);
            // 
            // RxCheckBox1
            // 
            this.RxCheckBox1.AllowDrop = true;
            this.RxCheckBox1.Appearance = System.Windows.Forms.Appearance.Button;
            this.RxCheckBox1.AutoCheck = false;
            this.RxCheckBox1.BackColor = System.Drawing.Color.Transparent;
            this.RxCheckBox1.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp2;
            this.RxCheckBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.RxCheckBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.RxCheckBox1.FlatAppearance.BorderSize = 0;
            this.RxCheckBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RxCheckBox1.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RxCheckBox1.ForeColor = System.Drawing.Color.White;
            this.RxCheckBox1.Location = new System.Drawing.Point(8, 94);
            this.RxCheckBox1.Name = "RxCheckBox1";
            this.RxCheckBox1.Size = new System.Drawing.Size(28, 18);
            this.RxCheckBox1.TabStop = false;
            this.RxCheckBox1.Text = "RX1";
            this.RxCheckBox1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.RxCheckBox1.UseVisualStyleBackColor = false;
            this.toolTip1.SetToolTip(this.RxCheckBox1, "Click to select this receiver, drag onto another to copy it");
            this.RxCheckBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.RxCheckBox_MouseDown);
            this.RxCheckBox1.DragEnter += new System.Windows.Forms.DragEventHandler(this.RxCheckBox_DragEnter);
            this.RxCheckBox1.DragDrop += new System.Windows.Forms.DragEventHandler(this.RxCheckBox_DragDrop);
            this.RxCheckBox1.CheckedChanged += new System.EventHandler(this.CheckBox5_CheckedChanged);
            this.RxCheckBox1.MouseEnter += new System.EventHandler(this.CheckBox6_MouseEnter);
            this.RxCheckBox1.MouseLeave += new System.EventHandler(this.CheckBox6_MouseLeave);
            // 
            // RxCheckBox2
            // 
            this.RxCheckBox2.AllowDrop = true;
            this.RxCheckBox2.Appearance = System.Windows.Forms.Appearance.Button;
            this.RxCheckBox2.AutoCheck = false;
            this.RxCheckBox2.BackColor = System.Drawing.Color.Transparent;
            this.RxCheckBox2.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp2;
            this.RxCheckBox2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.RxCheckBox2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.RxCheckBox2.FlatAppearance.BorderSize = 0;
            this.RxCheckBox2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RxCheckBox2.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RxCheckBox2.ForeColor = System.Drawing.Color.White;
            this.RxCheckBox2.Location = new System.Drawing.Point(38, 94);
            this.RxCheckBox2.Name = "RxCheckBox2";
            this.RxCheckBox2.Size = new System.Drawing.Size(28, 18);
            this.RxCheckBox2.TabStop = false;
            this.RxCheckBox2.Text = "RX2";
            this.RxCheckBox2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.RxCheckBox2.UseVisualStyleBackColor = false;
            this.toolTip1.SetToolTip(this.RxCheckBox2, "Click to select this receiver, drag onto another to copy it");
            this.RxCheckBox2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.RxCheckBox_MouseDown);
            this.RxCheckBox2.DragEnter += new System.Windows.Forms.DragEventHandler(this.RxCheckBox_DragEnter);
            this.RxCheckBox2.DragDrop += new System.Windows.Forms.DragEventHandler(this.RxCheckBox_DragDrop);
            this.RxCheckBox2.CheckedChanged += new System.EventHandler(this.CheckBox5_CheckedChanged);
            this.RxCheckBox2.MouseEnter += new System.EventHandler(this.CheckBox6_MouseEnter);
            this.RxCheckBox2.MouseLeave += new System.EventHandler(this.CheckBox6_MouseLeave);
            // 
            // RxCheckBox3
            // 
            this.RxCheckBox3.AllowDrop = true;
            this.RxCheckBox3.Appearance = System.Windows.Forms.Appearance.Button;
            this.RxCheckBox3.AutoCheck = false;
            this.RxCheckBox3.BackColor = System.Drawing.Color.Transparent;
            this.RxCheckBox3.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp2;
            this.RxCheckBox3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.RxCheckBox3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.RxCheckBox3.FlatAppearance.BorderSize = 0;
            this.RxCheckBox3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RxCheckBox3.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RxCheckBox3.ForeColor = System.Drawing.Color.White;
            this.RxCheckBox3.Location = new System.Drawing.Point(68, 94);
            this.RxCheckBox3.Name = "RxCheckBox3";
            this.RxCheckBox3.Size = new System.Drawing.Size(28, 18);
            this.RxCheckBox3.TabStop = false;
            this.RxCheckBox3.Text = "RX3";
            this.RxCheckBox3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.RxCheckBox3.UseVisualStyleBackColor = false;
            this.toolTip1.SetToolTip(this.RxCheckBox3, "Click to select this receiver, drag onto another to copy it");
            this.RxCheckBox3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.RxCheckBox_MouseDown);
            this.RxCheckBox3.DragEnter += new System.Windows.Forms.DragEventHandler(this.RxCheckBox_DragEnter);
            this.RxCheckBox3.DragDrop += new System.Windows.Forms.DragEventHandler(this.RxCheckBox_DragDrop);
            this.RxCheckBox3.CheckedChanged += new System.EventHandler(this.CheckBox5_CheckedChanged);
            this.RxCheckBox3.MouseEnter += new System.EventHandler(this.CheckBox6_MouseEnter);
            this.RxCheckBox3.MouseLeave += new System.EventHandler(this.CheckBox6_MouseLeave);
            // 
            // RxCheckBox4
            // 
            this.RxCheckBox4.AllowDrop = true;
            this.RxCheckBox4.Appearance = System.Windows.Forms.Appearance.Button;
            this.RxCheckBox4.AutoCheck = false;
            this.RxCheckBox4.BackColor = System.Drawing.Color.Transparent;
            this.RxCheckBox4.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp2;
            this.RxCheckBox4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.RxCheckBox4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.RxCheckBox4.FlatAppearance.BorderSize = 0;
            this.RxCheckBox4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RxCheckBox4.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RxCheckBox4.ForeColor = System.Drawing.Color.White;
            this.RxCheckBox4.Location = new System.Drawing.Point(98, 94);
            this.RxCheckBox4.Name = "RxCheckBox4";
            this.RxCheckBox4.Size = new System.Drawing.Size(28, 18);
            this.RxCheckBox4.TabStop = false;
            this.RxCheckBox4.Text = "RX4";
            this.RxCheckBox4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.RxCheckBox4.UseVisualStyleBackColor = false;
            this.toolTip1.SetToolTip(this.RxCheckBox4, "Click to select this receiver, drag onto another to copy it");
            this.RxCheckBox4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.RxCheckBox_MouseDown);
            this.RxCheckBox4.DragEnter += new System.Windows.Forms.DragEventHandler(this.RxCheckBox_DragEnter);
            this.RxCheckBox4.DragDrop += new System.Windows.Forms.DragEventHandler(this.RxCheckBox_DragDrop);
            this.RxCheckBox4.CheckedChanged += new System.EventHandler(this.CheckBox5_CheckedChanged);
            this.RxCheckBox4.MouseEnter += new System.EventHandler(this.CheckBox6_MouseEnter);
            this.RxCheckBox4.MouseLeave += new System.EventHandler(this.CheckBox6_MouseLeave);
            // 
            // RxCheckBox5
            // 
            this.RxCheckBox5.AllowDrop = true;
            this.RxCheckBox5.Appearance = System.Windows.Forms.Appearance.Button;
            this.RxCheckBox5.AutoCheck = false;
            this.RxCheckBox5.BackColor = System.Drawing.Color.Transparent;
            this.RxCheckBox5.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp2;
            this.RxCheckBox5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.RxCheckBox5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.RxCheckBox5.FlatAppearance.BorderSize = 0;
            this.RxCheckBox5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RxCheckBox5.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RxCheckBox5.ForeColor = System.Drawing.Color.White;
            this.RxCheckBox5.Location = new System.Drawing.Point(128, 94);
            this.RxCheckBox5.Name = "RxCheckBox5";
            this.RxCheckBox5.Size = new System.Drawing.Size(28, 18);
            this.RxCheckBox5.TabStop = false;
            this.RxCheckBox5.Text = "RX5";
            this.RxCheckBox5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.RxCheckBox5.UseVisualStyleBackColor = false;
            this.toolTip1.SetToolTip(this.RxCheckBox5, "Click to select this receiver, drag onto another to copy it");
            this.RxCheckBox5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.RxCheckBox_MouseDown);
            this.RxCheckBox5.DragEnter += new System.Windows.Forms.DragEventHandler(this.RxCheckBox_DragEnter);
            this.RxCheckBox5.DragDrop += new System.Windows.Forms.DragEventHandler(this.RxCheckBox_DragDrop);
            this.RxCheckBox5.CheckedChanged += new System.EventHandler(this.CheckBox5_CheckedChanged);
            this.RxCheckBox5.MouseEnter += new System.EventHandler(this.CheckBox6_MouseEnter);
            this.RxCheckBox5.MouseLeave += new System.EventHandler(this.CheckBox6_MouseLeave);
            // 
            // RxCheckBox6
            // 
            this.RxCheckBox6.AllowDrop = true;
            this.RxCheckBox6.Appearance = System.Windows.Forms.Appearance.Button;
            this.RxCheckBox6.AutoCheck = false;
            this.RxCheckBox6.BackColor = System.Drawing.Color.Transparent;
            this.RxCheckBox6.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp2;
            this.RxCheckBox6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.RxCheckBox6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.RxCheckBox6.FlatAppearance.BorderSize = 0;
            this.RxCheckBox6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RxCheckBox6.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RxCheckBox6.ForeColor = System.Drawing.Color.White;
            this.RxCheckBox6.Location = new System.Drawing.Point(158, 94);
            this.RxCheckBox6.Name = "RxCheckBox6";
            this.RxCheckBox6.Size = new System.Drawing.Size(28, 18);
            this.RxCheckBox6.TabStop = false;
            this.RxCheckBox6.Text = "RX6";
            this.RxCheckBox6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.RxCheckBox6.UseVisualStyleBackColor = false;
            this.toolTip1.SetToolTip(this.RxCheckBox6, "Click to select this receiver, drag onto another to copy it");
            this.RxCheckBox6.MouseDown += new System.Windows.Forms.MouseEventHandler(this.RxCheckBox_MouseDown);
            this.RxCheckBox6.DragEnter += new System.Windows.Forms.DragEventHandler(this.RxCheckBox_DragEnter);
            this.RxCheckBox6.DragDrop += new System.Windows.Forms.DragEventHandler(this.RxCheckBox_DragDrop);
            this.RxCheckBox6.CheckedChanged += new System.EventHandler(this.CheckBox5_CheckedChanged);
            this.RxCheckBox6.MouseEnter += new System.EventHandler(this.CheckBox6_MouseEnter);
            this.RxCheckBox6.MouseLeave += new System.EventHandler(this.CheckBox6_MouseLeave);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Beige;
            this.label1.Location = new System.Drawing.Point(190, 96);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(30, 14);
            this.label1.Text = "VOL";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // pbVolumeSlider
            // 
            this.pbVolumeSlider.BackColor = System.Drawing.Color.Transparent;
            this.pbVolumeSlider.Location = new System.Drawing.Point(222, 98);
            this.pbVolumeSlider.Name = "pbVolumeSlider";
            this.pbVolumeSlider.Size = new System.Drawing.Size(92, 10);
            this.pbVolumeSlider.TabStop = false;
            this.toolTip1.SetToolTip(this.pbVolumeSlider, "Volume");
            this.pbVolumeSlider.Paint += new System.Windows.Forms.PaintEventHandler(this.pbVolumeSlider_Paint);
            this.pbVolumeSlider.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbVolumeSlider_MouseDown);
            this.pbVolumeSlider.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbVolumeSlider_MouseMove);
            this.pbVolumeSlider.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbVolumeSlider_MouseUp);
            // 
            // pbMainSpectrumBandwidth
            // 
            this.pbMainSpectrumBandwidth.BackColor = System.Drawing.Color.Transparent;
            this.pbMainSpectrumBandwidth.Location = new System.Drawing.Point(322, 98);
            this.pbMainSpectrumBandwidth.Name = "pbMainSpectrumBandwidth";
            this.pbMainSpectrumBandwidth.Size = new System.Drawing.Size(94, 10);
            this.pbMainSpectrumBandwidth.TabStop = false;
            this.toolTip1.SetToolTip(this.pbMainSpectrumBandwidth, "Spectrum bandwidth");
            this.pbMainSpectrumBandwidth.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbMainSpectrumBandwidth_MouseDown);
            this.pbMainSpectrumBandwidth.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbMainSpectrumBandwidth_MouseMove);
            this.pbMainSpectrumBandwidth.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbMainSpectrumBandwidth_MouseUp);
            this.pbMainSpectrumBandwidth.Paint += new System.Windows.Forms.PaintEventHandler(this.pbMainSpectrumBandwidth_Paint);
            // 
            // MainPanel2
            // 
            this.MainPanel2.Controls.Add(this.RunCheckBox);
            this.MainPanel2.Controls.Add(this.MuteCheckBox);
            this.MainPanel2.Controls.Add(this.BinauralCheckBox);
            this.MainPanel2.Controls.Add(this.RXEQCheckBox);
            this.MainPanel2.Controls.Add(this.NB1CheckBox);
            this.MainPanel2.Controls.Add(this.NB2CheckBox);
            this.MainPanel2.Controls.Add(this.NRCheckBox);
            this.MainPanel2.Controls.Add(this.ANFCheckBox);
            this.MainPanel2.Controls.Add(this.SquelchEnableCheckBox);
            this.MainPanel2.Controls.Add(this.VFOLockCheckBox);
            this.MainPanel2.Controls.Add(this.cbAM);
            this.MainPanel2.Controls.Add(this.cbSAM);
            this.MainPanel2.Controls.Add(this.cbFMN);
            this.MainPanel2.Controls.Add(this.cbDSB);
            this.MainPanel2.Controls.Add(this.cbUSB);
            this.MainPanel2.Controls.Add(this.cbLSB);
            this.MainPanel2.Controls.Add(this.cbCW);
            this.MainPanel2.Controls.Add(this.cbDIGU);
            this.MainPanel2.Controls.Add(this.cbDIGL);
            this.MainPanel2.Controls.Add(this.MemoriesCheckBox);
            this.MainPanel2.Controls.Add(this.DisplaySettingsCheckBox);
            this.MainPanel2.Controls.Add(this.ModulationModeCheckBox);
            this.MainPanel2.Controls.Add(this.FilterSettingsCheckBox);
            this.MainPanel2.Controls.Add(this.AGCSettingsCheckBox);
            this.MainPanel2.Controls.Add(this.BandSettingCheckBox);
            this.MainPanel2.Controls.Add(this.KeypadCheckBox);
            this.MainPanel2.Controls.Add(this.QS1RSettingsCheckBox);
            this.MainPanel2.Controls.Add(this.ServerSettingsCheckBox);
            this.MainPanel2.Controls.Add(this.ServerCommandLineCheckBox);
            this.MainPanel2.Controls.Add(this.AudioOscilloscopeCheckBox);
            this.MainPanel2.Controls.Add(this.MouseWheelModeCheckBox);
            this.MainPanel2.Controls.Add(this.MouseWheelStepSizeDownButton);
            this.MainPanel2.Controls.Add(this.MouseWheelStepSizeButton);
            this.MainPanel2.Controls.Add(this.MouseWheelStepSizeUpButton);
            this.MainPanel2.Controls.Add(this.CenterSpectrumButton);
            this.MainPanel2.Controls.Add(this.CenterVFOButton);
            this.MainPanel2.Controls.Add(this.UndoButton);
            this.MainPanel2.Controls.Add(this.RedoButton);
            this.MainPanel2.Controls.Add(this.CAT_Form_Enable);
            this.MainPanel2.Controls.Add(this.CATENABLE);
            this.MainPanel2.Controls.Add(this.RxTx);
            this.MainPanel2.Controls.Add(this.cbRx1);
            this.MainPanel2.Controls.Add(this.cbRx2);
            this.MainPanel2.Controls.Add(this.checkBox1);
            this.MainPanel2.Controls.Add(this.checkBox2);
            this.MainPanel2.Controls.Add(this.checkBox3);
            this.MainPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.MainPanel2.BackColor = System.Drawing.Color.FromArgb(40, 44, 52);
            this.MainPanel2.Location = new System.Drawing.Point(424, 0);
            this.MainPanel2.Name = "MainPanel2";
            this.MainPanel2.Size = new System.Drawing.Size(570, 118);
            this.MainPanel2.Paint += new System.Windows.Forms.PaintEventHandler(this.Panel_Paint);
            // 
            // RunCheckBox
            // 
            this.RunCheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.RunCheckBox.AutoCheck = false;
            this.RunCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.RunCheckBox.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp5;
            this.RunCheckBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.RunCheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.RunCheckBox.FlatAppearance.BorderSize = 0;
            this.RunCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RunCheckBox.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RunCheckBox.ForeColor = System.Drawing.Color.White;
            this.RunCheckBox.Location = new System.Drawing.Point(8, 8);
            this.RunCheckBox.Name = "RunCheckBox";
            this.RunCheckBox.Size = new System.Drawing.Size(52, 20);
            this.RunCheckBox.TabStop = false;
            this.RunCheckBox.Text = "RUN";
            this.RunCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.RunCheckBox.UseVisualStyleBackColor = false;
            this.toolTip1.SetToolTip(this.RunCheckBox, "Start / stop the receiver");
            this.RunCheckBox.Click += new System.EventHandler(this.RunCheckBox_Click);
            this.RunCheckBox.CheckedChanged += new System.EventHandler(this.RunCheckBox_CheckedChanged);
            this.RunCheckBox.CheckedChanged += new System.EventHandler(this.CheckBox3_CheckedChanged);
            this.RunCheckBox.MouseEnter += new System.EventHandler(this.CheckBox6_MouseEnter);
            this.RunCheckBox.MouseLeave += new System.EventHandler(this.CheckBox6_MouseLeave);
            // 
            // MuteCheckBox
            // 
            this.MuteCheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.MuteCheckBox.AutoCheck = false;
            this.MuteCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.MuteCheckBox.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp3;
            this.MuteCheckBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.MuteCheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.MuteCheckBox.FlatAppearance.BorderSize = 0;
            this.MuteCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.MuteCheckBox.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MuteCheckBox.ForeColor = System.Drawing.Color.White;
            this.MuteCheckBox.Location = new System.Drawing.Point(64, 8);
            this.MuteCheckBox.Name = "MuteCheckBox";
            this.MuteCheckBox.Size = new System.Drawing.Size(52, 20);
            this.MuteCheckBox.TabStop = false;
            this.MuteCheckBox.Text = "MUTE";
            this.MuteCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.MuteCheckBox.UseVisualStyleBackColor = false;
            this.toolTip1.SetToolTip(this.MuteCheckBox, "Mute the audio");
            this.MuteCheckBox.Click += new System.EventHandler(this.MuteCheckBox_Click);
            this.MuteCheckBox.CheckedChanged += new System.EventHandler(this.CheckBox4_CheckedChanged);
            this.MuteCheckBox.MouseEnter += new System.EventHandler(this.CheckBox6_MouseEnter);
            this.MuteCheckBox.MouseLeave += new System.EventHandler(this.CheckBox6_MouseLeave);
            // 
            // BinauralCheckBox
            // 
            this.BinauralCheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.BinauralCheckBox.AutoCheck = false;
            this.BinauralCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.BinauralCheckBox.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp2;
            this.BinauralCheckBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BinauralCheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BinauralCheckBox.FlatAppearance.BorderSize = 0;
            this.BinauralCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BinauralCheckBox.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BinauralCheckBox.ForeColor = System.Drawing.Color.White;
            this.BinauralCheckBox.Location = new System.Drawing.Point(120, 8);
            this.BinauralCheckBox.Name = "BinauralCheckBox";
            this.BinauralCheckBox.Size = new System.Drawing.Size(52, 20);
            this.BinauralCheckBox.TabStop = false;
            this.BinauralCheckBox.Text = "BIN";
            this.BinauralCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.BinauralCheckBox.UseVisualStyleBackColor = false;
            this.toolTip1.SetToolTip(this.BinauralCheckBox, "Binaural audio");
            this.BinauralCheckBox.Click += new System.EventHandler(this.BinauralCheckBox_Click);
            this.BinauralCheckBox.CheckedChanged += new System.EventHandler(this.CheckBox5_CheckedChanged);
            this.BinauralCheckBox.MouseEnter += new System.EventHandler(this.CheckBox6_MouseEnter);
            this.BinauralCheckBox.MouseLeave += new System.EventHandler(this.CheckBox6_MouseLeave);
            // 
            // RXEQCheckBox
            // 
            this.RXEQCheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.RXEQCheckBox.AutoCheck = false;
            this.RXEQCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.RXEQCheckBox.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.RXEQCheckBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.RXEQCheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.RXEQCheckBox.FlatAppearance.BorderSize = 0;
            this.RXEQCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RXEQCheckBox.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RXEQCheckBox.ForeColor = System.Drawing.Color.Beige;
            this.RXEQCheckBox.Location = new System.Drawing.Point(176, 8);
            this.RXEQCheckBox.Name = "RXEQCheckBox";
            this.RXEQCheckBox.Size = new System.Drawing.Size(52, 20);
            this.RXEQCheckBox.TabStop = false;
            this.RXEQCheckBox.Text = "RX EQ";
            this.RXEQCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.RXEQCheckBox.UseVisualStyleBackColor = false;
            this.toolTip1.SetToolTip(this.RXEQCheckBox, "Receive equalizer");
            this.RXEQCheckBox.Click += new System.EventHandler(this.RxEqualizerCheckBox_Click);
            this.RXEQCheckBox.CheckedChanged += new System.EventHandler(this.CheckBox6_CheckedChanged);
            this.RXEQCheckBox.MouseEnter += new System.EventHandler(this.CheckBox6_MouseEnter);
            this.RXEQCheckBox.MouseLeave += new System.EventHandler(this.CheckBox6_MouseLeave);
            // 
            // NB1CheckBox
            // 
            this.NB1CheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.NB1CheckBox.AutoCheck = false;
            this.NB1CheckBox.BackColor = System.Drawing.Color.Transparent;
            this.NB1CheckBox.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.NB1CheckBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.NB1CheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.NB1CheckBox.FlatAppearance.BorderSize = 0;
            this.NB1CheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.NB1CheckBox.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NB1CheckBox.ForeColor = System.Drawing.Color.Beige;
            this.NB1CheckBox.Location = new System.Drawing.Point(232, 8);
            this.NB1CheckBox.Name = "NB1CheckBox";
            this.NB1CheckBox.Size = new System.Drawing.Size(52, 20);
            this.NB1CheckBox.TabStop = false;
            this.NB1CheckBox.Text = "NB1";
            this.NB1CheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.NB1CheckBox.UseVisualStyleBackColor = false;
            this.toolTip1.SetToolTip(this.NB1CheckBox, "Noise blanker 1 (double click for settings)");
            this.NB1CheckBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DSPCheckBox_MouseDown);
            this.NB1CheckBox.CheckedChanged += new System.EventHandler(this.CheckBox6_CheckedChanged);
            this.NB1CheckBox.MouseEnter += new System.EventHandler(this.CheckBox6_MouseEnter);
            this.NB1CheckBox.MouseLeave += new System.EventHandler(this.CheckBox6_MouseLeave);
            // 
            // NB2CheckBox
            // 
            this.NB2CheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.NB2CheckBox.AutoCheck = false;
            this.NB2CheckBox.BackColor = System.Drawing.Color.Transparent;
            this.NB2CheckBox.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.NB2CheckBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.NB2CheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.NB2CheckBox.FlatAppearance.BorderSize = 0;
            this.NB2CheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.NB2CheckBox.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NB2CheckBox.ForeColor = System.Drawing.Color.Beige;
            this.NB2CheckBox.Location = new System.Drawing.Point(288, 8);
            this.NB2CheckBox.Name = "NB2CheckBox";
            this.NB2CheckBox.Size = new System.Drawing.Size(52, 20);
            this.NB2CheckBox.TabStop = false;
            this.NB2CheckBox.Text = "NB2";
            this.NB2CheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.NB2CheckBox.UseVisualStyleBackColor = false;
            this.toolTip1.SetToolTip(this.NB2CheckBox, "Noise blanker 2 (double click for settings)");
            this.NB2CheckBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DSPCheckBox_MouseDown);
            this.NB2CheckBox.CheckedChanged += new System.EventHandler(this.CheckBox6_CheckedChanged);
            this.NB2CheckBox.MouseEnter += new System.EventHandler(this.CheckBox6_MouseEnter);
            this.NB2CheckBox.MouseLeave += new System.EventHandler(this.CheckBox6_MouseLeave);
            // 
            // NRCheckBox
            // 
            this.NRCheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.NRCheckBox.AutoCheck = false;
            this.NRCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.NRCheckBox.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.NRCheckBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.NRCheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.NRCheckBox.FlatAppearance.BorderSize = 0;
            this.NRCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.NRCheckBox.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NRCheckBox.ForeColor = System.Drawing.Color.Beige;
            this.NRCheckBox.Location = new System.Drawing.Point(344, 8);
            this.NRCheckBox.Name = "NRCheckBox";
            this.NRCheckBox.Size = new System.Drawing.Size(52, 20);
            this.NRCheckBox.TabStop = false;
            this.NRCheckBox.Text = "NR";
            this.NRCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.NRCheckBox.UseVisualStyleBackColor = false;
            this.toolTip1.SetToolTip(this.NRCheckBox, "Noise reduction (double click for settings)");
            this.NRCheckBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DSPCheckBox_MouseDown);
            this.NRCheckBox.CheckedChanged += new System.EventHandler(this.CheckBox6_CheckedChanged);
            this.NRCheckBox.MouseEnter += new System.EventHandler(this.CheckBox6_MouseEnter);
            this.NRCheckBox.MouseLeave += new System.EventHandler(this.CheckBox6_MouseLeave);
            // 
            // ANFCheckBox
            // 
            this.ANFCheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.ANFCheckBox.AutoCheck = false;
            this.ANFCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.ANFCheckBox.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.ANFCheckBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ANFCheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ANFCheckBox.FlatAppearance.BorderSize = 0;
            this.ANFCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ANFCheckBox.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ANFCheckBox.ForeColor = System.Drawing.Color.Beige;
            this.ANFCheckBox.Location = new System.Drawing.Point(400, 8);
            this.ANFCheckBox.Name = "ANFCheckBox";
            this.ANFCheckBox.Size = new System.Drawing.Size(52, 20);
            this.ANFCheckBox.TabStop = false;
            this.ANFCheckBox.Text = "ANF";
            this.ANFCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ANFCheckBox.UseVisualStyleBackColor = false;
            this.toolTip1.SetToolTip(this.ANFCheckBox, "Automatic notch filter (double click for settings)");
            this.ANFCheckBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DSPCheckBox_MouseDown);
            this.ANFCheckBox.CheckedChanged += new System.EventHandler(this.CheckBox6_CheckedChanged);
            this.ANFCheckBox.MouseEnter += new System.EventHandler(this.CheckBox6_MouseEnter);
            this.ANFCheckBox.MouseLeave += new System.EventHandler(this.CheckBox6_MouseLeave);
            // 
            // SquelchEnableCheckBox
            // 
            this.SquelchEnableCheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.SquelchEnableCheckBox.AutoCheck = false;
            this.SquelchEnableCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.SquelchEnableCheckBox.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.SquelchEnableCheckBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.SquelchEnableCheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SquelchEnableCheckBox.FlatAppearance.BorderSize = 0;
            this.SquelchEnableCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.SquelchEnableCheckBox.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SquelchEnableCheckBox.ForeColor = System.Drawing.Color.Beige;
            this.SquelchEnableCheckBox.Location = new System.Drawing.Point(456, 8);
            this.SquelchEnableCheckBox.Name = "SquelchEnableCheckBox";
            this.SquelchEnableCheckBox.Size = new System.Drawing.Size(52, 20);
            this.SquelchEnableCheckBox.TabStop = false;
            this.SquelchEnableCheckBox.Text = "SQL";
            this.SquelchEnableCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.SquelchEnableCheckBox.UseVisualStyleBackColor = false;
            this.toolTip1.SetToolTip(this.SquelchEnableCheckBox, "Squelch (drag the level on the S-meter)");
            this.SquelchEnableCheckBox.Click += new System.EventHandler(this.SquelchEnableCheckBox_Click);
            this.SquelchEnableCheckBox.CheckedChanged += new System.EventHandler(this.CheckBox6_CheckedChanged);
            this.SquelchEnableCheckBox.MouseEnter += new System.EventHandler(this.CheckBox6_MouseEnter);
            this.SquelchEnableCheckBox.MouseLeave += new System.EventHandler(this.CheckBox6_MouseLeave);
            // 
            // VFOLockCheckBox
            // 
            this.VFOLockCheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.VFOLockCheckBox.AutoCheck = false;
            this.VFOLockCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.VFOLockCheckBox.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.VFOLockCheckBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.VFOLockCheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.VFOLockCheckBox.FlatAppearance.BorderSize = 0;
            this.VFOLockCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.VFOLockCheckBox.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VFOLockCheckBox.ForeColor = System.Drawing.Color.Beige;
            this.VFOLockCheckBox.Location = new System.Drawing.Point(512, 8);
            this.VFOLockCheckBox.Name = "VFOLockCheckBox";
            this.VFOLockCheckBox.Size = new System.Drawing.Size(52, 20);
            this.VFOLockCheckBox.TabStop = false;
            this.VFOLockCheckBox.Text = "LOCK";
            this.VFOLockCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.VFOLockCheckBox.UseVisualStyleBackColor = false;
            this.toolTip1.SetToolTip(this.VFOLockCheckBox, "Lock the VFO");
            this.VFOLockCheckBox.Click += new System.EventHandler(this.VFOLockCheckBox_Click);
            this.VFOLockCheckBox.CheckedChanged += new System.EventHandler(this.CheckBox6_CheckedChanged);
            this.VFOLockCheckBox.MouseEnter += new System.EventHandler(this.CheckBox6_MouseEnter);
            this.VFOLockCheckBox.MouseLeave += new System.EventHandler(this.CheckBox6_MouseLeave);
            // 
            // cbAM
            // 
            this.cbAM.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbAM.AutoCheck = false;
            this.cbAM.BackColor = System.Drawing.Color.Transparent;
            this.cbAM.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.cbAM.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cbAM.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbAM.FlatAppearance.BorderSize = 0;
            this.cbAM.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbAM.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbAM.ForeColor = System.Drawing.Color.White;
            this.cbAM.Location = new System.Drawing.Point(8, 32);
            this.cbAM.Name = "cbAM";
            this.cbAM.Size = new System.Drawing.Size(52, 20);
            this.cbAM.TabStop = false;
            this.cbAM.Text = "AM";
            this.cbAM.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cbAM.UseVisualStyleBackColor = false;
            this.cbAM.Click += new System.EventHandler(this.ModulationMode_Click);
            this.cbAM.CheckedChanged += new System.EventHandler(this.CheckBox7_CheckedChanged);
            this.cbAM.MouseEnter += new System.EventHandler(this.CheckBox6_MouseEnter);
            this.cbAM.MouseLeave += new System.EventHandler(this.CheckBox6_MouseLeave);
            // 
            // cbSAM
            // 
            this.cbSAM.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbSAM.AutoCheck = false;
            this.cbSAM.BackColor = System.Drawing.Color.Transparent;
            this.cbSAM.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.cbSAM.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cbSAM.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbSAM.FlatAppearance.BorderSize = 0;
            this.cbSAM.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbSAM.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbSAM.ForeColor = System.Drawing.Color.White;
            this.cbSAM.Location = new System.Drawing.Point(64, 32);
            this.cbSAM.Name = "cbSAM";
            this.cbSAM.Size = new System.Drawing.Size(52, 20);
            this.cbSAM.TabStop = false;
            this.cbSAM.Text = "SAM";
            this.cbSAM.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cbSAM.UseVisualStyleBackColor = false;
            this.cbSAM.Click += new System.EventHandler(this.ModulationMode_Click);
            this.cbSAM.CheckedChanged += new System.EventHandler(this.CheckBox7_CheckedChanged);
            this.cbSAM.MouseEnter += new System.EventHandler(this.CheckBox6_MouseEnter);
            this.cbSAM.MouseLeave += new System.EventHandler(this.CheckBox6_MouseLeave);
            // 
            // cbFMN
            // 
            this.cbFMN.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbFMN.AutoCheck = false;
            this.cbFMN.BackColor = System.Drawing.Color.Transparent;
            this.cbFMN.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.cbFMN.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cbFMN.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbFMN.FlatAppearance.BorderSize = 0;
            this.cbFMN.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbFMN.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbFMN.ForeColor = System.Drawing.Color.White;
            this.cbFMN.Location = new System.Drawing.Point(120, 32);
            this.cbFMN.Name = "cbFMN";
            this.cbFMN.Size = new System.Drawing.Size(52, 20);
            this.cbFMN.TabStop = false;
            this.cbFMN.Text = "FMN";
            this.cbFMN.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cbFMN.UseVisualStyleBackColor = false;
            this.cbFMN.Click += new System.EventHandler(this.ModulationMode_Click);
            this.cbFMN.CheckedChanged += new System.EventHandler(this.CheckBox7_CheckedChanged);
            this.cbFMN.MouseEnter += new System.EventHandler(this.CheckBox6_MouseEnter);
            this.cbFMN.MouseLeave += new System.EventHandler(this.CheckBox6_MouseLeave);
            // 
            // cbDSB
            // 
            this.cbDSB.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbDSB.AutoCheck = false;
            this.cbDSB.BackColor = System.Drawing.Color.Transparent;
            this.cbDSB.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.cbDSB.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cbDSB.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbDSB.FlatAppearance.BorderSize = 0;
            this.cbDSB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbDSB.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbDSB.ForeColor = System.Drawing.Color.White;
            this.cbDSB.Location = new System.Drawing.Point(176, 32);
            this.cbDSB.Name = "cbDSB";
            this.cbDSB.Size = new System.Drawing.Size(52, 20);
            this.cbDSB.TabStop = false;
            this.cbDSB.Text = "DSB";
            this.cbDSB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cbDSB.UseVisualStyleBackColor = false;
            this.cbDSB.Click += new System.EventHandler(this.ModulationMode_Click);
            this.cbDSB.CheckedChanged += new System.EventHandler(this.CheckBox7_CheckedChanged);
            this.cbDSB.MouseEnter += new System.EventHandler(this.CheckBox6_MouseEnter);
            this.cbDSB.MouseLeave += new System.EventHandler(this.CheckBox6_MouseLeave);
            // 
            // cbUSB
            // 
            this.cbUSB.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbUSB.AutoCheck = false;
            this.cbUSB.BackColor = System.Drawing.Color.Transparent;
            this.cbUSB.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.cbUSB.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cbUSB.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbUSB.FlatAppearance.BorderSize = 0;
            this.cbUSB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbUSB.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbUSB.ForeColor = System.Drawing.Color.White;
            this.cbUSB.Location = new System.Drawing.Point(232, 32);
            this.cbUSB.Name = "cbUSB";
            this.cbUSB.Size = new System.Drawing.Size(52, 20);
            this.cbUSB.TabStop = false;
            this.cbUSB.Text = "USB";
            this.cbUSB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cbUSB.UseVisualStyleBackColor = false;
            this.cbUSB.Click += new System.EventHandler(this.ModulationMode_Click);
            this.cbUSB.CheckedChanged += new System.EventHandler(this.CheckBox7_CheckedChanged);
            this.cbUSB.MouseEnter += new System.EventHandler(this.CheckBox6_MouseEnter);
            this.cbUSB.MouseLeave += new System.EventHandler(this.CheckBox6_MouseLeave);
            // 
            // cbLSB
            // 
            this.cbLSB.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbLSB.AutoCheck = false;
            this.cbLSB.BackColor = System.Drawing.Color.Transparent;
            this.cbLSB.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.cbLSB.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cbLSB.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbLSB.FlatAppearance.BorderSize = 0;
            this.cbLSB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbLSB.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbLSB.ForeColor = System.Drawing.Color.White;
            this.cbLSB.Location = new System.Drawing.Point(288, 32);
            this.cbLSB.Name = "cbLSB";
            this.cbLSB.Size = new System.Drawing.Size(52, 20);
            this.cbLSB.TabStop = false;
            this.cbLSB.Text = "LSB";
            this.cbLSB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cbLSB.UseVisualStyleBackColor = false;
            this.cbLSB.Click += new System.EventHandler(this.ModulationMode_Click);
            this.cbLSB.CheckedChanged += new System.EventHandler(this.CheckBox7_CheckedChanged);
            this.cbLSB.MouseEnter += new System.EventHandler(this.CheckBox6_MouseEnter);
            this.cbLSB.MouseLeave += new System.EventHandler(this.CheckBox6_MouseLeave);
            // 
            // cbCW
            // 
            this.cbCW.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbCW.AutoCheck = false;
            this.cbCW.BackColor = System.Drawing.Color.Transparent;
            this.cbCW.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.cbCW.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cbCW.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbCW.FlatAppearance.BorderSize = 0;
            this.cbCW.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbCW.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbCW.ForeColor = System.Drawing.Color.White;
            this.cbCW.Location = new System.Drawing.Point(344, 32);
            this.cbCW.Name = "cbCW";
            this.cbCW.Size = new System.Drawing.Size(52, 20);
            this.cbCW.TabStop = false;
            this.cbCW.Text = "CW";
            this.cbCW.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cbCW.UseVisualStyleBackColor = false;
            this.cbCW.Click += new System.EventHandler(this.ModulationMode_Click);
            this.cbCW.CheckedChanged += new System.EventHandler(this.CheckBox7_CheckedChanged);
            this.cbCW.MouseEnter += new System.EventHandler(this.CheckBox6_MouseEnter);
            this.cbCW.MouseLeave += new System.EventHandler(this.CheckBox6_MouseLeave);
            // 
            // cbDIGU
            // 
            this.cbDIGU.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbDIGU.AutoCheck = false;
            this.cbDIGU.BackColor = System.Drawing.Color.Transparent;
            this.cbDIGU.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.cbDIGU.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cbDIGU.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbDIGU.FlatAppearance.BorderSize = 0;
            this.cbDIGU.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbDIGU.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbDIGU.ForeColor = System.Drawing.Color.White;
            this.cbDIGU.Location = new System.Drawing.Point(400, 32);
            this.cbDIGU.Name = "cbDIGU";
            this.cbDIGU.Size = new System.Drawing.Size(52, 20);
            this.cbDIGU.TabStop = false;
            this.cbDIGU.Text = "DIGU";
            this.cbDIGU.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cbDIGU.UseVisualStyleBackColor = false;
            this.cbDIGU.Click += new System.EventHandler(this.ModulationMode_Click);
            this.cbDIGU.CheckedChanged += new System.EventHandler(this.CheckBox7_CheckedChanged);
            this.cbDIGU.MouseEnter += new System.EventHandler(this.CheckBox6_MouseEnter);
            this.cbDIGU.MouseLeave += new System.EventHandler(this.CheckBox6_MouseLeave);
            // 
            // cbDIGL
            // 
            this.cbDIGL.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbDIGL.AutoCheck = false;
            this.cbDIGL.BackColor = System.Drawing.Color.Transparent;
            this.cbDIGL.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.cbDIGL.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cbDIGL.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbDIGL.FlatAppearance.BorderSize = 0;
            this.cbDIGL.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbDIGL.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbDIGL.ForeColor = System.Drawing.Color.White;
            this.cbDIGL.Location = new System.Drawing.Point(456, 32);
            this.cbDIGL.Name = "cbDIGL";
            this.cbDIGL.Size = new System.Drawing.Size(52, 20);
            this.cbDIGL.TabStop = false;
            this.cbDIGL.Text = "DIGL";
            this.cbDIGL.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cbDIGL.UseVisualStyleBackColor = false;
            this.cbDIGL.Click += new System.EventHandler(this.ModulationMode_Click);
            this.cbDIGL.CheckedChanged += new System.EventHandler(this.CheckBox7_CheckedChanged);
            this.cbDIGL.MouseEnter += new System.EventHandler(this.CheckBox6_MouseEnter);
            this.cbDIGL.MouseLeave += new System.EventHandler(this.CheckBox6_MouseLeave);
            // 
            // MemoriesCheckBox
            // 
            this.MemoriesCheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.MemoriesCheckBox.AutoCheck = false;
            this.MemoriesCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.MemoriesCheckBox.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.MemoriesCheckBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.MemoriesCheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.MemoriesCheckBox.FlatAppearance.BorderSize = 0;
            this.MemoriesCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.MemoriesCheckBox.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MemoriesCheckBox.ForeColor = System.Drawing.Color.Beige;
            this.MemoriesCheckBox.Location = new System.Drawing.Point(512, 32);
            this.MemoriesCheckBox.Name = "MemoriesCheckBox";
            this.MemoriesCheckBox.Size = new System.Drawing.Size(52, 20);
            this.MemoriesCheckBox.TabStop = false;
            this.MemoriesCheckBox.Text = "MEM";
            this.MemoriesCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.MemoriesCheckBox.UseVisualStyleBackColor = false;
            this.toolTip1.SetToolTip(this.MemoriesCheckBox, "Show / hide the memories");
            this.MemoriesCheckBox.Click += new System.EventHandler(this.MemoriesCheckBox_Click);
            this.MemoriesCheckBox.CheckedChanged += new System.EventHandler(this.CheckBox6_CheckedChanged);
            this.MemoriesCheckBox.MouseEnter += new System.EventHandler(this.CheckBox6_MouseEnter);
            this.MemoriesCheckBox.MouseLeave += new System.EventHandler(this.CheckBox6_MouseLeave);
            // 
            // DisplaySettingsCheckBox
            // 
            this.DisplaySettingsCheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.DisplaySettingsCheckBox.AutoCheck = false;
            this.DisplaySettingsCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.DisplaySettingsCheckBox.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.DisplaySettingsCheckBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.DisplaySettingsCheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.DisplaySettingsCheckBox.FlatAppearance.BorderSize = 0;
            this.DisplaySettingsCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.DisplaySettingsCheckBox.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DisplaySettingsCheckBox.ForeColor = System.Drawing.Color.Beige;
            this.DisplaySettingsCheckBox.Location = new System.Drawing.Point(8, 56);
            this.DisplaySettingsCheckBox.Name = "DisplaySettingsCheckBox";
            this.DisplaySettingsCheckBox.Size = new System.Drawing.Size(52, 20);
            this.DisplaySettingsCheckBox.TabStop = false;
            this.DisplaySettingsCheckBox.Text = "DISPLAY";
            this.DisplaySettingsCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.DisplaySettingsCheckBox.UseVisualStyleBackColor = false;
            this.toolTip1.SetToolTip(this.DisplaySettingsCheckBox, "Display settings");
            this.DisplaySettingsCheckBox.Click += new System.EventHandler(this.CheckBox_Click);
            this.DisplaySettingsCheckBox.CheckedChanged += new System.EventHandler(this.CheckBox_CheckChanged);
            this.DisplaySettingsCheckBox.CheckedChanged += new System.EventHandler(this.CheckBox6_CheckedChanged);
            this.DisplaySettingsCheckBox.MouseEnter += new System.EventHandler(this.CheckBox6_MouseEnter);
            this.DisplaySettingsCheckBox.MouseLeave += new System.EventHandler(this.CheckBox6_MouseLeave);
            // 
            // ModulationModeCheckBox
            // 
            this.ModulationModeCheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.ModulationModeCheckBox.AutoCheck = false;
            this.ModulationModeCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.ModulationModeCheckBox.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.ModulationModeCheckBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ModulationModeCheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ModulationModeCheckBox.FlatAppearance.BorderSize = 0;
            this.ModulationModeCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ModulationModeCheckBox.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ModulationModeCheckBox.ForeColor = System.Drawing.Color.Beige;
            this.ModulationModeCheckBox.Location = new System.Drawing.Point(64, 56);
            this.ModulationModeCheckBox.Name = "ModulationModeCheckBox";
            this.ModulationModeCheckBox.Size = new System.Drawing.Size(52, 20);
            this.ModulationModeCheckBox.TabStop = false;
            this.ModulationModeCheckBox.Text = "MODE";
            this.ModulationModeCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ModulationModeCheckBox.UseVisualStyleBackColor = false;
            this.toolTip1.SetToolTip(this.ModulationModeCheckBox, "Modulation mode");
            this.ModulationModeCheckBox.Click += new System.EventHandler(this.CheckBox_Click);
            this.ModulationModeCheckBox.CheckedChanged += new System.EventHandler(this.CheckBox_CheckChanged);
            this.ModulationModeCheckBox.CheckedChanged += new System.EventHandler(this.CheckBox6_CheckedChanged);
            this.ModulationModeCheckBox.MouseEnter += new System.EventHandler(this.CheckBox6_MouseEnter);
            this.ModulationModeCheckBox.MouseLeave += new System.EventHandler(this.CheckBox6_MouseLeave);
            // 
            // FilterSettingsCheckBox
            // 
            this.FilterSettingsCheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.FilterSettingsCheckBox.AutoCheck = false;
            this.FilterSettingsCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.FilterSettingsCheckBox.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.FilterSettingsCheckBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.FilterSettingsCheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.FilterSettingsCheckBox.FlatAppearance.BorderSize = 0;
            this.FilterSettingsCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.FilterSettingsCheckBox.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FilterSettingsCheckBox.ForeColor = System.Drawing.Color.Beige;
            this.FilterSettingsCheckBox.Location = new System.Drawing.Point(120, 56);
            this.FilterSettingsCheckBox.Name = "FilterSettingsCheckBox";
            this.FilterSettingsCheckBox.Size = new System.Drawing.Size(52, 20);
            this.FilterSettingsCheckBox.TabStop = false;
            this.FilterSettingsCheckBox.Text = "FILTER";
            this.FilterSettingsCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.FilterSettingsCheckBox.UseVisualStyleBackColor = false;
            this.toolTip1.SetToolTip(this.FilterSettingsCheckBox, "Filter settings");
            this.FilterSettingsCheckBox.Click += new System.EventHandler(this.CheckBox_Click);
            this.FilterSettingsCheckBox.CheckedChanged += new System.EventHandler(this.CheckBox_CheckChanged);
            this.FilterSettingsCheckBox.CheckedChanged += new System.EventHandler(this.CheckBox6_CheckedChanged);
            this.FilterSettingsCheckBox.MouseEnter += new System.EventHandler(this.CheckBox6_MouseEnter);
            this.FilterSettingsCheckBox.MouseLeave += new System.EventHandler(this.CheckBox6_MouseLeave);
            // 
            // AGCSettingsCheckBox
            // 
            this.AGCSettingsCheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.AGCSettingsCheckBox.AutoCheck = false;
            this.AGCSettingsCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.AGCSettingsCheckBox.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.AGCSettingsCheckBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.AGCSettingsCheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.AGCSettingsCheckBox.FlatAppearance.BorderSize = 0;
            this.AGCSettingsCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.AGCSettingsCheckBox.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AGCSettingsCheckBox.ForeColor = System.Drawing.Color.Beige;
            this.AGCSettingsCheckBox.Location = new System.Drawing.Point(176, 56);
            this.AGCSettingsCheckBox.Name = "AGCSettingsCheckBox";
            this.AGCSettingsCheckBox.Size = new System.Drawing.Size(52, 20);
            this.AGCSettingsCheckBox.TabStop = false;
            this.AGCSettingsCheckBox.Text = "AGC";
            this.AGCSettingsCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.AGCSettingsCheckBox.UseVisualStyleBackColor = false;
            this.toolTip1.SetToolTip(this.AGCSettingsCheckBox, "AGC settings");
            this.AGCSettingsCheckBox.Click += new System.EventHandler(this.CheckBox_Click);
            this.AGCSettingsCheckBox.CheckedChanged += new System.EventHandler(this.CheckBox_CheckChanged);
            this.AGCSettingsCheckBox.CheckedChanged += new System.EventHandler(this.CheckBox6_CheckedChanged);
            this.AGCSettingsCheckBox.MouseEnter += new System.EventHandler(this.CheckBox6_MouseEnter);
            this.AGCSettingsCheckBox.MouseLeave += new System.EventHandler(this.CheckBox6_MouseLeave);
            // 
            // BandSettingCheckBox
            // 
            this.BandSettingCheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.BandSettingCheckBox.AutoCheck = false;
            this.BandSettingCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.BandSettingCheckBox.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.BandSettingCheckBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BandSettingCheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BandSettingCheckBox.FlatAppearance.BorderSize = 0;
            this.BandSettingCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BandSettingCheckBox.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BandSettingCheckBox.ForeColor = System.Drawing.Color.Beige;
            this.BandSettingCheckBox.Location = new System.Drawing.Point(232, 56);
            this.BandSettingCheckBox.Name = "BandSettingCheckBox";
            this.BandSettingCheckBox.Size = new System.Drawing.Size(52, 20);
            this.BandSettingCheckBox.TabStop = false;
            this.BandSettingCheckBox.Text = "BAND";
            this.BandSettingCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.BandSettingCheckBox.UseVisualStyleBackColor = false;
            this.toolTip1.SetToolTip(this.BandSettingCheckBox, "Band select");
            this.BandSettingCheckBox.Click += new System.EventHandler(this.CheckBox_Click);
            this.BandSettingCheckBox.CheckedChanged += new System.EventHandler(this.CheckBox_CheckChanged);
            this.BandSettingCheckBox.CheckedChanged += new System.EventHandler(this.CheckBox6_CheckedChanged);
            this.BandSettingCheckBox.MouseEnter += new System.EventHandler(this.CheckBox6_MouseEnter);
            this.BandSettingCheckBox.MouseLeave += new System.EventHandler(this.CheckBox6_MouseLeave);
            // 
            // KeypadCheckBox
            // 
            this.KeypadCheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.KeypadCheckBox.AutoCheck = false;
            this.KeypadCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.KeypadCheckBox.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.KeypadCheckBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.KeypadCheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.KeypadCheckBox.FlatAppearance.BorderSize = 0;
            this.KeypadCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.KeypadCheckBox.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.KeypadCheckBox.ForeColor = System.Drawing.Color.Beige;
            this.KeypadCheckBox.Location = new System.Drawing.Point(288, 56);
            this.KeypadCheckBox.Name = "KeypadCheckBox";
            this.KeypadCheckBox.Size = new System.Drawing.Size(52, 20);
            this.KeypadCheckBox.TabStop = false;
            this.KeypadCheckBox.Text = "KEYPAD";
            this.KeypadCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.KeypadCheckBox.UseVisualStyleBackColor = false;
            this.toolTip1.SetToolTip(this.KeypadCheckBox, "Frequency keypad");
            this.KeypadCheckBox.Click += new System.EventHandler(this.CheckBox_Click);
            this.KeypadCheckBox.CheckedChanged += new System.EventHandler(this.CheckBox_CheckChanged);
            this.KeypadCheckBox.CheckedChanged += new System.EventHandler(this.CheckBox6_CheckedChanged);
            this.KeypadCheckBox.MouseEnter += new System.EventHandler(this.CheckBox6_MouseEnter);
            this.KeypadCheckBox.MouseLeave += new System.EventHandler(this.CheckBox6_MouseLeave);
            // 
            // QS1RSettingsCheckBox
            // 
            this.QS1RSettingsCheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.QS1RSettingsCheckBox.AutoCheck = false;
            this.QS1RSettingsCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.QS1RSettingsCheckBox.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.QS1RSettingsCheckBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.QS1RSettingsCheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.QS1RSettingsCheckBox.FlatAppearance.BorderSize = 0;
            this.QS1RSettingsCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.QS1RSettingsCheckBox.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.QS1RSettingsCheckBox.ForeColor = System.Drawing.Color.Beige;
            this.QS1RSettingsCheckBox.Location = new System.Drawing.Point(344, 56);
            this.QS1RSettingsCheckBox.Name = "QS1RSettingsCheckBox";
            this.QS1RSettingsCheckBox.Size = new System.Drawing.Size(52, 20);
            this.QS1RSettingsCheckBox.TabStop = false;
            this.QS1RSettingsCheckBox.Text = "QS1R";
            this.QS1RSettingsCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.QS1RSettingsCheckBox.UseVisualStyleBackColor = false;
            this.toolTip1.SetToolTip(this.QS1RSettingsCheckBox, "QS1R settings");
            this.QS1RSettingsCheckBox.Click += new System.EventHandler(this.CheckBox_Click);
            this.QS1RSettingsCheckBox.CheckedChanged += new System.EventHandler(this.CheckBox_CheckChanged);
            this.QS1RSettingsCheckBox.CheckedChanged += new System.EventHandler(this.CheckBox6_CheckedChanged);
            this.QS1RSettingsCheckBox.MouseEnter += new System.EventHandler(this.CheckBox6_MouseEnter);
            this.QS1RSettingsCheckBox.MouseLeave += new System.EventHandler(this.CheckBox6_MouseLeave);
            // 
            // ServerSettingsCheckBox
            // 
            this.ServerSettingsCheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.ServerSettingsCheckBox.AutoCheck = false;
            this.ServerSettingsCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.ServerSettingsCheckBox.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.ServerSettingsCheckBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ServerSettingsCheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ServerSettingsCheckBox.FlatAppearance.BorderSize = 0;
            this.ServerSettingsCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ServerSettingsCheckBox.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ServerSettingsCheckBox.ForeColor = System.Drawing.Color.Beige;
            this.ServerSettingsCheckBox.Location = new System.Drawing.Point(400, 56);
            this.ServerSettingsCheckBox.Name = "ServerSettingsCheckBox";
            this.ServerSettingsCheckBox.Size = new System.Drawing.Size(52, 20);
            this.ServerSettingsCheckBox.TabStop = false;
            this.ServerSettingsCheckBox.Text = "SERVER";
            this.ServerSettingsCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ServerSettingsCheckBox.UseVisualStyleBackColor = false;
            this.toolTip1.SetToolTip(this.ServerSettingsCheckBox, "Server settings");
            this.ServerSettingsCheckBox.Click += new System.EventHandler(this.CheckBox_Click);
            this.ServerSettingsCheckBox.CheckedChanged += new System.EventHandler(this.CheckBox_CheckChanged);
            this.ServerSettingsCheckBox.CheckedChanged += new System.EventHandler(this.CheckBox6_CheckedChanged);
            this.ServerSettingsCheckBox.MouseEnter += new System.EventHandler(this.CheckBox6_MouseEnter);
            this.ServerSettingsCheckBox.MouseLeave += new System.EventHandler(this.CheckBox6_MouseLeave);
            // 
            // ServerCommandLineCheckBox
            // 
            this.ServerCommandLineCheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.ServerCommandLineCheckBox.AutoCheck = false;
            this.ServerCommandLineCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.ServerCommandLineCheckBox.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.ServerCommandLineCheckBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ServerCommandLineCheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ServerCommandLineCheckBox.FlatAppearance.BorderSize = 0;
            this.ServerCommandLineCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ServerCommandLineCheckBox.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ServerCommandLineCheckBox.ForeColor = System.Drawing.Color.Beige;
            this.ServerCommandLineCheckBox.Location = new System.Drawing.Point(456, 56);
            this.ServerCommandLineCheckBox.Name = "ServerCommandLineCheckBox";
            this.ServerCommandLineCheckBox.Size = new System.Drawing.Size(52, 20);
            this.ServerCommandLineCheckBox.TabStop = false;
            this.ServerCommandLineCheckBox.Text = "CMD";
            this.ServerCommandLineCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ServerCommandLineCheckBox.UseVisualStyleBackColor = false;
            this.toolTip1.SetToolTip(this.ServerCommandLineCheckBox, "Server command line");
            this.ServerCommandLineCheckBox.Click += new System.EventHandler(this.CheckBox_Click);
            this.ServerCommandLineCheckBox.CheckedChanged += new System.EventHandler(this.CheckBox_CheckChanged);
            this.ServerCommandLineCheckBox.CheckedChanged += new System.EventHandler(this.CheckBox6_CheckedChanged);
            this.ServerCommandLineCheckBox.MouseEnter += new System.EventHandler(this.CheckBox6_MouseEnter);
            this.ServerCommandLineCheckBox.MouseLeave += new System.EventHandler(this.CheckBox6_MouseLeave);
            // 
            // AudioOscilloscopeCheckBox
            // 
            this.AudioOscilloscopeCheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.AudioOscilloscopeCheckBox.AutoCheck = false;
            this.AudioOscilloscopeCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.AudioOscilloscopeCheckBox.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.AudioOscilloscopeCheckBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.AudioOscilloscopeCheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.AudioOscilloscopeCheckBox.FlatAppearance.BorderSize = 0;
            this.AudioOscilloscopeCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.AudioOscilloscopeCheckBox.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AudioOscilloscopeCheckBox.ForeColor = System.Drawing.Color.Beige;
            this.AudioOscilloscopeCheckBox.Location = new System.Drawing.Point(512, 56);
            this.AudioOscilloscopeCheckBox.Name = "AudioOscilloscopeCheckBox";
            this.AudioOscilloscopeCheckBox.Size = new System.Drawing.Size(52, 20);
            this.AudioOscilloscopeCheckBox.TabStop = false;
            this.AudioOscilloscopeCheckBox.Text = "SCOPE";
            this.AudioOscilloscopeCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.AudioOscilloscopeCheckBox.UseVisualStyleBackColor = false;
            this.toolTip1.SetToolTip(this.AudioOscilloscopeCheckBox, "Audio oscilloscope");
            this.AudioOscilloscopeCheckBox.Click += new System.EventHandler(this.CheckBox_Click);
            this.AudioOscilloscopeCheckBox.CheckedChanged += new System.EventHandler(this.CheckBox_CheckChanged);
            this.AudioOscilloscopeCheckBox.CheckedChanged += new System.EventHandler(this.CheckBox6_CheckedChanged);
            this.AudioOscilloscopeCheckBox.MouseEnter += new System.EventHandler(this.CheckBox6_MouseEnter);
            this.AudioOscilloscopeCheckBox.MouseLeave += new System.EventHandler(this.CheckBox6_MouseLeave);
            // 
            // MouseWheelModeCheckBox
            // 
            this.MouseWheelModeCheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.MouseWheelModeCheckBox.AutoCheck = false;
            this.MouseWheelModeCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.MouseWheelModeCheckBox.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp2;
            this.MouseWheelModeCheckBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.MouseWheelModeCheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.MouseWheelModeCheckBox.FlatAppearance.BorderSize = 0;
            this.MouseWheelModeCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.MouseWheelModeCheckBox.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MouseWheelModeCheckBox.ForeColor = System.Drawing.Color.White;
            this.MouseWheelModeCheckBox.Location = new System.Drawing.Point(8, 80);
            this.MouseWheelModeCheckBox.Name = "MouseWheelModeCheckBox";
            this.MouseWheelModeCheckBox.Size = new System.Drawing.Size(52, 20);
            this.MouseWheelModeCheckBox.TabStop = false;
            this.MouseWheelModeCheckBox.Text = "WHEEL VFO";
            this.MouseWheelModeCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.MouseWheelModeCheckBox.UseVisualStyleBackColor = false;
            this.toolTip1.SetToolTip(this.MouseWheelModeCheckBox, "Mouse wheel tunes the VFO only");
            this.MouseWheelModeCheckBox.Click += new System.EventHandler(this.MouseWheelCheckBox_Click);
            this.MouseWheelModeCheckBox.CheckedChanged += new System.EventHandler(this.CheckBox5_CheckedChanged);
            this.MouseWheelModeCheckBox.MouseEnter += new System.EventHandler(this.CheckBox6_MouseEnter);
            this.MouseWheelModeCheckBox.MouseLeave += new System.EventHandler(this.CheckBox6_MouseLeave);
            // 
            // MouseWheelStepSizeDownButton
            // 
            this.MouseWheelStepSizeDownButton.BackColor = System.Drawing.Color.Transparent;
            this.MouseWheelStepSizeDownButton.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.MouseWheelStepSizeDownButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.MouseWheelStepSizeDownButton.FlatAppearance.BorderSize = 0;
            this.MouseWheelStepSizeDownButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.MouseWheelStepSizeDownButton.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MouseWheelStepSizeDownButton.ForeColor = System.Drawing.Color.White;
            this.MouseWheelStepSizeDownButton.Location = new System.Drawing.Point(64, 80);
            this.MouseWheelStepSizeDownButton.Name = "MouseWheelStepSizeDownButton";
            this.MouseWheelStepSizeDownButton.Size = new System.Drawing.Size(22, 20);
            this.MouseWheelStepSizeDownButton.TabStop = false;
            this.MouseWheelStepSizeDownButton.Text = "";
            this.MouseWheelStepSizeDownButton.UseVisualStyleBackColor = false;
            this.toolTip1.SetToolTip(this.MouseWheelStepSizeDownButton, "Smaller tuning step");
            this.MouseWheelStepSizeDownButton.Paint += new System.Windows.Forms.PaintEventHandler(this.MouseWheelStepSizeDownButton_Paint);
            this.MouseWheelStepSizeDownButton.Click += new System.EventHandler(this.button1_Click);
            this.MouseWheelStepSizeDownButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button4_MouseDown);
            this.MouseWheelStepSizeDownButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button4_MouseUp);
            this.MouseWheelStepSizeDownButton.MouseEnter += new System.EventHandler(this.Button6_MouseEnter);
            this.MouseWheelStepSizeDownButton.MouseLeave += new System.EventHandler(this.Button6_MouseLeave);
            // 
            // MouseWheelStepSizeButton
            // 
            this.MouseWheelStepSizeButton.BackColor = System.Drawing.Color.Transparent;
            this.MouseWheelStepSizeButton.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.MouseWheelStepSizeButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.MouseWheelStepSizeButton.ContextMenuStrip = this.ContextMenuStripMouseWheel;
            this.MouseWheelStepSizeButton.FlatAppearance.BorderSize = 0;
            this.MouseWheelStepSizeButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.MouseWheelStepSizeButton.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MouseWheelStepSizeButton.ForeColor = System.Drawing.Color.White;
            this.MouseWheelStepSizeButton.Location = new System.Drawing.Point(88, 80);
            this.MouseWheelStepSizeButton.Name = "MouseWheelStepSizeButton";
            this.MouseWheelStepSizeButton.Size = new System.Drawing.Size(56, 20);
            this.MouseWheelStepSizeButton.TabStop = false;
            this.MouseWheelStepSizeButton.Text = "";
            this.MouseWheelStepSizeButton.UseVisualStyleBackColor = false;
            this.toolTip1.SetToolTip(this.MouseWheelStepSizeButton, "Mouse wheel tuning step");
            this.MouseWheelStepSizeButton.Click += new System.EventHandler(this.MouseWheelStepSizeButton_Click);
            this.MouseWheelStepSizeButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button2_MouseDown);
            this.MouseWheelStepSizeButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button2_MouseUp);
            this.MouseWheelStepSizeButton.MouseEnter += new System.EventHandler(this.Button6_MouseEnter);
            this.MouseWheelStepSizeButton.MouseLeave += new System.EventHandler(this.Button6_MouseLeave);
            // 
            // MouseWheelStepSizeUpButton
            // 
            this.MouseWheelStepSizeUpButton.BackColor = System.Drawing.Color.Transparent;
            this.MouseWheelStepSizeUpButton.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.MouseWheelStepSizeUpButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.MouseWheelStepSizeUpButton.FlatAppearance.BorderSize = 0;
            this.MouseWheelStepSizeUpButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.MouseWheelStepSizeUpButton.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MouseWheelStepSizeUpButton.ForeColor = System.Drawing.Color.White;
            this.MouseWheelStepSizeUpButton.Location = new System.Drawing.Point(146, 80);
            this.MouseWheelStepSizeUpButton.Name = "MouseWheelStepSizeUpButton";
            this.MouseWheelStepSizeUpButton.Size = new System.Drawing.Size(22, 20);
            this.MouseWheelStepSizeUpButton.TabStop = false;
            this.MouseWheelStepSizeUpButton.Text = "";
            this.MouseWheelStepSizeUpButton.UseVisualStyleBackColor = false;
            this.toolTip1.SetToolTip(this.MouseWheelStepSizeUpButton, "Larger tuning step");
            this.MouseWheelStepSizeUpButton.Paint += new System.Windows.Forms.PaintEventHandler(this.MouseWheelStepSizeUpButton_Paint);
            this.MouseWheelStepSizeUpButton.Click += new System.EventHandler(this.button2_Click);
            this.MouseWheelStepSizeUpButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button4_MouseDown);
            this.MouseWheelStepSizeUpButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button4_MouseUp);
            this.MouseWheelStepSizeUpButton.MouseEnter += new System.EventHandler(this.Button6_MouseEnter);
            this.MouseWheelStepSizeUpButton.MouseLeave += new System.EventHandler(this.Button6_MouseLeave);
            // 
            // CenterSpectrumButton
            // 
            this.CenterSpectrumButton.BackColor = System.Drawing.Color.Transparent;
            this.CenterSpectrumButton.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.CenterSpectrumButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.CenterSpectrumButton.FlatAppearance.BorderSize = 0;
            this.CenterSpectrumButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CenterSpectrumButton.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CenterSpectrumButton.ForeColor = System.Drawing.Color.Beige;
            this.CenterSpectrumButton.Location = new System.Drawing.Point(176, 80);
            this.CenterSpectrumButton.Name = "CenterSpectrumButton";
            this.CenterSpectrumButton.Size = new System.Drawing.Size(52, 20);
            this.CenterSpectrumButton.TabStop = false;
            this.CenterSpectrumButton.Text = "CTR SPEC";
            this.CenterSpectrumButton.UseVisualStyleBackColor = false;
            this.toolTip1.SetToolTip(this.CenterSpectrumButton, "Centre the spectrum on the VFO");
            this.CenterSpectrumButton.Click += new System.EventHandler(this.CenterSpectrumButton_Click);
            this.CenterSpectrumButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button6_MouseDown);
            this.CenterSpectrumButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button6_MouseUp);
            this.CenterSpectrumButton.MouseEnter += new System.EventHandler(this.Button6_MouseEnter);
            this.CenterSpectrumButton.MouseLeave += new System.EventHandler(this.Button6_MouseLeave);
            // 
            // CenterVFOButton
            // 
            this.CenterVFOButton.BackColor = System.Drawing.Color.Transparent;
            this.CenterVFOButton.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.CenterVFOButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.CenterVFOButton.FlatAppearance.BorderSize = 0;
            this.CenterVFOButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CenterVFOButton.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CenterVFOButton.ForeColor = System.Drawing.Color.Beige;
            this.CenterVFOButton.Location = new System.Drawing.Point(232, 80);
            this.CenterVFOButton.Name = "CenterVFOButton";
            this.CenterVFOButton.Size = new System.Drawing.Size(52, 20);
            this.CenterVFOButton.TabStop = false;
            this.CenterVFOButton.Text = "CTR VFO";
            this.CenterVFOButton.UseVisualStyleBackColor = false;
            this.toolTip1.SetToolTip(this.CenterVFOButton, "Move the VFO to the spectrum centre");
            this.CenterVFOButton.Click += new System.EventHandler(this.CenterVFOButton_Click);
            this.CenterVFOButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button6_MouseDown);
            this.CenterVFOButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button6_MouseUp);
            this.CenterVFOButton.MouseEnter += new System.EventHandler(this.Button6_MouseEnter);
            this.CenterVFOButton.MouseLeave += new System.EventHandler(this.Button6_MouseLeave);
            // 
            // UndoButton
            // 
            this.UndoButton.BackColor = System.Drawing.Color.Transparent;
            this.UndoButton.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.UndoButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.UndoButton.Enabled = false;
            this.UndoButton.FlatAppearance.BorderSize = 0;
            this.UndoButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.UndoButton.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.UndoButton.ForeColor = System.Drawing.Color.White;
            this.UndoButton.Location = new System.Drawing.Point(288, 80);
            this.UndoButton.Name = "UndoButton";
            this.UndoButton.Size = new System.Drawing.Size(24, 20);
            this.UndoButton.TabStop = false;
            this.UndoButton.Text = "";
            this.UndoButton.UseVisualStyleBackColor = false;
            this.UndoButton.Paint += new System.Windows.Forms.PaintEventHandler(this.UndoButton_Paint);
            this.UndoButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button5_MouseDown);
            this.UndoButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button5_MouseUp);
            this.UndoButton.MouseEnter += new System.EventHandler(this.Button6_MouseEnter);
            this.UndoButton.MouseLeave += new System.EventHandler(this.Button6_MouseLeave);
            // 
            // RedoButton
            // 
            this.RedoButton.BackColor = System.Drawing.Color.Transparent;
            this.RedoButton.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.RedoButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.RedoButton.Enabled = false;
            this.RedoButton.FlatAppearance.BorderSize = 0;
            this.RedoButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RedoButton.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RedoButton.ForeColor = System.Drawing.Color.White;
            this.RedoButton.Location = new System.Drawing.Point(314, 80);
            this.RedoButton.Name = "RedoButton";
            this.RedoButton.Size = new System.Drawing.Size(24, 20);
            this.RedoButton.TabStop = false;
            this.RedoButton.Text = "";
            this.RedoButton.UseVisualStyleBackColor = false;
            this.RedoButton.Paint += new System.Windows.Forms.PaintEventHandler(this.RedoButton_Paint);
            this.RedoButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button5_MouseDown);
            this.RedoButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button5_MouseUp);
            this.RedoButton.MouseEnter += new System.EventHandler(this.Button6_MouseEnter);
            this.RedoButton.MouseLeave += new System.EventHandler(this.Button6_MouseLeave);
            // 
            // CAT_Form_Enable
            // 
            this.CAT_Form_Enable.Appearance = System.Windows.Forms.Appearance.Button;
            this.CAT_Form_Enable.AutoCheck = false;
            this.CAT_Form_Enable.BackColor = System.Drawing.Color.Transparent;
            this.CAT_Form_Enable.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.CAT_Form_Enable.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.CAT_Form_Enable.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CAT_Form_Enable.FlatAppearance.BorderSize = 0;
            this.CAT_Form_Enable.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CAT_Form_Enable.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CAT_Form_Enable.ForeColor = System.Drawing.Color.Beige;
            this.CAT_Form_Enable.Location = new System.Drawing.Point(344, 80);
            this.CAT_Form_Enable.Name = "CAT_Form_Enable";
            this.CAT_Form_Enable.Size = new System.Drawing.Size(52, 20);
            this.CAT_Form_Enable.TabStop = false;
            this.CAT_Form_Enable.Text = "CAT SET";
            this.CAT_Form_Enable.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.CAT_Form_Enable.UseVisualStyleBackColor = false;
            this.toolTip1.SetToolTip(this.CAT_Form_Enable, "CAT settings");
            this.CAT_Form_Enable.Click += new System.EventHandler(this.CheckBox_Click);
            this.CAT_Form_Enable.CheckedChanged += new System.EventHandler(this.CheckBox_CheckChanged);
            this.CAT_Form_Enable.CheckedChanged += new System.EventHandler(this.CheckBox6_CheckedChanged);
            this.CAT_Form_Enable.MouseEnter += new System.EventHandler(this.CheckBox6_MouseEnter);
            this.CAT_Form_Enable.MouseLeave += new System.EventHandler(this.CheckBox6_MouseLeave);
            // 
            // CATENABLE
            // 
            this.CATENABLE.Appearance = System.Windows.Forms.Appearance.Button;
            this.CATENABLE.AutoCheck = false;
            this.CATENABLE.BackColor = System.Drawing.Color.Transparent;
            this.CATENABLE.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.CATENABLE.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.CATENABLE.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CATENABLE.FlatAppearance.BorderSize = 0;
            this.CATENABLE.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CATENABLE.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CATENABLE.ForeColor = System.Drawing.Color.Beige;
            this.CATENABLE.Location = new System.Drawing.Point(400, 80);
            this.CATENABLE.Name = "CATENABLE";
            this.CATENABLE.Size = new System.Drawing.Size(52, 20);
            this.CATENABLE.TabStop = false;
            this.CATENABLE.Text = "CAT On";
            this.CATENABLE.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.CATENABLE.UseVisualStyleBackColor = false;
            this.toolTip1.SetToolTip(this.CATENABLE, "CAT control");
            this.CATENABLE.Click += new System.EventHandler(this.CheckBox_Click);
            this.CATENABLE.CheckedChanged += new System.EventHandler(this.CheckBox6_CheckedChanged);
            this.CATENABLE.MouseEnter += new System.EventHandler(this.CheckBox6_MouseEnter);
            this.CATENABLE.MouseLeave += new System.EventHandler(this.CheckBox6_MouseLeave);
            // 
            // RxTx
            // 
            this.RxTx.Appearance = System.Windows.Forms.Appearance.Button;
            this.RxTx.AutoCheck = false;
            this.RxTx.BackColor = System.Drawing.Color.Transparent;
            this.RxTx.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.RxTx.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.RxTx.Cursor = System.Windows.Forms.Cursors.Hand;
            this.RxTx.FlatAppearance.BorderSize = 0;
            this.RxTx.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RxTx.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RxTx.ForeColor = System.Drawing.Color.Beige;
            this.RxTx.Location = new System.Drawing.Point(456, 80);
            this.RxTx.Name = "RxTx";
            this.RxTx.Size = new System.Drawing.Size(52, 20);
            this.RxTx.TabStop = false;
            this.RxTx.Text = "RX/TX";
            this.RxTx.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.RxTx.UseVisualStyleBackColor = false;
            this.toolTip1.SetToolTip(this.RxTx, "CAT receive / transmit");
            this.RxTx.Click += new System.EventHandler(this.CheckBox_Click);
            this.RxTx.CheckedChanged += new System.EventHandler(this.CheckBox6_CheckedChanged);
            this.RxTx.MouseEnter += new System.EventHandler(this.CheckBox6_MouseEnter);
            this.RxTx.MouseLeave += new System.EventHandler(this.CheckBox6_MouseLeave);
            // 
            // cbRx1
            // 
            this.cbRx1.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbRx1.AutoCheck = false;
            this.cbRx1.BackColor = System.Drawing.Color.Transparent;
            this.cbRx1.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.cbRx1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cbRx1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbRx1.FlatAppearance.BorderSize = 0;
            this.cbRx1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbRx1.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbRx1.ForeColor = System.Drawing.Color.White;
            this.cbRx1.Location = new System.Drawing.Point(512, 80);
            this.cbRx1.Name = "cbRx1";
            this.cbRx1.Size = new System.Drawing.Size(52, 20);
            this.cbRx1.TabStop = false;
            this.cbRx1.Text = "";
            this.cbRx1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cbRx1.UseVisualStyleBackColor = false;
            this.cbRx1.Visible = false;
            this.cbRx1.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // cbRx2
            // 
            this.cbRx2.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbRx2.AutoCheck = false;
            this.cbRx2.BackColor = System.Drawing.Color.Transparent;
            this.cbRx2.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.cbRx2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cbRx2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbRx2.FlatAppearance.BorderSize = 0;
            this.cbRx2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbRx2.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbRx2.ForeColor = System.Drawing.Color.White;
            this.cbRx2.Location = new System.Drawing.Point(512, 80);
            this.cbRx2.Name = "cbRx2";
            this.cbRx2.Size = new System.Drawing.Size(52, 20);
            this.cbRx2.TabStop = false;
            this.cbRx2.Text = "";
            this.cbRx2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cbRx2.UseVisualStyleBackColor = false;
            this.cbRx2.Visible = false;
            this.cbRx2.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // checkBox1
            // 
            this.checkBox1.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBox1.AutoCheck = false;
            this.checkBox1.BackColor = System.Drawing.Color.Transparent;
            this.checkBox1.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.checkBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.checkBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.checkBox1.FlatAppearance.BorderSize = 0;
            this.checkBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBox1.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBox1.ForeColor = System.Drawing.Color.White;
            this.checkBox1.Location = new System.Drawing.Point(512, 80);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(52, 20);
            this.checkBox1.TabStop = false;
            this.checkBox1.Text = "";
            this.checkBox1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBox1.UseVisualStyleBackColor = false;
            this.checkBox1.Visible = false;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // checkBox2
            // 
            this.checkBox2.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBox2.AutoCheck = false;
            this.checkBox2.BackColor = System.Drawing.Color.Transparent;
            this.checkBox2.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.checkBox2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.checkBox2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.checkBox2.FlatAppearance.BorderSize = 0;
            this.checkBox2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBox2.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBox2.ForeColor = System.Drawing.Color.White;
            this.checkBox2.Location = new System.Drawing.Point(512, 80);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(52, 20);
            this.checkBox2.TabStop = false;
            this.checkBox2.Text = "";
            this.checkBox2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBox2.UseVisualStyleBackColor = false;
            this.checkBox2.Visible = false;
            this.checkBox2.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // checkBox3
            // 
            this.checkBox3.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBox3.AutoCheck = false;
            this.checkBox3.BackColor = System.Drawing.Color.Transparent;
            this.checkBox3.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.checkBox3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.checkBox3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.checkBox3.FlatAppearance.BorderSize = 0;
            this.checkBox3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBox3.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBox3.ForeColor = System.Drawing.Color.White;
            this.checkBox3.Location = new System.Drawing.Point(512, 80);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new System.Drawing.Size(52, 20);
            this.checkBox3.TabStop = false;
            this.checkBox3.Text = "";
            this.checkBox3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBox3.UseVisualStyleBackColor = false;
            this.checkBox3.Visible = false;
            this.checkBox3.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // pbPana
            // 
            this.pbPana.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.pbPana.BackColor = System.Drawing.Color.Black;
            this.pbPana.ContextMenuStrip = this.ContextMenuStripPanAdapter;
            this.pbPana.Location = new System.Drawing.Point(0, 118);
            this.pbPana.MinimumSize = new System.Drawing.Size(0, 60);
            this.pbPana.Name = "pbPana";
            this.pbPana.Size = new System.Drawing.Size(994, 305);
            this.pbPana.TabStop = false;
            this.pbPana.Paint += new System.Windows.Forms.PaintEventHandler(this.pbPana_Paint);
            this.pbPana.Resize += new System.EventHandler(this.pbPana_Resize);
            this.pbPana.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbPana_MouseDown);
            this.pbPana.MouseEnter += new System.EventHandler(this.pbPana_MouseEnter);
            this.pbPana.MouseLeave += new System.EventHandler(this.pbPana_MouseLeave);
            this.pbPana.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbPana_MouseMove);
            this.pbPana.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbPana_MouseUp);
            this.pbPana.DoubleClick += new System.EventHandler(this.pbPana_DoubleClick);
            // 
            // pbCenter
            // 
            this.pbCenter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.pbCenter.BackColor = System.Drawing.Color.FromArgb(32, 36, 44);
            this.pbCenter.ContextMenuStrip = this.ContextMenuStripBandRange;
            this.pbCenter.Cursor = System.Windows.Forms.Cursors.SizeNS;
            this.pbCenter.Location = new System.Drawing.Point(0, 423);
            this.pbCenter.Name = "pbCenter";
            this.pbCenter.Size = new System.Drawing.Size(994, 20);
            this.pbCenter.TabStop = false;
            this.pbCenter.Paint += new System.Windows.Forms.PaintEventHandler(this.pbCenter_Paint);
            this.pbCenter.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbCenter_MouseDown);
            this.pbCenter.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbCenter_MouseMove);
            this.pbCenter.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbCenter_MouseUp);
            this.pbCenter.Move += new System.EventHandler(this.pbCenter_Move);
            // 
            // pbWater
            // 
            this.pbWater.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.pbWater.BackColor = System.Drawing.Color.Black;
            this.pbWater.Location = new System.Drawing.Point(0, 443);
            this.pbWater.MinimumSize = new System.Drawing.Size(0, 40);
            this.pbWater.Name = "pbWater";
            this.pbWater.Size = new System.Drawing.Size(994, 214);
            this.pbWater.TabStop = false;
            this.pbWater.Paint += new System.Windows.Forms.PaintEventHandler(this.pbWater_Paint);
            this.pbWater.Resize += new System.EventHandler(this.pbWater_Resize);
            this.pbWater.MouseEnter += new System.EventHandler(this.pbWater_MouseEnter);
            // 
            // pbBottom
            // 
            this.pbBottom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.pbBottom.BackColor = System.Drawing.Color.FromArgb(24, 28, 36);
            this.pbBottom.Location = new System.Drawing.Point(0, 657);
            this.pbBottom.Name = "pbBottom";
            this.pbBottom.Size = new System.Drawing.Size(994, 20);
            this.pbBottom.TabStop = false;
            this.pbBottom.Paint += new System.Windows.Forms.PaintEventHandler(this.pbBottom_Paint);
            // 
            // CenterUpDownButton
            // 
            this.CenterUpDownButton.BackColor = System.Drawing.Color.Transparent;
            this.CenterUpDownButton.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp6;
            this.CenterUpDownButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.CenterUpDownButton.Cursor = System.Windows.Forms.Cursors.SizeNS;
            this.CenterUpDownButton.FlatAppearance.BorderSize = 0;
            this.CenterUpDownButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CenterUpDownButton.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CenterUpDownButton.ForeColor = System.Drawing.Color.White;
            this.CenterUpDownButton.Location = new System.Drawing.Point(0, 423);
            this.CenterUpDownButton.Name = "CenterUpDownButton";
            this.CenterUpDownButton.Size = new System.Drawing.Size(20, 20);
            this.CenterUpDownButton.TabStop = false;
            this.CenterUpDownButton.Text = "";
            this.CenterUpDownButton.UseVisualStyleBackColor = false;
            this.toolTip1.SetToolTip(this.CenterUpDownButton, "Drag to move the divider");
            this.CenterUpDownButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CenterUpDownButton_MouseDown);
            this.CenterUpDownButton.MouseMove += new System.Windows.Forms.MouseEventHandler(this.CenterUpDownButton_MouseMove);
            this.CenterUpDownButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.CenterUpDownButton_MouseUp);
            this.CenterUpDownButton.Paint += new System.Windows.Forms.PaintEventHandler(this.CenterUpDownButton_Paint);
            this.CenterUpDownButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button7_MouseUp);
            this.CenterUpDownButton.MouseEnter += new System.EventHandler(this.Button6_MouseEnter);
            this.CenterUpDownButton.MouseLeave += new System.EventHandler(this.Button6_MouseLeave);
            // 
            // trackBarPanRange
            // 
            this.trackBarPanRange.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.trackBarPanRange.AutoSize = false;
            this.trackBarPanRange.BackColor = System.Drawing.Color.Black;
            this.trackBarPanRange.Location = new System.Drawing.Point(969, 118);
            this.trackBarPanRange.Maximum = -10;
            this.trackBarPanRange.Minimum = -180;
            this.trackBarPanRange.Name = "trackBarPanRange";
            this.trackBarPanRange.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trackBarPanRange.Size = new System.Drawing.Size(25, 142);
            this.trackBarPanRange.TabStop = false;
            this.trackBarPanRange.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBarPanRange.Value = -110;
            this.toolTip1.SetToolTip(this.trackBarPanRange, "PanAdapter range (dB)");
            this.trackBarPanRange.Scroll += new System.EventHandler(this.trackBarPanRange_Scroll);
            // 
            // trackBarPanMin
            // 
            this.trackBarPanMin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.trackBarPanMin.AutoSize = false;
            this.trackBarPanMin.BackColor = System.Drawing.Color.Black;
            this.trackBarPanMin.Location = new System.Drawing.Point(969, 260);
            this.trackBarPanMin.Maximum = 170;
            this.trackBarPanMin.Minimum = 0;
            this.trackBarPanMin.Name = "trackBarPanMin";
            this.trackBarPanMin.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.trackBarPanMin.Size = new System.Drawing.Size(25, 142);
            this.trackBarPanMin.TabStop = false;
            this.trackBarPanMin.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBarPanMin.Value = 130;
            this.toolTip1.SetToolTip(this.trackBarPanMin, "PanAdapter floor (dBm)");
            this.trackBarPanMin.Scroll += new System.EventHandler(this.trackBarPanMin_Scroll);
            // 
            // MemoriesPanel
            // 
            this.MemoriesPanel.Controls.Add(this.label3);
            this.MemoriesPanel.Controls.Add(this.MemoriesPanelCloseButton);
            this.MemoriesPanel.Controls.Add(this.label4);
            this.MemoriesPanel.Controls.Add(this.MemoriesCategoryComboBox);
            this.MemoriesPanel.Controls.Add(this.MemoryCatagoryDeleteButton);
            this.MemoriesPanel.Controls.Add(this.panel1);
            this.MemoriesPanel.Controls.Add(this.MemoriesListBox);
            this.MemoriesPanel.Controls.Add(this.MemoryEditTextBox);
            this.MemoriesPanel.Controls.Add(this.panel2);
            this.MemoriesPanel.Controls.Add(this.AddMemoryButton);
            this.MemoriesPanel.Controls.Add(this.UpdateMemoryButton);
            this.MemoriesPanel.Controls.Add(this.DeleteMemoryButton);
            this.MemoriesPanel.Controls.Add(this.SortMemoryButton);
            this.MemoriesPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.MemoriesPanel.BackColor = System.Drawing.Color.FromArgb(40, 44, 52);
            this.MemoriesPanel.Location = new System.Drawing.Point(0, 118);
            this.MemoriesPanel.Name = "MemoriesPanel";
            this.MemoriesPanel.Size = new System.Drawing.Size(180, 539);
            this.MemoriesPanel.Visible = false;
            this.MemoriesPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.Panel_Paint2);
            this.MemoriesPanel.Click += new System.EventHandler(this.Panel_Click);
            this.MemoriesPanel.VisibleChanged += new System.EventHandler(this.Panel_VisibleChanged);
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.Beige;
            this.label3.Location = new System.Drawing.Point(8, 6);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(120, 16);
            this.label3.Text = "MEMORIES";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // MemoriesPanelCloseButton
            // 
            this.MemoriesPanelCloseButton.BackColor = System.Drawing.Color.Transparent;
            this.MemoriesPanelCloseButton.BackgroundImage = global::SDRMAXII.Properties.Resources.CloseIcon;
            this.MemoriesPanelCloseButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.MemoriesPanelCloseButton.FlatAppearance.BorderSize = 0;
            this.MemoriesPanelCloseButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.MemoriesPanelCloseButton.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MemoriesPanelCloseButton.ForeColor = System.Drawing.Color.White;
            this.MemoriesPanelCloseButton.Location = new System.Drawing.Point(156, 6);
            this.MemoriesPanelCloseButton.Name = "MemoriesPanelCloseButton";
            this.MemoriesPanelCloseButton.Size = new System.Drawing.Size(16, 16);
            this.MemoriesPanelCloseButton.TabStop = false;
            this.MemoriesPanelCloseButton.Text = "";
            this.MemoriesPanelCloseButton.UseVisualStyleBackColor = false;
            this.toolTip1.SetToolTip(this.MemoriesPanelCloseButton, "Close");
            this.MemoriesPanelCloseButton.Click += new System.EventHandler(this.CloseButton_Click);
            this.MemoriesPanelCloseButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button3_MouseDown);
            this.MemoriesPanelCloseButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button3_MouseUp);
            this.MemoriesPanelCloseButton.MouseEnter += new System.EventHandler(this.Button6_MouseEnter);
            this.MemoriesPanelCloseButton.MouseLeave += new System.EventHandler(this.Button6_MouseLeave);
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.Beige;
            this.label4.Location = new System.Drawing.Point(8, 28);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(80, 14);
            this.label4.Text = "Category";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // MemoriesCategoryComboBox
            // 
            this.MemoriesCategoryComboBox.BackColor = System.Drawing.Color.Black;
            this.MemoriesCategoryComboBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.MemoriesCategoryComboBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MemoriesCategoryComboBox.ForeColor = System.Drawing.Color.Beige;
            this.MemoriesCategoryComboBox.FormattingEnabled = true;
            this.MemoriesCategoryComboBox.Location = new System.Drawing.Point(8, 44);
            this.MemoriesCategoryComboBox.Name = "MemoriesCategoryComboBox";
            this.MemoriesCategoryComboBox.Size = new System.Drawing.Size(128, 21);
            this.MemoriesCategoryComboBox.Sorted = true;
            this.MemoriesCategoryComboBox.SelectedIndexChanged += new System.EventHandler(this.MemoriesCatagoryComboBox_SelectedIndexChanged);
            this.MemoriesCategoryComboBox.TextChanged += new System.EventHandler(this.MemoriesCatagoryComboBox_TextChanged);
            this.MemoriesCategoryComboBox.DropDown += new System.EventHandler(this.MemoriesCatagoryComboBox_DropDown);
            this.MemoriesCategoryComboBox.DropDownClosed += new System.EventHandler(this.MemoriesCatagoryComboBox_DropDownClosed);
            // 
            // MemoryCatagoryDeleteButton
            // 
            this.MemoryCatagoryDeleteButton.BackColor = System.Drawing.Color.Transparent;
            this.MemoryCatagoryDeleteButton.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.MemoryCatagoryDeleteButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.MemoryCatagoryDeleteButton.FlatAppearance.BorderSize = 0;
            this.MemoryCatagoryDeleteButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.MemoryCatagoryDeleteButton.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MemoryCatagoryDeleteButton.ForeColor = System.Drawing.Color.Beige;
            this.MemoryCatagoryDeleteButton.Location = new System.Drawing.Point(140, 44);
            this.MemoryCatagoryDeleteButton.Name = "MemoryCatagoryDeleteButton";
            this.MemoryCatagoryDeleteButton.Size = new System.Drawing.Size(32, 21);
            this.MemoryCatagoryDeleteButton.TabStop = false;
            this.MemoryCatagoryDeleteButton.Text = "DEL";
            this.MemoryCatagoryDeleteButton.UseVisualStyleBackColor = false;
            this.toolTip1.SetToolTip(this.MemoryCatagoryDeleteButton, "Delete the category");
            this.MemoryCatagoryDeleteButton.Click += new System.EventHandler(this.MemoryCatagoryDeleteButton_Click);
            this.MemoryCatagoryDeleteButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button1_MouseDown);
            this.MemoryCatagoryDeleteButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button1_MouseUp);
            this.MemoryCatagoryDeleteButton.MouseEnter += new System.EventHandler(this.Button6_MouseEnter);
            this.MemoryCatagoryDeleteButton.MouseLeave += new System.EventHandler(this.Button6_MouseLeave);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(40, 44, 52);
            this.panel1.Location = new System.Drawing.Point(8, 70);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(164, 6);
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.DividerPanel_Paint);
            // 
            // MemoriesListBox
            // 
            this.MemoriesListBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.MemoriesListBox.BackColor = System.Drawing.Color.Black;
            this.MemoriesListBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.MemoriesListBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MemoriesListBox.ForeColor = System.Drawing.Color.Beige;
            this.MemoriesListBox.FormattingEnabled = true;
            this.MemoriesListBox.IntegralHeight = false;
            this.MemoriesListBox.Location = new System.Drawing.Point(8, 80);
            this.MemoriesListBox.Name = "MemoriesListBox";
            this.MemoriesListBox.Size = new System.Drawing.Size(164, 383);
            this.MemoriesListBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MemoriesListBox_MouseDown);
            this.MemoriesListBox.SelectedIndexChanged += new System.EventHandler(this.MemoriesListBox_SelectedIndexChanged);
            // 
            // MemoryEditTextBox
            // 
            this.MemoryEditTextBox.BackColor = System.Drawing.Color.FromArgb(32, 48, 80);
            this.MemoryEditTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.MemoryEditTextBox.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MemoryEditTextBox.ForeColor = System.Drawing.Color.White;
            this.MemoryEditTextBox.Location = new System.Drawing.Point(9, 81);
            this.MemoryEditTextBox.Name = "MemoryEditTextBox";
            this.MemoryEditTextBox.Size = new System.Drawing.Size(162, 14);
            this.MemoryEditTextBox.TextChanged += new System.EventHandler(this.MemoryEditTextBox_TextChanged);
            this.MemoryEditTextBox.Leave += new System.EventHandler(this.MemoryEditTextBox_Leave);
            this.MemoryEditTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MemoryEditTextBox_KeyDown);
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.panel2.BackColor = System.Drawing.Color.FromArgb(40, 44, 52);
            this.panel2.Location = new System.Drawing.Point(8, 467);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(164, 6);
            this.panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.DividerPanel_Paint);
            // 
            // AddMemoryButton
            // 
            this.AddMemoryButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.AddMemoryButton.BackColor = System.Drawing.Color.Transparent;
            this.AddMemoryButton.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.AddMemoryButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.AddMemoryButton.FlatAppearance.BorderSize = 0;
            this.AddMemoryButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.AddMemoryButton.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AddMemoryButton.ForeColor = System.Drawing.Color.Beige;
            this.AddMemoryButton.Location = new System.Drawing.Point(8, 479);
            this.AddMemoryButton.Name = "AddMemoryButton";
            this.AddMemoryButton.Size = new System.Drawing.Size(80, 22);
            this.AddMemoryButton.TabStop = false;
            this.AddMemoryButton.Text = "ADD";
            this.AddMemoryButton.UseVisualStyleBackColor = false;
            this.toolTip1.SetToolTip(this.AddMemoryButton, "Add the current settings as a memory");
            this.AddMemoryButton.Click += new System.EventHandler(this.AddMemoryButton_Click);
            this.AddMemoryButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button1_MouseDown);
            this.AddMemoryButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button1_MouseUp);
            this.AddMemoryButton.MouseEnter += new System.EventHandler(this.Button6_MouseEnter);
            this.AddMemoryButton.MouseLeave += new System.EventHandler(this.Button6_MouseLeave);
            // 
            // UpdateMemoryButton
            // 
            this.UpdateMemoryButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.UpdateMemoryButton.BackColor = System.Drawing.Color.Transparent;
            this.UpdateMemoryButton.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.UpdateMemoryButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.UpdateMemoryButton.FlatAppearance.BorderSize = 0;
            this.UpdateMemoryButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.UpdateMemoryButton.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.UpdateMemoryButton.ForeColor = System.Drawing.Color.Beige;
            this.UpdateMemoryButton.Location = new System.Drawing.Point(92, 479);
            this.UpdateMemoryButton.Name = "UpdateMemoryButton";
            this.UpdateMemoryButton.Size = new System.Drawing.Size(80, 22);
            this.UpdateMemoryButton.TabStop = false;
            this.UpdateMemoryButton.Text = "UPDATE";
            this.UpdateMemoryButton.UseVisualStyleBackColor = false;
            this.toolTip1.SetToolTip(this.UpdateMemoryButton, "Store the current settings in the selected memory");
            this.UpdateMemoryButton.Click += new System.EventHandler(this.UpdateMemoryButton_Click);
            this.UpdateMemoryButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button1_MouseDown);
            this.UpdateMemoryButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button1_MouseUp);
            this.UpdateMemoryButton.MouseEnter += new System.EventHandler(this.Button6_MouseEnter);
            this.UpdateMemoryButton.MouseLeave += new System.EventHandler(this.Button6_MouseLeave);
            // 
            // DeleteMemoryButton
            // 
            this.DeleteMemoryButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.DeleteMemoryButton.BackColor = System.Drawing.Color.Transparent;
            this.DeleteMemoryButton.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.DeleteMemoryButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.DeleteMemoryButton.FlatAppearance.BorderSize = 0;
            this.DeleteMemoryButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.DeleteMemoryButton.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DeleteMemoryButton.ForeColor = System.Drawing.Color.Beige;
            this.DeleteMemoryButton.Location = new System.Drawing.Point(8, 505);
            this.DeleteMemoryButton.Name = "DeleteMemoryButton";
            this.DeleteMemoryButton.Size = new System.Drawing.Size(80, 22);
            this.DeleteMemoryButton.TabStop = false;
            this.DeleteMemoryButton.Text = "DELETE";
            this.DeleteMemoryButton.UseVisualStyleBackColor = false;
            this.toolTip1.SetToolTip(this.DeleteMemoryButton, "Delete the selected memory");
            this.DeleteMemoryButton.Click += new System.EventHandler(this.DeleteMemoryButton_Click);
            this.DeleteMemoryButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button1_MouseDown);
            this.DeleteMemoryButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button1_MouseUp);
            this.DeleteMemoryButton.MouseEnter += new System.EventHandler(this.Button6_MouseEnter);
            this.DeleteMemoryButton.MouseLeave += new System.EventHandler(this.Button6_MouseLeave);
            // 
            // SortMemoryButton
            // 
            this.SortMemoryButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.SortMemoryButton.BackColor = System.Drawing.Color.Transparent;
            this.SortMemoryButton.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.SortMemoryButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.SortMemoryButton.FlatAppearance.BorderSize = 0;
            this.SortMemoryButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.SortMemoryButton.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SortMemoryButton.ForeColor = System.Drawing.Color.Beige;
            this.SortMemoryButton.Location = new System.Drawing.Point(92, 505);
            this.SortMemoryButton.Name = "SortMemoryButton";
            this.SortMemoryButton.Size = new System.Drawing.Size(80, 22);
            this.SortMemoryButton.TabStop = false;
            this.SortMemoryButton.Text = "SORT";
            this.SortMemoryButton.UseVisualStyleBackColor = false;
            this.toolTip1.SetToolTip(this.SortMemoryButton, "Sort the memories by frequency");
            this.SortMemoryButton.Click += new System.EventHandler(this.SortMemoryButton_Click);
            this.SortMemoryButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button1_MouseDown);
            this.SortMemoryButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button1_MouseUp);
            this.SortMemoryButton.MouseEnter += new System.EventHandler(this.Button6_MouseEnter);
            this.SortMemoryButton.MouseLeave += new System.EventHandler(this.Button6_MouseLeave);
            // 
            // cancelToolStripMenuItem2
            // 
            this.cancelToolStripMenuItem2.ForeColor = System.Drawing.Color.LightGoldenrodYellow;
            this.cancelToolStripMenuItem2.Name = "cancelToolStripMenuItem2";
            this.cancelToolStripMenuItem2.Text = "&Cancel";
            this.cancelToolStripMenuItem2.MouseEnter += new System.EventHandler(this.ToolStripMenuItem_MouseEnter);
            this.cancelToolStripMenuItem2.MouseLeave += new System.EventHandler(this.ToolStripMenuItem_MouseLeave);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            // 
            // SpectrumDragModeToolStripMenuItem
            // 
            this.SpectrumDragModeToolStripMenuItem.ForeColor = System.Drawing.Color.BlanchedAlmond;
            this.SpectrumDragModeToolStripMenuItem.Name = "SpectrumDragModeToolStripMenuItem";
            this.SpectrumDragModeToolStripMenuItem.Text = "Spectrum Drag";
            this.SpectrumDragModeToolStripMenuItem.Click += new System.EventHandler(this.SpectrumDragModeToolStripMenuItem_Click);
            this.SpectrumDragModeToolStripMenuItem.MouseEnter += new System.EventHandler(this.ToolStripMenuItem_MouseEnter);
            this.SpectrumDragModeToolStripMenuItem.MouseLeave += new System.EventHandler(this.ToolStripMenuItem_MouseLeave);
            // 
            // ClickTuneModeToolStripMenuItem
            // 
            this.ClickTuneModeToolStripMenuItem.ForeColor = System.Drawing.Color.BlanchedAlmond;
            this.ClickTuneModeToolStripMenuItem.Name = "ClickTuneModeToolStripMenuItem";
            this.ClickTuneModeToolStripMenuItem.Text = "Click Tune";
            this.ClickTuneModeToolStripMenuItem.Click += new System.EventHandler(this.ClickTuneModeToolStripMenuItem_Click);
            this.ClickTuneModeToolStripMenuItem.MouseEnter += new System.EventHandler(this.ToolStripMenuItem_MouseEnter);
            this.ClickTuneModeToolStripMenuItem.MouseLeave += new System.EventHandler(this.ToolStripMenuItem_MouseLeave);
            // 
            // ClickTuneSnapModeToolStripMenuItem
            // 
            this.ClickTuneSnapModeToolStripMenuItem.ForeColor = System.Drawing.Color.BlanchedAlmond;
            this.ClickTuneSnapModeToolStripMenuItem.Name = "ClickTuneSnapModeToolStripMenuItem";
            this.ClickTuneSnapModeToolStripMenuItem.Text = "Click Tune With Snap";
            this.ClickTuneSnapModeToolStripMenuItem.Click += new System.EventHandler(this.ClickTuneSnapModeToolStripMenuItem_Click);
            this.ClickTuneSnapModeToolStripMenuItem.MouseEnter += new System.EventHandler(this.ToolStripMenuItem_MouseEnter);
            this.ClickTuneSnapModeToolStripMenuItem.MouseLeave += new System.EventHandler(this.ToolStripMenuItem_MouseLeave);
            // 
            // ClickTuneCenterToolStripMenuItem
            // 
            this.ClickTuneCenterToolStripMenuItem.ForeColor = System.Drawing.Color.BlanchedAlmond;
            this.ClickTuneCenterToolStripMenuItem.Name = "ClickTuneCenterToolStripMenuItem";
            this.ClickTuneCenterToolStripMenuItem.Text = "Click Tune Centres";
            this.ClickTuneCenterToolStripMenuItem.Click += new System.EventHandler(this.ClickTuneCenterToolStripMenuItem_Click);
            this.ClickTuneCenterToolStripMenuItem.MouseEnter += new System.EventHandler(this.ToolStripMenuItem_MouseEnter);
            this.ClickTuneCenterToolStripMenuItem.MouseLeave += new System.EventHandler(this.ToolStripMenuItem_MouseLeave);
            // 
            // VFODragSnapModeToolStripMenuItem
            // 
            this.VFODragSnapModeToolStripMenuItem.ForeColor = System.Drawing.Color.BlanchedAlmond;
            this.VFODragSnapModeToolStripMenuItem.Name = "VFODragSnapModeToolStripMenuItem";
            this.VFODragSnapModeToolStripMenuItem.Text = "VFO Drag With Snap";
            this.VFODragSnapModeToolStripMenuItem.Click += new System.EventHandler(this.VFODragSnapModeToolStripMenuItem_Click);
            this.VFODragSnapModeToolStripMenuItem.MouseEnter += new System.EventHandler(this.ToolStripMenuItem_MouseEnter);
            this.VFODragSnapModeToolStripMenuItem.MouseLeave += new System.EventHandler(this.ToolStripMenuItem_MouseLeave);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            // 
            // VariTuneToolStripMenuItem
            // 
            this.VariTuneToolStripMenuItem.ForeColor = System.Drawing.Color.BlanchedAlmond;
            this.VariTuneToolStripMenuItem.Name = "VariTuneToolStripMenuItem";
            this.VariTuneToolStripMenuItem.Text = "VariTune";
            this.VariTuneToolStripMenuItem.Click += new System.EventHandler(this.VariTuneToolStripMenuItem_Click);
            this.VariTuneToolStripMenuItem.MouseEnter += new System.EventHandler(this.ToolStripMenuItem_MouseEnter);
            this.VariTuneToolStripMenuItem.MouseLeave += new System.EventHandler(this.ToolStripMenuItem_MouseLeave);
            // 
            // InertialTuningToolStripMenuItem
            // 
            this.InertialTuningToolStripMenuItem.ForeColor = System.Drawing.Color.BlanchedAlmond;
            this.InertialTuningToolStripMenuItem.Name = "InertialTuningToolStripMenuItem";
            this.InertialTuningToolStripMenuItem.Text = "Inertial Tuning";
            this.InertialTuningToolStripMenuItem.Click += new System.EventHandler(this.InertialTuningToolStripMenuItem_Click);
            this.InertialTuningToolStripMenuItem.MouseEnter += new System.EventHandler(this.ToolStripMenuItem_MouseEnter);
            this.InertialTuningToolStripMenuItem.MouseLeave += new System.EventHandler(this.ToolStripMenuItem_MouseLeave);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // MeasureToolStripMenuItem
            // 
            this.MeasureToolStripMenuItem.ForeColor = System.Drawing.Color.BlanchedAlmond;
            this.MeasureToolStripMenuItem.Name = "MeasureToolStripMenuItem";
            this.MeasureToolStripMenuItem.Text = "Measure";
            this.MeasureToolStripMenuItem.Click += new System.EventHandler(this.MeasureToolStripMenuItem_Click);
            this.MeasureToolStripMenuItem.MouseEnter += new System.EventHandler(this.ToolStripMenuItem_MouseEnter);
            this.MeasureToolStripMenuItem.MouseLeave += new System.EventHandler(this.ToolStripMenuItem_MouseLeave);
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            // 
            // AddMarkerToolStripMenuItem
            // 
            this.AddMarkerToolStripMenuItem.ForeColor = System.Drawing.Color.BlanchedAlmond;
            this.AddMarkerToolStripMenuItem.Name = "AddMarkerToolStripMenuItem";
            this.AddMarkerToolStripMenuItem.Text = "Add Marker";
            this.AddMarkerToolStripMenuItem.Click += new System.EventHandler(this.AddMarkerToolStripMenuItem_Click);
            this.AddMarkerToolStripMenuItem.MouseEnter += new System.EventHandler(this.ToolStripMenuItem_MouseEnter);
            this.AddMarkerToolStripMenuItem.MouseLeave += new System.EventHandler(this.ToolStripMenuItem_MouseLeave);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // showPanAdapterWidthToolStripMenuItem
            // 
            this.showPanAdapterWidthToolStripMenuItem.ForeColor = System.Drawing.Color.BlanchedAlmond;
            this.showPanAdapterWidthToolStripMenuItem.Name = "showPanAdapterWidthToolStripMenuItem";
            this.showPanAdapterWidthToolStripMenuItem.Text = "Show PanAdapter Width";
            this.showPanAdapterWidthToolStripMenuItem.Click += new System.EventHandler(this.showPanAdapterWidthToolStripMenuItem_Click);
            this.showPanAdapterWidthToolStripMenuItem.MouseEnter += new System.EventHandler(this.ToolStripMenuItem_MouseEnter);
            this.showPanAdapterWidthToolStripMenuItem.MouseLeave += new System.EventHandler(this.ToolStripMenuItem_MouseLeave);
            // 
            // showMarkersToolStripMenuItem
            // 
            this.showMarkersToolStripMenuItem.ForeColor = System.Drawing.Color.BlanchedAlmond;
            this.showMarkersToolStripMenuItem.Name = "showMarkersToolStripMenuItem";
            this.showMarkersToolStripMenuItem.Text = "Show Markers";
            this.showMarkersToolStripMenuItem.Click += new System.EventHandler(this.showMarkersToolStripMenuItem_Click);
            this.showMarkersToolStripMenuItem.MouseEnter += new System.EventHandler(this.ToolStripMenuItem_MouseEnter);
            this.showMarkersToolStripMenuItem.MouseLeave += new System.EventHandler(this.ToolStripMenuItem_MouseLeave);
            // 
            // showBandMarkersToolStripMenuItem
            // 
            this.showBandMarkersToolStripMenuItem.ForeColor = System.Drawing.Color.BlanchedAlmond;
            this.showBandMarkersToolStripMenuItem.Name = "showBandMarkersToolStripMenuItem";
            this.showBandMarkersToolStripMenuItem.Text = "Show Band Markers";
            this.showBandMarkersToolStripMenuItem.Click += new System.EventHandler(this.showBandMarkersToolStripMenuItem_Click);
            this.showBandMarkersToolStripMenuItem.MouseEnter += new System.EventHandler(this.ToolStripMenuItem_MouseEnter);
            this.showBandMarkersToolStripMenuItem.MouseLeave += new System.EventHandler(this.ToolStripMenuItem_MouseLeave);
            // 
            // showOtherRxsToolStripMenuItem
            // 
            this.showOtherRxsToolStripMenuItem.ForeColor = System.Drawing.Color.BlanchedAlmond;
            this.showOtherRxsToolStripMenuItem.Name = "showOtherRxsToolStripMenuItem";
            this.showOtherRxsToolStripMenuItem.Text = "Show Other Rx's";
            this.showOtherRxsToolStripMenuItem.Click += new System.EventHandler(this.showOtherRxsToolStripMenuItem_Click);
            this.showOtherRxsToolStripMenuItem.MouseEnter += new System.EventHandler(this.ToolStripMenuItem_MouseEnter);
            this.showOtherRxsToolStripMenuItem.MouseLeave += new System.EventHandler(this.ToolStripMenuItem_MouseLeave);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            // 
            // waterfallGammaBoostToolStripMenuItem
            // 
            this.waterfallGammaBoostToolStripMenuItem.ForeColor = System.Drawing.Color.BlanchedAlmond;
            this.waterfallGammaBoostToolStripMenuItem.Name = "waterfallGammaBoostToolStripMenuItem";
            this.waterfallGammaBoostToolStripMenuItem.Text = "Waterfall Gamma Boost";
            this.waterfallGammaBoostToolStripMenuItem.Click += new System.EventHandler(this.waterfallGammaBoostToolStripMenuItem_Click);
            this.waterfallGammaBoostToolStripMenuItem.MouseEnter += new System.EventHandler(this.ToolStripMenuItem_MouseEnter);
            this.waterfallGammaBoostToolStripMenuItem.MouseLeave += new System.EventHandler(this.ToolStripMenuItem_MouseLeave);
            // 
            // showWaterfallDateTimeToolStripMenuItem
            // 
            this.showWaterfallDateTimeToolStripMenuItem.ForeColor = System.Drawing.Color.BlanchedAlmond;
            this.showWaterfallDateTimeToolStripMenuItem.Name = "showWaterfallDateTimeToolStripMenuItem";
            this.showWaterfallDateTimeToolStripMenuItem.Text = "Waterfall Date/Time";
            this.showWaterfallDateTimeToolStripMenuItem.Click += new System.EventHandler(this.showWaterfallDateTimeToolStripMenuItem_Click);
            this.showWaterfallDateTimeToolStripMenuItem.MouseEnter += new System.EventHandler(this.ToolStripMenuItem_MouseEnter);
            this.showWaterfallDateTimeToolStripMenuItem.MouseLeave += new System.EventHandler(this.ToolStripMenuItem_MouseLeave);
            // 
            // cancelToolStripMenuItem
            // 
            this.cancelToolStripMenuItem.ForeColor = System.Drawing.Color.LightGoldenrodYellow;
            this.cancelToolStripMenuItem.Name = "cancelToolStripMenuItem";
            this.cancelToolStripMenuItem.Text = "&Cancel";
            this.cancelToolStripMenuItem.MouseEnter += new System.EventHandler(this.ToolStripMenuItem_MouseEnter);
            this.cancelToolStripMenuItem.MouseLeave += new System.EventHandler(this.ToolStripMenuItem_MouseLeave);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            // 
            // editMarkerToolStripMenuItem
            // 
            this.editMarkerToolStripMenuItem.ForeColor = System.Drawing.Color.BlanchedAlmond;
            this.editMarkerToolStripMenuItem.Name = "editMarkerToolStripMenuItem";
            this.editMarkerToolStripMenuItem.Text = "Edit Marker";
            this.editMarkerToolStripMenuItem.MouseEnter += new System.EventHandler(this.ToolStripMenuItem_MouseEnter);
            this.editMarkerToolStripMenuItem.MouseLeave += new System.EventHandler(this.ToolStripMenuItem_MouseLeave);
            // 
            // deleteMarkerToolStripMenuItem
            // 
            this.deleteMarkerToolStripMenuItem.ForeColor = System.Drawing.Color.BlanchedAlmond;
            this.deleteMarkerToolStripMenuItem.Name = "deleteMarkerToolStripMenuItem";
            this.deleteMarkerToolStripMenuItem.Text = "Delete Marker";
            this.deleteMarkerToolStripMenuItem.MouseEnter += new System.EventHandler(this.ToolStripMenuItem_MouseEnter);
            this.deleteMarkerToolStripMenuItem.MouseLeave += new System.EventHandler(this.ToolStripMenuItem_MouseLeave);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            // 
            // peakHoldToolStripMenuItem
            // 
            this.peakHoldToolStripMenuItem.ForeColor = System.Drawing.Color.BlanchedAlmond;
            this.peakHoldToolStripMenuItem.Name = "peakHoldToolStripMenuItem";
            this.peakHoldToolStripMenuItem.Text = "Peak Hold";
            this.peakHoldToolStripMenuItem.MouseEnter += new System.EventHandler(this.ToolStripMenuItem_MouseEnter);
            this.peakHoldToolStripMenuItem.MouseLeave += new System.EventHandler(this.ToolStripMenuItem_MouseLeave);
            // 
            // fixedLevelToolStripMenuItem
            // 
            this.fixedLevelToolStripMenuItem.ForeColor = System.Drawing.Color.BlanchedAlmond;
            this.fixedLevelToolStripMenuItem.Name = "fixedLevelToolStripMenuItem";
            this.fixedLevelToolStripMenuItem.Text = "Fixed Level";
            this.fixedLevelToolStripMenuItem.MouseEnter += new System.EventHandler(this.ToolStripMenuItem_MouseEnter);
            this.fixedLevelToolStripMenuItem.MouseLeave += new System.EventHandler(this.ToolStripMenuItem_MouseLeave);
            // 
            // lockedToolStripMenuItem
            // 
            this.lockedToolStripMenuItem.ForeColor = System.Drawing.Color.BlanchedAlmond;
            this.lockedToolStripMenuItem.Name = "lockedToolStripMenuItem";
            this.lockedToolStripMenuItem.Text = "Locked";
            this.lockedToolStripMenuItem.MouseEnter += new System.EventHandler(this.ToolStripMenuItem_MouseEnter);
            this.lockedToolStripMenuItem.MouseLeave += new System.EventHandler(this.ToolStripMenuItem_MouseLeave);
            // 
            // hideToolStripMenuItem
            // 
            this.hideToolStripMenuItem.ForeColor = System.Drawing.Color.BlanchedAlmond;
            this.hideToolStripMenuItem.Name = "hideToolStripMenuItem";
            this.hideToolStripMenuItem.Text = "Hide";
            this.hideToolStripMenuItem.MouseEnter += new System.EventHandler(this.ToolStripMenuItem_MouseEnter);
            this.hideToolStripMenuItem.MouseLeave += new System.EventHandler(this.ToolStripMenuItem_MouseLeave);
            // 
            // cancelToolStripMenuItem1
            // 
            this.cancelToolStripMenuItem1.ForeColor = System.Drawing.Color.LightGoldenrodYellow;
            this.cancelToolStripMenuItem1.Name = "cancelToolStripMenuItem1";
            this.cancelToolStripMenuItem1.Text = "&Cancel";
            this.cancelToolStripMenuItem1.MouseEnter += new System.EventHandler(this.ToolStripMenuItem_MouseEnter);
            this.cancelToolStripMenuItem1.MouseLeave += new System.EventHandler(this.ToolStripMenuItem_MouseLeave);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            // 
            // sUnitsToolStripMenuItem
            // 
            this.sUnitsToolStripMenuItem.ForeColor = System.Drawing.Color.BlanchedAlmond;
            this.sUnitsToolStripMenuItem.Name = "sUnitsToolStripMenuItem";
            this.sUnitsToolStripMenuItem.Text = "S Units";
            this.sUnitsToolStripMenuItem.Click += new System.EventHandler(this.sUnitsToolStripMenuItem_Click);
            this.sUnitsToolStripMenuItem.MouseEnter += new System.EventHandler(this.ToolStripMenuItem_MouseEnter);
            this.sUnitsToolStripMenuItem.MouseLeave += new System.EventHandler(this.ToolStripMenuItem_MouseLeave);
            // 
            // uVToolStripMenuItem
            // 
            this.uVToolStripMenuItem.ForeColor = System.Drawing.Color.BlanchedAlmond;
            this.uVToolStripMenuItem.Name = "uVToolStripMenuItem";
            this.uVToolStripMenuItem.Text = "uV";
            this.uVToolStripMenuItem.Click += new System.EventHandler(this.uVToolStripMenuItem_Click);
            this.uVToolStripMenuItem.MouseEnter += new System.EventHandler(this.ToolStripMenuItem_MouseEnter);
            this.uVToolStripMenuItem.MouseLeave += new System.EventHandler(this.ToolStripMenuItem_MouseLeave);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            // 
            // blackToolStripMenuItem
            // 
            this.blackToolStripMenuItem.ForeColor = System.Drawing.Color.BlanchedAlmond;
            this.blackToolStripMenuItem.Name = "blackToolStripMenuItem";
            this.blackToolStripMenuItem.Text = "Black";
            this.blackToolStripMenuItem.Click += new System.EventHandler(this.blackToolStripMenuItem_Click);
            this.blackToolStripMenuItem.MouseEnter += new System.EventHandler(this.ToolStripMenuItem_MouseEnter);
            this.blackToolStripMenuItem.MouseLeave += new System.EventHandler(this.ToolStripMenuItem_MouseLeave);
            // 
            // blueToolStripMenuItem
            // 
            this.blueToolStripMenuItem.ForeColor = System.Drawing.Color.BlanchedAlmond;
            this.blueToolStripMenuItem.Name = "blueToolStripMenuItem";
            this.blueToolStripMenuItem.Text = "Blue";
            this.blueToolStripMenuItem.Click += new System.EventHandler(this.blueToolStripMenuItem_Click);
            this.blueToolStripMenuItem.MouseEnter += new System.EventHandler(this.ToolStripMenuItem_MouseEnter);
            this.blueToolStripMenuItem.MouseLeave += new System.EventHandler(this.ToolStripMenuItem_MouseLeave);
            // 
            // greenToolStripMenuItem
            // 
            this.greenToolStripMenuItem.ForeColor = System.Drawing.Color.BlanchedAlmond;
            this.greenToolStripMenuItem.Name = "greenToolStripMenuItem";
            this.greenToolStripMenuItem.Text = "Green";
            this.greenToolStripMenuItem.Click += new System.EventHandler(this.greenToolStripMenuItem_Click);
            this.greenToolStripMenuItem.MouseEnter += new System.EventHandler(this.ToolStripMenuItem_MouseEnter);
            this.greenToolStripMenuItem.MouseLeave += new System.EventHandler(this.ToolStripMenuItem_MouseLeave);
            // 
            // yellowToolStripMenuItem
            // 
            this.yellowToolStripMenuItem.ForeColor = System.Drawing.Color.BlanchedAlmond;
            this.yellowToolStripMenuItem.Name = "yellowToolStripMenuItem";
            this.yellowToolStripMenuItem.Text = "Yellow";
            this.yellowToolStripMenuItem.Click += new System.EventHandler(this.yellowToolStripMenuItem_Click);
            this.yellowToolStripMenuItem.MouseEnter += new System.EventHandler(this.ToolStripMenuItem_MouseEnter);
            this.yellowToolStripMenuItem.MouseLeave += new System.EventHandler(this.ToolStripMenuItem_MouseLeave);
            // 
            // brownToolStripMenuItem
            // 
            this.brownToolStripMenuItem.ForeColor = System.Drawing.Color.BlanchedAlmond;
            this.brownToolStripMenuItem.Name = "brownToolStripMenuItem";
            this.brownToolStripMenuItem.Text = "Brown";
            this.brownToolStripMenuItem.Click += new System.EventHandler(this.brownToolStripMenuItem_Click);
            this.brownToolStripMenuItem.MouseEnter += new System.EventHandler(this.ToolStripMenuItem_MouseEnter);
            this.brownToolStripMenuItem.MouseLeave += new System.EventHandler(this.ToolStripMenuItem_MouseLeave);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            // 
            // colourfull1toolStripMenuItem
            // 
            this.colourfull1toolStripMenuItem.ForeColor = System.Drawing.Color.BlanchedAlmond;
            this.colourfull1toolStripMenuItem.Name = "colourfull1toolStripMenuItem";
            this.colourfull1toolStripMenuItem.Text = "Colourful";
            this.colourfull1toolStripMenuItem.Click += new System.EventHandler(this.colourfull1toolStripMenuItem_Click);
            this.colourfull1toolStripMenuItem.MouseEnter += new System.EventHandler(this.ToolStripMenuItem_MouseEnter);
            this.colourfull1toolStripMenuItem.MouseLeave += new System.EventHandler(this.ToolStripMenuItem_MouseLeave);
            // 
            // cancelToolStripMenuItem3
            // 
            this.cancelToolStripMenuItem3.ForeColor = System.Drawing.Color.LightGoldenrodYellow;
            this.cancelToolStripMenuItem3.Name = "cancelToolStripMenuItem3";
            this.cancelToolStripMenuItem3.Text = "&Cancel";
            this.cancelToolStripMenuItem3.MouseEnter += new System.EventHandler(this.ToolStripMenuItem_MouseEnter);
            this.cancelToolStripMenuItem3.MouseLeave += new System.EventHandler(this.ToolStripMenuItem_MouseLeave);
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            // 
            // toolStripMenuItem50
            // 
            this.toolStripMenuItem50.ForeColor = System.Drawing.Color.BlanchedAlmond;
            this.toolStripMenuItem50.Name = "toolStripMenuItem50";
            this.toolStripMenuItem50.Text = "50";
            this.toolStripMenuItem50.Click += new System.EventHandler(this.toolStripMenuItemFilter_Click);
            this.toolStripMenuItem50.MouseEnter += new System.EventHandler(this.ToolStripMenuItem_MouseEnter);
            this.toolStripMenuItem50.MouseLeave += new System.EventHandler(this.ToolStripMenuItem_MouseLeave);
            // 
            // toolStripMenuItem100
            // 
            this.toolStripMenuItem100.ForeColor = System.Drawing.Color.BlanchedAlmond;
            this.toolStripMenuItem100.Name = "toolStripMenuItem100";
            this.toolStripMenuItem100.Text = "100";
            this.toolStripMenuItem100.Click += new System.EventHandler(this.toolStripMenuItemFilter_Click);
            this.toolStripMenuItem100.MouseEnter += new System.EventHandler(this.ToolStripMenuItem_MouseEnter);
            this.toolStripMenuItem100.MouseLeave += new System.EventHandler(this.ToolStripMenuItem_MouseLeave);
            // 
            // toolStripMenuItem250
            // 
            this.toolStripMenuItem250.ForeColor = System.Drawing.Color.BlanchedAlmond;
            this.toolStripMenuItem250.Name = "toolStripMenuItem250";
            this.toolStripMenuItem250.Text = "250";
            this.toolStripMenuItem250.Click += new System.EventHandler(this.toolStripMenuItemFilter_Click);
            this.toolStripMenuItem250.MouseEnter += new System.EventHandler(this.ToolStripMenuItem_MouseEnter);
            this.toolStripMenuItem250.MouseLeave += new System.EventHandler(this.ToolStripMenuItem_MouseLeave);
            // 
            // toolStripMenuItem500
            // 
            this.toolStripMenuItem500.ForeColor = System.Drawing.Color.BlanchedAlmond;
            this.toolStripMenuItem500.Name = "toolStripMenuItem500";
            this.toolStripMenuItem500.Text = "500";
            this.toolStripMenuItem500.Click += new System.EventHandler(this.toolStripMenuItemFilter_Click);
            this.toolStripMenuItem500.MouseEnter += new System.EventHandler(this.ToolStripMenuItem_MouseEnter);
            this.toolStripMenuItem500.MouseLeave += new System.EventHandler(this.ToolStripMenuItem_MouseLeave);
            // 
            // toolStripMenuItem800
            // 
            this.toolStripMenuItem800.ForeColor = System.Drawing.Color.BlanchedAlmond;
            this.toolStripMenuItem800.Name = "toolStripMenuItem800";
            this.toolStripMenuItem800.Text = "800";
            this.toolStripMenuItem800.Click += new System.EventHandler(this.toolStripMenuItemFilter_Click);
            this.toolStripMenuItem800.MouseEnter += new System.EventHandler(this.ToolStripMenuItem_MouseEnter);
            this.toolStripMenuItem800.MouseLeave += new System.EventHandler(this.ToolStripMenuItem_MouseLeave);
            // 
            // toolStripMenuItem1000
            // 
            this.toolStripMenuItem1000.ForeColor = System.Drawing.Color.BlanchedAlmond;
            this.toolStripMenuItem1000.Name = "toolStripMenuItem1000";
            this.toolStripMenuItem1000.Text = "1K";
            this.toolStripMenuItem1000.Click += new System.EventHandler(this.toolStripMenuItemFilter_Click);
            this.toolStripMenuItem1000.MouseEnter += new System.EventHandler(this.ToolStripMenuItem_MouseEnter);
            this.toolStripMenuItem1000.MouseLeave += new System.EventHandler(this.ToolStripMenuItem_MouseLeave);
            // 
            // toolStripMenuItem2100
            // 
            this.toolStripMenuItem2100.ForeColor = System.Drawing.Color.BlanchedAlmond;
            this.toolStripMenuItem2100.Name = "toolStripMenuItem2100";
            this.toolStripMenuItem2100.Text = "2.1K";
            this.toolStripMenuItem2100.Click += new System.EventHandler(this.toolStripMenuItemFilter_Click);
            this.toolStripMenuItem2100.MouseEnter += new System.EventHandler(this.ToolStripMenuItem_MouseEnter);
            this.toolStripMenuItem2100.MouseLeave += new System.EventHandler(this.ToolStripMenuItem_MouseLeave);
            // 
            // toolStripMenuItem2700
            // 
            this.toolStripMenuItem2700.ForeColor = System.Drawing.Color.BlanchedAlmond;
            this.toolStripMenuItem2700.Name = "toolStripMenuItem2700";
            this.toolStripMenuItem2700.Text = "2.7K";
            this.toolStripMenuItem2700.Click += new System.EventHandler(this.toolStripMenuItemFilter_Click);
            this.toolStripMenuItem2700.MouseEnter += new System.EventHandler(this.ToolStripMenuItem_MouseEnter);
            this.toolStripMenuItem2700.MouseLeave += new System.EventHandler(this.ToolStripMenuItem_MouseLeave);
            // 
            // toolStripMenuItem3000
            // 
            this.toolStripMenuItem3000.ForeColor = System.Drawing.Color.BlanchedAlmond;
            this.toolStripMenuItem3000.Name = "toolStripMenuItem3000";
            this.toolStripMenuItem3000.Text = "3K";
            this.toolStripMenuItem3000.Click += new System.EventHandler(this.toolStripMenuItemFilter_Click);
            this.toolStripMenuItem3000.MouseEnter += new System.EventHandler(this.ToolStripMenuItem_MouseEnter);
            this.toolStripMenuItem3000.MouseLeave += new System.EventHandler(this.ToolStripMenuItem_MouseLeave);
            // 
            // toolStripMenuItem4000
            // 
            this.toolStripMenuItem4000.ForeColor = System.Drawing.Color.BlanchedAlmond;
            this.toolStripMenuItem4000.Name = "toolStripMenuItem4000";
            this.toolStripMenuItem4000.Text = "4K";
            this.toolStripMenuItem4000.Click += new System.EventHandler(this.toolStripMenuItemFilter_Click);
            this.toolStripMenuItem4000.MouseEnter += new System.EventHandler(this.ToolStripMenuItem_MouseEnter);
            this.toolStripMenuItem4000.MouseLeave += new System.EventHandler(this.ToolStripMenuItem_MouseLeave);
            // 
            // toolStripMenuItem5000
            // 
            this.toolStripMenuItem5000.ForeColor = System.Drawing.Color.BlanchedAlmond;
            this.toolStripMenuItem5000.Name = "toolStripMenuItem5000";
            this.toolStripMenuItem5000.Text = "5K";
            this.toolStripMenuItem5000.Click += new System.EventHandler(this.toolStripMenuItemFilter_Click);
            this.toolStripMenuItem5000.MouseEnter += new System.EventHandler(this.ToolStripMenuItem_MouseEnter);
            this.toolStripMenuItem5000.MouseLeave += new System.EventHandler(this.ToolStripMenuItem_MouseLeave);
            // 
            // toolStripMenuItem6000
            // 
            this.toolStripMenuItem6000.ForeColor = System.Drawing.Color.BlanchedAlmond;
            this.toolStripMenuItem6000.Name = "toolStripMenuItem6000";
            this.toolStripMenuItem6000.Text = "6K";
            this.toolStripMenuItem6000.Click += new System.EventHandler(this.toolStripMenuItemFilter_Click);
            this.toolStripMenuItem6000.MouseEnter += new System.EventHandler(this.ToolStripMenuItem_MouseEnter);
            this.toolStripMenuItem6000.MouseLeave += new System.EventHandler(this.ToolStripMenuItem_MouseLeave);
            // 
            // toolStripMenuItem10000
            // 
            this.toolStripMenuItem10000.ForeColor = System.Drawing.Color.BlanchedAlmond;
            this.toolStripMenuItem10000.Name = "toolStripMenuItem10000";
            this.toolStripMenuItem10000.Text = "10K";
            this.toolStripMenuItem10000.Click += new System.EventHandler(this.toolStripMenuItemFilter_Click);
            this.toolStripMenuItem10000.MouseEnter += new System.EventHandler(this.ToolStripMenuItem_MouseEnter);
            this.toolStripMenuItem10000.MouseLeave += new System.EventHandler(this.ToolStripMenuItem_MouseLeave);
            // 
            // toolStripMenuItem20000
            // 
            this.toolStripMenuItem20000.ForeColor = System.Drawing.Color.BlanchedAlmond;
            this.toolStripMenuItem20000.Name = "toolStripMenuItem20000";
            this.toolStripMenuItem20000.Text = "20K";
            this.toolStripMenuItem20000.Click += new System.EventHandler(this.toolStripMenuItemFilter_Click);
            this.toolStripMenuItem20000.MouseEnter += new System.EventHandler(this.ToolStripMenuItem_MouseEnter);
            this.toolStripMenuItem20000.MouseLeave += new System.EventHandler(this.ToolStripMenuItem_MouseLeave);
            // 
            // cancelToolStripMenuItem4
            // 
            this.cancelToolStripMenuItem4.ForeColor = System.Drawing.Color.LightGoldenrodYellow;
            this.cancelToolStripMenuItem4.Name = "cancelToolStripMenuItem4";
            this.cancelToolStripMenuItem4.Text = "&Cancel";
            this.cancelToolStripMenuItem4.MouseEnter += new System.EventHandler(this.ToolStripMenuItem_MouseEnter);
            this.cancelToolStripMenuItem4.MouseLeave += new System.EventHandler(this.ToolStripMenuItem_MouseLeave);
            // 
            // toolStripMenuItem10
            // 
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            // 
            // offToolStripMenuItem
            // 
            this.offToolStripMenuItem.ForeColor = System.Drawing.Color.BlanchedAlmond;
            this.offToolStripMenuItem.Name = "offToolStripMenuItem";
            this.offToolStripMenuItem.Text = "Off";
            this.offToolStripMenuItem.Click += new System.EventHandler(this.toolStripMenuItemAGC_Click);
            this.offToolStripMenuItem.MouseEnter += new System.EventHandler(this.ToolStripMenuItem_MouseEnter);
            this.offToolStripMenuItem.MouseLeave += new System.EventHandler(this.ToolStripMenuItem_MouseLeave);
            // 
            // longToolStripMenuItem
            // 
            this.longToolStripMenuItem.ForeColor = System.Drawing.Color.BlanchedAlmond;
            this.longToolStripMenuItem.Name = "longToolStripMenuItem";
            this.longToolStripMenuItem.Text = "Long";
            this.longToolStripMenuItem.Click += new System.EventHandler(this.toolStripMenuItemAGC_Click);
            this.longToolStripMenuItem.MouseEnter += new System.EventHandler(this.ToolStripMenuItem_MouseEnter);
            this.longToolStripMenuItem.MouseLeave += new System.EventHandler(this.ToolStripMenuItem_MouseLeave);
            // 
            // slowToolStripMenuItem
            // 
            this.slowToolStripMenuItem.ForeColor = System.Drawing.Color.BlanchedAlmond;
            this.slowToolStripMenuItem.Name = "slowToolStripMenuItem";
            this.slowToolStripMenuItem.Text = "Slow";
            this.slowToolStripMenuItem.Click += new System.EventHandler(this.toolStripMenuItemAGC_Click);
            this.slowToolStripMenuItem.MouseEnter += new System.EventHandler(this.ToolStripMenuItem_MouseEnter);
            this.slowToolStripMenuItem.MouseLeave += new System.EventHandler(this.ToolStripMenuItem_MouseLeave);
            // 
            // mediumToolStripMenuItem
            // 
            this.mediumToolStripMenuItem.ForeColor = System.Drawing.Color.BlanchedAlmond;
            this.mediumToolStripMenuItem.Name = "mediumToolStripMenuItem";
            this.mediumToolStripMenuItem.Text = "Medium";
            this.mediumToolStripMenuItem.Click += new System.EventHandler(this.toolStripMenuItemAGC_Click);
            this.mediumToolStripMenuItem.MouseEnter += new System.EventHandler(this.ToolStripMenuItem_MouseEnter);
            this.mediumToolStripMenuItem.MouseLeave += new System.EventHandler(this.ToolStripMenuItem_MouseLeave);
            // 
            // fastToolStripMenuItem
            // 
            this.fastToolStripMenuItem.ForeColor = System.Drawing.Color.BlanchedAlmond;
            this.fastToolStripMenuItem.Name = "fastToolStripMenuItem";
            this.fastToolStripMenuItem.Text = "Fast";
            this.fastToolStripMenuItem.Click += new System.EventHandler(this.toolStripMenuItemAGC_Click);
            this.fastToolStripMenuItem.MouseEnter += new System.EventHandler(this.ToolStripMenuItem_MouseEnter);
            this.fastToolStripMenuItem.MouseLeave += new System.EventHandler(this.ToolStripMenuItem_MouseLeave);
            // 
            // cancelToolStripMenuItem5
            // 
            this.cancelToolStripMenuItem5.ForeColor = System.Drawing.Color.LightGoldenrodYellow;
            this.cancelToolStripMenuItem5.Name = "cancelToolStripMenuItem5";
            this.cancelToolStripMenuItem5.Text = "&Cancel";
            this.cancelToolStripMenuItem5.MouseEnter += new System.EventHandler(this.ToolStripMenuItem_MouseEnter);
            this.cancelToolStripMenuItem5.MouseLeave += new System.EventHandler(this.ToolStripMenuItem_MouseLeave);
            // 
            // toolStripMenuItem11
            // 
            this.toolStripMenuItem11.Name = "toolStripMenuItem11";
            // 
            // amToolStripMenuItem
            // 
            this.amToolStripMenuItem.ForeColor = System.Drawing.Color.BlanchedAlmond;
            this.amToolStripMenuItem.Name = "amToolStripMenuItem";
            this.amToolStripMenuItem.Text = "AM";
            this.amToolStripMenuItem.Click += new System.EventHandler(this.toolStripMenuItemModMode_Click);
            this.amToolStripMenuItem.MouseEnter += new System.EventHandler(this.ToolStripMenuItem_MouseEnter);
            this.amToolStripMenuItem.MouseLeave += new System.EventHandler(this.ToolStripMenuItem_MouseLeave);
            // 
            // samToolStripMenuItem
            // 
            this.samToolStripMenuItem.ForeColor = System.Drawing.Color.BlanchedAlmond;
            this.samToolStripMenuItem.Name = "samToolStripMenuItem";
            this.samToolStripMenuItem.Text = "SAM";
            this.samToolStripMenuItem.Click += new System.EventHandler(this.toolStripMenuItemModMode_Click);
            this.samToolStripMenuItem.MouseEnter += new System.EventHandler(this.ToolStripMenuItem_MouseEnter);
            this.samToolStripMenuItem.MouseLeave += new System.EventHandler(this.ToolStripMenuItem_MouseLeave);
            // 
            // fmnToolStripMenuItem
            // 
            this.fmnToolStripMenuItem.ForeColor = System.Drawing.Color.BlanchedAlmond;
            this.fmnToolStripMenuItem.Name = "fmnToolStripMenuItem";
            this.fmnToolStripMenuItem.Text = "FMN";
            this.fmnToolStripMenuItem.Click += new System.EventHandler(this.toolStripMenuItemModMode_Click);
            this.fmnToolStripMenuItem.MouseEnter += new System.EventHandler(this.ToolStripMenuItem_MouseEnter);
            this.fmnToolStripMenuItem.MouseLeave += new System.EventHandler(this.ToolStripMenuItem_MouseLeave);
            // 
            // dsbToolStripMenuItem
            // 
            this.dsbToolStripMenuItem.ForeColor = System.Drawing.Color.BlanchedAlmond;
            this.dsbToolStripMenuItem.Name = "dsbToolStripMenuItem";
            this.dsbToolStripMenuItem.Text = "DSB";
            this.dsbToolStripMenuItem.Click += new System.EventHandler(this.toolStripMenuItemModMode_Click);
            this.dsbToolStripMenuItem.MouseEnter += new System.EventHandler(this.ToolStripMenuItem_MouseEnter);
            this.dsbToolStripMenuItem.MouseLeave += new System.EventHandler(this.ToolStripMenuItem_MouseLeave);
            // 
            // usbToolStripMenuItem
            // 
            this.usbToolStripMenuItem.ForeColor = System.Drawing.Color.BlanchedAlmond;
            this.usbToolStripMenuItem.Name = "usbToolStripMenuItem";
            this.usbToolStripMenuItem.Text = "USB";
            this.usbToolStripMenuItem.Click += new System.EventHandler(this.toolStripMenuItemModMode_Click);
            this.usbToolStripMenuItem.MouseEnter += new System.EventHandler(this.ToolStripMenuItem_MouseEnter);
            this.usbToolStripMenuItem.MouseLeave += new System.EventHandler(this.ToolStripMenuItem_MouseLeave);
            // 
            // lsbToolStripMenuItem
            // 
            this.lsbToolStripMenuItem.ForeColor = System.Drawing.Color.BlanchedAlmond;
            this.lsbToolStripMenuItem.Name = "lsbToolStripMenuItem";
            this.lsbToolStripMenuItem.Text = "LSB";
            this.lsbToolStripMenuItem.Click += new System.EventHandler(this.toolStripMenuItemModMode_Click);
            this.lsbToolStripMenuItem.MouseEnter += new System.EventHandler(this.ToolStripMenuItem_MouseEnter);
            this.lsbToolStripMenuItem.MouseLeave += new System.EventHandler(this.ToolStripMenuItem_MouseLeave);
            // 
            // cwToolStripMenuItem
            // 
            this.cwToolStripMenuItem.ForeColor = System.Drawing.Color.BlanchedAlmond;
            this.cwToolStripMenuItem.Name = "cwToolStripMenuItem";
            this.cwToolStripMenuItem.Text = "CW";
            this.cwToolStripMenuItem.Click += new System.EventHandler(this.toolStripMenuItemModMode_Click);
            this.cwToolStripMenuItem.MouseEnter += new System.EventHandler(this.ToolStripMenuItem_MouseEnter);
            this.cwToolStripMenuItem.MouseLeave += new System.EventHandler(this.ToolStripMenuItem_MouseLeave);
            // 
            // diguToolStripMenuItem
            // 
            this.diguToolStripMenuItem.ForeColor = System.Drawing.Color.BlanchedAlmond;
            this.diguToolStripMenuItem.Name = "diguToolStripMenuItem";
            this.diguToolStripMenuItem.Text = "DIGU";
            this.diguToolStripMenuItem.Click += new System.EventHandler(this.toolStripMenuItemModMode_Click);
            this.diguToolStripMenuItem.MouseEnter += new System.EventHandler(this.ToolStripMenuItem_MouseEnter);
            this.diguToolStripMenuItem.MouseLeave += new System.EventHandler(this.ToolStripMenuItem_MouseLeave);
            // 
            // diglToolStripMenuItem
            // 
            this.diglToolStripMenuItem.ForeColor = System.Drawing.Color.BlanchedAlmond;
            this.diglToolStripMenuItem.Name = "diglToolStripMenuItem";
            this.diglToolStripMenuItem.Text = "DIGL";
            this.diglToolStripMenuItem.Click += new System.EventHandler(this.toolStripMenuItemModMode_Click);
            this.diglToolStripMenuItem.MouseEnter += new System.EventHandler(this.ToolStripMenuItem_MouseEnter);
            this.diglToolStripMenuItem.MouseLeave += new System.EventHandler(this.ToolStripMenuItem_MouseLeave);
            // 
            // drmToolStripMenuItem
            // 
            this.drmToolStripMenuItem.ForeColor = System.Drawing.Color.BlanchedAlmond;
            this.drmToolStripMenuItem.Name = "drmToolStripMenuItem";
            this.drmToolStripMenuItem.Text = "DRM";
            this.drmToolStripMenuItem.Click += new System.EventHandler(this.toolStripMenuItemModMode_Click);
            this.drmToolStripMenuItem.MouseEnter += new System.EventHandler(this.ToolStripMenuItem_MouseEnter);
            this.drmToolStripMenuItem.MouseLeave += new System.EventHandler(this.ToolStripMenuItem_MouseLeave);
            // 
            // drm12ToolStripMenuItem
            // 
            this.drm12ToolStripMenuItem.ForeColor = System.Drawing.Color.BlanchedAlmond;
            this.drm12ToolStripMenuItem.Name = "drm12ToolStripMenuItem";
            this.drm12ToolStripMenuItem.Text = "DRM 12K";
            this.drm12ToolStripMenuItem.Click += new System.EventHandler(this.toolStripMenuItemModMode_Click);
            this.drm12ToolStripMenuItem.MouseEnter += new System.EventHandler(this.ToolStripMenuItem_MouseEnter);
            this.drm12ToolStripMenuItem.MouseLeave += new System.EventHandler(this.ToolStripMenuItem_MouseLeave);
            // 
            // spectrumToolStripMenuItem
            // 
            this.spectrumToolStripMenuItem.ForeColor = System.Drawing.Color.BlanchedAlmond;
            this.spectrumToolStripMenuItem.Name = "spectrumToolStripMenuItem";
            this.spectrumToolStripMenuItem.Text = "Spectrum";
            this.spectrumToolStripMenuItem.Click += new System.EventHandler(this.toolStripMenuItemModMode_Click);
            this.spectrumToolStripMenuItem.MouseEnter += new System.EventHandler(this.ToolStripMenuItem_MouseEnter);
            this.spectrumToolStripMenuItem.MouseLeave += new System.EventHandler(this.ToolStripMenuItem_MouseLeave);
            // 
            // FormMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(28, 38, 56);
            this.ClientSize = new System.Drawing.Size(1000, 700);
            this.Controls.Add(this.pbTitleBar);
            this.Controls.Add(this.MainPanel);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "SDRMAXII";
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.Shown += new System.EventHandler(this.FormMain_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.Activated += new System.EventHandler(this.FormMain_Activated);
            this.Deactivate += new System.EventHandler(this.FormMain_Deactivate);
            this.MouseEnter += new System.EventHandler(this.FormMain_MouseEnter);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FormMain_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FormMain_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.FormMain_MouseUp);
            this.MouseLeave += new System.EventHandler(this.FormMain_MouseLeave);
            this.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.frmMain_MouseWheel);
            this.ResizeBegin += new System.EventHandler(this.FormMain_ResizeBegin);
            this.ResizeEnd += new System.EventHandler(this.FormMain_ResizeEnd);
            this.Resize += new System.EventHandler(this.FormMain_Resize);
            this.Move += new System.EventHandler(this.FormMain_Move);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormMain_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.pbTitleBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMeter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbVolumeSlider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbMainSpectrumBandwidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPana)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCenter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbWater)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarPanRange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarPanMin)).EndInit();
            this.ContextMenuStripPanAdapter.ResumeLayout(false);
            this.ContextMenuStripMarker.ResumeLayout(false);
            this.ContextMenuStripSMeter.ResumeLayout(false);
            this.ContextMenuStripMouseWheel.ResumeLayout(false);
            this.ContextMenuStripBandRange.ResumeLayout(false);
            this.contextMenuStripFilter.ResumeLayout(false);
            this.contextMenuStripAGC.ResumeLayout(false);
            this.contextMenuStripModMode.ResumeLayout(false);
            this.contextMenuStripQS1R.ResumeLayout(false);
            this.MainPanel.ResumeLayout(false);
            this.MainPanel1.ResumeLayout(false);
            this.MainPanel2.ResumeLayout(false);
            this.FreqPanel.ResumeLayout(false);
            this.MemoriesPanel.ResumeLayout(false);
            this.MemoriesPanel.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
