/*
 * A settings window for the QS1R receiver. It offers ADC PGA and data randomization toggles, the
 * ADC encode clock frequency in MHz, and a displayed frequency offset chosen from presets or a
 * custom value, with frequency and sideband inversion. Click and Enter handlers never change their
 * own controls; they write the toggled or parsed value to the owning FormMain. The public
 * properties store a value and mirror it into the controls, and DoInit fills them from FormMain
 * after the controls exist. The borderless window paints its own title bar, which has drag and
 * close behaviour, and it reports its position and closing to FormMain.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Globalization;
using System.Windows.Forms;

namespace SDRMAXII
{
    public class QS1RForm : System.Windows.Forms.Form
    {


        #region Variable Declarations

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox pbTitleBar;
        private System.Windows.Forms.Panel BaseFrequencyPanel;
        private System.Windows.Forms.RadioButton BaseFreqRadioButton6;
        private System.Windows.Forms.RadioButton BaseFreqRadioButton5;
        private System.Windows.Forms.CheckBox FrequencyInvertCheckBox;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.TextBox BaseFreqTextBox;
        private System.Windows.Forms.RadioButton BaseFreqRadioButton1;
        private System.Windows.Forms.RadioButton BaseFreqRadioButton7;
        private System.Windows.Forms.RadioButton BaseFreqRadioButton2;
        private System.Windows.Forms.RadioButton BaseFreqRadioButton4;
        private System.Windows.Forms.RadioButton BaseFreqRadioButton3;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.TextBox QSR1EncodeClockFreqTextBox;
        private System.Windows.Forms.CheckBox ADCPGAModeCheckBox;
        private System.Windows.Forms.CheckBox ADCRandomModeCheckBox;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.CheckBox SidebandInvertCheckBox;
        private System.Windows.Forms.CheckBox checkBox1;
        /// <summary>
        /// Close box hit area, in title bar picture box coordinates. It stays empty until the first
        /// paint, and the mouse handlers skip hit-testing while it is empty.
        /// </summary>
        private Rectangle CloseRect = Rectangle.Empty;
        /// <summary>
        /// Owning form that receives every changed setting, the window position and the close
        /// notification.
        /// </summary>
        private FormMain MainForm;
        /// <summary>
        /// Screen-space offset from the form's left edge to the cursor at mouse-down. MouseMove
        /// subtracts it so the grabbed point stays under the cursor.
        /// </summary>
        private int TitleBarMouseDownDx;
        private int TitleBarMouseDownDy;
        /// <summary>
        /// True from a left press on the title bar outside the close box until any mouse-up.
        /// </summary>
        private bool TitleBarMouseDown;
        /// <summary>
        /// Whether the cursor is over the close box. Paint draws a highlight from it, so every
        /// change is followed by an Invalidate of the title bar.
        /// </summary>
        private bool TitleBarMouseOverClose;
        private bool _ADCPGAMode = true;
        private bool _ADCRandomMode = true;
        /// <summary>
        /// Stored in Hz (125000000 is 125 MHz) and shown in the text box in MHz.
        /// </summary>
        private double _EncodeClockFrequency = 125000000.00;
        private System.Windows.Forms.ToolTip toolTip1;

        /// <summary>
        /// These public fields are the property backing stores. Writing them directly skips the
        /// setters, so the controls are not updated.
        /// </summary>
        public double _BaseFrequency;
        public bool _FreqInvert;
        public bool _SidebandInvert;

        #endregion

        #region Windows Code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // components owns toolTip1, so disposing it releases the tool tip with the form.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }


        /// <summary>
        /// Every toggle and radio button has AutoCheck false, so a click leaves Checked unchanged
        /// and only runs the Click handler. Only the check boxes get Button_CheckedChanged, and
        /// checkBox1 is disabled with no handler attached.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.BaseFrequencyPanel = new System.Windows.Forms.Panel();
            this.SidebandInvertCheckBox = new System.Windows.Forms.CheckBox();
            this.BaseFreqRadioButton6 = new System.Windows.Forms.RadioButton();
            this.BaseFreqRadioButton5 = new System.Windows.Forms.RadioButton();
            this.FrequencyInvertCheckBox = new System.Windows.Forms.CheckBox();
            this.label51 = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.BaseFreqTextBox = new System.Windows.Forms.TextBox();
            this.BaseFreqRadioButton1 = new System.Windows.Forms.RadioButton();
            this.BaseFreqRadioButton7 = new System.Windows.Forms.RadioButton();
            this.BaseFreqRadioButton2 = new System.Windows.Forms.RadioButton();
            this.BaseFreqRadioButton4 = new System.Windows.Forms.RadioButton();
            this.BaseFreqRadioButton3 = new System.Windows.Forms.RadioButton();
            this.label53 = new System.Windows.Forms.Label();
            this.QSR1EncodeClockFreqTextBox = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.ADCPGAModeCheckBox = new System.Windows.Forms.CheckBox();
            this.ADCRandomModeCheckBox = new System.Windows.Forms.CheckBox();
            this.pbTitleBar = new System.Windows.Forms.PictureBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.BaseFrequencyPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbTitleBar)).BeginInit();
            this.SuspendLayout();
            // 
            // BaseFrequencyPanel
            // 
            this.BaseFrequencyPanel.BackColor = System.Drawing.Color.Transparent;
            this.BaseFrequencyPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BaseFrequencyPanel.Controls.Add(this.SidebandInvertCheckBox);
            this.BaseFrequencyPanel.Controls.Add(this.BaseFreqRadioButton6);
            this.BaseFrequencyPanel.Controls.Add(this.BaseFreqRadioButton5);
            this.BaseFrequencyPanel.Controls.Add(this.FrequencyInvertCheckBox);
            this.BaseFrequencyPanel.Controls.Add(this.label51);
            this.BaseFrequencyPanel.Controls.Add(this.label58);
            this.BaseFrequencyPanel.Controls.Add(this.BaseFreqTextBox);
            this.BaseFrequencyPanel.Controls.Add(this.BaseFreqRadioButton1);
            this.BaseFrequencyPanel.Controls.Add(this.BaseFreqRadioButton7);
            this.BaseFrequencyPanel.Controls.Add(this.BaseFreqRadioButton2);
            this.BaseFrequencyPanel.Controls.Add(this.BaseFreqRadioButton4);
            this.BaseFrequencyPanel.Controls.Add(this.BaseFreqRadioButton3);
            this.BaseFrequencyPanel.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BaseFrequencyPanel.ForeColor = System.Drawing.Color.Red;
            this.BaseFrequencyPanel.Location = new System.Drawing.Point(0, 51);
            this.BaseFrequencyPanel.Margin = new System.Windows.Forms.Padding(0);
            this.BaseFrequencyPanel.Name = "BaseFrequencyPanel";
            this.BaseFrequencyPanel.Size = new System.Drawing.Size(504, 72);
            this.BaseFrequencyPanel.TabIndex = 138;
            // 
            // SidebandInvertCheckBox
            // 
            this.SidebandInvertCheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.SidebandInvertCheckBox.AutoCheck = false;
            this.SidebandInvertCheckBox.BackColor = System.Drawing.Color.Black;
            this.SidebandInvertCheckBox.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.SidebandInvertCheckBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.SidebandInvertCheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SidebandInvertCheckBox.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.SidebandInvertCheckBox.FlatAppearance.BorderSize = 0;
            this.SidebandInvertCheckBox.FlatAppearance.CheckedBackColor = System.Drawing.Color.Black;
            this.SidebandInvertCheckBox.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
            this.SidebandInvertCheckBox.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.SidebandInvertCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.SidebandInvertCheckBox.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SidebandInvertCheckBox.ForeColor = System.Drawing.Color.White;
            this.SidebandInvertCheckBox.Location = new System.Drawing.Point(283, 44);
            this.SidebandInvertCheckBox.Margin = new System.Windows.Forms.Padding(0);
            this.SidebandInvertCheckBox.Name = "SidebandInvertCheckBox";
            this.SidebandInvertCheckBox.Size = new System.Drawing.Size(72, 20);
            this.SidebandInvertCheckBox.TabIndex = 98;
            this.SidebandInvertCheckBox.TabStop = false;
            this.SidebandInvertCheckBox.Text = "SB-INVERT";
            this.SidebandInvertCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.SidebandInvertCheckBox, "Sideband Invert");
            this.SidebandInvertCheckBox.UseVisualStyleBackColor = false;
            this.SidebandInvertCheckBox.Click += new System.EventHandler(this.SidebandInvertCheckBox_Click);
            this.SidebandInvertCheckBox.CheckedChanged += new System.EventHandler(this.Button_CheckedChanged);
            // 
            // BaseFreqRadioButton6
            // 
            this.BaseFreqRadioButton6.AutoCheck = false;
            this.BaseFreqRadioButton6.AutoSize = true;
            this.BaseFreqRadioButton6.BackColor = System.Drawing.Color.Transparent;
            this.BaseFreqRadioButton6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BaseFreqRadioButton6.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BaseFreqRadioButton6.ForeColor = System.Drawing.Color.Khaki;
            this.BaseFreqRadioButton6.Location = new System.Drawing.Point(420, 22);
            this.BaseFreqRadioButton6.Margin = new System.Windows.Forms.Padding(0);
            this.BaseFreqRadioButton6.Name = "BaseFreqRadioButton6";
            this.BaseFreqRadioButton6.Size = new System.Drawing.Size(65, 15);
            this.BaseFreqRadioButton6.TabIndex = 97;
            this.BaseFreqRadioButton6.Text = "312.5MHz";
            this.BaseFreqRadioButton6.UseVisualStyleBackColor = false;
            this.BaseFreqRadioButton6.Click += new System.EventHandler(this.BaseFreqRadioButton_Click);
            // 
            // BaseFreqRadioButton5
            // 
            this.BaseFreqRadioButton5.AutoCheck = false;
            this.BaseFreqRadioButton5.AutoSize = true;
            this.BaseFreqRadioButton5.BackColor = System.Drawing.Color.Transparent;
            this.BaseFreqRadioButton5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BaseFreqRadioButton5.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BaseFreqRadioButton5.ForeColor = System.Drawing.Color.Khaki;
            this.BaseFreqRadioButton5.Location = new System.Drawing.Point(336, 22);
            this.BaseFreqRadioButton5.Margin = new System.Windows.Forms.Padding(0);
            this.BaseFreqRadioButton5.Name = "BaseFreqRadioButton5";
            this.BaseFreqRadioButton5.Size = new System.Drawing.Size(57, 15);
            this.BaseFreqRadioButton5.TabIndex = 96;
            this.BaseFreqRadioButton5.Text = "250MHz";
            this.BaseFreqRadioButton5.UseVisualStyleBackColor = false;
            this.BaseFreqRadioButton5.Click += new System.EventHandler(this.BaseFreqRadioButton_Click);
            // 
            // FrequencyInvertCheckBox
            // 
            this.FrequencyInvertCheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.FrequencyInvertCheckBox.AutoCheck = false;
            this.FrequencyInvertCheckBox.BackColor = System.Drawing.Color.Black;
            this.FrequencyInvertCheckBox.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.FrequencyInvertCheckBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.FrequencyInvertCheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.FrequencyInvertCheckBox.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.FrequencyInvertCheckBox.FlatAppearance.BorderSize = 0;
            this.FrequencyInvertCheckBox.FlatAppearance.CheckedBackColor = System.Drawing.Color.Black;
            this.FrequencyInvertCheckBox.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
            this.FrequencyInvertCheckBox.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.FrequencyInvertCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.FrequencyInvertCheckBox.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FrequencyInvertCheckBox.ForeColor = System.Drawing.Color.White;
            this.FrequencyInvertCheckBox.Location = new System.Drawing.Point(212, 44);
            this.FrequencyInvertCheckBox.Margin = new System.Windows.Forms.Padding(0);
            this.FrequencyInvertCheckBox.Name = "FrequencyInvertCheckBox";
            this.FrequencyInvertCheckBox.Size = new System.Drawing.Size(70, 20);
            this.FrequencyInvertCheckBox.TabIndex = 95;
            this.FrequencyInvertCheckBox.TabStop = false;
            this.FrequencyInvertCheckBox.Text = "F-INVERT";
            this.FrequencyInvertCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.FrequencyInvertCheckBox, "Frequency Invert");
            this.FrequencyInvertCheckBox.UseVisualStyleBackColor = false;
            this.FrequencyInvertCheckBox.Click += new System.EventHandler(this.FrequencyInvertCheckBox_Click);
            this.FrequencyInvertCheckBox.CheckedChanged += new System.EventHandler(this.Button_CheckedChanged);
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.BackColor = System.Drawing.Color.Transparent;
            this.label51.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label51.ForeColor = System.Drawing.Color.Khaki;
            this.label51.Location = new System.Drawing.Point(169, 47);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(24, 11);
            this.label51.TabIndex = 78;
            this.label51.Text = "MHz";
            this.label51.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.BackColor = System.Drawing.Color.Transparent;
            this.label58.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label58.ForeColor = System.Drawing.Color.LightGray;
            this.label58.Location = new System.Drawing.Point(10, 6);
            this.label58.Margin = new System.Windows.Forms.Padding(0);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(122, 11);
            this.label58.TabIndex = 52;
            this.label58.Text = "Displayed Frequency Offset";
            // 
            // BaseFreqTextBox
            // 
            this.BaseFreqTextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(64)))));
            this.BaseFreqTextBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BaseFreqTextBox.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BaseFreqTextBox.ForeColor = System.Drawing.Color.White;
            this.BaseFreqTextBox.Location = new System.Drawing.Point(73, 43);
            this.BaseFreqTextBox.Margin = new System.Windows.Forms.Padding(0);
            this.BaseFreqTextBox.MaxLength = 20;
            this.BaseFreqTextBox.Name = "BaseFreqTextBox";
            this.BaseFreqTextBox.Size = new System.Drawing.Size(95, 18);
            this.BaseFreqTextBox.TabIndex = 77;
            this.BaseFreqTextBox.TabStop = false;
            this.BaseFreqTextBox.WordWrap = false;
            this.BaseFreqTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.BaseFreqTextBox_KeyDown);
            // 
            // BaseFreqRadioButton1
            // 
            this.BaseFreqRadioButton1.AutoCheck = false;
            this.BaseFreqRadioButton1.AutoSize = true;
            this.BaseFreqRadioButton1.BackColor = System.Drawing.Color.Transparent;
            this.BaseFreqRadioButton1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BaseFreqRadioButton1.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BaseFreqRadioButton1.ForeColor = System.Drawing.Color.Khaki;
            this.BaseFreqRadioButton1.Location = new System.Drawing.Point(10, 22);
            this.BaseFreqRadioButton1.Margin = new System.Windows.Forms.Padding(0);
            this.BaseFreqRadioButton1.Name = "BaseFreqRadioButton1";
            this.BaseFreqRadioButton1.Size = new System.Drawing.Size(47, 15);
            this.BaseFreqRadioButton1.TabIndex = 71;
            this.BaseFreqRadioButton1.Text = "0MHz";
            this.BaseFreqRadioButton1.UseVisualStyleBackColor = false;
            this.BaseFreqRadioButton1.Click += new System.EventHandler(this.BaseFreqRadioButton_Click);
            // 
            // BaseFreqRadioButton7
            // 
            this.BaseFreqRadioButton7.AutoCheck = false;
            this.BaseFreqRadioButton7.AutoSize = true;
            this.BaseFreqRadioButton7.BackColor = System.Drawing.Color.Transparent;
            this.BaseFreqRadioButton7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BaseFreqRadioButton7.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BaseFreqRadioButton7.ForeColor = System.Drawing.Color.Khaki;
            this.BaseFreqRadioButton7.Location = new System.Drawing.Point(10, 44);
            this.BaseFreqRadioButton7.Margin = new System.Windows.Forms.Padding(0);
            this.BaseFreqRadioButton7.Name = "BaseFreqRadioButton7";
            this.BaseFreqRadioButton7.Size = new System.Drawing.Size(55, 15);
            this.BaseFreqRadioButton7.TabIndex = 75;
            this.BaseFreqRadioButton7.Text = "Custom";
            this.BaseFreqRadioButton7.UseVisualStyleBackColor = false;
            this.BaseFreqRadioButton7.Click += new System.EventHandler(this.BaseFreqRadioButton_Click);
            // 
            // BaseFreqRadioButton2
            // 
            this.BaseFreqRadioButton2.AutoCheck = false;
            this.BaseFreqRadioButton2.AutoSize = true;
            this.BaseFreqRadioButton2.BackColor = System.Drawing.Color.Transparent;
            this.BaseFreqRadioButton2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BaseFreqRadioButton2.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BaseFreqRadioButton2.ForeColor = System.Drawing.Color.Khaki;
            this.BaseFreqRadioButton2.Location = new System.Drawing.Point(84, 22);
            this.BaseFreqRadioButton2.Margin = new System.Windows.Forms.Padding(0);
            this.BaseFreqRadioButton2.Name = "BaseFreqRadioButton2";
            this.BaseFreqRadioButton2.Size = new System.Drawing.Size(60, 15);
            this.BaseFreqRadioButton2.TabIndex = 72;
            this.BaseFreqRadioButton2.Text = "62.5MHz";
            this.BaseFreqRadioButton2.UseVisualStyleBackColor = false;
            this.BaseFreqRadioButton2.Click += new System.EventHandler(this.BaseFreqRadioButton_Click);
            // 
            // BaseFreqRadioButton4
            // 
            this.BaseFreqRadioButton4.AutoCheck = false;
            this.BaseFreqRadioButton4.AutoSize = true;
            this.BaseFreqRadioButton4.BackColor = System.Drawing.Color.Transparent;
            this.BaseFreqRadioButton4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BaseFreqRadioButton4.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BaseFreqRadioButton4.ForeColor = System.Drawing.Color.Khaki;
            this.BaseFreqRadioButton4.Location = new System.Drawing.Point(252, 22);
            this.BaseFreqRadioButton4.Margin = new System.Windows.Forms.Padding(0);
            this.BaseFreqRadioButton4.Name = "BaseFreqRadioButton4";
            this.BaseFreqRadioButton4.Size = new System.Drawing.Size(65, 15);
            this.BaseFreqRadioButton4.TabIndex = 74;
            this.BaseFreqRadioButton4.Text = "187.5MHz";
            this.BaseFreqRadioButton4.UseVisualStyleBackColor = false;
            this.BaseFreqRadioButton4.Click += new System.EventHandler(this.BaseFreqRadioButton_Click);
            // 
            // BaseFreqRadioButton3
            // 
            this.BaseFreqRadioButton3.AutoCheck = false;
            this.BaseFreqRadioButton3.AutoSize = true;
            this.BaseFreqRadioButton3.BackColor = System.Drawing.Color.Transparent;
            this.BaseFreqRadioButton3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.BaseFreqRadioButton3.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BaseFreqRadioButton3.ForeColor = System.Drawing.Color.Khaki;
            this.BaseFreqRadioButton3.Location = new System.Drawing.Point(171, 22);
            this.BaseFreqRadioButton3.Margin = new System.Windows.Forms.Padding(0);
            this.BaseFreqRadioButton3.Name = "BaseFreqRadioButton3";
            this.BaseFreqRadioButton3.Size = new System.Drawing.Size(57, 15);
            this.BaseFreqRadioButton3.TabIndex = 73;
            this.BaseFreqRadioButton3.Text = "125MHz";
            this.BaseFreqRadioButton3.UseVisualStyleBackColor = false;
            this.BaseFreqRadioButton3.Click += new System.EventHandler(this.BaseFreqRadioButton_Click);
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.BackColor = System.Drawing.Color.Transparent;
            this.label53.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label53.ForeColor = System.Drawing.Color.Khaki;
            this.label53.Location = new System.Drawing.Point(380, 26);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(24, 11);
            this.label53.TabIndex = 136;
            this.label53.Text = "MHz";
            this.label53.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // QSR1EncodeClockFreqTextBox
            // 
            this.QSR1EncodeClockFreqTextBox.BackColor = System.Drawing.Color.Black;
            this.QSR1EncodeClockFreqTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.QSR1EncodeClockFreqTextBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.QSR1EncodeClockFreqTextBox.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.QSR1EncodeClockFreqTextBox.ForeColor = System.Drawing.Color.White;
            this.QSR1EncodeClockFreqTextBox.Location = new System.Drawing.Point(271, 26);
            this.QSR1EncodeClockFreqTextBox.Margin = new System.Windows.Forms.Padding(0);
            this.QSR1EncodeClockFreqTextBox.MaxLength = 20;
            this.QSR1EncodeClockFreqTextBox.Name = "QSR1EncodeClockFreqTextBox";
            this.QSR1EncodeClockFreqTextBox.Size = new System.Drawing.Size(106, 11);
            this.QSR1EncodeClockFreqTextBox.TabIndex = 135;
            this.QSR1EncodeClockFreqTextBox.TabStop = false;
            this.QSR1EncodeClockFreqTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.QSR1EncodeClockFreqTextBox, "Type in the exact frequency of the\r\nQS1R\'s Encode Clock Frequency");
            this.QSR1EncodeClockFreqTextBox.WordWrap = false;
            this.QSR1EncodeClockFreqTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.QSR1EncodeClockFreqTextBox_KeyDown);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.ForeColor = System.Drawing.Color.LightGray;
            this.label15.Location = new System.Drawing.Point(8, 26);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(59, 11);
            this.label15.TabIndex = 132;
            this.label15.Text = "ADC Control";
            // 
            // ADCPGAModeCheckBox
            // 
            this.ADCPGAModeCheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.ADCPGAModeCheckBox.AutoCheck = false;
            this.ADCPGAModeCheckBox.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.ADCPGAModeCheckBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ADCPGAModeCheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ADCPGAModeCheckBox.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.ADCPGAModeCheckBox.FlatAppearance.BorderSize = 0;
            this.ADCPGAModeCheckBox.FlatAppearance.CheckedBackColor = System.Drawing.Color.Black;
            this.ADCPGAModeCheckBox.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
            this.ADCPGAModeCheckBox.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.ADCPGAModeCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ADCPGAModeCheckBox.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ADCPGAModeCheckBox.ForeColor = System.Drawing.Color.White;
            this.ADCPGAModeCheckBox.Location = new System.Drawing.Point(74, 21);
            this.ADCPGAModeCheckBox.Margin = new System.Windows.Forms.Padding(0);
            this.ADCPGAModeCheckBox.Name = "ADCPGAModeCheckBox";
            this.ADCPGAModeCheckBox.Size = new System.Drawing.Size(45, 20);
            this.ADCPGAModeCheckBox.TabIndex = 124;
            this.ADCPGAModeCheckBox.TabStop = false;
            this.ADCPGAModeCheckBox.Text = "PGA";
            this.ADCPGAModeCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.ADCPGAModeCheckBox, "ADC's internal amplifier");
            this.ADCPGAModeCheckBox.UseVisualStyleBackColor = false;
            this.ADCPGAModeCheckBox.Click += new System.EventHandler(this.ADCPGAModeCheckBox_Click);
            this.ADCPGAModeCheckBox.CheckedChanged += new System.EventHandler(this.Button_CheckedChanged);
            // 
            // ADCRandomModeCheckBox
            // 
            this.ADCRandomModeCheckBox.Appearance = System.Windows.Forms.Appearance.Button;
            this.ADCRandomModeCheckBox.AutoCheck = false;
            this.ADCRandomModeCheckBox.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.ADCRandomModeCheckBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ADCRandomModeCheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ADCRandomModeCheckBox.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.ADCRandomModeCheckBox.FlatAppearance.BorderSize = 0;
            this.ADCRandomModeCheckBox.FlatAppearance.CheckedBackColor = System.Drawing.Color.Black;
            this.ADCRandomModeCheckBox.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
            this.ADCRandomModeCheckBox.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.ADCRandomModeCheckBox.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ADCRandomModeCheckBox.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ADCRandomModeCheckBox.ForeColor = System.Drawing.Color.White;
            this.ADCRandomModeCheckBox.Location = new System.Drawing.Point(120, 21);
            this.ADCRandomModeCheckBox.Margin = new System.Windows.Forms.Padding(0);
            this.ADCRandomModeCheckBox.Name = "ADCRandomModeCheckBox";
            this.ADCRandomModeCheckBox.Size = new System.Drawing.Size(45, 20);
            this.ADCRandomModeCheckBox.TabIndex = 126;
            this.ADCRandomModeCheckBox.TabStop = false;
            this.ADCRandomModeCheckBox.Text = "RAND";
            this.ADCRandomModeCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.ADCRandomModeCheckBox, "Randomizes the ADC data lines so as to spread any\r\npossible noise generated by them across the entire\r\nband - so as not to be noticable");
            this.ADCRandomModeCheckBox.UseVisualStyleBackColor = false;
            this.ADCRandomModeCheckBox.Click += new System.EventHandler(this.ADCRandomModeCheckBox_Click);
            this.ADCRandomModeCheckBox.CheckedChanged += new System.EventHandler(this.Button_CheckedChanged);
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
            // checkBox1
            // 
            this.checkBox1.Appearance = System.Windows.Forms.Appearance.Button;
            this.checkBox1.AutoCheck = false;
            this.checkBox1.BackColor = System.Drawing.Color.Black;
            this.checkBox1.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
            this.checkBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.checkBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.checkBox1.Enabled = false;
            this.checkBox1.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.checkBox1.FlatAppearance.BorderSize = 0;
            this.checkBox1.FlatAppearance.CheckedBackColor = System.Drawing.Color.Black;
            this.checkBox1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Black;
            this.checkBox1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.checkBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkBox1.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBox1.ForeColor = System.Drawing.Color.White;
            this.checkBox1.Location = new System.Drawing.Point(411, 21);
            this.checkBox1.Margin = new System.Windows.Forms.Padding(0);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(81, 20);
            this.checkBox1.TabIndex = 147;
            this.checkBox1.TabStop = false;
            this.checkBox1.Text = "CALIBRATE";
            this.checkBox1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.checkBox1, "ZERO BEAT onto a known carrier, enter it\'s\r\nexact frequency into the box, then pre" +
                    "ss the\r\n\'CALIBRATE\' button.");
            this.checkBox1.UseVisualStyleBackColor = false;
            // 
            // toolTip1
            // 
            this.toolTip1.ShowAlways = true;
            this.toolTip1.UseAnimation = false;
            this.toolTip1.UseFading = false;
            // 
            // QS1RForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.Black;
            this.BackgroundImage = global::SDRMAXII.Properties.Resources.QS1RBackground;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(504, 124);
            this.ControlBox = false;
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.BaseFrequencyPanel);
            this.Controls.Add(this.label53);
            this.Controls.Add(this.QSR1EncodeClockFreqTextBox);
            this.Controls.Add(this.ADCPGAModeCheckBox);
            this.Controls.Add(this.ADCRandomModeCheckBox);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.pbTitleBar);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "QS1RForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Deactivate += new System.EventHandler(this.QS1RForm_Deactivate);
            this.Activated += new System.EventHandler(this.QS1RForm_Activated);
            this.Move += new System.EventHandler(this.QS1RForm_Move);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.QS1RForm_FormClosing);
            this.BaseFrequencyPanel.ResumeLayout(false);
            this.BaseFrequencyPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbTitleBar)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region Constructor

        public QS1RForm(FormMain main_form, int x, int y)	//ctor
        {
            // Required for Windows Form Designer support
            //
            this.MainForm = main_form;

            // The controls must exist before DoInit, because each property setter writes into a
            // control.
            InitializeComponent();

            // As an owned form it stays above the main form. Left and Top take effect because
            // StartPosition is Manual.
            this.Owner = main_form;
            this.Left = x;
            this.Top = y;
            this.DoInit();
        }
        #endregion

        #region Events


        private void QS1RForm_Activated(object sender, System.EventArgs e)
        {
            // Shows the focused title bar image while the window is active; Deactivate restores
            // the normal one.
            this.pbTitleBar.BackgroundImage = global::SDRMAXII.Properties.Resources.TitleBarFocused;
            this.Opacity = (1.00);
        }

        private void QS1RForm_Deactivate(object sender, System.EventArgs e)
        {
            // Returns early once disposal has begun so nothing on the form is touched.
            if (this.Disposing) return;

            this.pbTitleBar.BackgroundImage = global::SDRMAXII.Properties.Resources.TitleBar;

            this.Opacity = (1.00);
        }

        private void QS1RForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            if (this.Disposing) return;

            // Notify the main form that we're closing.
            if (MainForm != null) MainForm.FormOnClose(this);
        }

        private void QS1RForm_Move(object sender, System.EventArgs e)
        {
            // Runs on every position change, including each step of a title bar drag, so FormMain
            // always holds the latest coordinates.
            if (this.Disposing) return;

            // Notify the main form that the form has moved.
            // This helps save the location of the form.
            if (MainForm != null)
            {
                MainForm.QS1RSettingsForm_Left = this.Left;
                MainForm.QS1RSettingsForm_Top = this.Top;
            }
        }


        private void DoInit()
        {
            // With no main form, the fields keep their initial values and the controls stay as the
            // designer left them.
            if (MainForm == null) return;

            // Goes through this form's setters rather than the fields so each control reflects the
            // main form's current state.
            this.ADCPGAMode = MainForm.ADCPGAMode;
            this.ADCRandomMode = MainForm.ADCRandomMode;
            this.EncodeClockFrequency = MainForm.EncodeClockFrequency;
            this.BaseFrequency = MainForm.BaseFrequency;
            this.FreqInvert = MainForm.FreqInvert;
            this.SidebandInvert = MainForm.SidebandInvert;
        }
        #endregion

        #region Functions


        private void Button_CheckedChanged(object sender, System.EventArgs e)
        {
            // Matches the exact type, so a subclass of CheckBox or RadioButton is left untouched.
            if (sender == null) return;

            // Swap the button's background image when it is checked so
            // that it is clearly depressed relative to other buttons.
            if (sender.GetType() == typeof(System.Windows.Forms.CheckBox))
            {
                System.Windows.Forms.CheckBox cb = (System.Windows.Forms.CheckBox)(sender);
                if (cb.Checked == false)
                {
                    cb.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
                    cb.ForeColor = System.Drawing.Color.White;
                }
                else
                {
                    cb.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonDown2;
                    cb.ForeColor = System.Drawing.Color.White;
                }
                // Update repaints immediately instead of waiting for the next paint cycle.
                cb.Update();
            }
            else if (sender.GetType() == typeof(System.Windows.Forms.RadioButton))
            {
                System.Windows.Forms.RadioButton rb = (System.Windows.Forms.RadioButton)(sender);
                if (rb.Checked == false)
                {
                    rb.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonUp1;
                    rb.ForeColor = System.Drawing.Color.White;
                }
                else
                {
                    rb.BackgroundImage = global::SDRMAXII.Properties.Resources.ButtonDown2;
                    rb.ForeColor = System.Drawing.Color.White;
                }
                rb.Update();
            }
        }


        /// <summary>
        /// The button's Checked state is not changed here; it follows the ADCPGAMode property when
        /// that property is set.
        /// </summary>
        private void ADCPGAModeCheckBox_Click(object sender, System.EventArgs e)
        {
            // Toggle ON/OFF the ADC's internal PGA.
            MainForm.ADCPGAMode = !(MainForm.ADCPGAMode);
        }

        private void ADCRandomModeCheckBox_Click(object sender, System.EventArgs e)
        {
            // Toggle ON/OFF data-bit randomization amongst ADC's output data bits.
            MainForm.ADCRandomMode = !(MainForm.ADCRandomMode);
        }

        /// <summary>
        /// Enter only. The text is read as MHz in the current culture, for example "125.001"
        /// becomes 125001000 Hz. Text that does not convert is dropped by the catch, leaving the
        /// previous frequency on the main form.
        /// </summary>
        private void QSR1EncodeClockFreqTextBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // We only want to change the QS1R's Encode Clock frequency whenever 
            // someone presses <Enter> within the text box.
            if (e.KeyCode != System.Windows.Forms.Keys.Enter) return;

            if (QSR1EncodeClockFreqTextBox.Text.Trim() != "")
            {
                try
                {
                    // Convert from MHz to Hz
                    MainForm.EncodeClockFrequency = System.Convert.ToDouble(QSR1EncodeClockFreqTextBox.Text,
						System.Globalization.NumberFormatInfo.CurrentInfo) * 1.0E+06;
                }
                catch (System.Exception) {}
            }
            // Set even when the text was empty or failed to convert.
            e.Handled = true;
        }

        /// <summary>
        /// Each preset writes its frequency in Hz and an inversion flag to the main form. 62.5,
        /// 187.5 and 312.5 MHz set FreqInvert true, while 0, 125 and 250 MHz set it false. The
        /// radio buttons' own check marks are not touched here.
        /// </summary>
        private void BaseFreqRadioButton_Click(object sender, System.EventArgs e)
        {
            if (sender == null) return;
            if (sender.GetType() != typeof(System.Windows.Forms.RadioButton)) return;
            System.Windows.Forms.RadioButton rb = (System.Windows.Forms.RadioButton)(sender);

            if (rb == this.BaseFreqRadioButton1)
            {
                MainForm.BaseFrequency = 0.0;
                MainForm.FreqInvert = false;
            }
            else if (rb == this.BaseFreqRadioButton2)
            {
                MainForm.BaseFrequency = 62.5E+06;
                MainForm.FreqInvert = true;
            }
            else if (rb == this.BaseFreqRadioButton3)
            {
                MainForm.BaseFrequency = 125.0E+06;
                MainForm.FreqInvert = false;
            }
            else if (rb == this.BaseFreqRadioButton4)
            {
                MainForm.BaseFrequency = 187.5E+06;
                MainForm.FreqInvert = true;
            }
            else if (rb == this.BaseFreqRadioButton5)
            {
                MainForm.BaseFrequency = 250.0E+06;
                MainForm.FreqInvert = false;
            }
            else if (rb == this.BaseFreqRadioButton6)
            {
                MainForm.BaseFrequency = 312.5E+06;
                MainForm.FreqInvert = true;
            }
            else if (rb == this.BaseFreqRadioButton7)
            {
                // Custom base frequency...
                MainForm.FreqInvert = false;
                // An empty custom box is treated as "0", which gives a base frequency of 0 Hz.
                if (this.BaseFreqTextBox.Text.Trim() == "")
                    this.BaseFreqTextBox.Text = "0";
                // If the text does not convert, BaseFrequency keeps its old value but FreqInvert
                // has already been cleared.
                try
                {
                    // Convert from MHz to Hz
                    MainForm.BaseFrequency = System.Convert.ToDouble(this.BaseFreqTextBox.Text,
						System.Globalization.NumberFormatInfo.CurrentInfo) * 1.0E+06;
                }
                catch (System.Exception) {}
            }
        }

        private void BaseFreqTextBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Writes every key code pressed in the box to the console.
            System.Console.WriteLine(e.KeyCode.ToString());
            if (e.KeyCode == System.Windows.Forms.Keys.Enter)
            {
                // Pressing Enter forces Custom on directly without going through MainForm, and
                // FreqInvert is left as it is. The text is then parsed with the current culture's
                // formatting, the same one used to display the value in the box.
                if (!this.BaseFreqRadioButton7.Checked)
                    this.BaseFreqRadioButton7.Checked = true;
                // After the lines above Custom is always checked, so only the empty-text test can
                // skip the update.
                if (this.BaseFreqRadioButton7.Checked && this.BaseFreqTextBox.Text.Trim() != "")
                {
                    try
                    {
                        // Convert from MHz to Hz
                        MainForm.BaseFrequency = System.Convert.ToDouble(this.BaseFreqTextBox.Text,
							System.Globalization.NumberFormatInfo.CurrentInfo) * 1.0E+06;
                    }
                    catch (System.Exception) {}
                }
                // Only Enter is marked handled; other keys edit the box normally.
                e.Handled = true;
            }
        }

        private void FrequencyInvertCheckBox_Click(object sender, System.EventArgs e)
        {
            // Like the other toggles, this flips the main form's value, and the button follows
            // FreqInvert when that property is set.
            MainForm.FreqInvert = !(MainForm.FreqInvert);
        }

        private void SidebandInvertCheckBox_Click(object sender, System.EventArgs e)
        {
            MainForm.SidebandInvert = !(MainForm.SidebandInvert);
        }


        /// <summary>
        /// Setting Checked raises CheckedChanged only when the value actually changes, and that
        /// event swaps the button image in Button_CheckedChanged.
        /// </summary>
        public bool ADCPGAMode
        {
            set
            {
                this._ADCPGAMode = value;
                this.ADCPGAModeCheckBox.Checked = this._ADCPGAMode;
            }
            get
            {
                return(this._ADCPGAMode);
            }
        }

        public bool ADCRandomMode
        {
            set
            {
                this._ADCRandomMode = value;
                this.ADCRandomModeCheckBox.Checked = this._ADCRandomMode;
            }
            get
            {
                return(this._ADCRandomMode);
            }
        }

        public double EncodeClockFrequency
        {
            set
            {
                this._EncodeClockFrequency = value;

                // Displays MHz with the same current-culture formatting the key handler parses
                // with, for example 125000000 shown as "125".
                this.QSR1EncodeClockFreqTextBox.Text = (
                    this._EncodeClockFrequency / 1.0E+06).ToString(
                    System.Globalization.NumberFormatInfo.CurrentInfo);	// MHz
            }
            get
            {
                return(this._EncodeClockFrequency);
            }
        }

        public double BaseFrequency
        {
            set
            {
                _BaseFrequency = value;

                // The comparisons use exact double equality. Each button is set explicitly because
                // AutoCheck is false, so checking one never clears the others. Typing "62.5" as a
                // custom value yields exactly 62.5E+06 and selects the 62.5MHz preset rather than
                // Custom.
                this.BaseFreqRadioButton1.Checked = (this._BaseFrequency == 0.0);
                this.BaseFreqRadioButton2.Checked = (this._BaseFrequency == 62.5E+06);
                this.BaseFreqRadioButton3.Checked = (this._BaseFrequency == 125.0E+06);
                this.BaseFreqRadioButton4.Checked = (this._BaseFrequency == 187.5E+06);
                this.BaseFreqRadioButton5.Checked = (this._BaseFrequency == 250.0E+06);
                this.BaseFreqRadioButton6.Checked = (this._BaseFrequency == 312.5E+06);
                // A value that matches no preset, for example 100E+06, writes "100" into the box
                // and checks Custom. For a preset, the box keeps its old text.
                if (!this.BaseFreqRadioButton1.Checked &&
                    !this.BaseFreqRadioButton2.Checked &&
                    !this.BaseFreqRadioButton3.Checked &&
                    !this.BaseFreqRadioButton4.Checked &&
                    !this.BaseFreqRadioButton5.Checked &&
                    !this.BaseFreqRadioButton6.Checked)	// Custom
                {
                    this.BaseFreqTextBox.Text = (
                        this._BaseFrequency / 1.0E+06).ToString(
                        System.Globalization.NumberFormatInfo.CurrentInfo);	// In MHz
                    this.BaseFreqRadioButton7.Checked = true;
                }
                else
                    this.BaseFreqRadioButton7.Checked = false;
            }
            get
            {
                return(this._BaseFrequency);
            }
        }

        public bool FreqInvert
        {
            set
            {
                this._FreqInvert = value;
                this.FrequencyInvertCheckBox.Checked = this._FreqInvert;
            }
            get
            {
                return(this._FreqInvert);
            }
        }

        public bool SidebandInvert
        {
            set
            {
                this._SidebandInvert = value;
                this.SidebandInvertCheckBox.Checked = this._SidebandInvert;
            }
            get
            {
                return(this._SidebandInvert);
            }
        }

        #region Custom Title Bar Implementation

        private void pbTitleBar_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            if (sender == null) return;
            if (sender.GetType() != typeof(System.Windows.Forms.PictureBox)) return;
            System.Windows.Forms.PictureBox pb = (System.Windows.Forms.PictureBox)(sender);

            // Smoothing is raised for the title text and the close glyph and reset to default at
            // the end.
            e.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;

            Font font = new Font("Tahoma", 8.0F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            string title_str = this.Text;
            // An empty form caption falls back to the application's product name followed by "
            // QS1R Settings".
            if (title_str == "") title_str = System.Windows.Forms.Application.ProductName
                    + " QS1R Settings";
            SizeF size = e.Graphics.MeasureString(title_str, font);
            int x = 5;
            // Centres the text vertically with a one pixel nudge. For a 16-pixel bar and 13-pixel
            // text height, (16 - 13) / 2 = 1.5 truncates to 1, and y = 2.
            int y = (int)((pb.Height - size.Height) / 2.0f) + 1;

            // Draw a shadowed text effect
            e.Graphics.DrawString(title_str,
                font,
                new SolidBrush(Color.Black),
                x + 1, y + 1);
            // Black is drawn one pixel down and right first, then beige on top, to give a shadow.
            e.Graphics.DrawString(title_str,
                font,
                new SolidBrush(Color.Beige),
                x, y);

            // The close box is recomputed on every paint, so it follows the anchored bar's width.
            // At the designer size it is 12 by 12 at X = 504 - 2 - 12 = 490, Y = 2.
            this.CloseRect.Y = 2;
            this.CloseRect.Width = pb.Height - (this.CloseRect.Y * 2);
            this.CloseRect.Height = this.CloseRect.Width;
            this.CloseRect.X = pb.Width - this.CloseRect.Y - this.CloseRect.Width;

            if (this.TitleBarMouseOverClose) e.Graphics.FillRectangle(new SolidBrush(
                    Color.FromArgb(100, 255, 255, 255)), CloseRect);

            // Draws the two diagonals of an X, inset two pixels inside the close box.
            e.Graphics.DrawLine(new Pen(Color.Beige, 1.8f),
                this.CloseRect.Left + 2, this.CloseRect.Top + 2, this.CloseRect.Right - 2, this.CloseRect.Bottom - 2);
            e.Graphics.DrawLine(new Pen(Color.Beige, 1.8f),
                this.CloseRect.Left + 2, this.CloseRect.Bottom - 2, this.CloseRect.Right - 2, this.CloseRect.Top + 2);

            e.Graphics.InterpolationMode = InterpolationMode.Default;
            e.Graphics.SmoothingMode = SmoothingMode.Default;
        }

        private void pbTitleBar_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Any mouse button raises the window, but only the left button goes on to close or
            // drag.
            this.BringToFront();

            if (e.Button != System.Windows.Forms.MouseButtons.Left) return;

            // Close button mouse down
            if (this.CloseRect.IsEmpty == false)
            if (this.CloseRect.Contains(e.X, e.Y))
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                // Clears the main form's visibility flag before Close, which then raises
                // FormClosing and its FormOnClose notification.
                MainForm.QS1RSettingsForm_Visible = false;
                this.Close();
                return;
            }

            // Allow the form to be dragged around by the mouse
            this.TitleBarMouseDownDx = System.Windows.Forms.Cursor.Position.X - this.Left;
            // Uses screen coordinates from Cursor.Position so the offset stays valid while the
            // form moves under the cursor. For example, Left 100 and cursor X 130 give Dx 30, and
            // moving the cursor to 200 puts Left at 170.
            this.TitleBarMouseDownDy = System.Windows.Forms.Cursor.Position.Y - this.Top;
            this.TitleBarMouseDown = true;
            this.Cursor = System.Windows.Forms.Cursors.Hand;
        }

        private void pbTitleBar_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (this.TitleBarMouseDown)	// Form is being dragged around...
            {
                // Drops any close box highlight while dragging.
                if (this.TitleBarMouseOverClose)
                {
                    this.TitleBarMouseOverClose = false;
                    this.pbTitleBar.Invalidate();
                }

                this.Left = System.Windows.Forms.Cursor.Position.X - this.TitleBarMouseDownDx;
                this.Top = System.Windows.Forms.Cursor.Position.Y - this.TitleBarMouseDownDy;
            }
            else	// Cursor is waving around...
            {
                // Close button mouseovers...
                if (this.CloseRect.IsEmpty == false)
                if (this.CloseRect.Contains(e.X, e.Y))
                {
                    this.Cursor = System.Windows.Forms.Cursors.Hand;
                    // Invalidates only when the hover state flips, not on every move over the box.
                    if (!this.TitleBarMouseOverClose)
                    {
                        this.TitleBarMouseOverClose = true;
                        this.pbTitleBar.Invalidate();
                    }
                    return;
                }

                if (this.TitleBarMouseOverClose)
                {
                    this.TitleBarMouseOverClose = false;
                    this.pbTitleBar.Invalidate();
                }
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        private void pbTitleBar_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Any button release ends a drag.
            this.TitleBarMouseDown = false;
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        private void pbTitleBar_MouseLeave(object sender, System.EventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.Default;
            // Leaving the bar clears the highlight, since no further MouseMove arrives to do it.
            if (this.TitleBarMouseOverClose)
            {
                this.TitleBarMouseOverClose = false;
                this.pbTitleBar.Invalidate();
            }
        }

        #endregion

        #endregion
    }
}
