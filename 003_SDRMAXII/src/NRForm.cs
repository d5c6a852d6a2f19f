/*
 * Provides a small borderless tool window with four horizontal sliders for noise-reduction
 * settings named Delay, Taps, Gain and Leak, plus a Default button and a hand-drawn title bar that
 * drags and closes the window. Each slider is a PictureBox. Its Paint handler draws the track and
 * thumb from this form's backing field and records the thumb rectangle. MouseDown must hit that
 * rectangle to start a drag, MouseMove converts the cursor position into a value and writes it to
 * the matching property of the owning FormMain, and MouseUp ends the drag. Within this file the
 * backing fields change only through the form's own public properties, which also refresh the
 * value labels and repaint the slider, so the thumb follows a drag only when those properties are
 * set again. The constructor pulls the starting values from FormMain, and moving, closing or
 * clicking the close box report back to it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace SDRMAXII
{
    /// <summary>
    /// Window tied to one FormMain instance; every slider drag and the Default button send their
    /// results to that instance rather than storing them here.
    /// </summary>
    public class NRForm : System.Windows.Forms.Form
    {
#region Variable Declarations

        /// <summary>
        /// Thumb bounds in slider-control pixels, rebuilt on every paint of the Delay slider; stays
        /// empty until the first paint, and MouseDown ignores presses while it is empty.
        /// </summary>
        private Rectangle NRDelaySlider_ThumbRect = new Rectangle();
        /// <summary>
        /// Horizontal distance from the thumb's center to the press point, kept during a drag so
        /// the thumb does not jump to center itself under the cursor; -1 when no drag is active.
        /// </summary>
        private int NRDelaySlider_down_x = -1;
        private int NRDelaySlider_down_y = -1;
        /// <summary>
        /// Width of the thumb bitmap in pixels, held as a float so the layout arithmetic stays in
        /// floating point; all four sliders draw the same thumb image.
        /// </summary>
        private float NRDelaySlider_ThumbWidth = Properties.Resources.SliderThumb.Width / 1;

        /// <summary>
        /// The Taps, Gain and Leak sliders each keep the same four pieces of state as the Delay
        /// slider above, used the same way by their own handlers.
        /// </summary>
        private Rectangle NRTapsSlider_ThumbRect = new Rectangle();
        private int NRTapsSlider_down_x = -1;
        private int NRTapsSlider_down_y = -1;
        private float NRTapsSlider_ThumbWidth = Properties.Resources.SliderThumb.Width / 1;

        private Rectangle NRGainSlider_ThumbRect = new Rectangle();
        private int NRGainSlider_down_x = -1;
        private int NRGainSlider_down_y = -1;
        private float NRGainSlider_ThumbWidth = Properties.Resources.SliderThumb.Width / 1;

        private Rectangle NRLeakSlider_ThumbRect = new Rectangle();
        private int NRLeakSlider_down_x = -1;
        private int NRLeakSlider_down_y = -1;
        private float NRLeakSlider_ThumbWidth = Properties.Resources.SliderThumb.Width / 1;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox pbTitleBar;
        private System.Windows.Forms.PictureBox pbNRLeakSlider;
        private System.Windows.Forms.PictureBox pbNRGainSlider;
        private System.Windows.Forms.PictureBox pbNRTapsSlider;
        private System.Windows.Forms.PictureBox pbNRDelaySlider;
        private System.Windows.Forms.Label NRTapsLabel;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button NRDefaultButton;
        private System.Windows.Forms.Label NRLeakLabel;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label NRGainLabel;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label NRDelayLabel;
        private System.Windows.Forms.Label label25;

        /// <summary>
        /// True only between a MouseDown that landed on that slider's thumb and the next MouseUp on
        /// it; MouseMove changes the value only while the flag is set.
        /// </summary>
        private bool NRDelaySlider_down = false;
        private bool NRTapsSlider_down = false;
        private bool NRGainSlider_down = false;
        private bool NRLeakSlider_down = false;

        /// <summary>
        /// Owning window that receives every value change, the window position and the close
        /// notification.
        /// </summary>
        private FormMain MainForm;
        /// <summary>
        /// Close box area in title-bar pixels, computed in pbTitleBar_Paint; empty until the title
        /// bar has painted once, and while empty no click or hover is tested against it.
        /// </summary>
        private Rectangle CloseRect = Rectangle.Empty;
        /// <summary>
        /// Offset from the form's top-left corner to the screen cursor when a title-bar drag
        /// starts, so the window keeps its grab point while following the cursor.
        /// </summary>
        private int TitleBarMouseDownDx;
        private int TitleBarMouseDownDy;
        private bool TitleBarMouseDown;
        /// <summary>
        /// Whether the cursor is over the close box; the title bar is invalidated only when this
        /// flips, so hovering does not repaint on every mouse move.
        /// </summary>
        private bool TitleBarMouseOverClose;

        /// <summary>
        /// Values shown before DoInit copies the FormMain values in; they equal the values
        /// NRDefaultButton_Click writes.
        /// </summary>
        private int _NRDelay = 100;
        private int _NRTaps = 320;
        private float _NRGain = 0.1f;
        private float _NRLeak = 0.3f;

#endregion

#region Constructor / Deconstructor

        public NRForm(FormMain main_form, int x, int y)
        {
            // Assigned before InitializeComponent so the handlers attached there, such as Move,
            // can reach the owner whenever they run.
            MainForm = main_form;

            // This call is required by the Windows Form Designer.
            InitializeComponent();

            // An owned form stays in front of its owner and is minimized and closed with it.
            Owner = main_form;

            // StartPosition is Manual in InitializeComponent, so these coordinates are used as
            // given.
            Left = x;
            Top = y;

            // Must run after InitializeComponent, because the property setters it calls write to
            // the value labels and invalidate the slider controls created there.
            DoInit();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

#region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pbTitleBar = new System.Windows.Forms.PictureBox();
            this.pbNRLeakSlider = new System.Windows.Forms.PictureBox();
            this.pbNRGainSlider = new System.Windows.Forms.PictureBox();
            this.pbNRTapsSlider = new System.Windows.Forms.PictureBox();
            this.pbNRDelaySlider = new System.Windows.Forms.PictureBox();
            this.NRTapsLabel = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.NRDefaultButton = new System.Windows.Forms.Button();
            this.NRLeakLabel = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.NRGainLabel = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.NRDelayLabel = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pbTitleBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbNRLeakSlider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbNRGainSlider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbNRTapsSlider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbNRDelaySlider)).BeginInit();
            this.SuspendLayout();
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
            this.pbTitleBar.Size = new System.Drawing.Size(314, 16);
            this.pbTitleBar.TabIndex = 122;
            this.pbTitleBar.TabStop = false;
            this.pbTitleBar.MouseLeave += new System.EventHandler(this.pbTitleBar_MouseLeave);
            this.pbTitleBar.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbTitleBar_MouseMove);
            this.pbTitleBar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbTitleBar_MouseDown);
            this.pbTitleBar.Paint += new System.Windows.Forms.PaintEventHandler(this.pbTitleBar_Paint);
            this.pbTitleBar.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbTitleBar_MouseUp);
            // 
            // pbNRLeakSlider
            // 
            this.pbNRLeakSlider.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pbNRLeakSlider.BackColor = System.Drawing.Color.Transparent;
            this.pbNRLeakSlider.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pbNRLeakSlider.Cursor = System.Windows.Forms.Cursors.Default;
            this.pbNRLeakSlider.Location = new System.Drawing.Point(40, 56);
            this.pbNRLeakSlider.Margin = new System.Windows.Forms.Padding(0);
            this.pbNRLeakSlider.Name = "pbNRLeakSlider";
            this.pbNRLeakSlider.Size = new System.Drawing.Size(208, 10);
            this.pbNRLeakSlider.TabIndex = 135;
            this.pbNRLeakSlider.TabStop = false;
            this.pbNRLeakSlider.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbNRLeakSlider_MouseMove);
            this.pbNRLeakSlider.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbNRLeakSlider_MouseDown);
            this.pbNRLeakSlider.Paint += new System.Windows.Forms.PaintEventHandler(this.pbNRLeakSlider_Paint);
            this.pbNRLeakSlider.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbNRLeakSlider_MouseUp);
            // 
            // pbNRGainSlider
            // 
            this.pbNRGainSlider.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pbNRGainSlider.BackColor = System.Drawing.Color.Transparent;
            this.pbNRGainSlider.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pbNRGainSlider.Cursor = System.Windows.Forms.Cursors.Default;
            this.pbNRGainSlider.Location = new System.Drawing.Point(40, 45);
            this.pbNRGainSlider.Margin = new System.Windows.Forms.Padding(0);
            this.pbNRGainSlider.Name = "pbNRGainSlider";
            this.pbNRGainSlider.Size = new System.Drawing.Size(208, 10);
            this.pbNRGainSlider.TabIndex = 134;
            this.pbNRGainSlider.TabStop = false;
            this.pbNRGainSlider.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbNRGainSlider_MouseMove);
            this.pbNRGainSlider.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbNRGainSlider_MouseDown);
            this.pbNRGainSlider.Paint += new System.Windows.Forms.PaintEventHandler(this.pbNRGainSlider_Paint);
            this.pbNRGainSlider.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbNRGainSlider_MouseUp);
            // 
            // pbNRTapsSlider
            // 
            this.pbNRTapsSlider.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pbNRTapsSlider.BackColor = System.Drawing.Color.Transparent;
            this.pbNRTapsSlider.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pbNRTapsSlider.Cursor = System.Windows.Forms.Cursors.Default;
            this.pbNRTapsSlider.Location = new System.Drawing.Point(40, 34);
            this.pbNRTapsSlider.Margin = new System.Windows.Forms.Padding(0);
            this.pbNRTapsSlider.Name = "pbNRTapsSlider";
            this.pbNRTapsSlider.Size = new System.Drawing.Size(208, 10);
            this.pbNRTapsSlider.TabIndex = 133;
            this.pbNRTapsSlider.TabStop = false;
            this.pbNRTapsSlider.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbNRTapsSlider_MouseMove);
            this.pbNRTapsSlider.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbNRTapsSlider_MouseDown);
            this.pbNRTapsSlider.Paint += new System.Windows.Forms.PaintEventHandler(this.pbNRTapsSlider_Paint);
            this.pbNRTapsSlider.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbNRTapsSlider_MouseUp);
            // 
            // pbNRDelaySlider
            // 
            this.pbNRDelaySlider.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pbNRDelaySlider.BackColor = System.Drawing.Color.Transparent;
            this.pbNRDelaySlider.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pbNRDelaySlider.Cursor = System.Windows.Forms.Cursors.Default;
            this.pbNRDelaySlider.Location = new System.Drawing.Point(40, 23);
            this.pbNRDelaySlider.Margin = new System.Windows.Forms.Padding(0);
            this.pbNRDelaySlider.Name = "pbNRDelaySlider";
            this.pbNRDelaySlider.Size = new System.Drawing.Size(208, 10);
            this.pbNRDelaySlider.TabIndex = 132;
            this.pbNRDelaySlider.TabStop = false;
            this.pbNRDelaySlider.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbNRDelaySlider_MouseMove);
            this.pbNRDelaySlider.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbNRDelaySlider_MouseDown);
            this.pbNRDelaySlider.Paint += new System.Windows.Forms.PaintEventHandler(this.pbNRDelaySlider_Paint);
            this.pbNRDelaySlider.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbNRDelaySlider_MouseUp);
            // 
            // NRTapsLabel
            // 
            this.NRTapsLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.NRTapsLabel.AutoSize = true;
            this.NRTapsLabel.BackColor = System.Drawing.Color.Transparent;
            this.NRTapsLabel.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NRTapsLabel.ForeColor = System.Drawing.Color.Khaki;
            this.NRTapsLabel.Location = new System.Drawing.Point(251, 33);
            this.NRTapsLabel.Name = "NRTapsLabel";
            this.NRTapsLabel.Size = new System.Drawing.Size(26, 11);
            this.NRTapsLabel.TabIndex = 131;
            this.NRTapsLabel.Text = "###";
            this.NRTapsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.Color.LightGray;
            this.label7.Location = new System.Drawing.Point(10, 33);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(25, 11);
            this.label7.TabIndex = 130;
            this.label7.Text = "Taps";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // NRDefaultButton
            // 
            this.NRDefaultButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.NRDefaultButton.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.NRDefaultButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.NRDefaultButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.NRDefaultButton.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.NRDefaultButton.FlatAppearance.BorderSize = 0;
            this.NRDefaultButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.NRDefaultButton.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NRDefaultButton.ForeColor = System.Drawing.Color.White;
            this.NRDefaultButton.Location = new System.Drawing.Point(246, 71);
            this.NRDefaultButton.Margin = new System.Windows.Forms.Padding(0);
            this.NRDefaultButton.Name = "NRDefaultButton";
            this.NRDefaultButton.Size = new System.Drawing.Size(64, 20);
            this.NRDefaultButton.TabIndex = 129;
            this.NRDefaultButton.TabStop = false;
            this.NRDefaultButton.Text = "Default";
            this.NRDefaultButton.UseVisualStyleBackColor = false;
            this.NRDefaultButton.Click += new System.EventHandler(this.NRDefaultButton_Click);
            this.NRDefaultButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.NRDefaultButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // NRLeakLabel
            // 
            this.NRLeakLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.NRLeakLabel.AutoSize = true;
            this.NRLeakLabel.BackColor = System.Drawing.Color.Transparent;
            this.NRLeakLabel.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NRLeakLabel.ForeColor = System.Drawing.Color.Khaki;
            this.NRLeakLabel.Location = new System.Drawing.Point(251, 55);
            this.NRLeakLabel.Name = "NRLeakLabel";
            this.NRLeakLabel.Size = new System.Drawing.Size(57, 11);
            this.NRLeakLabel.TabIndex = 128;
            this.NRLeakLabel.Text = "#.######";
            this.NRLeakLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.BackColor = System.Drawing.Color.Transparent;
            this.label27.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label27.ForeColor = System.Drawing.Color.LightGray;
            this.label27.Location = new System.Drawing.Point(11, 55);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(24, 11);
            this.label27.TabIndex = 127;
            this.label27.Text = "Leak";
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // NRGainLabel
            // 
            this.NRGainLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.NRGainLabel.AutoSize = true;
            this.NRGainLabel.BackColor = System.Drawing.Color.Transparent;
            this.NRGainLabel.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NRGainLabel.ForeColor = System.Drawing.Color.Khaki;
            this.NRGainLabel.Location = new System.Drawing.Point(251, 44);
            this.NRGainLabel.Name = "NRGainLabel";
            this.NRGainLabel.Size = new System.Drawing.Size(57, 11);
            this.NRGainLabel.TabIndex = 126;
            this.NRGainLabel.Text = "#.######";
            this.NRGainLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.BackColor = System.Drawing.Color.Transparent;
            this.label26.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label26.ForeColor = System.Drawing.Color.LightGray;
            this.label26.Location = new System.Drawing.Point(11, 44);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(24, 11);
            this.label26.TabIndex = 125;
            this.label26.Text = "Gain";
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // NRDelayLabel
            // 
            this.NRDelayLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.NRDelayLabel.AutoSize = true;
            this.NRDelayLabel.BackColor = System.Drawing.Color.Transparent;
            this.NRDelayLabel.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NRDelayLabel.ForeColor = System.Drawing.Color.Khaki;
            this.NRDelayLabel.Location = new System.Drawing.Point(251, 22);
            this.NRDelayLabel.Name = "NRDelayLabel";
            this.NRDelayLabel.Size = new System.Drawing.Size(26, 11);
            this.NRDelayLabel.TabIndex = 124;
            this.NRDelayLabel.Text = "###";
            this.NRDelayLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.BackColor = System.Drawing.Color.Transparent;
            this.label25.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label25.ForeColor = System.Drawing.Color.LightGray;
            this.label25.Location = new System.Drawing.Point(7, 22);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(30, 11);
            this.label25.TabIndex = 123;
            this.label25.Text = "Delay";
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // NRForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(314, 96);
            this.Controls.Add(this.pbNRLeakSlider);
            this.Controls.Add(this.pbNRGainSlider);
            this.Controls.Add(this.pbNRTapsSlider);
            this.Controls.Add(this.pbNRDelaySlider);
            this.Controls.Add(this.NRTapsLabel);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.NRDefaultButton);
            this.Controls.Add(this.NRLeakLabel);
            this.Controls.Add(this.label27);
            this.Controls.Add(this.NRGainLabel);
            this.Controls.Add(this.label26);
            this.Controls.Add(this.NRDelayLabel);
            this.Controls.Add(this.label25);
            this.Controls.Add(this.pbTitleBar);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NRForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "SDRMAXII Noise Reduction Settings";
            this.Deactivate += new System.EventHandler(this.NRForm_Deactivate);
            this.Activated += new System.EventHandler(this.NRForm_Activated);
            this.Move += new System.EventHandler(this.NRForm_Move);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.NRForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.pbTitleBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbNRLeakSlider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbNRGainSlider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbNRTapsSlider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbNRDelaySlider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Draws the Delay slider: a gray track, and a thumb whose left edge sits at the delay's
        /// fraction of the range 1..512 times the travel width (control width minus thumb width).
        /// Example: a delay of 100 gives (100 - 1) / 511 ≈ 0.1937. With a 208-pixel control and an
        /// 8-pixel thumb the travel is 200, so the left edge lands at round(38.75) = 39.
        /// </summary>
        private void NRDelaySlider_Paint(object sender, PaintEventArgs e)
        {
            // Rejects any sender whose type is not exactly PictureBox (a subclass also fails this
            // test), since the method reads that control's size.
            if (sender == null) return;
            if (sender.GetType() != typeof(PictureBox)) return;
            PictureBox pb = (PictureBox)sender;

            float pbw = (pb.Width - NRDelaySlider_ThumbWidth);
            // Reads this form's field, not FormMain, so the thumb shows the last value set through
            // the NRDelay property.
            float value = (((float)_NRDelay) - 1.0F) / (512.0F - 1.0F);

            // Rebuilt on each paint so the MouseDown hit test uses the current control width,
            // which changes when the anchored control is resized.
            NRDelaySlider_ThumbRect = new Rectangle();
            NRDelaySlider_ThumbRect.X = (int)Math.Round( value * pbw);
            NRDelaySlider_ThumbRect.Y = 0;
            NRDelaySlider_ThumbRect.Width = (int)NRDelaySlider_ThumbWidth;
            // Y is zero, so the thumb spans the full control height.
            NRDelaySlider_ThumbRect.Height = pb.Height - (NRDelaySlider_ThumbRect.Y * 2);

            float y = ((float)(pb.Height) / 2.0f);
            // The track runs from the thumb's center at the minimum to its center at the maximum,
            // so its ends line up with the thumb's travel.
            float x1 = ((float)NRDelaySlider_ThumbWidth / 2.0f);
            float x2 = x1 + pbw;
            e.Graphics.DrawLine(new Pen(Color.FromArgb(80, 80, 90)), x1, y, x2, y);

            if (pb.Enabled == true)
            {
                e.Graphics.DrawImage(Properties.Resources.SliderThumb, NRDelaySlider_ThumbRect.X, NRDelaySlider_ThumbRect.Y, NRDelaySlider_ThumbRect.Width, NRDelaySlider_ThumbRect.Height);
            }
            else
            {
                // Disabled look: the matrix scales red, green and blue by 0.5 and keeps alpha, so
                // the thumb draws at half brightness with its transparency intact. With greyscale
                // at 1 the offset row is all zero, and a gamma of 1 leaves tones unchanged.
                float greyscale = 1.0F;
                float brightness = 0.5F;
                float gamma = 1.0F;

                float black = greyscale - 1.0F;

                float[][] matrix = {
                            new float[] {brightness,  0,  0,  0,  0},
                            new float[] { 0, brightness,  0,  0,  0},
                            new float[] { 0,  0, brightness,  0,  0},
                            new float[] { 0,  0,  0,  1,  0},
                            new float[] { black,  black,  black,  0,  1}
                    };

                // The dimmed thumb is first rendered into a temporary bitmap of the same size and
                // pixel format, which is then scaled into the thumb rectangle just like the
                // enabled image.
                Bitmap tmp = new Bitmap(Properties.Resources.SliderThumb.Width, Properties.Resources.SliderThumb.Height, Properties.Resources.SliderThumb.PixelFormat);

                System.Drawing.Imaging.ImageAttributes ia = new System.Drawing.Imaging.ImageAttributes();
                ia.ClearColorMatrix();
                ia.SetColorMatrix(new System.Drawing.Imaging.ColorMatrix(matrix), System.Drawing.Imaging.ColorMatrixFlag.Default, System.Drawing.Imaging.ColorAdjustType.Bitmap);
                ia.SetGamma(gamma, System.Drawing.Imaging.ColorAdjustType.Bitmap);

                Graphics g = Graphics.FromImage(tmp);
                g.DrawImage(Properties.Resources.SliderThumb, new Rectangle(0, 0, tmp.Width, tmp.Height), 0, 0, tmp.Width, tmp.Height, GraphicsUnit.Pixel, ia);
                // The attributes and the temporary bitmap are released right after use, since this
                // branch runs on every paint of a disabled slider.
                ia.Dispose();
                ia = null;

                e.Graphics.DrawImage(tmp, NRDelaySlider_ThumbRect.X, NRDelaySlider_ThumbRect.Y, NRDelaySlider_ThumbRect.Width, NRDelaySlider_ThumbRect.Height);
                tmp.Dispose();
                tmp = null;
            }
        }

        /// <summary>
        /// Starts a drag only for a left-button press inside the thumb; a press elsewhere on the
        /// track changes nothing, so the value cannot be set by clicking the track.
        /// </summary>
        private void NRDelaySlider_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (sender == null) return;
            if (sender.GetType() != typeof(PictureBox)) return;
            PictureBox pb = (PictureBox)sender;
            if (e.Button != System.Windows.Forms.MouseButtons.Left) return;
            // Before the first paint the rectangle is empty, so there is nothing to hit-test.
            if (NRDelaySlider_ThumbRect.IsEmpty) return;

            if (NRDelaySlider_ThumbRect.Contains(e.X, e.Y) == true)
            {
                // Records where on the thumb the press happened, relative to its center; MouseMove
                // subtracts this so the grab point stays under the cursor.
                NRDelaySlider_down_x = e.X - (NRDelaySlider_ThumbRect.Left + (NRDelaySlider_ThumbRect.Width / 2));
                NRDelaySlider_down_y = e.Y - (NRDelaySlider_ThumbRect.Top + (NRDelaySlider_ThumbRect.Height / 2));
                NRDelaySlider_down = true;
                pb.Cursor = System.Windows.Forms.Cursors.Hand;
            }
        }

        /// <summary>
        /// While dragging, turns the cursor position into a delay in 1..512 and sends it to
        /// FormMain; otherwise it only switches the cursor to a hand over the thumb. Example: with
        /// an 8-pixel thumb on a 208-pixel control, a press on the exact center (offset 0) and the
        /// cursor at x = 104 give (104 - 4) / 200 = 0.5. Then 0.5 * 511 + 1 = 256.5, which
        /// Math.Round rounds to the even 256.
        /// </summary>
        private void NRDelaySlider_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (sender == null) return;
            if (sender.GetType() != typeof(PictureBox)) return;
            PictureBox pb = (PictureBox)sender;

            if (NRDelaySlider_down == true)
            {
                // Cursor x minus the grab offset is where the thumb center should be. Subtracting
                // half the thumb width gives its left edge, and dividing by the travel width gives
                // a 0..1 fraction.
                int newval = e.X - NRDelaySlider_down_x;
                float v = (float)((newval) - (NRDelaySlider_ThumbWidth / 2.0f)) / (float)(pb.Width - NRDelaySlider_ThumbWidth);
                // Clamping lets the cursor run past either end of the track while the value stays
                // at 1 or 512.
                if (v < 0.0F) v = 0.0F;
                if (v > 1.0F) v = 1.0F;
                v = (v * (512.0F - 1.0F)) + 1.0F;
                int val = (int)Math.Round(v);

                // FormMain.NRDelay is assigned only when the rounded integer changes, so small
                // moves within one step cause no assignment. This form's own field is not touched
                // here.
                if (MainForm.NRDelay != val) MainForm.NRDelay = val;
            }
            else
            {
                // Hover feedback only; an empty rectangle means the slider has not painted yet, so
                // the default cursor is shown.
                if (NRDelaySlider_ThumbRect.IsEmpty == false)
                {
                    if (NRDelaySlider_ThumbRect.Contains(e.X, e.Y) == true)
                    {
                        pb.Cursor = System.Windows.Forms.Cursors.Hand;
                    }
                    else
                    {
                        pb.Cursor = System.Windows.Forms.Cursors.Default;
                    }
                }
                else
                {
                    pb.Cursor = System.Windows.Forms.Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Ends any drag whichever button is released, but restores the default cursor only for the
        /// left button.
        /// </summary>
        private void NRDelaySlider_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (sender == null) return;
            if (sender.GetType() != typeof(PictureBox)) return;
            PictureBox pb = (PictureBox)sender;

            NRDelaySlider_down = false;
            NRDelaySlider_down_x = -1;
            NRDelaySlider_down_y = -1;

            if (e.Button != System.Windows.Forms.MouseButtons.Left) return;

            pb.Cursor = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Same drawing as the Delay slider over the same 1..512 range, reading the taps field; the
        /// value 320 places the left edge at (320 - 1) / 511 ≈ 0.624 of the travel width.
        /// </summary>
        private void NRTapsSlider_Paint(object sender, PaintEventArgs e)
        {
            if (sender == null) return;
            if (sender.GetType() != typeof(PictureBox)) return;
            PictureBox pb = (PictureBox)sender;

            float pbw = (pb.Width - NRTapsSlider_ThumbWidth);
            float value = (((float)_NRTaps) - 1.0F) / (512.0F - 1.0F);

            NRTapsSlider_ThumbRect = new Rectangle();
            NRTapsSlider_ThumbRect.X = (int)Math.Round(value * pbw);
            NRTapsSlider_ThumbRect.Y = 0;
            NRTapsSlider_ThumbRect.Width = (int)NRTapsSlider_ThumbWidth;
            NRTapsSlider_ThumbRect.Height = pb.Height - (NRTapsSlider_ThumbRect.Y * 2);

            float y = ((float)(pb.Height) / 2.0f);
            float x1 = ((float)NRTapsSlider_ThumbWidth / 2.0f);
            float x2 = x1 + pbw;
            e.Graphics.DrawLine(new Pen(Color.FromArgb(80, 80, 90)), x1, y, x2, y);

            if (pb.Enabled == true)
            {
                e.Graphics.DrawImage(Properties.Resources.SliderThumb, NRTapsSlider_ThumbRect.X, NRTapsSlider_ThumbRect.Y, NRTapsSlider_ThumbRect.Width, NRTapsSlider_ThumbRect.Height);
            }
            else
            {
                float greyscale = 1.0F;
                float brightness = 0.5F;
                float gamma = 1.0F;

                float black = greyscale - 1.0F;

                float[][] matrix = {
                            new float[] {brightness,  0,  0,  0,  0},
                            new float[] { 0, brightness,  0,  0,  0},
                            new float[] { 0,  0, brightness,  0,  0},
                            new float[] { 0,  0,  0,  1,  0},
                            new float[] { black,  black,  black,  0,  1}
                    };

                Bitmap tmp = new Bitmap(Properties.Resources.SliderThumb.Width, Properties.Resources.SliderThumb.Height, Properties.Resources.SliderThumb.PixelFormat);

                System.Drawing.Imaging.ImageAttributes ia = new System.Drawing.Imaging.ImageAttributes();
                ia.ClearColorMatrix();
                ia.SetColorMatrix(new System.Drawing.Imaging.ColorMatrix(matrix), System.Drawing.Imaging.ColorMatrixFlag.Default, System.Drawing.Imaging.ColorAdjustType.Bitmap);
                ia.SetGamma(gamma, System.Drawing.Imaging.ColorAdjustType.Bitmap);

                Graphics g = Graphics.FromImage(tmp);
                g.DrawImage(Properties.Resources.SliderThumb, new Rectangle(0, 0, tmp.Width, tmp.Height), 0, 0, tmp.Width, tmp.Height, GraphicsUnit.Pixel, ia);
                ia.Dispose();
                ia = null;

                e.Graphics.DrawImage(tmp, NRTapsSlider_ThumbRect.X, NRTapsSlider_ThumbRect.Y, NRTapsSlider_ThumbRect.Width, NRTapsSlider_ThumbRect.Height);
                tmp.Dispose();
                tmp = null;
            }
        }

        /// <summary>
        /// Same press handling as the Delay slider, for the Taps thumb.
        /// </summary>
        private void NRTapsSlider_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (sender == null) return;
            if (sender.GetType() != typeof(PictureBox)) return;
            PictureBox pb = (PictureBox)sender;
            if (e.Button != System.Windows.Forms.MouseButtons.Left) return;
            if (NRTapsSlider_ThumbRect.IsEmpty) return;

            if (NRTapsSlider_ThumbRect.Contains(e.X, e.Y) == true)
            {
                NRTapsSlider_down_x = e.X - (NRTapsSlider_ThumbRect.Left + (NRTapsSlider_ThumbRect.Width / 2));
                NRTapsSlider_down_y = e.Y - (NRTapsSlider_ThumbRect.Top + (NRTapsSlider_ThumbRect.Height / 2));
                NRTapsSlider_down = true;
                pb.Cursor = System.Windows.Forms.Cursors.Hand;
            }
        }

        /// <summary>
        /// Same conversion as the Delay slider, producing a tap count in 1..512; FormMain.NRTaps is
        /// assigned only when the rounded count changes.
        /// </summary>
        private void NRTapsSlider_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (sender == null) return;
            if (sender.GetType() != typeof(PictureBox)) return;
            PictureBox pb = (PictureBox)sender;

            if (NRTapsSlider_down == true)
            {
                int newval = e.X - NRTapsSlider_down_x;
                float v = (float)((newval) - (NRTapsSlider_ThumbWidth / 2.0f)) / (float)(pb.Width - NRTapsSlider_ThumbWidth);
                if (v < 0.0F) v = 0.0F;
                if (v > 1.0F) v = 1.0F;
                v = (v * (512.0F - 1.0F)) + 1.0F;
                int val = (int)Math.Round(v);

                if (MainForm.NRTaps != val) MainForm.NRTaps = val;
            }
            else
            {
                if (NRTapsSlider_ThumbRect.IsEmpty == false)
                {
                    if (NRTapsSlider_ThumbRect.Contains(e.X, e.Y) == true)
                    {
                        pb.Cursor = System.Windows.Forms.Cursors.Hand;
                    }
                    else
                    {
                        pb.Cursor = System.Windows.Forms.Cursors.Default;
                    }
                }
                else
                {
                    pb.Cursor = System.Windows.Forms.Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Same release handling as the Delay slider.
        /// </summary>
        private void NRTapsSlider_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (sender == null) return;
            if (sender.GetType() != typeof(PictureBox)) return;
            PictureBox pb = (PictureBox)sender;

            NRTapsSlider_down = false;
            NRTapsSlider_down_x = -1;
            NRTapsSlider_down_y = -1;

            if (e.Button != System.Windows.Forms.MouseButtons.Left) return;

            pb.Cursor = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Draws like the other sliders, but over the float range 0.000001..1 (10 to the power -6
        /// up to 1). A gain of 0.1 gives (0.1 - 0.000001) / 0.999999 ≈ 0.1, so with a 200-pixel
        /// travel the left edge sits at 20.
        /// </summary>
        private void NRGainSlider_Paint(object sender, PaintEventArgs e)
        {
            if (sender == null) return;
            if (sender.GetType() != typeof(PictureBox)) return;
            PictureBox pb = (PictureBox)sender;

            float pbw = (pb.Width - NRGainSlider_ThumbWidth);
            // Neither this method nor the NRGain setter clamps the value, so a gain outside
            // 0.000001..1 places the thumb beyond the ends of the track.
            float value = (((float)_NRGain) - (1.0F * (float)Math.Pow(10, -(double)6))) / ((float)(1.0F - (1.0F * (float)Math.Pow(10,-(double)6))));

            NRGainSlider_ThumbRect = new Rectangle();
            NRGainSlider_ThumbRect.X = (int)Math.Round(value * pbw);
            NRGainSlider_ThumbRect.Y = 0;
            NRGainSlider_ThumbRect.Width = (int)NRGainSlider_ThumbWidth;
            NRGainSlider_ThumbRect.Height = pb.Height - (NRGainSlider_ThumbRect.Y * 2);

            float y = ((float)(pb.Height) / 2.0f);
            float x1 = ((float)NRGainSlider_ThumbWidth / 2.0f);
            float x2 = x1 + pbw;
            e.Graphics.DrawLine(new Pen(Color.FromArgb(80, 80, 90)), x1, y, x2, y);

            if (pb.Enabled == true)
            {
                e.Graphics.DrawImage(Properties.Resources.SliderThumb, NRGainSlider_ThumbRect.X, NRGainSlider_ThumbRect.Y, NRGainSlider_ThumbRect.Width, NRGainSlider_ThumbRect.Height);
            }
            else
            {
                float greyscale = 1.0F;
                float brightness = 0.5F;
                float gamma = 1.0F;

                float black = greyscale - 1.0F;

                float[][] matrix = {
                            new float[] {brightness,  0,  0,  0,  0},
                            new float[] { 0, brightness,  0,  0,  0},
                            new float[] { 0,  0, brightness,  0,  0},
                            new float[] { 0,  0,  0,  1,  0},
                            new float[] { black,  black,  black,  0,  1}
                    };

                Bitmap tmp = new Bitmap(Properties.Resources.SliderThumb.Width, Properties.Resources.SliderThumb.Height, Properties.Resources.SliderThumb.PixelFormat);

                System.Drawing.Imaging.ImageAttributes ia = new System.Drawing.Imaging.ImageAttributes();
                ia.ClearColorMatrix();
                ia.SetColorMatrix(new System.Drawing.Imaging.ColorMatrix(matrix), System.Drawing.Imaging.ColorMatrixFlag.Default, System.Drawing.Imaging.ColorAdjustType.Bitmap);
                ia.SetGamma(gamma, System.Drawing.Imaging.ColorAdjustType.Bitmap);

                Graphics g = Graphics.FromImage(tmp);
                g.DrawImage(Properties.Resources.SliderThumb, new Rectangle(0, 0, tmp.Width, tmp.Height), 0, 0, tmp.Width, tmp.Height, GraphicsUnit.Pixel, ia);
                ia.Dispose();
                ia = null;

                e.Graphics.DrawImage(tmp, NRGainSlider_ThumbRect.X, NRGainSlider_ThumbRect.Y, NRGainSlider_ThumbRect.Width, NRGainSlider_ThumbRect.Height);
                tmp.Dispose();
                tmp = null;
            }
        }

        /// <summary>
        /// Same press handling as the Delay slider, for the Gain thumb.
        /// </summary>
        private void NRGainSlider_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (sender == null) return;
            if (sender.GetType() != typeof(PictureBox)) return;
            PictureBox pb = (PictureBox)sender;
            if (e.Button != System.Windows.Forms.MouseButtons.Left) return;
            if (NRGainSlider_ThumbRect.IsEmpty) return;

            if (NRGainSlider_ThumbRect.Contains(e.X, e.Y) == true)
            {
                NRGainSlider_down_x = e.X - (NRGainSlider_ThumbRect.Left + (NRGainSlider_ThumbRect.Width / 2));
                NRGainSlider_down_y = e.Y - (NRGainSlider_ThumbRect.Top + (NRGainSlider_ThumbRect.Height / 2));
                NRGainSlider_down = true;
                pb.Cursor = System.Windows.Forms.Cursors.Hand;
            }
        }

        /// <summary>
        /// While dragging, maps the clamped 0..1 fraction linearly onto 0.000001..1 with no
        /// rounding, so the leftmost position yields 0.000001 rather than zero. A fraction of 0.5
        /// yields 0.5 * 0.999999 + 0.000001 ≈ 0.5000005.
        /// </summary>
        private void NRGainSlider_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (sender == null) return;
            if (sender.GetType() != typeof(PictureBox)) return;
            PictureBox pb = (PictureBox)sender;

            if (NRGainSlider_down == true)
            {
                int newval = e.X - NRGainSlider_down_x;
                float v = (float)((newval) - (NRGainSlider_ThumbWidth / 2.0f)) / (float)(pb.Width - NRGainSlider_ThumbWidth);
                if (v < 0.0F) v = 0.0F;
                if (v > 1.0F) v = 1.0F;
                v = (v * ((float)(1.0F - (1.0F * (float)Math.Pow(10.0F, -(double)6))))) + (1.0f * (float)Math.Pow(10.0F, -(double)6));

                // Unlike the integer sliders, the gain is written on every mouse move during a
                // drag, even when it has not changed.
                MainForm.NRGain = v;
            }
            else
            {
                if (NRGainSlider_ThumbRect.IsEmpty == false)
                {
                    if (NRGainSlider_ThumbRect.Contains(e.X, e.Y) == true)
                    {
                        pb.Cursor = System.Windows.Forms.Cursors.Hand;
                    }
                    else
                    {
                        pb.Cursor = System.Windows.Forms.Cursors.Default;
                    }
                }
                else
                {
                    pb.Cursor = System.Windows.Forms.Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Same release handling as the Delay slider.
        /// </summary>
        private void NRGainSlider_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (sender == null) return;
            if (sender.GetType() != typeof(PictureBox)) return;
            PictureBox pb = (PictureBox)sender;

            NRGainSlider_down = false;
            NRGainSlider_down_x = -1;
            NRGainSlider_down_y = -1;

            if (e.Button != System.Windows.Forms.MouseButtons.Left) return;

            pb.Cursor = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Same mapping as the Gain slider; a leak of 0.3 puts the thumb's left edge at about 0.3
        /// of the travel, which is 60 for a 200-pixel travel.
        /// </summary>
        private void NRLeakSlider_Paint(object sender, PaintEventArgs e)
        {
            if (sender == null) return;
            if (sender.GetType() != typeof(PictureBox)) return;
            PictureBox pb = (PictureBox)sender;
            
            float pbw = (pb.Width - NRLeakSlider_ThumbWidth);
            float value = (((float)_NRLeak) - (1.0F * (float)Math.Pow(10, -(double)6))) / ((float)(1.0F - (1.0F * (float)Math.Pow(10, -(double)6))));

            NRLeakSlider_ThumbRect = new Rectangle();
            NRLeakSlider_ThumbRect.X = (int)Math.Round( value * pbw);
            NRLeakSlider_ThumbRect.Y = 0;
            NRLeakSlider_ThumbRect.Width = (int)NRLeakSlider_ThumbWidth;
            NRLeakSlider_ThumbRect.Height = pb.Height - (NRLeakSlider_ThumbRect.Y * 2);

            float y = ((float)(pb.Height) / 2.0f);
            float x1 = ((float)NRLeakSlider_ThumbWidth / 2.0f);
            float x2 = x1 + pbw;
            e.Graphics.DrawLine(new Pen(Color.FromArgb(80, 80, 90)), x1, y, x2, y);

            if (pb.Enabled == true)
            {
                e.Graphics.DrawImage(Properties.Resources.SliderThumb, NRLeakSlider_ThumbRect.X, NRLeakSlider_ThumbRect.Y, NRLeakSlider_ThumbRect.Width, NRLeakSlider_ThumbRect.Height);
            }
            else
            {
                float greyscale = 1.0F;
                float brightness = 0.5F;
                float gamma = 1.0F;

                float black = greyscale - 1.0F;

                float[][] matrix = {
                            new float[] {brightness,  0,  0,  0,  0},
                            new float[] { 0, brightness,  0,  0,  0},
                            new float[] { 0,  0, brightness,  0,  0},
                            new float[] { 0,  0,  0,  1,  0},
                            new float[] { black,  black,  black,  0,  1}
                    };
                
                Bitmap tmp = new Bitmap(Properties.Resources.SliderThumb.Width, Properties.Resources.SliderThumb.Height, Properties.Resources.SliderThumb.PixelFormat);
                
                System.Drawing.Imaging.ImageAttributes ia = new System.Drawing.Imaging.ImageAttributes();
                ia.ClearColorMatrix();
                ia.SetColorMatrix(new System.Drawing.Imaging.ColorMatrix(matrix), System.Drawing.Imaging.ColorMatrixFlag.Default, System.Drawing.Imaging.ColorAdjustType.Bitmap);
                ia.SetGamma(gamma, System.Drawing.Imaging.ColorAdjustType.Bitmap);
                
                Graphics g = Graphics.FromImage(tmp);
                g.DrawImage(Properties.Resources.SliderThumb, new Rectangle(0, 0, tmp.Width, tmp.Height), 0, 0, tmp.Width, tmp.Height, GraphicsUnit.Pixel, ia);
                ia.Dispose();
                ia = null;

                e.Graphics.DrawImage(tmp, NRLeakSlider_ThumbRect.X, NRLeakSlider_ThumbRect.Y, NRLeakSlider_ThumbRect.Width, NRLeakSlider_ThumbRect.Height);
                tmp.Dispose();
                tmp = null;
            }
        }

        /// <summary>
        /// Same press handling as the Delay slider, for the Leak thumb.
        /// </summary>
        private void NRLeakSlider_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (sender == null) return;
            if (sender.GetType() != typeof(PictureBox)) return;
            PictureBox pb = (PictureBox)sender;
            if (e.Button != System.Windows.Forms.MouseButtons.Left) return;
            if (NRLeakSlider_ThumbRect.IsEmpty) return;

            if (NRLeakSlider_ThumbRect.Contains(e.X, e.Y) == true)
            {
                NRLeakSlider_down_x = e.X - (NRLeakSlider_ThumbRect.Left + (NRLeakSlider_ThumbRect.Width / 2));
                NRLeakSlider_down_y = e.Y - (NRLeakSlider_ThumbRect.Top + (NRLeakSlider_ThumbRect.Height / 2));
                NRLeakSlider_down = true;
                pb.Cursor = System.Windows.Forms.Cursors.Hand;
            }
        }

        /// <summary>
        /// Same fraction-to-value mapping as the Gain slider; FormMain.NRLeak is assigned on every
        /// mouse move during a drag.
        /// </summary>
        private void NRLeakSlider_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (sender == null) return;
            if (sender.GetType() != typeof(PictureBox)) return;
            PictureBox pb = (PictureBox)sender;

            if (NRLeakSlider_down == true)
            {
                int newval = e.X - NRLeakSlider_down_x;
                float v = (float)((newval) - (NRLeakSlider_ThumbWidth / 2.0f)) / (float)(pb.Width - NRLeakSlider_ThumbWidth);
                if (v < 0.0F) v = 0.0F;
                if (v > 1.0F) v = 1.0F;
                v = (v * ((float)(1.0F - (1.0F * (float)Math.Pow(10.0F, -(double)6))))) + (1.0f * (float)Math.Pow(10.0F, -(double)6));

                MainForm.NRLeak = v;
            }
            else
            {
                if (NRLeakSlider_ThumbRect.IsEmpty == false)
                {
                    if (NRLeakSlider_ThumbRect.Contains(e.X, e.Y) == true)
                    {
                        pb.Cursor = System.Windows.Forms.Cursors.Hand;
                    }
                    else
                    {
                        pb.Cursor = System.Windows.Forms.Cursors.Default;
                    }
                }
                else
                {
                    pb.Cursor = System.Windows.Forms.Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Same release handling as the Delay slider.
        /// </summary>
        private void NRLeakSlider_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (sender == null) return;
            if (sender.GetType() != typeof(PictureBox)) return;
            PictureBox pb = (PictureBox)sender;

            NRLeakSlider_down = false;
            NRLeakSlider_down_x = -1;
            NRLeakSlider_down_y = -1;

            if (e.Button != System.Windows.Forms.MouseButtons.Left) return;

            pb.Cursor = System.Windows.Forms.Cursors.Default;
        }

        #endregion

#region Handlers

        /// <summary>
        /// Switches the title bar to the focused image when the window gains focus and sets the
        /// opacity to full.
        /// </summary>
        private void NRForm_Activated(object sender, EventArgs e)
        {
            this.pbTitleBar.BackgroundImage = Properties.Resources.TitleBarFocused;
            this.Opacity = 1.0F;
        }

        /// <summary>
        /// Restores the unfocused title-bar image; skipped while Disposing is true.
        /// </summary>
        private void NRForm_Deactivate(object sender, EventArgs e)
        {
            if (this.Disposing) return;

            this.pbTitleBar.BackgroundImage = Properties.Resources.TitleBar;
            this.Opacity = 1.00F;
        }

        /// <summary>
        /// Passes this form to FormMain.FormOnClose on every close, from the close box or
        /// otherwise, unless the form is disposing or has no owner.
        /// </summary>
        private void NRForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.Disposing) return;

            if (MainForm != null)
            {
                MainForm.FormOnClose(this);
            }
        }

        /// <summary>
        /// Stores each new window position in FormMain, which includes every step of a title-bar
        /// drag.
        /// </summary>
        private void NRForm_Move(object sender, EventArgs e)
        {
            if (this.Disposing) return;
            if (MainForm != null)
            {
                MainForm.NRForm_Left = this.Left;
                MainForm.NRForm_Top = this.Top;
            }
        }

#endregion

#region Routines

        /// <summary>
        /// Copies the four settings from FormMain through this form's properties. That replaces the
        /// placeholder label text and repaints each slider. With no owner it does nothing and the
        /// field defaults stay, with the labels still showing placeholders.
        /// </summary>
        private void DoInit()
        {
            if (MainForm == null) return;

            NRDelay = MainForm.NRDelay;
            NRTaps = MainForm.NRTaps;
            NRGain = MainForm.NRGain;
            NRLeak = MainForm.NRLeak;
        }

        /// <summary>
        /// Gives the button a pressed look by swapping its background image; Update repaints it at
        /// once instead of waiting for the next paint cycle.
        /// </summary>
        private void button_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (sender == null) return;
            if (sender.GetType() != typeof(System.Windows.Forms.Button)) return;
            System.Windows.Forms.Button button = (System.Windows.Forms.Button)sender;
            
            button.BackgroundImage = Properties.Resources.ButtonDown2;
            button.ForeColor = Color.White;
            button.Update();
        }

        /// <summary>
        /// Puts back the released image when the mouse button goes up.
        /// </summary>
        private void button_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (sender == null) return;
            if (sender.GetType() != typeof(System.Windows.Forms.Button)) return;
            System.Windows.Forms.Button button = (System.Windows.Forms.Button)sender;
            
            button.BackgroundImage = Properties.Resources.ButtonUp1;
            button.ForeColor = Color.White;
            button.Update();
        }

#endregion

#region Handlers

        /// <summary>
        /// Writes the default settings to FormMain only; as with slider drags, this form's fields,
        /// labels and thumbs change only when its properties are set again.
        /// </summary>
        private void NRDefaultButton_Click(object sender, EventArgs e)
        {
            MainForm.NRDelay = 100;
            MainForm.NRTaps = 320;
            MainForm.NRGain = 0.1F;
            MainForm.NRLeak = 0.3F;
        }

        //------------------------------------------------------------
        // Noise Reduction Groupbox
        //------------------------------------------------------------
        #region Noise Reduction Groupbox

        private void pbNRDelaySlider_Paint(object sender, PaintEventArgs e)
        {
            // Each pb handler in this group forwards the PictureBox event attached in
            // InitializeComponent to the slider method of the same name without the pb prefix.
            NRDelaySlider_Paint(sender, e);
        }

        private void pbNRDelaySlider_MouseDown(object sender, MouseEventArgs e)
        {
            NRDelaySlider_MouseDown(sender, e);
        }

        private void pbNRDelaySlider_MouseMove(object sender, MouseEventArgs e)
        {
            NRDelaySlider_MouseMove(sender, e);
        }

        private void pbNRDelaySlider_MouseUp(object sender, MouseEventArgs e)
        {
            NRDelaySlider_MouseUp(sender, e);
        }

        private void pbNRTapsSlider_Paint(object sender, PaintEventArgs e)
        {
            NRTapsSlider_Paint(sender, e);
        }

        private void pbNRTapsSlider_MouseDown(object sender, MouseEventArgs e)
        {
            NRTapsSlider_MouseDown(sender, e);
        }

        private void pbNRTapsSlider_MouseMove(object sender, MouseEventArgs e)
        {
            NRTapsSlider_MouseMove(sender, e);
        }

        private void pbNRTapsSlider_MouseUp(object sender, MouseEventArgs e)
        {
            NRTapsSlider_MouseUp(sender, e);
        }

        private void pbNRGainSlider_Paint(object sender, PaintEventArgs e)
        {
            NRGainSlider_Paint(sender, e);
        }

        private void pbNRGainSlider_MouseDown(object sender, MouseEventArgs e)
        {
            NRGainSlider_MouseDown(sender, e);
        }

        private void pbNRGainSlider_MouseMove(object sender, MouseEventArgs e)
        {
            NRGainSlider_MouseMove(sender, e);
        }

        private void pbNRGainSlider_MouseUp(object sender, MouseEventArgs e)
        {
            NRGainSlider_MouseUp(sender, e);
        }

        private void pbNRLeakSlider_Paint(object sender, PaintEventArgs e)
        {
            NRLeakSlider_Paint(sender, e);
        }

        private void pbNRLeakSlider_MouseDown(object sender, MouseEventArgs e)
        {
            NRLeakSlider_MouseDown(sender, e);
        }

        private void pbNRLeakSlider_MouseMove(object sender, MouseEventArgs e)
        {
            NRLeakSlider_MouseMove(sender, e);
        }

        private void pbNRLeakSlider_MouseUp(object sender, MouseEventArgs e)
        {
            NRLeakSlider_MouseUp(sender, e);
        }

        #endregion

#endregion

#region Properties

        #region Noise Reduction Groupbox

        /// <summary>
        /// Stores the value with no range check, shows it as an integer in the label and
        /// invalidates the slider so its Paint moves the thumb; apart from the field initializer
        /// this is the only place in the file that changes _NRDelay.
        /// </summary>
        public int NRDelay
        {
            get { return _NRDelay; }
            set 
            {
                _NRDelay = value;
                NRDelayLabel.Text = _NRDelay.ToString();
                this.pbNRDelaySlider.Invalidate();
            }
        }

        /// <summary>
        /// Same pattern as NRDelay, for the tap count.
        /// </summary>
        public int NRTaps
        {
            get { return _NRTaps; }
            set 
            {
                _NRTaps = value;
                NRTapsLabel.Text = _NRTaps.ToString();
                this.pbNRTapsSlider.Invalidate();
            }
        }

        /// <summary>
        /// Shows the gain with six decimals in the invariant culture, so 0.1 appears as 0.100000
        /// with a period whatever the user's locale.
        /// </summary>
        public float NRGain
        {
            get { return _NRGain; }
            set 
            {
                _NRGain = value;
                NRGainLabel.Text = _NRGain.ToString("f6", System.Globalization.NumberFormatInfo.InvariantInfo);
                this.pbNRGainSlider.Invalidate();
            }
        }

        /// <summary>
        /// Same as NRGain for the leak; 0.3 appears as 0.300000.
        /// </summary>
        public float NRLeak
        {
            get { return _NRLeak; }
            set 
            {
                _NRLeak = value;
                NRLeakLabel.Text = _NRLeak.ToString("f6", System.Globalization.NumberFormatInfo.InvariantInfo);
                this.pbNRLeakSlider.Invalidate();
            }
        }

        #endregion

        #endregion

#region Privates

        /// <summary>
        /// Draws the window text in Tahoma 8 with a one-pixel black shadow under the beige text,
        /// then lays out and draws the close box. On the 16-pixel-high bar the box is 12 by 12 at y
        /// = 2, and on a 314-pixel-wide bar its left edge is at 314 - 2 - 12 = 300.
        /// </summary>
        private void pbTitleBar_Paint(object sender, PaintEventArgs e)
        {
            if (sender == null) return;
            if (sender.GetType() != typeof(PictureBox)) return;
            PictureBox tb = (PictureBox)sender;

            // High-quality modes for the text and the crossed lines; both are reset to Default at
            // the end of the method.
            e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            
            Font font = new Font("Tahoma", 8.0F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            string str = this.Text;
            SizeF size = e.Graphics.MeasureString(str, font);

            int x = 5;
            // Centers the text vertically in the bar, then shifts it down one pixel.
            int y = (int)((tb.Height - size.Height) / 2) + 1;

            e.Graphics.DrawString(str, font, new System.Drawing.SolidBrush(System.Drawing.Color.Black), x + 1, y + 1);
            e.Graphics.DrawString(str, font, new System.Drawing.SolidBrush(System.Drawing.Color.Beige), x, y);

            // A square inset 2 pixels from the top, bottom and right edges; kept in CloseRect for
            // the mouse handlers.
            CloseRect.Y = 2;
            CloseRect.Width = tb.Height - (CloseRect.Y * 2);
            CloseRect.Height = CloseRect.Width;
            CloseRect.X = tb.Width - CloseRect.Y - CloseRect.Width;

            // Translucent white highlight under the cross while the cursor is over the box.
            if (TitleBarMouseOverClose == true) e.Graphics.FillRectangle(new System.Drawing.SolidBrush(Color.FromArgb(100, 255, 255, 255)), CloseRect);

            // Two diagonals, each inset 2 pixels inside the box, form the cross.
            e.Graphics.DrawLine(new Pen(System.Drawing.Color.Beige, 1.8f), CloseRect.Left + 2, CloseRect.Top + 2, CloseRect.Right - 2, CloseRect.Bottom - 2);
            e.Graphics.DrawLine(new Pen(System.Drawing.Color.Beige, 1.8f), CloseRect.Left + 2, CloseRect.Bottom - 2, CloseRect.Right - 2, CloseRect.Top + 2);

            e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.Default;
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
        }

        /// <summary>
        /// Brings the window forward for any button. A left press inside the close box sets
        /// FormMain.NRForm_Visible to false and closes the form, which raises FormClosing; a left
        /// press anywhere else starts a window drag.
        /// </summary>
        private void pbTitleBar_MouseDown(object sender, MouseEventArgs e)
        {
            this.BringToFront();
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                if (CloseRect.IsEmpty == false)
                {
                    if (CloseRect.Contains(e.X, e.Y) == true)
                    {
                        this.Cursor = System.Windows.Forms.Cursors.Default;
                        MainForm.NRForm_Visible = false;
                        this.Close();
                        return;
                    }
                }

                // Measured in screen coordinates from Cursor.Position, because the event's own
                // coordinates are relative to the title bar, which moves with the window.
                TitleBarMouseDownDx = System.Windows.Forms.Cursor.Position.X - this.Left;
                TitleBarMouseDownDy = System.Windows.Forms.Cursor.Position.Y - this.Top;
                TitleBarMouseDown = true;
                this.Cursor = System.Windows.Forms.Cursors.Hand;
            }
        }

        /// <summary>
        /// During a drag, moves the window so the grab offset holds and drops any close-box
        /// highlight. Otherwise it tracks hovering over the close box and invalidates only when
        /// that state changes.
        /// </summary>
        private void pbTitleBar_MouseMove(object sender, MouseEventArgs e)
        {
            if (TitleBarMouseDown == true)
            {
                if (TitleBarMouseOverClose == true)
                {
                    TitleBarMouseOverClose = false;
                    pbTitleBar.Invalidate();
                }

                this.Left = System.Windows.Forms.Cursor.Position.X - TitleBarMouseDownDx;
                this.Top = System.Windows.Forms.Cursor.Position.Y - TitleBarMouseDownDy;
            }
            else
            {
                if (CloseRect.IsEmpty == false)
                {
                    if (CloseRect.Contains(e.X, e.Y) == true)
                    {
                        this.Cursor = System.Windows.Forms.Cursors.Hand;
                        if (TitleBarMouseOverClose == false)
                        {
                            TitleBarMouseOverClose = true;
                            pbTitleBar.Invalidate();
                        }
                    }
                    else
                    {
                        if (TitleBarMouseOverClose == true)
                        {
                            TitleBarMouseOverClose = false;
                            pbTitleBar.Invalidate();
                        }
                        this.Cursor = System.Windows.Forms.Cursors.Default;
                    }
                }
                else
                {
                    if (TitleBarMouseOverClose == true)
                    {
                        TitleBarMouseOverClose = false;
                        pbTitleBar.Invalidate();
                    }
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Ends a title-bar drag on release of any button.
        /// </summary>
        private void pbTitleBar_MouseUp(object sender, MouseEventArgs e)
        {
            TitleBarMouseDown = false;
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Clears the hover state when the cursor leaves the title bar, so the close-box highlight
        /// does not stay lit after the pointer moves off it.
        /// </summary>
        private void pbTitleBar_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.Default;
            if (TitleBarMouseOverClose == true)
            {
                TitleBarMouseOverClose = false;
                pbTitleBar.Invalidate();
            }
        }
        #endregion
    }
}
