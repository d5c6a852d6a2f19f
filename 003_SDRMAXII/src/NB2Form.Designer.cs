namespace SDRMAXII
{
    partial class NB2Form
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
            this.ThresholdLabel = new System.Windows.Forms.Label();
            this.pbNB2Slider = new System.Windows.Forms.PictureBox();
            this.NB2DefaultButton = new System.Windows.Forms.Button();
            this.pbTitleBar = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbNB2Slider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTitleBar)).BeginInit();
            this.SuspendLayout();
            // 
            // ThresholdLabel
            // 
            this.ThresholdLabel.AutoSize = true;
            this.ThresholdLabel.BackColor = System.Drawing.Color.Transparent;
            this.ThresholdLabel.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ThresholdLabel.ForeColor = System.Drawing.Color.White;
            this.ThresholdLabel.Location = new System.Drawing.Point(5, 38);
            this.ThresholdLabel.Margin = new System.Windows.Forms.Padding(0);
            this.ThresholdLabel.Name = "ThresholdLabel";
            this.ThresholdLabel.Size = new System.Drawing.Size(62, 11);
            this.ThresholdLabel.TabIndex = 126;
            this.ThresholdLabel.Text = "THRESHOLD";
            // 
            // pbNB2Slider
            // 
            this.pbNB2Slider.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pbNB2Slider.BackColor = System.Drawing.Color.Transparent;
            this.pbNB2Slider.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pbNB2Slider.Cursor = System.Windows.Forms.Cursors.Default;
            this.pbNB2Slider.Location = new System.Drawing.Point(0, 20);
            this.pbNB2Slider.Margin = new System.Windows.Forms.Padding(0);
            this.pbNB2Slider.Name = "pbNB2Slider";
            this.pbNB2Slider.Size = new System.Drawing.Size(220, 10);
            this.pbNB2Slider.TabIndex = 128;
            this.pbNB2Slider.TabStop = false;
            this.pbNB2Slider.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbNB2Slider_MouseMove);
            this.pbNB2Slider.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbNB2Slider_MouseDown);
            this.pbNB2Slider.Paint += new System.Windows.Forms.PaintEventHandler(this.pbNB2Slider_Paint);
            this.pbNB2Slider.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbNB2Slider_MouseUp);
            // 
            // NB2DefaultButton
            // 
            this.NB2DefaultButton.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.NB2DefaultButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.NB2DefaultButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.NB2DefaultButton.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.NB2DefaultButton.FlatAppearance.BorderSize = 0;
            this.NB2DefaultButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.NB2DefaultButton.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NB2DefaultButton.ForeColor = System.Drawing.Color.White;
            this.NB2DefaultButton.Location = new System.Drawing.Point(156, 34);
            this.NB2DefaultButton.Margin = new System.Windows.Forms.Padding(0);
            this.NB2DefaultButton.Name = "NB2DefaultButton";
            this.NB2DefaultButton.Size = new System.Drawing.Size(64, 20);
            this.NB2DefaultButton.TabIndex = 127;
            this.NB2DefaultButton.TabStop = false;
            this.NB2DefaultButton.Text = "Default";
            this.NB2DefaultButton.UseVisualStyleBackColor = false;
            this.NB2DefaultButton.Click += new System.EventHandler(this.NB2DefaultButton_Click);
            this.NB2DefaultButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.NB2DefaultButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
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
            this.pbTitleBar.Size = new System.Drawing.Size(220, 16);
            this.pbTitleBar.TabIndex = 125;
            this.pbTitleBar.TabStop = false;
            this.pbTitleBar.MouseLeave += new System.EventHandler(this.pbTitleBar_MouseLeave);
            this.pbTitleBar.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbTitleBar_MouseMove);
            this.pbTitleBar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbTitleBar_MouseDown);
            this.pbTitleBar.Paint += new System.Windows.Forms.PaintEventHandler(this.pbTitleBar_Paint);
            this.pbTitleBar.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbTitleBar_MouseUp);
            // 
            // NB2Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.Black;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(220, 54);
            this.Controls.Add(this.pbNB2Slider);
            this.Controls.Add(this.NB2DefaultButton);
            this.Controls.Add(this.ThresholdLabel);
            this.Controls.Add(this.pbTitleBar);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NB2Form";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "SDRMAXII Noise Blanker 2";
            this.Deactivate += new System.EventHandler(this.NB2Form_Deactivate);
            this.Activated += new System.EventHandler(this.NB2Form_Activated);
            this.Move += new System.EventHandler(this.NB2Form_Move);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.NB2Form_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.pbNB2Slider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTitleBar)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pbTitleBar;
        private System.Windows.Forms.Button NB2DefaultButton;
        private System.Windows.Forms.Label ThresholdLabel;
        private System.Windows.Forms.PictureBox pbNB2Slider;
    }
}
