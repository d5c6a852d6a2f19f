/*
 * Creates and lays out the borderless server-settings window: labels for ports, rates, versions
 * and file names, two address boxes, a right-click menu on the local address box, two check boxes
 * drawn as buttons, a re-init button and a picture box used as the title bar. InitializeComponent
 * wires each control to the handlers in the form's other partial file, so it must run before
 * DoInit fills the labels and the menu.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace SDRMAXII
{
    public partial class ServerForm : Form
    {
        #region Variable Declarations

        /// <summary>
        /// Owns the context menu and tool tip created with it, so Dispose releases them together.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label ServerAudioPortLabel;
        private System.Windows.Forms.Label ServerSpecPortLabel;
        private System.Windows.Forms.Label ServerMeterPortLabel;
        private System.Windows.Forms.Label MeterDataRateLabel;
        private System.Windows.Forms.Label SpectrumDataRateLabel;
        private System.Windows.Forms.Label AudioDataRateLabel;
        private System.Windows.Forms.Label TotalDataRateLabel;
        private System.Windows.Forms.TextBox ServerIPAddressTextBox;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label ServerOSVersionLabel;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label ServerVersionLabel;
        private System.Windows.Forms.Label ServerControlPortLabel;
        private System.Windows.Forms.PictureBox pbTitleBar;
        private System.Windows.Forms.Label lblFPGAFilename;
        private System.Windows.Forms.Label lblFirmwareName;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Button ReInitServerButton;
        private System.Windows.Forms.CheckBox CloseServerOnExitCheckBox;
        private System.Windows.Forms.CheckBox StartLocalServerOnRunCheckBox;
        private System.Windows.Forms.Label FPGAFilenameLabel;
        private System.Windows.Forms.Label FirmwareFilenameLabel;
        private System.Windows.Forms.TextBox LocalIPAddressTextBox;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripLocalIPList;
        private System.Windows.Forms.ComboBox ServerAudioOutDeviceComboBox;
        private System.Windows.Forms.Label label8;
        private ToolTip toolTip1;
        private Label label1;
        private Label label2;

        #endregion Variable Declarations

        #region Constructor, Dispose

        protected override void Dispose(bool disposing)
        {
            // When called from a finalizer, disposing is false and the container is left alone.
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        #endregion Constructor, Dispose

        #region Windows Form Generated Code

        /// <summary>
        /// Both check boxes set AutoCheck to false, so a click fires the Click handler without
        /// toggling. In the shown code, Checked changes only through the StartLocalServerOnRun and
        /// CloseServerOnExit setters, which then fire CheckBox_CheckedChanged to swap the image.
        /// Because FormBorderStyle is None, the pbTitleBar mouse handlers are what drag and close
        /// the window.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ServerAudioOutDeviceComboBox = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.ServerIPAddressTextBox = new System.Windows.Forms.TextBox();
            this.label56 = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.ServerControlPortLabel = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.ServerSpecPortLabel = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.ServerMeterPortLabel = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.TotalDataRateLabel = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.SpectrumDataRateLabel = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.MeterDataRateLabel = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.ServerOSVersionLabel = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.ServerVersionLabel = new System.Windows.Forms.Label();
            this.lblFPGAFilename = new System.Windows.Forms.Label();
            this.lblFirmwareName = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.FPGAFilenameLabel = new System.Windows.Forms.Label();
            this.FirmwareFilenameLabel = new System.Windows.Forms.Label();
            this.LocalIPAddressTextBox = new System.Windows.Forms.TextBox();
            this.contextMenuStripLocalIPList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.ServerAudioPortLabel = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.AudioDataRateLabel = new System.Windows.Forms.Label();
            this.StartLocalServerOnRunCheckBox = new System.Windows.Forms.CheckBox();
            this.CloseServerOnExitCheckBox = new System.Windows.Forms.CheckBox();
            this.pbTitleBar = new System.Windows.Forms.PictureBox();
            this.ReInitServerButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pbTitleBar)).BeginInit();
            this.SuspendLayout();
            // 
            // ServerAudioOutDeviceComboBox
            // 
            this.ServerAudioOutDeviceComboBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(64)))));
            this.ServerAudioOutDeviceComboBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ServerAudioOutDeviceComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ServerAudioOutDeviceComboBox.Enabled = false;
            this.ServerAudioOutDeviceComboBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ServerAudioOutDeviceComboBox.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ServerAudioOutDeviceComboBox.ForeColor = System.Drawing.Color.Khaki;
            this.ServerAudioOutDeviceComboBox.FormattingEnabled = true;
            this.ServerAudioOutDeviceComboBox.ItemHeight = 11;
            this.ServerAudioOutDeviceComboBox.Location = new System.Drawing.Point(93, 72);
            this.ServerAudioOutDeviceComboBox.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.ServerAudioOutDeviceComboBox.Name = "ServerAudioOutDeviceComboBox";
            this.ServerAudioOutDeviceComboBox.Size = new System.Drawing.Size(300, 19);
            this.ServerAudioOutDeviceComboBox.TabIndex = 151;
            this.ServerAudioOutDeviceComboBox.TabStop = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.ForeColor = System.Drawing.Color.LightGray;
            this.label8.Location = new System.Drawing.Point(6, 76);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(80, 11);
            this.label8.TabIndex = 150;
            this.label8.Text = "Audio Out Device";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ServerIPAddressTextBox
            // 
            this.ServerIPAddressTextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(64)))));
            this.ServerIPAddressTextBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ServerIPAddressTextBox.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ServerIPAddressTextBox.ForeColor = System.Drawing.Color.Khaki;
            this.ServerIPAddressTextBox.Location = new System.Drawing.Point(93, 46);
            this.ServerIPAddressTextBox.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.ServerIPAddressTextBox.MaxLength = 64;
            this.ServerIPAddressTextBox.Name = "ServerIPAddressTextBox";
            this.ServerIPAddressTextBox.Size = new System.Drawing.Size(157, 18);
            this.ServerIPAddressTextBox.TabIndex = 148;
            this.ServerIPAddressTextBox.TabStop = false;
            this.ServerIPAddressTextBox.WordWrap = false;
            this.ServerIPAddressTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ServerIPAddressTextBox_KeyDown);
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.BackColor = System.Drawing.Color.Transparent;
            this.label56.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label56.ForeColor = System.Drawing.Color.LightGray;
            this.label56.Location = new System.Drawing.Point(49, 24);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(38, 11);
            this.label56.TabIndex = 146;
            this.label56.Text = "Local IP";
            this.label56.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.BackColor = System.Drawing.Color.Transparent;
            this.label55.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label55.ForeColor = System.Drawing.Color.LightGray;
            this.label55.Location = new System.Drawing.Point(30, 100);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(56, 11);
            this.label55.TabIndex = 145;
            this.label55.Text = "Server Port:";
            this.label55.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ServerControlPortLabel
            // 
            this.ServerControlPortLabel.AutoSize = true;
            this.ServerControlPortLabel.BackColor = System.Drawing.Color.Transparent;
            this.ServerControlPortLabel.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ServerControlPortLabel.ForeColor = System.Drawing.Color.Khaki;
            this.ServerControlPortLabel.Location = new System.Drawing.Point(90, 100);
            this.ServerControlPortLabel.Name = "ServerControlPortLabel";
            this.ServerControlPortLabel.Size = new System.Drawing.Size(53, 11);
            this.ServerControlPortLabel.TabIndex = 144;
            this.ServerControlPortLabel.Text = "Server Port";
            this.ServerControlPortLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.BackColor = System.Drawing.Color.Transparent;
            this.label52.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label52.ForeColor = System.Drawing.Color.LightGray;
            this.label52.Location = new System.Drawing.Point(38, 131);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(48, 11);
            this.label52.TabIndex = 143;
            this.label52.Text = "Spec Port:";
            this.label52.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ServerSpecPortLabel
            // 
            this.ServerSpecPortLabel.AutoSize = true;
            this.ServerSpecPortLabel.BackColor = System.Drawing.Color.Transparent;
            this.ServerSpecPortLabel.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ServerSpecPortLabel.ForeColor = System.Drawing.Color.Khaki;
            this.ServerSpecPortLabel.Location = new System.Drawing.Point(90, 131);
            this.ServerSpecPortLabel.Name = "ServerSpecPortLabel";
            this.ServerSpecPortLabel.Size = new System.Drawing.Size(45, 11);
            this.ServerSpecPortLabel.TabIndex = 142;
            this.ServerSpecPortLabel.Text = "Spec Port";
            this.ServerSpecPortLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.BackColor = System.Drawing.Color.Transparent;
            this.label50.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label50.ForeColor = System.Drawing.Color.LightGray;
            this.label50.Location = new System.Drawing.Point(34, 115);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(52, 11);
            this.label50.TabIndex = 141;
            this.label50.Text = "Meter Port:";
            this.label50.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ServerMeterPortLabel
            // 
            this.ServerMeterPortLabel.AutoSize = true;
            this.ServerMeterPortLabel.BackColor = System.Drawing.Color.Transparent;
            this.ServerMeterPortLabel.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ServerMeterPortLabel.ForeColor = System.Drawing.Color.Khaki;
            this.ServerMeterPortLabel.Location = new System.Drawing.Point(90, 115);
            this.ServerMeterPortLabel.Name = "ServerMeterPortLabel";
            this.ServerMeterPortLabel.Size = new System.Drawing.Size(49, 11);
            this.ServerMeterPortLabel.TabIndex = 140;
            this.ServerMeterPortLabel.Text = "Meter Port";
            this.ServerMeterPortLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.BackColor = System.Drawing.Color.Transparent;
            this.label47.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label47.ForeColor = System.Drawing.Color.LightGray;
            this.label47.Location = new System.Drawing.Point(275, 24);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(51, 11);
            this.label47.TabIndex = 139;
            this.label47.Text = "Total Rate:";
            this.label47.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TotalDataRateLabel
            // 
            this.TotalDataRateLabel.AutoSize = true;
            this.TotalDataRateLabel.BackColor = System.Drawing.Color.Transparent;
            this.TotalDataRateLabel.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TotalDataRateLabel.ForeColor = System.Drawing.Color.Khaki;
            this.TotalDataRateLabel.Location = new System.Drawing.Point(331, 24);
            this.TotalDataRateLabel.Name = "TotalDataRateLabel";
            this.TotalDataRateLabel.Size = new System.Drawing.Size(71, 11);
            this.TotalDataRateLabel.TabIndex = 138;
            this.TotalDataRateLabel.Text = "Total Data Rate";
            this.TotalDataRateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.BackColor = System.Drawing.Color.Transparent;
            this.label48.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label48.ForeColor = System.Drawing.Color.LightGray;
            this.label48.Location = new System.Drawing.Point(275, 131);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(50, 11);
            this.label48.TabIndex = 137;
            this.label48.Text = "Spec Rate:";
            this.label48.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // SpectrumDataRateLabel
            // 
            this.SpectrumDataRateLabel.AutoSize = true;
            this.SpectrumDataRateLabel.BackColor = System.Drawing.Color.Transparent;
            this.SpectrumDataRateLabel.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SpectrumDataRateLabel.ForeColor = System.Drawing.Color.Khaki;
            this.SpectrumDataRateLabel.Location = new System.Drawing.Point(331, 131);
            this.SpectrumDataRateLabel.Name = "SpectrumDataRateLabel";
            this.SpectrumDataRateLabel.Size = new System.Drawing.Size(70, 11);
            this.SpectrumDataRateLabel.TabIndex = 136;
            this.SpectrumDataRateLabel.Text = "Spec Data Rate";
            this.SpectrumDataRateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.BackColor = System.Drawing.Color.Transparent;
            this.label46.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label46.ForeColor = System.Drawing.Color.LightGray;
            this.label46.Location = new System.Drawing.Point(272, 115);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(54, 11);
            this.label46.TabIndex = 135;
            this.label46.Text = "Meter Rate:";
            this.label46.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // MeterDataRateLabel
            // 
            this.MeterDataRateLabel.AutoSize = true;
            this.MeterDataRateLabel.BackColor = System.Drawing.Color.Transparent;
            this.MeterDataRateLabel.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MeterDataRateLabel.ForeColor = System.Drawing.Color.Khaki;
            this.MeterDataRateLabel.Location = new System.Drawing.Point(331, 115);
            this.MeterDataRateLabel.Name = "MeterDataRateLabel";
            this.MeterDataRateLabel.Size = new System.Drawing.Size(74, 11);
            this.MeterDataRateLabel.TabIndex = 134;
            this.MeterDataRateLabel.Text = "Meter Data Rate";
            this.MeterDataRateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.BackColor = System.Drawing.Color.Transparent;
            this.label44.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label44.ForeColor = System.Drawing.Color.LightGray;
            this.label44.Location = new System.Drawing.Point(15, 180);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(71, 11);
            this.label44.TabIndex = 133;
            this.label44.Text = "Server OS Ver:";
            this.label44.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ServerOSVersionLabel
            // 
            this.ServerOSVersionLabel.AutoSize = true;
            this.ServerOSVersionLabel.BackColor = System.Drawing.Color.Transparent;
            this.ServerOSVersionLabel.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ServerOSVersionLabel.ForeColor = System.Drawing.Color.Khaki;
            this.ServerOSVersionLabel.Location = new System.Drawing.Point(90, 180);
            this.ServerOSVersionLabel.Name = "ServerOSVersionLabel";
            this.ServerOSVersionLabel.Size = new System.Drawing.Size(84, 11);
            this.ServerOSVersionLabel.TabIndex = 132;
            this.ServerOSVersionLabel.Text = "Server OS Version";
            this.ServerOSVersionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.BackColor = System.Drawing.Color.Transparent;
            this.label43.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label43.ForeColor = System.Drawing.Color.LightGray;
            this.label43.Location = new System.Drawing.Point(16, 164);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(70, 11);
            this.label43.TabIndex = 131;
            this.label43.Text = "Server Version:";
            this.label43.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ServerVersionLabel
            // 
            this.ServerVersionLabel.AutoSize = true;
            this.ServerVersionLabel.BackColor = System.Drawing.Color.Transparent;
            this.ServerVersionLabel.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ServerVersionLabel.ForeColor = System.Drawing.Color.Khaki;
            this.ServerVersionLabel.Location = new System.Drawing.Point(90, 164);
            this.ServerVersionLabel.Name = "ServerVersionLabel";
            this.ServerVersionLabel.Size = new System.Drawing.Size(67, 11);
            this.ServerVersionLabel.TabIndex = 130;
            this.ServerVersionLabel.Text = "Server Version";
            this.ServerVersionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFPGAFilename
            // 
            this.lblFPGAFilename.AutoSize = true;
            this.lblFPGAFilename.BackColor = System.Drawing.Color.Transparent;
            this.lblFPGAFilename.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFPGAFilename.ForeColor = System.Drawing.Color.LightGray;
            this.lblFPGAFilename.Location = new System.Drawing.Point(34, 213);
            this.lblFPGAFilename.Name = "lblFPGAFilename";
            this.lblFPGAFilename.Size = new System.Drawing.Size(52, 11);
            this.lblFPGAFilename.TabIndex = 124;
            this.lblFPGAFilename.Text = "FPGA File:";
            this.lblFPGAFilename.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblFirmwareName
            // 
            this.lblFirmwareName.AutoSize = true;
            this.lblFirmwareName.BackColor = System.Drawing.Color.Transparent;
            this.lblFirmwareName.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFirmwareName.ForeColor = System.Drawing.Color.LightGray;
            this.lblFirmwareName.Location = new System.Drawing.Point(20, 196);
            this.lblFirmwareName.Name = "lblFirmwareName";
            this.lblFirmwareName.Size = new System.Drawing.Size(66, 11);
            this.lblFirmwareName.TabIndex = 123;
            this.lblFirmwareName.Text = "Firmware File:";
            this.lblFirmwareName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.ForeColor = System.Drawing.Color.LightGray;
            this.label12.Location = new System.Drawing.Point(40, 49);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(46, 11);
            this.label12.TabIndex = 128;
            this.label12.Text = "Server IP";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // FPGAFilenameLabel
            // 
            this.FPGAFilenameLabel.AutoSize = true;
            this.FPGAFilenameLabel.BackColor = System.Drawing.Color.Transparent;
            this.FPGAFilenameLabel.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FPGAFilenameLabel.ForeColor = System.Drawing.Color.Khaki;
            this.FPGAFilenameLabel.Location = new System.Drawing.Point(90, 213);
            this.FPGAFilenameLabel.Name = "FPGAFilenameLabel";
            this.FPGAFilenameLabel.Size = new System.Drawing.Size(54, 11);
            this.FPGAFilenameLabel.TabIndex = 126;
            this.FPGAFilenameLabel.Text = "qs1r file.hex";
            this.FPGAFilenameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FirmwareFilenameLabel
            // 
            this.FirmwareFilenameLabel.AutoSize = true;
            this.FirmwareFilenameLabel.BackColor = System.Drawing.Color.Transparent;
            this.FirmwareFilenameLabel.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FirmwareFilenameLabel.ForeColor = System.Drawing.Color.Khaki;
            this.FirmwareFilenameLabel.Location = new System.Drawing.Point(90, 196);
            this.FirmwareFilenameLabel.Name = "FirmwareFilenameLabel";
            this.FirmwareFilenameLabel.Size = new System.Drawing.Size(54, 11);
            this.FirmwareFilenameLabel.TabIndex = 125;
            this.FirmwareFilenameLabel.Text = "qs1r file.hex";
            this.FirmwareFilenameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LocalIPAddressTextBox
            // 
            this.LocalIPAddressTextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(64)))));
            this.LocalIPAddressTextBox.ContextMenuStrip = this.contextMenuStripLocalIPList;
            this.LocalIPAddressTextBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.LocalIPAddressTextBox.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LocalIPAddressTextBox.ForeColor = System.Drawing.Color.Khaki;
            this.LocalIPAddressTextBox.Location = new System.Drawing.Point(93, 21);
            this.LocalIPAddressTextBox.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.LocalIPAddressTextBox.MaxLength = 64;
            this.LocalIPAddressTextBox.Name = "LocalIPAddressTextBox";
            this.LocalIPAddressTextBox.Size = new System.Drawing.Size(157, 18);
            this.LocalIPAddressTextBox.TabIndex = 152;
            this.LocalIPAddressTextBox.TabStop = false;
            this.toolTip1.SetToolTip(this.LocalIPAddressTextBox, "Right click for a list of local IP\'s");
            this.LocalIPAddressTextBox.WordWrap = false;
            this.LocalIPAddressTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LocalIPAddressTextBox_KeyDown);
            // 
            // contextMenuStripLocalIPList
            // 
            this.contextMenuStripLocalIPList.BackColor = System.Drawing.Color.Black;
            this.contextMenuStripLocalIPList.BackgroundImage = global::SDRMAXII.Properties.Resources.ContextMenuStripBackground;
            this.contextMenuStripLocalIPList.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.contextMenuStripLocalIPList.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.contextMenuStripLocalIPList.Name = "contextMenuStripLocalIPList";
            this.contextMenuStripLocalIPList.ShowImageMargin = false;
            this.contextMenuStripLocalIPList.Size = new System.Drawing.Size(36, 4);
            this.contextMenuStripLocalIPList.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStripLocalIPList_ItemClicked);
            this.contextMenuStripLocalIPList.Closing += new System.Windows.Forms.ToolStripDropDownClosingEventHandler(this.ContextMenuStrip_Closing);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.LightGray;
            this.label1.Location = new System.Drawing.Point(34, 148);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(52, 11);
            this.label1.TabIndex = 154;
            this.label1.Text = "Audio Port:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ServerAudioPortLabel
            // 
            this.ServerAudioPortLabel.AutoSize = true;
            this.ServerAudioPortLabel.BackColor = System.Drawing.Color.Transparent;
            this.ServerAudioPortLabel.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ServerAudioPortLabel.ForeColor = System.Drawing.Color.Khaki;
            this.ServerAudioPortLabel.Location = new System.Drawing.Point(90, 148);
            this.ServerAudioPortLabel.Name = "ServerAudioPortLabel";
            this.ServerAudioPortLabel.Size = new System.Drawing.Size(49, 11);
            this.ServerAudioPortLabel.TabIndex = 153;
            this.ServerAudioPortLabel.Text = "Audio Port";
            this.ServerAudioPortLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.LightGray;
            this.label2.Location = new System.Drawing.Point(271, 148);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(54, 11);
            this.label2.TabIndex = 156;
            this.label2.Text = "Audio Rate:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // AudioDataRateLabel
            // 
            this.AudioDataRateLabel.AutoSize = true;
            this.AudioDataRateLabel.BackColor = System.Drawing.Color.Transparent;
            this.AudioDataRateLabel.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AudioDataRateLabel.ForeColor = System.Drawing.Color.Khaki;
            this.AudioDataRateLabel.Location = new System.Drawing.Point(331, 148);
            this.AudioDataRateLabel.Name = "AudioDataRateLabel";
            this.AudioDataRateLabel.Size = new System.Drawing.Size(74, 11);
            this.AudioDataRateLabel.TabIndex = 155;
            this.AudioDataRateLabel.Text = "Audio Data Rate";
            this.AudioDataRateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // StartLocalServerOnRunCheckBox
            // 
            this.StartLocalServerOnRunCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.StartLocalServerOnRunCheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.StartLocalServerOnRunCheckBox.AutoCheck = false;
            this.StartLocalServerOnRunCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.StartLocalServerOnRunCheckBox.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.StartLocalServerOnRunCheckBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.StartLocalServerOnRunCheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.StartLocalServerOnRunCheckBox.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.StartLocalServerOnRunCheckBox.FlatAppearance.BorderSize = 0;
            this.StartLocalServerOnRunCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.StartLocalServerOnRunCheckBox.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StartLocalServerOnRunCheckBox.ForeColor = System.Drawing.Color.White;
            this.StartLocalServerOnRunCheckBox.Location = new System.Drawing.Point(0, 231);
            this.StartLocalServerOnRunCheckBox.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.StartLocalServerOnRunCheckBox.Name = "StartLocalServerOnRunCheckBox";
            this.StartLocalServerOnRunCheckBox.Size = new System.Drawing.Size(144, 20);
            this.StartLocalServerOnRunCheckBox.TabIndex = 149;
            this.StartLocalServerOnRunCheckBox.TabStop = false;
            this.StartLocalServerOnRunCheckBox.Text = "Start Local Server On Run";
            this.StartLocalServerOnRunCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.StartLocalServerOnRunCheckBox.UseVisualStyleBackColor = false;
            this.StartLocalServerOnRunCheckBox.Click += new System.EventHandler(this.StartLocalServerOnRunCheckBox_Click);
            this.StartLocalServerOnRunCheckBox.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // CloseServerOnExitCheckBox
            // 
            this.CloseServerOnExitCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.CloseServerOnExitCheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.CloseServerOnExitCheckBox.AutoCheck = false;
            this.CloseServerOnExitCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.CloseServerOnExitCheckBox.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.CloseServerOnExitCheckBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.CloseServerOnExitCheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CloseServerOnExitCheckBox.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.CloseServerOnExitCheckBox.FlatAppearance.BorderSize = 0;
            this.CloseServerOnExitCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CloseServerOnExitCheckBox.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CloseServerOnExitCheckBox.ForeColor = System.Drawing.Color.White;
            this.CloseServerOnExitCheckBox.Location = new System.Drawing.Point(144, 231);
            this.CloseServerOnExitCheckBox.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.CloseServerOnExitCheckBox.Name = "CloseServerOnExitCheckBox";
            this.CloseServerOnExitCheckBox.Size = new System.Drawing.Size(144, 20);
            this.CloseServerOnExitCheckBox.TabIndex = 129;
            this.CloseServerOnExitCheckBox.TabStop = false;
            this.CloseServerOnExitCheckBox.Text = "Close Server On Exit";
            this.CloseServerOnExitCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.CloseServerOnExitCheckBox.UseVisualStyleBackColor = false;
            this.CloseServerOnExitCheckBox.Click += new System.EventHandler(this.CloseServerOnExitCheckBox_Click);
            this.CloseServerOnExitCheckBox.CheckedChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // pbTitleBar
            // 
            this.pbTitleBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pbTitleBar.BackgroundImage = global::SDRMAXII.Properties.Resources.TitleBar;
            this.pbTitleBar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pbTitleBar.Location = new System.Drawing.Point(0, 0);
            this.pbTitleBar.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.pbTitleBar.Name = "pbTitleBar";
            this.pbTitleBar.Size = new System.Drawing.Size(401, 16);
            this.pbTitleBar.TabIndex = 122;
            this.pbTitleBar.TabStop = false;
            this.pbTitleBar.MouseLeave += new System.EventHandler(this.pbTitleBar_MouseLeave);
            this.pbTitleBar.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbTitleBar_MouseMove);
            this.pbTitleBar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbTitleBar_MouseDown);
            this.pbTitleBar.Paint += new System.Windows.Forms.PaintEventHandler(this.pbTitleBar_Paint);
            this.pbTitleBar.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbTitleBar_MouseUp);
            // 
            // ReInitServerButton
            // 
            this.ReInitServerButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ReInitServerButton.BackColor = System.Drawing.Color.Transparent;
            this.ReInitServerButton.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.ReInitServerButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ReInitServerButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ReInitServerButton.FlatAppearance.BorderSize = 0;
            this.ReInitServerButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ReInitServerButton.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ReInitServerButton.ForeColor = System.Drawing.Color.White;
            this.ReInitServerButton.Location = new System.Drawing.Point(288, 231);
            this.ReInitServerButton.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.ReInitServerButton.Name = "ReInitServerButton";
            this.ReInitServerButton.Size = new System.Drawing.Size(114, 20);
            this.ReInitServerButton.TabIndex = 127;
            this.ReInitServerButton.TabStop = false;
            this.ReInitServerButton.Text = "Re-Init Server";
            this.ReInitServerButton.UseVisualStyleBackColor = false;
            this.ReInitServerButton.Click += new System.EventHandler(this.ReInitServerButton_Click);
            this.ReInitServerButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.ReInitServerButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // ServerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(401, 251);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.AudioDataRateLabel);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.ServerAudioPortLabel);
            this.Controls.Add(this.LocalIPAddressTextBox);
            this.Controls.Add(this.StartLocalServerOnRunCheckBox);
            this.Controls.Add(this.ServerAudioOutDeviceComboBox);
            this.Controls.Add(this.CloseServerOnExitCheckBox);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.ServerIPAddressTextBox);
            this.Controls.Add(this.label56);
            this.Controls.Add(this.pbTitleBar);
            this.Controls.Add(this.label52);
            this.Controls.Add(this.ServerSpecPortLabel);
            this.Controls.Add(this.label55);
            this.Controls.Add(this.label47);
            this.Controls.Add(this.ServerControlPortLabel);
            this.Controls.Add(this.label50);
            this.Controls.Add(this.TotalDataRateLabel);
            this.Controls.Add(this.ServerMeterPortLabel);
            this.Controls.Add(this.label48);
            this.Controls.Add(this.label46);
            this.Controls.Add(this.SpectrumDataRateLabel);
            this.Controls.Add(this.label44);
            this.Controls.Add(this.MeterDataRateLabel);
            this.Controls.Add(this.ServerOSVersionLabel);
            this.Controls.Add(this.label43);
            this.Controls.Add(this.ServerVersionLabel);
            this.Controls.Add(this.lblFPGAFilename);
            this.Controls.Add(this.lblFirmwareName);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.ReInitServerButton);
            this.Controls.Add(this.FPGAFilenameLabel);
            this.Controls.Add(this.FirmwareFilenameLabel);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ServerForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "SDRMAXII Server Settings";
            this.Deactivate += new System.EventHandler(this.ServerForm_Deactivate);
            this.Activated += new System.EventHandler(this.ServerForm_Activated);
            this.Move += new System.EventHandler(this.ServerForm_Move);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ServerForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.pbTitleBar)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion Windows Form Generated Code

    }
}
