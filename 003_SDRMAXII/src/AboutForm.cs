/*
 * Shows a borderless window with the product name and assembly version, centred over the main
 * form. It closes itself when the timer runs out or when it is clicked. On a real close it stops
 * the timer and reports the close to the main form through FormOnClose.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.ComponentModel;

namespace SDRMAXII
{
    public class AboutForm : Form
    {
        private FormMain MainForm;

        private IContainer components;
        private Label AboutLabel;
        private System.Windows.Forms.Timer CloseTimer;

        /// <summary>
        /// Shows the program's name and version centred on the main form, and closes itself when
        /// the timer runs out or when it is clicked.
        /// </summary>
        public AboutForm(FormMain main_form)
        {
            MainForm = main_form;
            InitializeComponent();
            Owner = main_form;
            AboutLabel.Text = Application.ProductName + "\r\nv" + Assembly.GetExecutingAssembly().GetName().Version.ToString();
            if (main_form != null)
            {
                // Centring example: a main form 1000 wide at Left 100 and this form 220 wide give
                // Left = 100 + 390 = 490.
                Left = main_form.Left + (main_form.Width - Width) / 2;
                Top = main_form.Top + (main_form.Height - Height) / 2;
            }
            CloseTimer.Start();
        }

        /// <summary>
        /// Starts the time the window stays open over again.
        /// </summary>
        public void ResetTimer()
        {
            // Stop followed by Start restarts the 5000 ms countdown from zero.
            CloseTimer.Stop();
            CloseTimer.Start();
        }

        private void CloseTimer_Tick(object sender, EventArgs e)
        {
            CloseTimer.Stop();
            Close();
        }

        private void AboutForm_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void AboutForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Skipped while the form is being disposed, so the timer and the main form are touched
            // only on a real close.
            if (this.Disposing) return;
            CloseTimer.Stop();
            if (MainForm != null) MainForm.FormOnClose(this);
        }

        #region Windows Form Designer generated code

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
            this.components = new Container();
            this.AboutLabel = new Label();
            this.CloseTimer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // AboutLabel
            // 
            this.AboutLabel.BackColor = Color.Transparent;
            this.AboutLabel.Dock = DockStyle.Fill;
            this.AboutLabel.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.AboutLabel.ForeColor = Color.Khaki;
            this.AboutLabel.Margin = new Padding(0);
            this.AboutLabel.Name = "AboutLabel";
            this.AboutLabel.TextAlign = ContentAlignment.MiddleCenter;
            this.AboutLabel.Click += new EventHandler(this.AboutForm_Click);
            // 
            // CloseTimer
            // 
            this.CloseTimer.Interval = 5000;
            this.CloseTimer.Tick += new EventHandler(this.CloseTimer_Tick);
            // 
            // AboutForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Black;
            this.ClientSize = new Size(220, 60);
            this.Controls.Add(this.AboutLabel);
            this.DoubleBuffered = true;
            this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = Color.White;
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "About SDRMAXII";
            this.Click += new EventHandler(this.AboutForm_Click);
            this.FormClosing += new FormClosingEventHandler(this.AboutForm_FormClosing);
            this.ResumeLayout(false);
        }

        #endregion

    }
}
