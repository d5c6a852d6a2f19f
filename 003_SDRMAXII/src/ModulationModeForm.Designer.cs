using System;
using System.Windows.Forms;

namespace SDRMAXII
{
    partial class ModulationModeForm : Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.AutoAMSAMCheckBox = new System.Windows.Forms.CheckBox();
            this.pbTitleBar = new System.Windows.Forms.PictureBox();
            this.rbDRM12K = new System.Windows.Forms.RadioButton();
            this.rbAM = new System.Windows.Forms.RadioButton();
            this.rbFMN = new System.Windows.Forms.RadioButton();
            this.rbCW = new System.Windows.Forms.RadioButton();
            this.rbSAM = new System.Windows.Forms.RadioButton();
            this.rbDSB = new System.Windows.Forms.RadioButton();
            this.rbUSB = new System.Windows.Forms.RadioButton();
            this.rbLSB = new System.Windows.Forms.RadioButton();
            this.rbSPEC = new System.Windows.Forms.RadioButton();
            this.rbDIGL = new System.Windows.Forms.RadioButton();
            this.rbDRM = new System.Windows.Forms.RadioButton();
            this.rbDIGU = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.pbTitleBar)).BeginInit();
            this.SuspendLayout();
            // 
            // AutoAMSAMCheckBox
            // 
            this.AutoAMSAMCheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.AutoAMSAMCheckBox.AutoCheck = false;
            this.AutoAMSAMCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.AutoAMSAMCheckBox.BackgroundImage = global::SDRMAXII.Properties.Resources.TitleBar;
            this.AutoAMSAMCheckBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.AutoAMSAMCheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.AutoAMSAMCheckBox.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.AutoAMSAMCheckBox.FlatAppearance.BorderSize = 0;
            this.AutoAMSAMCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.AutoAMSAMCheckBox.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AutoAMSAMCheckBox.ForeColor = System.Drawing.Color.White;
            this.AutoAMSAMCheckBox.Location = new System.Drawing.Point(335, 0);
            this.AutoAMSAMCheckBox.Margin = new System.Windows.Forms.Padding(0);
            this.AutoAMSAMCheckBox.Name = "AutoAMSAMCheckBox";
            this.AutoAMSAMCheckBox.Size = new System.Drawing.Size(105, 20);
            this.AutoAMSAMCheckBox.TabIndex = 89;
            this.AutoAMSAMCheckBox.TabStop = false;
            this.AutoAMSAMCheckBox.Text = "AUTO AM / SAM";
            this.AutoAMSAMCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.AutoAMSAMCheckBox.UseVisualStyleBackColor = false;
            this.AutoAMSAMCheckBox.Click += new System.EventHandler(this.AutoAMSAMCheckBox_Click);
            this.AutoAMSAMCheckBox.CheckedChanged += new System.EventHandler(this.Button_CheckedChanged);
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
            this.pbTitleBar.Size = new System.Drawing.Size(504, 20);
            this.pbTitleBar.TabIndex = 120;
            this.pbTitleBar.TabStop = false;
            this.pbTitleBar.MouseLeave += new System.EventHandler(this.pbTitleBar_MouseLeave);
            this.pbTitleBar.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbTitleBar_MouseMove);
            this.pbTitleBar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbTitleBar_MouseDown);
            this.pbTitleBar.Paint += new System.Windows.Forms.PaintEventHandler(this.pbTitleBar_Paint);
            this.pbTitleBar.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbTitleBar_MouseUp);
            // 
            // rbDRM12K
            // 
            this.rbDRM12K.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbDRM12K.AutoCheck = false;
            this.rbDRM12K.BackColor = System.Drawing.Color.Transparent;
            this.rbDRM12K.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.rbDRM12K.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.rbDRM12K.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rbDRM12K.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.rbDRM12K.FlatAppearance.BorderSize = 0;
            this.rbDRM12K.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbDRM12K.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbDRM12K.ForeColor = System.Drawing.Color.White;
            this.rbDRM12K.Location = new System.Drawing.Point(403, 20);
            this.rbDRM12K.Margin = new System.Windows.Forms.Padding(0);
            this.rbDRM12K.Name = "rbDRM12K";
            this.rbDRM12K.Size = new System.Drawing.Size(60, 20);
            this.rbDRM12K.TabIndex = 90;
            this.rbDRM12K.Text = "DRM 12K";
            this.rbDRM12K.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbDRM12K.UseVisualStyleBackColor = false;
            this.rbDRM12K.Click += new System.EventHandler(this.ModeModeButton_Click);
            this.rbDRM12K.CheckedChanged += new System.EventHandler(this.Button_CheckedChanged);
            // 
            // rbAM
            // 
            this.rbAM.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbAM.AutoCheck = false;
            this.rbAM.BackColor = System.Drawing.Color.Transparent;
            this.rbAM.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.rbAM.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.rbAM.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rbAM.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.rbAM.FlatAppearance.BorderSize = 0;
            this.rbAM.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbAM.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbAM.ForeColor = System.Drawing.Color.White;
            this.rbAM.ImageIndex = 0;
            this.rbAM.Location = new System.Drawing.Point(0, 20);
            this.rbAM.Margin = new System.Windows.Forms.Padding(0);
            this.rbAM.Name = "rbAM";
            this.rbAM.Size = new System.Drawing.Size(39, 20);
            this.rbAM.TabIndex = 80;
            this.rbAM.Text = "AM";
            this.rbAM.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbAM.UseVisualStyleBackColor = false;
            this.rbAM.Click += new System.EventHandler(this.ModeModeButton_Click);
            this.rbAM.CheckedChanged += new System.EventHandler(this.Button_CheckedChanged);
            // 
            // rbFMN
            // 
            this.rbFMN.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbFMN.AutoCheck = false;
            this.rbFMN.BackColor = System.Drawing.Color.Transparent;
            this.rbFMN.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.rbFMN.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.rbFMN.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rbFMN.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.rbFMN.FlatAppearance.BorderSize = 0;
            this.rbFMN.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbFMN.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbFMN.ForeColor = System.Drawing.Color.White;
            this.rbFMN.Location = new System.Drawing.Point(80, 20);
            this.rbFMN.Margin = new System.Windows.Forms.Padding(0);
            this.rbFMN.Name = "rbFMN";
            this.rbFMN.Size = new System.Drawing.Size(39, 20);
            this.rbFMN.TabIndex = 82;
            this.rbFMN.Text = "FMN";
            this.rbFMN.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbFMN.UseVisualStyleBackColor = false;
            this.rbFMN.Click += new System.EventHandler(this.ModeModeButton_Click);
            this.rbFMN.CheckedChanged += new System.EventHandler(this.Button_CheckedChanged);
            // 
            // rbCW
            // 
            this.rbCW.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbCW.AutoCheck = false;
            this.rbCW.BackColor = System.Drawing.Color.Transparent;
            this.rbCW.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.rbCW.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.rbCW.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rbCW.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.rbCW.FlatAppearance.BorderSize = 0;
            this.rbCW.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbCW.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbCW.ForeColor = System.Drawing.Color.White;
            this.rbCW.Location = new System.Drawing.Point(240, 20);
            this.rbCW.Margin = new System.Windows.Forms.Padding(0);
            this.rbCW.Name = "rbCW";
            this.rbCW.Size = new System.Drawing.Size(39, 20);
            this.rbCW.TabIndex = 83;
            this.rbCW.Text = "CW";
            this.rbCW.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbCW.UseVisualStyleBackColor = false;
            this.rbCW.Click += new System.EventHandler(this.ModeModeButton_Click);
            this.rbCW.CheckedChanged += new System.EventHandler(this.Button_CheckedChanged);
            // 
            // rbSAM
            // 
            this.rbSAM.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbSAM.AutoCheck = false;
            this.rbSAM.BackColor = System.Drawing.Color.Transparent;
            this.rbSAM.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.rbSAM.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.rbSAM.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rbSAM.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.rbSAM.FlatAppearance.BorderSize = 0;
            this.rbSAM.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbSAM.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbSAM.ForeColor = System.Drawing.Color.White;
            this.rbSAM.Location = new System.Drawing.Point(40, 20);
            this.rbSAM.Margin = new System.Windows.Forms.Padding(0);
            this.rbSAM.Name = "rbSAM";
            this.rbSAM.Size = new System.Drawing.Size(39, 20);
            this.rbSAM.TabIndex = 81;
            this.rbSAM.Text = "SAM";
            this.rbSAM.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbSAM.UseVisualStyleBackColor = false;
            this.rbSAM.Click += new System.EventHandler(this.ModeModeButton_Click);
            this.rbSAM.CheckedChanged += new System.EventHandler(this.Button_CheckedChanged);
            // 
            // rbDSB
            // 
            this.rbDSB.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbDSB.AutoCheck = false;
            this.rbDSB.BackColor = System.Drawing.Color.Transparent;
            this.rbDSB.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.rbDSB.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.rbDSB.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rbDSB.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.rbDSB.FlatAppearance.BorderSize = 0;
            this.rbDSB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbDSB.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbDSB.ForeColor = System.Drawing.Color.White;
            this.rbDSB.Location = new System.Drawing.Point(120, 20);
            this.rbDSB.Margin = new System.Windows.Forms.Padding(0);
            this.rbDSB.Name = "rbDSB";
            this.rbDSB.Size = new System.Drawing.Size(39, 20);
            this.rbDSB.TabIndex = 79;
            this.rbDSB.Text = "DSB";
            this.rbDSB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbDSB.UseVisualStyleBackColor = false;
            this.rbDSB.Click += new System.EventHandler(this.ModeModeButton_Click);
            this.rbDSB.CheckedChanged += new System.EventHandler(this.Button_CheckedChanged);
            // 
            // rbUSB
            // 
            this.rbUSB.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbUSB.AutoCheck = false;
            this.rbUSB.BackColor = System.Drawing.Color.Transparent;
            this.rbUSB.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.rbUSB.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.rbUSB.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rbUSB.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.rbUSB.FlatAppearance.BorderSize = 0;
            this.rbUSB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbUSB.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbUSB.ForeColor = System.Drawing.Color.White;
            this.rbUSB.Location = new System.Drawing.Point(200, 20);
            this.rbUSB.Margin = new System.Windows.Forms.Padding(0);
            this.rbUSB.Name = "rbUSB";
            this.rbUSB.Size = new System.Drawing.Size(39, 20);
            this.rbUSB.TabIndex = 78;
            this.rbUSB.Text = "USB";
            this.rbUSB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbUSB.UseVisualStyleBackColor = false;
            this.rbUSB.Click += new System.EventHandler(this.ModeModeButton_Click);
            this.rbUSB.CheckedChanged += new System.EventHandler(this.Button_CheckedChanged);
            // 
            // rbLSB
            // 
            this.rbLSB.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbLSB.AutoCheck = false;
            this.rbLSB.BackColor = System.Drawing.Color.Transparent;
            this.rbLSB.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.rbLSB.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.rbLSB.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rbLSB.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.rbLSB.FlatAppearance.BorderSize = 0;
            this.rbLSB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbLSB.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbLSB.ForeColor = System.Drawing.Color.White;
            this.rbLSB.Location = new System.Drawing.Point(160, 20);
            this.rbLSB.Margin = new System.Windows.Forms.Padding(0);
            this.rbLSB.Name = "rbLSB";
            this.rbLSB.Size = new System.Drawing.Size(39, 20);
            this.rbLSB.TabIndex = 77;
            this.rbLSB.Text = "LSB";
            this.rbLSB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbLSB.UseVisualStyleBackColor = false;
            this.rbLSB.Click += new System.EventHandler(this.ModeModeButton_Click);
            this.rbLSB.CheckedChanged += new System.EventHandler(this.Button_CheckedChanged);
            // 
            // rbSPEC
            // 
            this.rbSPEC.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbSPEC.AutoCheck = false;
            this.rbSPEC.BackColor = System.Drawing.Color.Transparent;
            this.rbSPEC.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.rbSPEC.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.rbSPEC.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rbSPEC.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.rbSPEC.FlatAppearance.BorderSize = 0;
            this.rbSPEC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbSPEC.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbSPEC.ForeColor = System.Drawing.Color.White;
            this.rbSPEC.Location = new System.Drawing.Point(464, 20);
            this.rbSPEC.Margin = new System.Windows.Forms.Padding(0);
            this.rbSPEC.Name = "rbSPEC";
            this.rbSPEC.Size = new System.Drawing.Size(40, 20);
            this.rbSPEC.TabIndex = 85;
            this.rbSPEC.Text = "SPEC";
            this.rbSPEC.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbSPEC.UseVisualStyleBackColor = false;
            this.rbSPEC.Click += new System.EventHandler(this.ModeModeButton_Click);
            this.rbSPEC.CheckedChanged += new System.EventHandler(this.Button_CheckedChanged);
            // 
            // rbDIGL
            // 
            this.rbDIGL.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbDIGL.AutoCheck = false;
            this.rbDIGL.BackColor = System.Drawing.Color.Transparent;
            this.rbDIGL.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.rbDIGL.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.rbDIGL.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rbDIGL.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.rbDIGL.FlatAppearance.BorderSize = 0;
            this.rbDIGL.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbDIGL.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbDIGL.ForeColor = System.Drawing.Color.White;
            this.rbDIGL.Location = new System.Drawing.Point(280, 20);
            this.rbDIGL.Margin = new System.Windows.Forms.Padding(0);
            this.rbDIGL.Name = "rbDIGL";
            this.rbDIGL.Size = new System.Drawing.Size(40, 20);
            this.rbDIGL.TabIndex = 86;
            this.rbDIGL.Text = "DIGL";
            this.rbDIGL.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbDIGL.UseVisualStyleBackColor = false;
            this.rbDIGL.Click += new System.EventHandler(this.ModeModeButton_Click);
            this.rbDIGL.CheckedChanged += new System.EventHandler(this.Button_CheckedChanged);
            // 
            // rbDRM
            // 
            this.rbDRM.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbDRM.AutoCheck = false;
            this.rbDRM.BackColor = System.Drawing.Color.Transparent;
            this.rbDRM.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.rbDRM.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.rbDRM.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rbDRM.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.rbDRM.FlatAppearance.BorderSize = 0;
            this.rbDRM.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbDRM.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbDRM.ForeColor = System.Drawing.Color.White;
            this.rbDRM.Location = new System.Drawing.Point(362, 20);
            this.rbDRM.Margin = new System.Windows.Forms.Padding(0);
            this.rbDRM.Name = "rbDRM";
            this.rbDRM.Size = new System.Drawing.Size(40, 20);
            this.rbDRM.TabIndex = 88;
            this.rbDRM.Text = "DRM";
            this.rbDRM.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbDRM.UseVisualStyleBackColor = false;
            this.rbDRM.Click += new System.EventHandler(this.ModeModeButton_Click);
            this.rbDRM.CheckedChanged += new System.EventHandler(this.Button_CheckedChanged);
            // 
            // rbDIGU
            // 
            this.rbDIGU.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbDIGU.AutoCheck = false;
            this.rbDIGU.BackColor = System.Drawing.Color.Transparent;
            this.rbDIGU.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.rbDIGU.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.rbDIGU.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rbDIGU.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.rbDIGU.FlatAppearance.BorderSize = 0;
            this.rbDIGU.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbDIGU.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbDIGU.ForeColor = System.Drawing.Color.White;
            this.rbDIGU.Location = new System.Drawing.Point(321, 20);
            this.rbDIGU.Margin = new System.Windows.Forms.Padding(0);
            this.rbDIGU.Name = "rbDIGU";
            this.rbDIGU.Size = new System.Drawing.Size(40, 20);
            this.rbDIGU.TabIndex = 87;
            this.rbDIGU.Text = "DIGU";
            this.rbDIGU.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbDIGU.UseVisualStyleBackColor = false;
            this.rbDIGU.Click += new System.EventHandler(this.ModeModeButton_Click);
            this.rbDIGU.CheckedChanged += new System.EventHandler(this.Button_CheckedChanged);
            // 
            // ModulationModeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(504, 40);
            this.Controls.Add(this.rbDRM12K);
            this.Controls.Add(this.rbAM);
            this.Controls.Add(this.rbFMN);
            this.Controls.Add(this.rbCW);
            this.Controls.Add(this.rbSAM);
            this.Controls.Add(this.rbDSB);
            this.Controls.Add(this.rbUSB);
            this.Controls.Add(this.rbLSB);
            this.Controls.Add(this.rbSPEC);
            this.Controls.Add(this.rbDIGL);
            this.Controls.Add(this.rbDRM);
            this.Controls.Add(this.rbDIGU);
            this.Controls.Add(this.AutoAMSAMCheckBox);
            this.Controls.Add(this.pbTitleBar);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ModulationModeForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "SDRMAXII Modulation Mode";
            this.Deactivate += new System.EventHandler(this.ModulationModeForm_Deactivate);
            this.Activated += new System.EventHandler(this.ModulationModeForm_Activated);
            this.Move += new System.EventHandler(this.ModulationModeForm_Move);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ModulationModeForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.pbTitleBar)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private CheckBox AutoAMSAMCheckBox;
        private RadioButton rbDRM12K;
        private RadioButton rbAM;
        private RadioButton rbFMN;
        private RadioButton rbCW;
        private RadioButton rbSAM;
        private RadioButton rbDSB;
        private RadioButton rbUSB;
        private RadioButton rbLSB;
        private RadioButton rbSPEC;
        private RadioButton rbDIGL;
        private RadioButton rbDRM;
        private RadioButton rbDIGU;
        private PictureBox pbTitleBar;
    }
}
