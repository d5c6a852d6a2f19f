namespace SDRMAXII
{
    partial class ANFForm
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
            this.pbTitleBar = new System.Windows.Forms.PictureBox();
            this.pbANFLeakSlider = new System.Windows.Forms.PictureBox();
            this.pbANFGainSlider = new System.Windows.Forms.PictureBox();
            this.pbANFTapsSlider = new System.Windows.Forms.PictureBox();
            this.pbANFDelaySlider = new System.Windows.Forms.PictureBox();
            this.ANFTapsLabel = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.ANFDefaultButton = new System.Windows.Forms.Button();
            this.ANFLeakLabel = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.ANFGainLabel = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.ANFDelayLabel = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pbTitleBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbANFLeakSlider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbANFGainSlider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbANFTapsSlider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbANFDelaySlider)).BeginInit();
            this.SuspendLayout();
            // 
            // pbTitleBar
            // 
            this.pbTitleBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pbTitleBar.BackgroundImage = global::SDRMAXII.Properties.Resources.TitleBar;
            this.pbTitleBar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pbTitleBar.Location = new System.Drawing.Point(0, 0);
            this.pbTitleBar.Margin = new System.Windows.Forms.Padding(0);
            this.pbTitleBar.Name = "pbTitleBar";
            this.pbTitleBar.Size = new System.Drawing.Size(315, 16);
            this.pbTitleBar.TabIndex = 122;
            this.pbTitleBar.TabStop = false;
            this.pbTitleBar.MouseLeave += new System.EventHandler(this.pbTitleBar_MouseLeave);
            this.pbTitleBar.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbTitleBar_MouseMove);
            this.pbTitleBar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbTitleBar_MouseDown);
            this.pbTitleBar.Paint += new System.Windows.Forms.PaintEventHandler(this.pbTitleBar_Paint);
            this.pbTitleBar.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbTitleBar_MouseUp);
            // 
            // pbANFLeakSlider
            // 
            this.pbANFLeakSlider.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pbANFLeakSlider.BackColor = System.Drawing.Color.Transparent;
            this.pbANFLeakSlider.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pbANFLeakSlider.Cursor = System.Windows.Forms.Cursors.Default;
            this.pbANFLeakSlider.Location = new System.Drawing.Point(40, 56);
            this.pbANFLeakSlider.Margin = new System.Windows.Forms.Padding(0);
            this.pbANFLeakSlider.Name = "pbANFLeakSlider";
            this.pbANFLeakSlider.Size = new System.Drawing.Size(208, 10);
            this.pbANFLeakSlider.TabIndex = 135;
            this.pbANFLeakSlider.TabStop = false;
            this.pbANFLeakSlider.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbANFLeakSlider_MouseMove);
            this.pbANFLeakSlider.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbANFLeakSlider_MouseDown);
            this.pbANFLeakSlider.Paint += new System.Windows.Forms.PaintEventHandler(this.pbANFLeakSlider_Paint);
            this.pbANFLeakSlider.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbANFLeakSlider_MouseUp);
            // 
            // pbANFGainSlider
            // 
            this.pbANFGainSlider.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pbANFGainSlider.BackColor = System.Drawing.Color.Transparent;
            this.pbANFGainSlider.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pbANFGainSlider.Cursor = System.Windows.Forms.Cursors.Default;
            this.pbANFGainSlider.Location = new System.Drawing.Point(40, 45);
            this.pbANFGainSlider.Margin = new System.Windows.Forms.Padding(0);
            this.pbANFGainSlider.Name = "pbANFGainSlider";
            this.pbANFGainSlider.Size = new System.Drawing.Size(208, 10);
            this.pbANFGainSlider.TabIndex = 134;
            this.pbANFGainSlider.TabStop = false;
            this.pbANFGainSlider.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbANFGainSlider_MouseMove);
            this.pbANFGainSlider.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbANFGainSlider_MouseDown);
            this.pbANFGainSlider.Paint += new System.Windows.Forms.PaintEventHandler(this.pbANFGainSlider_Paint);
            this.pbANFGainSlider.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbANFGainSlider_MouseUp);
            // 
            // pbANFTapsSlider
            // 
            this.pbANFTapsSlider.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pbANFTapsSlider.BackColor = System.Drawing.Color.Transparent;
            this.pbANFTapsSlider.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pbANFTapsSlider.Cursor = System.Windows.Forms.Cursors.Default;
            this.pbANFTapsSlider.Location = new System.Drawing.Point(40, 34);
            this.pbANFTapsSlider.Margin = new System.Windows.Forms.Padding(0);
            this.pbANFTapsSlider.Name = "pbANFTapsSlider";
            this.pbANFTapsSlider.Size = new System.Drawing.Size(208, 10);
            this.pbANFTapsSlider.TabIndex = 133;
            this.pbANFTapsSlider.TabStop = false;
            this.pbANFTapsSlider.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbANFTapsSlider_MouseMove);
            this.pbANFTapsSlider.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbANFTapsSlider_MouseDown);
            this.pbANFTapsSlider.Paint += new System.Windows.Forms.PaintEventHandler(this.pbANFTapsSlider_Paint);
            this.pbANFTapsSlider.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbANFTapsSlider_MouseUp);
            // 
            // pbANFDelaySlider
            // 
            this.pbANFDelaySlider.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pbANFDelaySlider.BackColor = System.Drawing.Color.Transparent;
            this.pbANFDelaySlider.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pbANFDelaySlider.Cursor = System.Windows.Forms.Cursors.Default;
            this.pbANFDelaySlider.Location = new System.Drawing.Point(40, 23);
            this.pbANFDelaySlider.Margin = new System.Windows.Forms.Padding(0);
            this.pbANFDelaySlider.Name = "pbANFDelaySlider";
            this.pbANFDelaySlider.Size = new System.Drawing.Size(208, 10);
            this.pbANFDelaySlider.TabIndex = 132;
            this.pbANFDelaySlider.TabStop = false;
            this.pbANFDelaySlider.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbANFDelaySlider_MouseMove);
            this.pbANFDelaySlider.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbANFDelaySlider_MouseDown);
            this.pbANFDelaySlider.Paint += new System.Windows.Forms.PaintEventHandler(this.pbANFDelaySlider_Paint);
            this.pbANFDelaySlider.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbANFDelaySlider_MouseUp);
            // 
            // ANFTapsLabel
            // 
            this.ANFTapsLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ANFTapsLabel.AutoSize = true;
            this.ANFTapsLabel.BackColor = System.Drawing.Color.Transparent;
            this.ANFTapsLabel.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ANFTapsLabel.ForeColor = System.Drawing.Color.Khaki;
            this.ANFTapsLabel.Location = new System.Drawing.Point(251, 33);
            this.ANFTapsLabel.Name = "ANFTapsLabel";
            this.ANFTapsLabel.Size = new System.Drawing.Size(26, 11);
            this.ANFTapsLabel.TabIndex = 131;
            this.ANFTapsLabel.Text = "###";
            this.ANFTapsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = System.Drawing.Color.LightGray;
            this.label9.Location = new System.Drawing.Point(10, 33);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(25, 11);
            this.label9.TabIndex = 130;
            this.label9.Text = "Taps";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ANFDefaultButton
            // 
            this.ANFDefaultButton.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.ANFDefaultButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ANFDefaultButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ANFDefaultButton.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.ANFDefaultButton.FlatAppearance.BorderSize = 0;
            this.ANFDefaultButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ANFDefaultButton.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ANFDefaultButton.ForeColor = System.Drawing.Color.White;
            this.ANFDefaultButton.Location = new System.Drawing.Point(246, 71);
            this.ANFDefaultButton.Margin = new System.Windows.Forms.Padding(0);
            this.ANFDefaultButton.Name = "ANFDefaultButton";
            this.ANFDefaultButton.Size = new System.Drawing.Size(64, 20);
            this.ANFDefaultButton.TabIndex = 129;
            this.ANFDefaultButton.TabStop = false;
            this.ANFDefaultButton.Text = "Default";
            this.ANFDefaultButton.UseVisualStyleBackColor = false;
            this.ANFDefaultButton.Click += new System.EventHandler(this.ANFDefaultButton_Click);
            this.ANFDefaultButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.ANFDefaultButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // ANFLeakLabel
            // 
            this.ANFLeakLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ANFLeakLabel.AutoSize = true;
            this.ANFLeakLabel.BackColor = System.Drawing.Color.Transparent;
            this.ANFLeakLabel.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ANFLeakLabel.ForeColor = System.Drawing.Color.Khaki;
            this.ANFLeakLabel.Location = new System.Drawing.Point(251, 55);
            this.ANFLeakLabel.Name = "ANFLeakLabel";
            this.ANFLeakLabel.Size = new System.Drawing.Size(57, 11);
            this.ANFLeakLabel.TabIndex = 128;
            this.ANFLeakLabel.Text = "#.######";
            this.ANFLeakLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.BackColor = System.Drawing.Color.Transparent;
            this.label37.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label37.ForeColor = System.Drawing.Color.LightGray;
            this.label37.Location = new System.Drawing.Point(11, 55);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(24, 11);
            this.label37.TabIndex = 127;
            this.label37.Text = "Leak";
            this.label37.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ANFGainLabel
            // 
            this.ANFGainLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ANFGainLabel.AutoSize = true;
            this.ANFGainLabel.BackColor = System.Drawing.Color.Transparent;
            this.ANFGainLabel.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ANFGainLabel.ForeColor = System.Drawing.Color.Khaki;
            this.ANFGainLabel.Location = new System.Drawing.Point(251, 44);
            this.ANFGainLabel.Name = "ANFGainLabel";
            this.ANFGainLabel.Size = new System.Drawing.Size(57, 11);
            this.ANFGainLabel.TabIndex = 126;
            this.ANFGainLabel.Text = "#.######";
            this.ANFGainLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.BackColor = System.Drawing.Color.Transparent;
            this.label40.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label40.ForeColor = System.Drawing.Color.LightGray;
            this.label40.Location = new System.Drawing.Point(11, 44);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(24, 11);
            this.label40.TabIndex = 125;
            this.label40.Text = "Gain";
            this.label40.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ANFDelayLabel
            // 
            this.ANFDelayLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ANFDelayLabel.AutoSize = true;
            this.ANFDelayLabel.BackColor = System.Drawing.Color.Transparent;
            this.ANFDelayLabel.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ANFDelayLabel.ForeColor = System.Drawing.Color.Khaki;
            this.ANFDelayLabel.Location = new System.Drawing.Point(251, 22);
            this.ANFDelayLabel.Name = "ANFDelayLabel";
            this.ANFDelayLabel.Size = new System.Drawing.Size(26, 11);
            this.ANFDelayLabel.TabIndex = 124;
            this.ANFDelayLabel.Text = "###";
            this.ANFDelayLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.BackColor = System.Drawing.Color.Transparent;
            this.label42.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label42.ForeColor = System.Drawing.Color.LightGray;
            this.label42.Location = new System.Drawing.Point(7, 22);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(30, 11);
            this.label42.TabIndex = 123;
            this.label42.Text = "Delay";
            this.label42.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ANFForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(314, 96);
            this.Controls.Add(this.pbANFLeakSlider);
            this.Controls.Add(this.pbANFGainSlider);
            this.Controls.Add(this.pbANFTapsSlider);
            this.Controls.Add(this.pbANFDelaySlider);
            this.Controls.Add(this.ANFTapsLabel);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.ANFDefaultButton);
            this.Controls.Add(this.ANFLeakLabel);
            this.Controls.Add(this.label37);
            this.Controls.Add(this.ANFGainLabel);
            this.Controls.Add(this.label40);
            this.Controls.Add(this.ANFDelayLabel);
            this.Controls.Add(this.label42);
            this.Controls.Add(this.pbTitleBar);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ANFForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "SDRMAXII Automatic Noise/Notch Filter Settings";
            this.Deactivate += new System.EventHandler(this.ANFForm_Deactivate);
            this.Activated += new System.EventHandler(this.ANFForm_Activated);
            this.Move += new System.EventHandler(this.ANFForm_Move);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ANFForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.pbTitleBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbANFLeakSlider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbANFGainSlider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbANFTapsSlider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbANFDelaySlider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pbTitleBar;
        private System.Windows.Forms.PictureBox pbANFLeakSlider;
        private System.Windows.Forms.PictureBox pbANFGainSlider;
        private System.Windows.Forms.PictureBox pbANFTapsSlider;
        private System.Windows.Forms.PictureBox pbANFDelaySlider;
        private System.Windows.Forms.Label ANFTapsLabel;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button ANFDefaultButton;
        private System.Windows.Forms.Label ANFLeakLabel;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label ANFGainLabel;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label ANFDelayLabel;
        private System.Windows.Forms.Label label42;
    }
}
