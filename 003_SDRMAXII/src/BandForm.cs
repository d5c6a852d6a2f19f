/*
 * Shows a borderless pop-up window of band buttons and retunes the main form when one is clicked.
 * Each button's text is looked up to get a frequency in hertz. That value goes to the main form as
 * the spectrum centre and receive VFO, unless the VFO is locked. A painted title bar supplies the
 * caption, a close cross and dragging. Moving the window writes its position back to the main
 * form, and closing it calls the main form's FormOnClose.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace SDRMAXII
{
	public class BandForm : System.Windows.Forms.Form
	{

		/// <summary>
		/// Dispose releases this container only when it is non-null.
		/// </summary>
		private System.ComponentModel.IContainer components;

		
		private System.Windows.Forms.PictureBox pbTitleBar;
		/// <summary>
		/// Every band button shares the same three handlers, and its Text is the key that
		/// button_Click switches on, so changing a label changes or disables its frequency.
		/// </summary>
		private System.Windows.Forms.Button btBandAMB;
		private System.Windows.Forms.Button btBand2_5;
		private System.Windows.Forms.Button btBand5;
		private System.Windows.Forms.Button btBand10;
		private System.Windows.Forms.Button btBand25;
		private System.Windows.Forms.Button btBand20;
		private System.Windows.Forms.Button btBand15;
		private System.Windows.Forms.Button btBand40;
		private System.Windows.Forms.Button btBand35;
		private System.Windows.Forms.Button btBand30;
		private System.Windows.Forms.Button btBand50;
		private System.Windows.Forms.Button btBand45;
		private System.Windows.Forms.Button btBand13M;
		private System.Windows.Forms.Button btBand16M;
		private System.Windows.Forms.Button btBand17M;
		private System.Windows.Forms.Button btBand19M;
		private System.Windows.Forms.Button btBand22M;
		private System.Windows.Forms.Button btBand25M;
		private System.Windows.Forms.Button btBand31M;
		private System.Windows.Forms.Button btBand41M;
		private System.Windows.Forms.Button btBand49M;
		private System.Windows.Forms.Button btBand90M;
		private System.Windows.Forms.Button btBand120M;
		private System.Windows.Forms.Button btBand6M;
		private System.Windows.Forms.Button btBand10M;
		private System.Windows.Forms.Button btBand11M;
		private System.Windows.Forms.Button btBand12M;
		private System.Windows.Forms.Button btBand15M;
		private System.Windows.Forms.Button btBand18M;
		private System.Windows.Forms.Button btBand20M;
		private System.Windows.Forms.Button btBand30M;
		private System.Windows.Forms.Button btBand40M;
		private System.Windows.Forms.Button btBand60M;
		private System.Windows.Forms.Button btBand80M;
		private System.Windows.Forms.Button btBand160M;

		/// <summary>
		/// Set by the constructor; it receives the new frequency, the window position and the close
		/// notice.
		/// </summary>
		private FormMain MainForm = null;

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

	
		/// <summary>
		/// Lays out three rows of 40x20 buttons at a 41-pixel pitch. The rows sit at y = 16, 37 and
		/// 57, just under the 16-pixel title bar.
		/// </summary>
		private void InitializeComponent()
		{
            this.pbTitleBar = new System.Windows.Forms.PictureBox();
            this.btBandAMB = new System.Windows.Forms.Button();
            this.btBand2_5 = new System.Windows.Forms.Button();
            this.btBand5 = new System.Windows.Forms.Button();
            this.btBand10 = new System.Windows.Forms.Button();
            this.btBand25 = new System.Windows.Forms.Button();
            this.btBand20 = new System.Windows.Forms.Button();
            this.btBand15 = new System.Windows.Forms.Button();
            this.btBand40 = new System.Windows.Forms.Button();
            this.btBand35 = new System.Windows.Forms.Button();
            this.btBand30 = new System.Windows.Forms.Button();
            this.btBand50 = new System.Windows.Forms.Button();
            this.btBand45 = new System.Windows.Forms.Button();
            this.btBand13M = new System.Windows.Forms.Button();
            this.btBand16M = new System.Windows.Forms.Button();
            this.btBand17M = new System.Windows.Forms.Button();
            this.btBand19M = new System.Windows.Forms.Button();
            this.btBand22M = new System.Windows.Forms.Button();
            this.btBand25M = new System.Windows.Forms.Button();
            this.btBand31M = new System.Windows.Forms.Button();
            this.btBand41M = new System.Windows.Forms.Button();
            this.btBand49M = new System.Windows.Forms.Button();
            this.btBand90M = new System.Windows.Forms.Button();
            this.btBand120M = new System.Windows.Forms.Button();
            this.btBand6M = new System.Windows.Forms.Button();
            this.btBand10M = new System.Windows.Forms.Button();
            this.btBand11M = new System.Windows.Forms.Button();
            this.btBand12M = new System.Windows.Forms.Button();
            this.btBand15M = new System.Windows.Forms.Button();
            this.btBand18M = new System.Windows.Forms.Button();
            this.btBand20M = new System.Windows.Forms.Button();
            this.btBand30M = new System.Windows.Forms.Button();
            this.btBand40M = new System.Windows.Forms.Button();
            this.btBand60M = new System.Windows.Forms.Button();
            this.btBand80M = new System.Windows.Forms.Button();
            this.btBand160M = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pbTitleBar)).BeginInit();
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
            this.pbTitleBar.Size = new System.Drawing.Size(504, 16);
            this.pbTitleBar.TabIndex = 120;
            this.pbTitleBar.TabStop = false;
            this.pbTitleBar.MouseLeave += new System.EventHandler(this.pbTitleBar_MouseLeave);
            this.pbTitleBar.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbTitleBar_MouseMove);
            this.pbTitleBar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbTitleBar_MouseDown);
            this.pbTitleBar.Paint += new System.Windows.Forms.PaintEventHandler(this.pbTitleBar_Paint);
            this.pbTitleBar.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbTitleBar_MouseUp);
            // 
            // btBandAMB
            // 
            this.btBandAMB.BackColor = System.Drawing.Color.Transparent;
            this.btBandAMB.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.btBandAMB.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btBandAMB.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btBandAMB.FlatAppearance.BorderSize = 0;
            this.btBandAMB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btBandAMB.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btBandAMB.ForeColor = System.Drawing.Color.White;
            this.btBandAMB.Location = new System.Drawing.Point(6, 16);
            this.btBandAMB.Margin = new System.Windows.Forms.Padding(0);
            this.btBandAMB.Name = "btBandAMB";
            this.btBandAMB.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btBandAMB.Size = new System.Drawing.Size(40, 20);
            this.btBandAMB.TabIndex = 121;
            this.btBandAMB.TabStop = false;
            this.btBandAMB.Text = "AMB";
            this.btBandAMB.UseVisualStyleBackColor = false;
            this.btBandAMB.Click += new System.EventHandler(this.button_Click);
            this.btBandAMB.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.btBandAMB.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // btBand2_5
            // 
            this.btBand2_5.BackColor = System.Drawing.Color.Transparent;
            this.btBand2_5.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.btBand2_5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btBand2_5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btBand2_5.FlatAppearance.BorderSize = 0;
            this.btBand2_5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btBand2_5.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btBand2_5.ForeColor = System.Drawing.Color.White;
            this.btBand2_5.Location = new System.Drawing.Point(47, 16);
            this.btBand2_5.Margin = new System.Windows.Forms.Padding(0);
            this.btBand2_5.Name = "btBand2_5";
            this.btBand2_5.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btBand2_5.Size = new System.Drawing.Size(40, 20);
            this.btBand2_5.TabIndex = 122;
            this.btBand2_5.TabStop = false;
            this.btBand2_5.Text = "2.5";
            this.btBand2_5.UseVisualStyleBackColor = false;
            this.btBand2_5.Click += new System.EventHandler(this.button_Click);
            this.btBand2_5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.btBand2_5.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // btBand5
            // 
            this.btBand5.BackColor = System.Drawing.Color.Transparent;
            this.btBand5.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.btBand5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btBand5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btBand5.FlatAppearance.BorderSize = 0;
            this.btBand5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btBand5.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btBand5.ForeColor = System.Drawing.Color.White;
            this.btBand5.Location = new System.Drawing.Point(88, 16);
            this.btBand5.Margin = new System.Windows.Forms.Padding(0);
            this.btBand5.Name = "btBand5";
            this.btBand5.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btBand5.Size = new System.Drawing.Size(40, 20);
            this.btBand5.TabIndex = 123;
            this.btBand5.TabStop = false;
            this.btBand5.Text = "5.0";
            this.btBand5.UseVisualStyleBackColor = false;
            this.btBand5.Click += new System.EventHandler(this.button_Click);
            this.btBand5.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.btBand5.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // btBand10
            // 
            this.btBand10.BackColor = System.Drawing.Color.Transparent;
            this.btBand10.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.btBand10.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btBand10.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btBand10.FlatAppearance.BorderSize = 0;
            this.btBand10.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btBand10.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btBand10.ForeColor = System.Drawing.Color.White;
            this.btBand10.Location = new System.Drawing.Point(129, 16);
            this.btBand10.Margin = new System.Windows.Forms.Padding(0);
            this.btBand10.Name = "btBand10";
            this.btBand10.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btBand10.Size = new System.Drawing.Size(40, 20);
            this.btBand10.TabIndex = 124;
            this.btBand10.TabStop = false;
            this.btBand10.Text = "10.0";
            this.btBand10.UseVisualStyleBackColor = false;
            this.btBand10.Click += new System.EventHandler(this.button_Click);
            this.btBand10.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.btBand10.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // btBand25
            // 
            this.btBand25.BackColor = System.Drawing.Color.Transparent;
            this.btBand25.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.btBand25.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btBand25.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btBand25.FlatAppearance.BorderSize = 0;
            this.btBand25.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btBand25.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btBand25.ForeColor = System.Drawing.Color.White;
            this.btBand25.Location = new System.Drawing.Point(252, 16);
            this.btBand25.Margin = new System.Windows.Forms.Padding(0);
            this.btBand25.Name = "btBand25";
            this.btBand25.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btBand25.Size = new System.Drawing.Size(40, 20);
            this.btBand25.TabIndex = 127;
            this.btBand25.TabStop = false;
            this.btBand25.Text = "25.0";
            this.btBand25.UseVisualStyleBackColor = false;
            this.btBand25.Click += new System.EventHandler(this.button_Click);
            this.btBand25.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.btBand25.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // btBand20
            // 
            this.btBand20.BackColor = System.Drawing.Color.Transparent;
            this.btBand20.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.btBand20.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btBand20.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btBand20.FlatAppearance.BorderSize = 0;
            this.btBand20.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btBand20.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btBand20.ForeColor = System.Drawing.Color.White;
            this.btBand20.Location = new System.Drawing.Point(211, 16);
            this.btBand20.Margin = new System.Windows.Forms.Padding(0);
            this.btBand20.Name = "btBand20";
            this.btBand20.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btBand20.Size = new System.Drawing.Size(40, 20);
            this.btBand20.TabIndex = 126;
            this.btBand20.TabStop = false;
            this.btBand20.Text = "20.0";
            this.btBand20.UseVisualStyleBackColor = false;
            this.btBand20.Click += new System.EventHandler(this.button_Click);
            this.btBand20.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.btBand20.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // btBand15
            // 
            this.btBand15.BackColor = System.Drawing.Color.Transparent;
            this.btBand15.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.btBand15.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btBand15.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btBand15.FlatAppearance.BorderSize = 0;
            this.btBand15.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btBand15.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btBand15.ForeColor = System.Drawing.Color.White;
            this.btBand15.Location = new System.Drawing.Point(170, 16);
            this.btBand15.Margin = new System.Windows.Forms.Padding(0);
            this.btBand15.Name = "btBand15";
            this.btBand15.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btBand15.Size = new System.Drawing.Size(40, 20);
            this.btBand15.TabIndex = 125;
            this.btBand15.TabStop = false;
            this.btBand15.Text = "15.0";
            this.btBand15.UseVisualStyleBackColor = false;
            this.btBand15.Click += new System.EventHandler(this.button_Click);
            this.btBand15.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.btBand15.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // btBand40
            // 
            this.btBand40.BackColor = System.Drawing.Color.Transparent;
            this.btBand40.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.btBand40.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btBand40.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btBand40.FlatAppearance.BorderSize = 0;
            this.btBand40.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btBand40.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btBand40.ForeColor = System.Drawing.Color.White;
            this.btBand40.Location = new System.Drawing.Point(375, 16);
            this.btBand40.Margin = new System.Windows.Forms.Padding(0);
            this.btBand40.Name = "btBand40";
            this.btBand40.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btBand40.Size = new System.Drawing.Size(40, 20);
            this.btBand40.TabIndex = 130;
            this.btBand40.TabStop = false;
            this.btBand40.Text = "40.0";
            this.btBand40.UseVisualStyleBackColor = false;
            this.btBand40.Click += new System.EventHandler(this.button_Click);
            this.btBand40.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.btBand40.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // btBand35
            // 
            this.btBand35.BackColor = System.Drawing.Color.Transparent;
            this.btBand35.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.btBand35.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btBand35.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btBand35.FlatAppearance.BorderSize = 0;
            this.btBand35.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btBand35.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btBand35.ForeColor = System.Drawing.Color.White;
            this.btBand35.Location = new System.Drawing.Point(334, 16);
            this.btBand35.Margin = new System.Windows.Forms.Padding(0);
            this.btBand35.Name = "btBand35";
            this.btBand35.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btBand35.Size = new System.Drawing.Size(40, 20);
            this.btBand35.TabIndex = 129;
            this.btBand35.TabStop = false;
            this.btBand35.Text = "35.0";
            this.btBand35.UseVisualStyleBackColor = false;
            this.btBand35.Click += new System.EventHandler(this.button_Click);
            this.btBand35.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.btBand35.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // btBand30
            // 
            this.btBand30.BackColor = System.Drawing.Color.Transparent;
            this.btBand30.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.btBand30.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btBand30.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btBand30.FlatAppearance.BorderSize = 0;
            this.btBand30.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btBand30.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btBand30.ForeColor = System.Drawing.Color.White;
            this.btBand30.Location = new System.Drawing.Point(293, 16);
            this.btBand30.Margin = new System.Windows.Forms.Padding(0);
            this.btBand30.Name = "btBand30";
            this.btBand30.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btBand30.Size = new System.Drawing.Size(40, 20);
            this.btBand30.TabIndex = 128;
            this.btBand30.TabStop = false;
            this.btBand30.Text = "30.0";
            this.btBand30.UseVisualStyleBackColor = false;
            this.btBand30.Click += new System.EventHandler(this.button_Click);
            this.btBand30.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.btBand30.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // btBand50
            // 
            this.btBand50.BackColor = System.Drawing.Color.Transparent;
            this.btBand50.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.btBand50.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btBand50.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btBand50.FlatAppearance.BorderSize = 0;
            this.btBand50.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btBand50.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btBand50.ForeColor = System.Drawing.Color.White;
            this.btBand50.Location = new System.Drawing.Point(457, 16);
            this.btBand50.Margin = new System.Windows.Forms.Padding(0);
            this.btBand50.Name = "btBand50";
            this.btBand50.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btBand50.Size = new System.Drawing.Size(40, 20);
            this.btBand50.TabIndex = 132;
            this.btBand50.TabStop = false;
            this.btBand50.Text = "50.0";
            this.btBand50.UseVisualStyleBackColor = false;
            this.btBand50.Click += new System.EventHandler(this.button_Click);
            this.btBand50.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.btBand50.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // btBand45
            // 
            this.btBand45.BackColor = System.Drawing.Color.Transparent;
            this.btBand45.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.btBand45.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btBand45.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btBand45.FlatAppearance.BorderSize = 0;
            this.btBand45.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btBand45.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btBand45.ForeColor = System.Drawing.Color.White;
            this.btBand45.Location = new System.Drawing.Point(416, 16);
            this.btBand45.Margin = new System.Windows.Forms.Padding(0);
            this.btBand45.Name = "btBand45";
            this.btBand45.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btBand45.Size = new System.Drawing.Size(40, 20);
            this.btBand45.TabIndex = 131;
            this.btBand45.TabStop = false;
            this.btBand45.Text = "45.0";
            this.btBand45.UseVisualStyleBackColor = false;
            this.btBand45.Click += new System.EventHandler(this.button_Click);
            this.btBand45.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.btBand45.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // btBand13M
            // 
            this.btBand13M.BackColor = System.Drawing.Color.Transparent;
            this.btBand13M.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.btBand13M.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btBand13M.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btBand13M.FlatAppearance.BorderSize = 0;
            this.btBand13M.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btBand13M.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btBand13M.ForeColor = System.Drawing.Color.White;
            this.btBand13M.Location = new System.Drawing.Point(437, 37);
            this.btBand13M.Margin = new System.Windows.Forms.Padding(0);
            this.btBand13M.Name = "btBand13M";
            this.btBand13M.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btBand13M.Size = new System.Drawing.Size(40, 20);
            this.btBand13M.TabIndex = 143;
            this.btBand13M.TabStop = false;
            this.btBand13M.Text = "13M";
            this.btBand13M.UseVisualStyleBackColor = false;
            this.btBand13M.Click += new System.EventHandler(this.button_Click);
            this.btBand13M.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.btBand13M.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // btBand16M
            // 
            this.btBand16M.BackColor = System.Drawing.Color.Transparent;
            this.btBand16M.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.btBand16M.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btBand16M.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btBand16M.FlatAppearance.BorderSize = 0;
            this.btBand16M.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btBand16M.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btBand16M.ForeColor = System.Drawing.Color.White;
            this.btBand16M.Location = new System.Drawing.Point(396, 37);
            this.btBand16M.Margin = new System.Windows.Forms.Padding(0);
            this.btBand16M.Name = "btBand16M";
            this.btBand16M.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btBand16M.Size = new System.Drawing.Size(40, 20);
            this.btBand16M.TabIndex = 142;
            this.btBand16M.TabStop = false;
            this.btBand16M.Text = "16M";
            this.btBand16M.UseVisualStyleBackColor = false;
            this.btBand16M.Click += new System.EventHandler(this.button_Click);
            this.btBand16M.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.btBand16M.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // btBand17M
            // 
            this.btBand17M.BackColor = System.Drawing.Color.Transparent;
            this.btBand17M.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.btBand17M.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btBand17M.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btBand17M.FlatAppearance.BorderSize = 0;
            this.btBand17M.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btBand17M.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btBand17M.ForeColor = System.Drawing.Color.White;
            this.btBand17M.Location = new System.Drawing.Point(355, 37);
            this.btBand17M.Margin = new System.Windows.Forms.Padding(0);
            this.btBand17M.Name = "btBand17M";
            this.btBand17M.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btBand17M.Size = new System.Drawing.Size(40, 20);
            this.btBand17M.TabIndex = 141;
            this.btBand17M.TabStop = false;
            this.btBand17M.Text = "17M";
            this.btBand17M.UseVisualStyleBackColor = false;
            this.btBand17M.Click += new System.EventHandler(this.button_Click);
            this.btBand17M.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.btBand17M.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // btBand19M
            // 
            this.btBand19M.BackColor = System.Drawing.Color.Transparent;
            this.btBand19M.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.btBand19M.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btBand19M.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btBand19M.FlatAppearance.BorderSize = 0;
            this.btBand19M.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btBand19M.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btBand19M.ForeColor = System.Drawing.Color.White;
            this.btBand19M.Location = new System.Drawing.Point(314, 37);
            this.btBand19M.Margin = new System.Windows.Forms.Padding(0);
            this.btBand19M.Name = "btBand19M";
            this.btBand19M.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btBand19M.Size = new System.Drawing.Size(40, 20);
            this.btBand19M.TabIndex = 140;
            this.btBand19M.TabStop = false;
            this.btBand19M.Text = "19M";
            this.btBand19M.UseVisualStyleBackColor = false;
            this.btBand19M.Click += new System.EventHandler(this.button_Click);
            this.btBand19M.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.btBand19M.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // btBand22M
            // 
            this.btBand22M.BackColor = System.Drawing.Color.Transparent;
            this.btBand22M.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.btBand22M.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btBand22M.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btBand22M.FlatAppearance.BorderSize = 0;
            this.btBand22M.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btBand22M.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btBand22M.ForeColor = System.Drawing.Color.White;
            this.btBand22M.Location = new System.Drawing.Point(273, 37);
            this.btBand22M.Margin = new System.Windows.Forms.Padding(0);
            this.btBand22M.Name = "btBand22M";
            this.btBand22M.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btBand22M.Size = new System.Drawing.Size(40, 20);
            this.btBand22M.TabIndex = 139;
            this.btBand22M.TabStop = false;
            this.btBand22M.Text = "22M";
            this.btBand22M.UseVisualStyleBackColor = false;
            this.btBand22M.Click += new System.EventHandler(this.button_Click);
            this.btBand22M.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.btBand22M.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // btBand25M
            // 
            this.btBand25M.BackColor = System.Drawing.Color.Transparent;
            this.btBand25M.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.btBand25M.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btBand25M.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btBand25M.FlatAppearance.BorderSize = 0;
            this.btBand25M.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btBand25M.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btBand25M.ForeColor = System.Drawing.Color.White;
            this.btBand25M.Location = new System.Drawing.Point(232, 37);
            this.btBand25M.Margin = new System.Windows.Forms.Padding(0);
            this.btBand25M.Name = "btBand25M";
            this.btBand25M.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btBand25M.Size = new System.Drawing.Size(40, 20);
            this.btBand25M.TabIndex = 138;
            this.btBand25M.TabStop = false;
            this.btBand25M.Text = "25M";
            this.btBand25M.UseVisualStyleBackColor = false;
            this.btBand25M.Click += new System.EventHandler(this.button_Click);
            this.btBand25M.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.btBand25M.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // btBand31M
            // 
            this.btBand31M.BackColor = System.Drawing.Color.Transparent;
            this.btBand31M.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.btBand31M.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btBand31M.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btBand31M.FlatAppearance.BorderSize = 0;
            this.btBand31M.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btBand31M.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btBand31M.ForeColor = System.Drawing.Color.White;
            this.btBand31M.Location = new System.Drawing.Point(191, 37);
            this.btBand31M.Margin = new System.Windows.Forms.Padding(0);
            this.btBand31M.Name = "btBand31M";
            this.btBand31M.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btBand31M.Size = new System.Drawing.Size(40, 20);
            this.btBand31M.TabIndex = 137;
            this.btBand31M.TabStop = false;
            this.btBand31M.Text = "31M";
            this.btBand31M.UseVisualStyleBackColor = false;
            this.btBand31M.Click += new System.EventHandler(this.button_Click);
            this.btBand31M.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.btBand31M.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // btBand41M
            // 
            this.btBand41M.BackColor = System.Drawing.Color.Transparent;
            this.btBand41M.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.btBand41M.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btBand41M.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btBand41M.FlatAppearance.BorderSize = 0;
            this.btBand41M.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btBand41M.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btBand41M.ForeColor = System.Drawing.Color.White;
            this.btBand41M.Location = new System.Drawing.Point(150, 37);
            this.btBand41M.Margin = new System.Windows.Forms.Padding(0);
            this.btBand41M.Name = "btBand41M";
            this.btBand41M.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btBand41M.Size = new System.Drawing.Size(40, 20);
            this.btBand41M.TabIndex = 136;
            this.btBand41M.TabStop = false;
            this.btBand41M.Text = "41M";
            this.btBand41M.UseVisualStyleBackColor = false;
            this.btBand41M.Click += new System.EventHandler(this.button_Click);
            this.btBand41M.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.btBand41M.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // btBand49M
            // 
            this.btBand49M.BackColor = System.Drawing.Color.Transparent;
            this.btBand49M.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.btBand49M.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btBand49M.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btBand49M.FlatAppearance.BorderSize = 0;
            this.btBand49M.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btBand49M.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btBand49M.ForeColor = System.Drawing.Color.White;
            this.btBand49M.Location = new System.Drawing.Point(109, 37);
            this.btBand49M.Margin = new System.Windows.Forms.Padding(0);
            this.btBand49M.Name = "btBand49M";
            this.btBand49M.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btBand49M.Size = new System.Drawing.Size(40, 20);
            this.btBand49M.TabIndex = 135;
            this.btBand49M.TabStop = false;
            this.btBand49M.Text = "49M";
            this.btBand49M.UseVisualStyleBackColor = false;
            this.btBand49M.Click += new System.EventHandler(this.button_Click);
            this.btBand49M.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.btBand49M.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // btBand90M
            // 
            this.btBand90M.BackColor = System.Drawing.Color.Transparent;
            this.btBand90M.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.btBand90M.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btBand90M.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btBand90M.FlatAppearance.BorderSize = 0;
            this.btBand90M.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btBand90M.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btBand90M.ForeColor = System.Drawing.Color.White;
            this.btBand90M.Location = new System.Drawing.Point(68, 37);
            this.btBand90M.Margin = new System.Windows.Forms.Padding(0);
            this.btBand90M.Name = "btBand90M";
            this.btBand90M.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btBand90M.Size = new System.Drawing.Size(40, 20);
            this.btBand90M.TabIndex = 134;
            this.btBand90M.TabStop = false;
            this.btBand90M.Text = "90M";
            this.btBand90M.UseVisualStyleBackColor = false;
            this.btBand90M.Click += new System.EventHandler(this.button_Click);
            this.btBand90M.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.btBand90M.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // btBand120M
            // 
            this.btBand120M.BackColor = System.Drawing.Color.Transparent;
            this.btBand120M.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.btBand120M.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btBand120M.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btBand120M.FlatAppearance.BorderSize = 0;
            this.btBand120M.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btBand120M.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btBand120M.ForeColor = System.Drawing.Color.White;
            this.btBand120M.Location = new System.Drawing.Point(27, 37);
            this.btBand120M.Margin = new System.Windows.Forms.Padding(0);
            this.btBand120M.Name = "btBand120M";
            this.btBand120M.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btBand120M.Size = new System.Drawing.Size(40, 20);
            this.btBand120M.TabIndex = 133;
            this.btBand120M.TabStop = false;
            this.btBand120M.Text = "120M";
            this.btBand120M.UseVisualStyleBackColor = false;
            this.btBand120M.Click += new System.EventHandler(this.button_Click);
            this.btBand120M.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.btBand120M.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // btBand6M
            // 
            this.btBand6M.BackColor = System.Drawing.Color.Transparent;
            this.btBand6M.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.btBand6M.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btBand6M.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btBand6M.FlatAppearance.BorderSize = 0;
            this.btBand6M.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btBand6M.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btBand6M.ForeColor = System.Drawing.Color.White;
            this.btBand6M.Location = new System.Drawing.Point(457, 57);
            this.btBand6M.Margin = new System.Windows.Forms.Padding(0);
            this.btBand6M.Name = "btBand6M";
            this.btBand6M.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btBand6M.Size = new System.Drawing.Size(40, 20);
            this.btBand6M.TabIndex = 155;
            this.btBand6M.TabStop = false;
            this.btBand6M.Text = "6M";
            this.btBand6M.UseVisualStyleBackColor = false;
            this.btBand6M.Click += new System.EventHandler(this.button_Click);
            this.btBand6M.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.btBand6M.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // btBand10M
            // 
            this.btBand10M.BackColor = System.Drawing.Color.Transparent;
            this.btBand10M.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.btBand10M.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btBand10M.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btBand10M.FlatAppearance.BorderSize = 0;
            this.btBand10M.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btBand10M.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btBand10M.ForeColor = System.Drawing.Color.White;
            this.btBand10M.Location = new System.Drawing.Point(416, 57);
            this.btBand10M.Margin = new System.Windows.Forms.Padding(0);
            this.btBand10M.Name = "btBand10M";
            this.btBand10M.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btBand10M.Size = new System.Drawing.Size(40, 20);
            this.btBand10M.TabIndex = 154;
            this.btBand10M.TabStop = false;
            this.btBand10M.Text = "10M";
            this.btBand10M.UseVisualStyleBackColor = false;
            this.btBand10M.Click += new System.EventHandler(this.button_Click);
            this.btBand10M.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.btBand10M.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // btBand11M
            // 
            this.btBand11M.BackColor = System.Drawing.Color.Transparent;
            this.btBand11M.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.btBand11M.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btBand11M.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btBand11M.FlatAppearance.BorderSize = 0;
            this.btBand11M.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btBand11M.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btBand11M.ForeColor = System.Drawing.Color.White;
            this.btBand11M.Location = new System.Drawing.Point(375, 57);
            this.btBand11M.Margin = new System.Windows.Forms.Padding(0);
            this.btBand11M.Name = "btBand11M";
            this.btBand11M.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btBand11M.Size = new System.Drawing.Size(40, 20);
            this.btBand11M.TabIndex = 153;
            this.btBand11M.TabStop = false;
            this.btBand11M.Text = "11M";
            this.btBand11M.UseVisualStyleBackColor = false;
            this.btBand11M.Click += new System.EventHandler(this.button_Click);
            this.btBand11M.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.btBand11M.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // btBand12M
            // 
            this.btBand12M.BackColor = System.Drawing.Color.Transparent;
            this.btBand12M.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.btBand12M.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btBand12M.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btBand12M.FlatAppearance.BorderSize = 0;
            this.btBand12M.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btBand12M.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btBand12M.ForeColor = System.Drawing.Color.White;
            this.btBand12M.Location = new System.Drawing.Point(334, 57);
            this.btBand12M.Margin = new System.Windows.Forms.Padding(0);
            this.btBand12M.Name = "btBand12M";
            this.btBand12M.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btBand12M.Size = new System.Drawing.Size(40, 20);
            this.btBand12M.TabIndex = 152;
            this.btBand12M.TabStop = false;
            this.btBand12M.Text = "12M";
            this.btBand12M.UseVisualStyleBackColor = false;
            this.btBand12M.Click += new System.EventHandler(this.button_Click);
            this.btBand12M.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.btBand12M.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // btBand15M
            // 
            this.btBand15M.BackColor = System.Drawing.Color.Transparent;
            this.btBand15M.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.btBand15M.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btBand15M.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btBand15M.FlatAppearance.BorderSize = 0;
            this.btBand15M.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btBand15M.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btBand15M.ForeColor = System.Drawing.Color.White;
            this.btBand15M.Location = new System.Drawing.Point(293, 57);
            this.btBand15M.Margin = new System.Windows.Forms.Padding(0);
            this.btBand15M.Name = "btBand15M";
            this.btBand15M.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btBand15M.Size = new System.Drawing.Size(40, 20);
            this.btBand15M.TabIndex = 151;
            this.btBand15M.TabStop = false;
            this.btBand15M.Text = "15M";
            this.btBand15M.UseVisualStyleBackColor = false;
            this.btBand15M.Click += new System.EventHandler(this.button_Click);
            this.btBand15M.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.btBand15M.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // btBand18M
            // 
            this.btBand18M.BackColor = System.Drawing.Color.Transparent;
            this.btBand18M.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.btBand18M.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btBand18M.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btBand18M.FlatAppearance.BorderSize = 0;
            this.btBand18M.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btBand18M.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btBand18M.ForeColor = System.Drawing.Color.White;
            this.btBand18M.Location = new System.Drawing.Point(252, 57);
            this.btBand18M.Margin = new System.Windows.Forms.Padding(0);
            this.btBand18M.Name = "btBand18M";
            this.btBand18M.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btBand18M.Size = new System.Drawing.Size(40, 20);
            this.btBand18M.TabIndex = 150;
            this.btBand18M.TabStop = false;
            this.btBand18M.Text = "18M";
            this.btBand18M.UseVisualStyleBackColor = false;
            this.btBand18M.Click += new System.EventHandler(this.button_Click);
            this.btBand18M.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.btBand18M.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // btBand20M
            // 
            this.btBand20M.BackColor = System.Drawing.Color.Transparent;
            this.btBand20M.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.btBand20M.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btBand20M.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btBand20M.FlatAppearance.BorderSize = 0;
            this.btBand20M.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btBand20M.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btBand20M.ForeColor = System.Drawing.Color.White;
            this.btBand20M.Location = new System.Drawing.Point(211, 57);
            this.btBand20M.Margin = new System.Windows.Forms.Padding(0);
            this.btBand20M.Name = "btBand20M";
            this.btBand20M.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btBand20M.Size = new System.Drawing.Size(40, 20);
            this.btBand20M.TabIndex = 149;
            this.btBand20M.TabStop = false;
            this.btBand20M.Text = "20M";
            this.btBand20M.UseVisualStyleBackColor = false;
            this.btBand20M.Click += new System.EventHandler(this.button_Click);
            this.btBand20M.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.btBand20M.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // btBand30M
            // 
            this.btBand30M.BackColor = System.Drawing.Color.Transparent;
            this.btBand30M.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.btBand30M.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btBand30M.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btBand30M.FlatAppearance.BorderSize = 0;
            this.btBand30M.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btBand30M.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btBand30M.ForeColor = System.Drawing.Color.White;
            this.btBand30M.Location = new System.Drawing.Point(170, 57);
            this.btBand30M.Margin = new System.Windows.Forms.Padding(0);
            this.btBand30M.Name = "btBand30M";
            this.btBand30M.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btBand30M.Size = new System.Drawing.Size(40, 20);
            this.btBand30M.TabIndex = 148;
            this.btBand30M.TabStop = false;
            this.btBand30M.Text = "30M";
            this.btBand30M.UseVisualStyleBackColor = false;
            this.btBand30M.Click += new System.EventHandler(this.button_Click);
            this.btBand30M.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.btBand30M.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // btBand40M
            // 
            this.btBand40M.BackColor = System.Drawing.Color.Transparent;
            this.btBand40M.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.btBand40M.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btBand40M.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btBand40M.FlatAppearance.BorderSize = 0;
            this.btBand40M.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btBand40M.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btBand40M.ForeColor = System.Drawing.Color.White;
            this.btBand40M.Location = new System.Drawing.Point(129, 57);
            this.btBand40M.Margin = new System.Windows.Forms.Padding(0);
            this.btBand40M.Name = "btBand40M";
            this.btBand40M.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btBand40M.Size = new System.Drawing.Size(40, 20);
            this.btBand40M.TabIndex = 147;
            this.btBand40M.TabStop = false;
            this.btBand40M.Text = "40M";
            this.btBand40M.UseVisualStyleBackColor = false;
            this.btBand40M.Click += new System.EventHandler(this.button_Click);
            this.btBand40M.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.btBand40M.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // btBand60M
            // 
            this.btBand60M.BackColor = System.Drawing.Color.Transparent;
            this.btBand60M.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.btBand60M.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btBand60M.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btBand60M.FlatAppearance.BorderSize = 0;
            this.btBand60M.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btBand60M.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btBand60M.ForeColor = System.Drawing.Color.White;
            this.btBand60M.Location = new System.Drawing.Point(88, 57);
            this.btBand60M.Margin = new System.Windows.Forms.Padding(0);
            this.btBand60M.Name = "btBand60M";
            this.btBand60M.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btBand60M.Size = new System.Drawing.Size(40, 20);
            this.btBand60M.TabIndex = 146;
            this.btBand60M.TabStop = false;
            this.btBand60M.Text = "60M";
            this.btBand60M.UseVisualStyleBackColor = false;
            this.btBand60M.Click += new System.EventHandler(this.button_Click);
            this.btBand60M.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.btBand60M.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // btBand80M
            // 
            this.btBand80M.BackColor = System.Drawing.Color.Transparent;
            this.btBand80M.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.btBand80M.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btBand80M.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btBand80M.FlatAppearance.BorderSize = 0;
            this.btBand80M.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btBand80M.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btBand80M.ForeColor = System.Drawing.Color.White;
            this.btBand80M.Location = new System.Drawing.Point(47, 57);
            this.btBand80M.Margin = new System.Windows.Forms.Padding(0);
            this.btBand80M.Name = "btBand80M";
            this.btBand80M.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btBand80M.Size = new System.Drawing.Size(40, 20);
            this.btBand80M.TabIndex = 145;
            this.btBand80M.TabStop = false;
            this.btBand80M.Text = "80M";
            this.btBand80M.UseVisualStyleBackColor = false;
            this.btBand80M.Click += new System.EventHandler(this.button_Click);
            this.btBand80M.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.btBand80M.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // btBand160M
            // 
            this.btBand160M.BackColor = System.Drawing.Color.Transparent;
            this.btBand160M.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.btBand160M.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btBand160M.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btBand160M.FlatAppearance.BorderSize = 0;
            this.btBand160M.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btBand160M.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btBand160M.ForeColor = System.Drawing.Color.White;
            this.btBand160M.Location = new System.Drawing.Point(6, 57);
            this.btBand160M.Margin = new System.Windows.Forms.Padding(0);
            this.btBand160M.Name = "btBand160M";
            this.btBand160M.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btBand160M.Size = new System.Drawing.Size(40, 20);
            this.btBand160M.TabIndex = 144;
            this.btBand160M.TabStop = false;
            this.btBand160M.Text = "160M";
            this.btBand160M.UseVisualStyleBackColor = false;
            this.btBand160M.Click += new System.EventHandler(this.button_Click);
            this.btBand160M.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_MouseDown);
            this.btBand160M.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_MouseUp);
            // 
            // BandForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.Black;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(504, 77);
            this.Controls.Add(this.btBand6M);
            this.Controls.Add(this.btBand10M);
            this.Controls.Add(this.btBand11M);
            this.Controls.Add(this.btBand12M);
            this.Controls.Add(this.btBand15M);
            this.Controls.Add(this.btBand18M);
            this.Controls.Add(this.btBand20M);
            this.Controls.Add(this.btBand30M);
            this.Controls.Add(this.btBand40M);
            this.Controls.Add(this.btBand60M);
            this.Controls.Add(this.btBand80M);
            this.Controls.Add(this.btBand160M);
            this.Controls.Add(this.btBand13M);
            this.Controls.Add(this.btBand16M);
            this.Controls.Add(this.btBand17M);
            this.Controls.Add(this.btBand19M);
            this.Controls.Add(this.btBand22M);
            this.Controls.Add(this.btBand25M);
            this.Controls.Add(this.btBand31M);
            this.Controls.Add(this.btBand41M);
            this.Controls.Add(this.btBand49M);
            this.Controls.Add(this.btBand90M);
            this.Controls.Add(this.btBand120M);
            this.Controls.Add(this.btBand50);
            this.Controls.Add(this.btBand45);
            this.Controls.Add(this.btBand40);
            this.Controls.Add(this.btBand35);
            this.Controls.Add(this.btBand30);
            this.Controls.Add(this.btBand25);
            this.Controls.Add(this.btBand20);
            this.Controls.Add(this.btBand15);
            this.Controls.Add(this.btBand10);
            this.Controls.Add(this.btBand5);
            this.Controls.Add(this.btBand2_5);
            this.Controls.Add(this.btBandAMB);
            this.Controls.Add(this.pbTitleBar);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BandForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "SDRMAXII Select Band";
            this.Deactivate += new System.EventHandler(this.BandForm_Deactivate);
            this.Activated += new System.EventHandler(this.BandForm_Activated);
            this.Move += new System.EventHandler(this.BandForm_Move);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BandForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.pbTitleBar)).EndInit();
            this.ResumeLayout(false);

		}


		/// <summary>
		/// Stays empty until the first title-bar paint computes it, and every hit test checks
		/// IsEmpty first. A click that comes before any paint therefore cannot close the window.
		/// </summary>
		private Rectangle CloseRect = Rectangle.Empty;
		/// <summary>
		/// Screen offset from the form's top-left corner to the cursor at mouse-down. For example,
		/// with the cursor at x 300 and Left at 250, the offset is 50, so a later cursor x of 400
		/// moves Left to 350.
		/// </summary>
		private int TitleBarMouseDownDx;
		private int TitleBarMouseDownDy;
		/// <summary>
		/// True from a left press outside the close box until mouse-up; while true, mouse moves
		/// drag the window.
		/// </summary>
		private bool TitleBarMouseDown;
		/// <summary>
		/// Tracks the close-box hover state, so the title bar is invalidated only when that state
		/// changes.
		/// </summary>
		private bool TitleBarMouseOverClose;


		public BandForm(FormMain main_form, int x, int y)
		{
            MainForm = main_form;

			InitializeComponent();
            // Making the main form the owner keeps this window above it.
            Owner = MainForm;

            // The position is applied after InitializeComponent, which sets StartPosition to
            // Manual, so these coordinates are used as given.
            this.Left = x;
            this.Top = y;

			DoInit();
		}


		private void BandForm_Activated(object sender, EventArgs e)
		{
			pbTitleBar.BackgroundImage = Properties.Resources.TitleBarFocused;

			Opacity = 1.0;
		}



		private void BandForm_Deactivate(object sender, EventArgs e)
		{
			// Skips the update while the form is being torn down.
			if (Disposing) return;

			pbTitleBar.BackgroundImage = Properties.Resources.TitleBar;

			Opacity = 1.0;
		}



		private void BandForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (Disposing) return;

			if (MainForm != null) MainForm.FormOnClose(this);
		}



		private void BandForm_Move(object sender, EventArgs e)
		{
			if (Disposing) return;

			if (MainForm != null)
            {
                // Each move, including every drag step, records the window's position on the main
                // form.
                MainForm.BandSettingForm_Left = Left;
                MainForm.BandSettingForm_Top = Top;
			}
		}


		private void DoInit()
		{
			if (MainForm == null) return;
		}


        private void button_MouseDown(object sender, MouseEventArgs e)
        {
            if (sender == null) return;
            // This is an exact type match, so a control derived from Button would be ignored.
            if (sender.GetType() != typeof(Button)) return;
            
            Button b = (Button)sender;

            b.BackgroundImage = Properties.Resources.ButtonDown2;
            b.ForeColor = Color.White;

            // Update forces an immediate repaint, so the pressed image appears before the click
            // work runs.
            b.Update();
        }

        private void button_MouseUp(object sender, MouseEventArgs e)
        {
            if (sender == null) return;
            if (sender.GetType() != typeof(Button)) return;

            Button b = (Button)sender;

            b.BackgroundImage = Properties.Resources.ButtonUp1;
            b.ForeColor = Color.White;

            b.Update();
        }

        private void button_Click(object sender, EventArgs e)
        {
			if (sender == null) return;
			if (sender.GetType() != typeof(Button)) return;

			Button b = (Button)sender;

            float f = 0;

            // The text is lowered first, so "160M" matches "160m" and gives 1,900,000 Hz. Any text
            // not listed returns early and leaves the main form untouched.
            switch (b.Text.ToLower())
            {
                default:
                    return;

                case "amb":
                    f = 550000.0f;
                    break;

                case "160m":
                    f = 1900000.0f;
                    break;

                case "120m":
                    f = 2300000.0f;
                    break;

                case "90m":
                    f = 3200000.0f;
                    break;

                case "80m":
                    f = 3650000.0f;
                    break;

                case "60m":
                    f = 5500000.0f;
                    break;

                case "49m":
                    f = 5730000.0f;
                    break;

                case "41m":
                    f = 6890000.0f;
                    break;

                case "40m":
                    f = 7060000.0f;
                    break;

                case "31m":
                    f = 9250000.0f;
                    break;

                case "30m":
                    f = 10000000.0f;
                    break;

                case "25m":
                    f = 11500000.0f;
                    break;

                case "22m":
                    f = 13570000.0f;
                    break;

                case "20m":
                    f = 14180000.0f;
                    break;

                case "19m":
                    f = 15030000.0f;
                    break;

                case "18m":
                    f = 18068000.0f;
                    break;

                case "17m":
                    f = 17480000.0f;
                    break;

                case "16m":
                    f = 18900000.0f;
                    break;

                case "15m":
                    f = 21000000.0f;
                    break;

                case "13m":
                    f = 21450000.0f;
                    break;

                case "12m":
                    f = 24000000.0f;
                    break;

                case "11m":
                    f = 27185000.0f;
                    break;

                case "10m":
                    f = 28000000.0f;
                    break;

                case "6m":
                    f = 50000000.0f;
                    break;

                case "2.5":
                    // The numeric buttons are values in megahertz scaled to hertz; for example,
                    // 2.5 × 1,000,000 gives 2,500,000.
                    f = 2.5f * 1000000.0f;
                    break;

                case "5.0":
                    f = 5.0f * 1000000.0f;
                    break;

                case "10.0":
                    f = 10.0f * 1000000.0f;
                    break;

                case "15.0":
                    f = 15.0f * 1000000.0f;
                    break;

                case "20.0":
                    f = 20.0f * 1000000.0f;
                    break;

                case "25.0":
                    f = 25.0f * 1000000.0f;
                    break;

                case "30.0":
                    f = 30.0f *  1000000.0f;
                    break;

                case "35.0":
                    f = 35.0f * 1000000.0f;
                    break;

                case "40.0":
                    f = 40.0f * 1000000.0f;
                    break;

                case "45.0":
                    f = 45.0f * 1000000.0f;
                    break;

                case "50.0":
                    f = 50.0f * 1000000.0f;
                    break;
            }

			// Auto-scroll stops first, even when the VFO is locked. The centre and VFO are each
			// set only when VFOLock is false, and Math.Round widens the float to double and rounds
			// it to a whole number.
			MainForm.AutoScrollStop();
			if (MainForm.VFOLock == false) MainForm.SpecCenterFreq = Math.Round(f);
			if (MainForm.VFOLock == false) MainForm.RxVFO = f;
        }
        

        private void pbTitleBar_Paint(object sender, PaintEventArgs e)
        {
			if (sender == null) return;
			if (sender.GetType() != typeof(PictureBox)) return;

			PictureBox pb = (PictureBox)sender;

			// These quality settings are put back to Default at the end of the handler.
			e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
			e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

			Font fnt = new Font("Tahoma", 8.0f, FontStyle.Regular);

			//draw the caption
			string strCaption = this.Text;
			SizeF sz = e.Graphics.MeasureString(strCaption, fnt);
			int pos_x = 5;
			// The caption is centred vertically with a one-pixel downward bias. For a
			// 13-pixel-high string in the 16-pixel bar, 1 + (int)1.5 gives y = 2.
			int pos_y = 1 + (int)((pb.Height - sz.Height) / 2);
			// The black copy is drawn one pixel down and right first, and the beige text then
			// lands on top as a drop shadow.
			e.Graphics.DrawString(strCaption, fnt, new SolidBrush(Color.Black), pos_x + 1, pos_y + 1);
			e.Graphics.DrawString(strCaption, fnt, new SolidBrush(Color.Beige), pos_x, pos_y);

			// The close box is recomputed on each paint, so it stays at the right edge when the
			// anchored bar widens. For a 504x16 bar it is X 490, Y 2, 12x12.
			CloseRect.Y = 2;
			CloseRect.Width = pb.Height - (CloseRect.Y * 2);
			CloseRect.Height = CloseRect.Width;
			CloseRect.X = pb.Width - CloseRect.Y - CloseRect.Width;

			// A translucent white fill marks the hover state before the cross is drawn.
			if (TitleBarMouseOverClose) e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(100, 255, 255, 255)), CloseRect);
			e.Graphics.DrawLine(new Pen(Color.Beige, 1.8f), CloseRect.Left + 2, CloseRect.Top + 2, CloseRect.Right - 2, CloseRect.Bottom - 2);
			e.Graphics.DrawLine(new Pen(Color.Beige, 1.8f), CloseRect.Left + 2, CloseRect.Bottom - 2, CloseRect.Right - 2, CloseRect.Top + 2);


			e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.Default;
			e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
        }

        private void pbTitleBar_MouseDown(object sender, MouseEventArgs e)
        {
            BringToFront();

			if (e.Button == MouseButtons.Left)
			{
				// Clearing BandSettingForm_Visible before Close means the main form sees the
				// window as hidden. Close then raises FormClosing, which calls FormOnClose.
				if (!CloseRect.IsEmpty && CloseRect.Contains(e.X, e.Y))
				{
					Cursor = Cursors.Default;

					MainForm.BandSettingForm_Visible = false;

					Close();
					return;
				}

				// Cursor.Position is in screen coordinates, the same space as Left and Top, so the
				// offset stays valid while the form moves.
				TitleBarMouseDownDx = Cursor.Position.X - Left;
				TitleBarMouseDownDy = Cursor.Position.Y - Top;
				TitleBarMouseDown = true;
				Cursor = Cursors.Hand;
			}
		}

        private void pbTitleBar_MouseMove(object sender, MouseEventArgs e)
        {
			if (TitleBarMouseDown)
			{
				// A drag cancels any close-box highlight.
				if (TitleBarMouseOverClose)
				{
					TitleBarMouseOverClose = false;
					pbTitleBar.Invalidate();
				}

				// Setting Left and Top raises Move, which records the new position on the main
				// form.
				Left = Cursor.Position.X - TitleBarMouseDownDx;
				Top = Cursor.Position.Y - TitleBarMouseDownDy;
				return;
			}

			// The close-box hit test uses the picture box's client coordinates from e, the same
			// space CloseRect is computed in.
			if (!CloseRect.IsEmpty && CloseRect.Contains(e.X, e.Y))
			{
				Cursor = Cursors.Hand;
				if (!TitleBarMouseOverClose)
				{
					TitleBarMouseOverClose = true;
					pbTitleBar.Invalidate();
				}
			}
			else
			{
				if (TitleBarMouseOverClose)
				{
					TitleBarMouseOverClose = false;
					pbTitleBar.Invalidate();
				}
				Cursor = Cursors.Default;
			}
        }

        private void pbTitleBar_MouseUp(object sender, MouseEventArgs e)
        {
			// Ends any drag. A release outside the title bar may not arrive here, and the next
			// press resets the flag in that case.
			TitleBarMouseDown = false;
			Cursor = Cursors.Default;
		}

        private void pbTitleBar_MouseLeave(object sender, EventArgs e)
        {
			// Leaving the bar resets the cursor and clears the hover highlight, so it does not
			// stay lit.
			Cursor = Cursors.Default;
			if (TitleBarMouseOverClose)
			{
				TitleBarMouseOverClose = false;
				pbTitleBar.Invalidate();
			}
		}
    }
}
