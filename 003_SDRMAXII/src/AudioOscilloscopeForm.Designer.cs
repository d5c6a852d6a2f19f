namespace SDRMAXII
{
    partial class AudioOscilloscopeForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.cbHold = new System.Windows.Forms.CheckBox();
            this.pbOscilloscope = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbOscilloscope)).BeginInit();
            this.SuspendLayout();
            // 
            // cbHold
            // 
            this.cbHold.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cbHold.Appearance = System.Windows.Forms.Appearance.Button;
            this.cbHold.BackColor = System.Drawing.Color.Black;
            this.cbHold.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.cbHold.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cbHold.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbHold.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.cbHold.FlatAppearance.BorderSize = 0;
            this.cbHold.FlatAppearance.CheckedBackColor = System.Drawing.Color.Black;
            this.cbHold.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
            this.cbHold.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(64, 0, 0);
            this.cbHold.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbHold.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbHold.ForeColor = System.Drawing.Color.Beige;
            this.cbHold.Location = new System.Drawing.Point(415, 259);
            this.cbHold.Margin = new System.Windows.Forms.Padding(0);
            this.cbHold.Name = "cbHold";
            this.cbHold.Size = new System.Drawing.Size(60, 20);
            this.cbHold.TabIndex = 91;
            this.cbHold.TabStop = false;
            this.cbHold.Text = "HOLD";
            this.cbHold.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cbHold.UseVisualStyleBackColor = false;
            this.cbHold.CheckStateChanged += new System.EventHandler(this.CheckBox_CheckedChanged);
            // 
            // pbOscilloscope
            // 
            this.pbOscilloscope.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pbOscilloscope.BackColor = System.Drawing.Color.Transparent;
            this.pbOscilloscope.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pbOscilloscope.Location = new System.Drawing.Point(0, 0);
            this.pbOscilloscope.Margin = new System.Windows.Forms.Padding(0);
            this.pbOscilloscope.Name = "pbOscilloscope";
            this.pbOscilloscope.Size = new System.Drawing.Size(478, 281);
            this.pbOscilloscope.TabIndex = 0;
            this.pbOscilloscope.TabStop = false;
            this.pbOscilloscope.Paint += new System.Windows.Forms.PaintEventHandler(this.pbOscilloscope_Paint);
            // 
            // AudioOscilloscopeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(478, 281);
            this.Controls.Add(this.cbHold);
            this.Controls.Add(this.pbOscilloscope);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.White;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(100, 100);
            this.Name = "AudioOscilloscopeForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "SDRMAXII Audio Oscilloscope";
            this.Deactivate += new System.EventHandler(this.AudioOscilloscopeForm_Deactivate);
            this.Activated += new System.EventHandler(this.AudioOscilloscopeForm_Activated);
            this.Move += new System.EventHandler(this.AudioOscilloscopeFormForm_Move);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AudioOscilloscopeForm_FormClosing);
            this.Resize += new System.EventHandler(this.AudioOscilloscopeForm_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.pbOscilloscope)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.PictureBox pbOscilloscope;
        private System.Windows.Forms.CheckBox cbHold;
    }
}
