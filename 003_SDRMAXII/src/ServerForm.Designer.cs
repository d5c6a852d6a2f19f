using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace SDRMAXII
{
    public partial class ServerForm : Form
    {
        private FormMain MainForm;

        private int TitleBarMouseDownDx = 0;
        private int TitleBarMouseDownDy = 0;
        private bool TitleBarMouseDown = false;
        private Rectangle CloseRect = Rectangle.Empty;
        private bool TitleBarMouseOverClose = false;

        private ToolStripMenuItem ContextMenuToolStripMenuItem;
        private Color ContextMenuToolStripMenuItemFontColour = Color.Empty;

        private bool _StartLocalServerOnRun = false;
        private bool _CloseServerOnExit = false;

        private int _ServerControlPort = 55667;
        private int _ServerMeterPort;
        private int _ServerSpecPort;
        private int _ServerAudioPort;

        public ServerForm(FormMain main_form, int x, int y)
        {
            MainForm = main_form;
            InitializeComponent();

            Owner = main_form;

            Left = x;
            Top = y;

            DoInit();
        }

        private void ServerForm_Activated(object sender, EventArgs e)
        {
            pbTitleBar.BackgroundImage = Properties.Resources.TitleBarFocused;
            Opacity = 1.0;
        }

        private void ServerForm_Deactivate(object sender, EventArgs e)
        {
            if (Disposing)
                return;

            pbTitleBar.BackgroundImage = Properties.Resources.TitleBar;
            Opacity = 1.0;
        }

        private void ServerForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (Disposing)
                return;

            if (MainForm != null)
                MainForm.FormOnClose(this);
        }

        private void ServerForm_Move(object sender, EventArgs e)
        {
            if (Disposing)
                return;

            if (MainForm != null)
            {
                MainForm.ServerForm_Left = Left;
                MainForm.ServerForm_Top = Top;
            }
        }

        private void DoInit()
        {
            TotalDataRateLabel.Text = "";
            MeterDataRateLabel.Text = "";
            SpectrumDataRateLabel.Text = "";
            AudioDataRateLabel.Text = "";
            LocalIPAddressTextBox.Text = "";
            ServerIPAddressTextBox.Text = "";
            ServerControlPortLabel.Text = "";
            ServerMeterPortLabel.Text = "";
            ServerSpecPortLabel.Text = "";
            ServerAudioPortLabel.Text = "";
            ServerVersionLabel.Text = "";
            ServerOSVersionLabel.Text = "";
            FirmwareFilenameLabel.Text = "";
            FPGAFilenameLabel.Text = "";

            if (MainForm == null)
                return;

            ToolStripMenuItem new_item = null;

            contextMenuStripLocalIPList.Items.Clear();
            new_item = new ToolStripMenuItem("&Cancel");
            new_item.Tag = -1;
            new_item.ForeColor = Color.White;
            new_item.Font = new Font(contextMenuStripLocalIPList.Font.Name, contextMenuStripLocalIPList.Font.Size);
            new_item.MouseEnter += new EventHandler(ToolStripMenuItem_MouseEnter);
            new_item.MouseLeave += new EventHandler(ToolStripMenuItem_MouseLeave);
            contextMenuStripLocalIPList.Items.Add(new_item);

            contextMenuStripLocalIPList.Items.Add("-");
            for (int i = 0; i < MainForm.Local_IP_List.Count; i++)
            {
                new_item = new ToolStripMenuItem(MainForm.Local_IP_List[i] as string);
                new_item.Tag = i;
                new_item.ForeColor = Color.BlanchedAlmond;
                new_item.Font = new Font(contextMenuStripLocalIPList.Font.Name, contextMenuStripLocalIPList.Font.Size);
                new_item.MouseEnter += new EventHandler(ToolStripMenuItem_MouseEnter);
                new_item.MouseLeave += new EventHandler(ToolStripMenuItem_MouseLeave);
                contextMenuStripLocalIPList.Items.Add(new_item);
            }

            contextMenuStripLocalIPList.Items.Add("-");

            new_item = new ToolStripMenuItem("&Copy");
            new_item.Tag = -2;
            new_item.ForeColor = Color.White;
            new_item.Font = new Font(contextMenuStripLocalIPList.Font.Name, contextMenuStripLocalIPList.Font.Size);
            new_item.MouseEnter += new EventHandler(ToolStripMenuItem_MouseEnter);
            new_item.MouseLeave += new EventHandler(ToolStripMenuItem_MouseLeave);
            contextMenuStripLocalIPList.Items.Add(new_item);

            new_item = new ToolStripMenuItem("&Paste");
            new_item.Tag = -3;
            new_item.ForeColor = Color.White;
            new_item.Font = new Font(contextMenuStripLocalIPList.Font.Name, contextMenuStripLocalIPList.Font.Size);
            new_item.MouseEnter += new EventHandler(ToolStripMenuItem_MouseEnter);
            new_item.MouseLeave += new EventHandler(ToolStripMenuItem_MouseLeave);
            contextMenuStripLocalIPList.Items.Add(new_item);
            
            LocalIPAddress = MainForm.LocalIPAddress;
            ServerIPAddress = MainForm.ServerIPAddress;
            StartLocalServerOnRun = MainForm.StartLocalServerOnRun;
            CloseServerOnExit = MainForm.CloseServerOnExit;
            ServerControlPort = MainForm.ServerControlPort;
            ServerMeterPort = MainForm.ServerMeterPort;
            ServerSpecPort = MainForm.ServerSpecPort;
            ServerAudioPort = MainForm.ServerAudioPort;
            ServerVersion = MainForm.ServerVersion;
            ServerOSVersion = MainForm.ServerOSVersion;
            FirmwareFilename = MainForm.FirmwareFilename;
            FPGAFilename = MainForm.FPGAFilename;
        }

        private void button_MouseDown(object sender, MouseEventArgs e)
        {
            if (sender == null)
                return;

            if (sender.GetType() != typeof(Button))
                return;

            Button button = (Button)sender;

            button.BackgroundImage = Properties.Resources.ButtonDown2;
            button.ForeColor = Color.White;

            button.Update();
        }

        private void button_MouseUp(object sender, MouseEventArgs e)
        {
            if (sender == null)
                return;

            if (sender.GetType() != typeof(Button))
                return;

            Button button = (Button)sender;

            button.BackgroundImage = Properties.Resources.ButtonUp1;
            button.ForeColor = Color.White;

            button.Update();
        }

        private void CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (sender == null)
                return;

            if (sender.GetType() != typeof(CheckBox))
                return;

            CheckBox check_box = (CheckBox)sender;

            if (check_box.Checked == false)
            {
                check_box.BackgroundImage = Properties.Resources.ButtonUp1;
                check_box.ForeColor = Color.White;
            }
            else
            {
                check_box.BackgroundImage = Properties.Resources.ButtonDown2;
                check_box.ForeColor = Color.White;
            }

            check_box.Update();
        }

        private void ToolStripMenuItem_MouseEnter(object sender, EventArgs e)
        {
            if (sender == null)
                return;

            if (sender.GetType() != typeof(ToolStripMenuItem))
                return;

            ToolStripMenuItem item = (ToolStripMenuItem)sender;

            ContextMenuToolStripMenuItem = item;
            ContextMenuToolStripMenuItemFontColour = item.ForeColor;

            item.ForeColor = Color.Black;
        }

        private void ToolStripMenuItem_MouseLeave(object sender, EventArgs e)
        {
            if (sender == null)
                return;

            if (sender.GetType() != typeof(ToolStripMenuItem))
                return;

            ToolStripMenuItem item = (ToolStripMenuItem)sender;

            if (ContextMenuToolStripMenuItem == null)
                return;

            item.ForeColor = ContextMenuToolStripMenuItemFontColour;

            ContextMenuToolStripMenuItem = null;
            ContextMenuToolStripMenuItemFontColour = Color.Empty;
        }

        private void ContextMenuStrip_Closing(object sender, ToolStripDropDownClosingEventArgs e)
        {
            if (sender == null)
                return;

            if (sender.GetType() != typeof(ContextMenuStrip))
                return;

            ContextMenuStrip context_menu_strip = (ContextMenuStrip)sender;

            if (ContextMenuToolStripMenuItem == null)
                return;

            ContextMenuToolStripMenuItem.ForeColor = ContextMenuToolStripMenuItemFontColour;
            ContextMenuToolStripMenuItem = null;
            ContextMenuToolStripMenuItemFontColour = Color.Empty;
        }

        private void ReInitServerButton_Click(object sender, EventArgs e)
        {
            if (MainForm.Connected)
                MainForm.SendReInit();

            MainForm.ReceiverIndex = MainForm.ReceiverIndex;
        }

        private void CloseServerOnExitCheckBox_Click(object sender, EventArgs e)
        {
            MainForm.CloseServerOnExit = !MainForm.CloseServerOnExit;
        }

        private void StartLocalServerOnRunCheckBox_Click(object sender, EventArgs e)
        {
            MainForm.StartLocalServerOnRun = !MainForm.StartLocalServerOnRun;
        }

        private void ServerIPAddressTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Return:
                    MainForm.ServerIPAddress = ServerIPAddressTextBox.Text.Trim();
                    MainForm.ReceiverIndex = MainForm.ReceiverIndex;
                    e.Handled = true;
                    break;
            }
        }

        private void LocalIPAddressTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Return:
                    MainForm.LocalIPAddress = LocalIPAddressTextBox.Text.Trim();
                    e.Handled = true;
                    break;
            }
        }

        private void contextMenuStripLocalIPList_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (!(e.ClickedItem.Tag is int)) return;
            int index = (int)e.ClickedItem.Tag;

            if (index == -1)
                return;

            if (index == -2)
            {
                Clipboard.SetDataObject(LocalIPAddressTextBox.Text, true);
                return;
            }

            if (index == -3)
            {
                IDataObject data_object = Clipboard.GetDataObject();
                if (data_object.GetDataPresent(DataFormats.Text))
                {
                    LocalIPAddressTextBox.Text = (string)data_object.GetData(DataFormats.Text);
                    MainForm.LocalIPAddress = LocalIPAddressTextBox.Text;
                }
                return;
            }

            if (index >= MainForm.Local_IP_List.Count)
                return;

            MainForm.LocalIPAddress = MainForm.Local_IP_List[index] as string;
        }

        public bool StartLocalServerOnRun
        {
            get { return _StartLocalServerOnRun; }
            set
            {
                _StartLocalServerOnRun = value;
                StartLocalServerOnRunCheckBox.Checked = _StartLocalServerOnRun;
            }
        }

        public bool CloseServerOnExit
        {
            get { return _CloseServerOnExit; }
            set
            {
                _CloseServerOnExit = value;
                CloseServerOnExitCheckBox.Checked = _CloseServerOnExit;
            }
        }

        public string MeterDataRate
        {
            get { return MeterDataRateLabel.Text; }
            set { MeterDataRateLabel.Text = value; }
        }

        public string SpectrumDataRate
        {
            get { return SpectrumDataRateLabel.Text; }
            set { SpectrumDataRateLabel.Text = value; }
        }
        
        public string AudioDataRate
        {
            get { return AudioDataRateLabel.Text; }
            set { AudioDataRateLabel.Text = value; }
        }

        public string TotalDataRate
        {
            get { return TotalDataRateLabel.Text; }
            set { TotalDataRateLabel.Text = value; }
        }

        public int ServerControlPort
        {
            get { return _ServerControlPort; }
            set
            {
                _ServerControlPort = value;
                ServerControlPortLabel.Text = _ServerControlPort.ToString();
                ServerControlPortLabel.Update();
            }
        }

        public int ServerMeterPort
        {
            get { return _ServerMeterPort; }
            set
            {
                _ServerMeterPort = value;
                ServerMeterPortLabel.Text = _ServerMeterPort.ToString();
                ServerMeterPortLabel.Update();
            }
        }

        public int ServerSpecPort
        {
            get { return _ServerSpecPort; }
            set
            {
                _ServerSpecPort = value;
                ServerSpecPortLabel.Text = _ServerSpecPort.ToString();
                ServerSpecPortLabel.Update();
            }
        }

        public int ServerAudioPort
        {
            get { return _ServerAudioPort; }
            set
            {
                _ServerAudioPort = value;
                ServerAudioPortLabel.Text = _ServerAudioPort.ToString();
                ServerAudioPortLabel.Update();
            }
        }

        public string ServerVersion
        {
            get { return ""; }
            set
            {
                ServerVersionLabel.Text = value;
                ServerVersionLabel.Update();
            }
        }

        public string ServerOSVersion
        {
            get { return ""; }
            set
            {
                ServerOSVersionLabel.Text = value;
                ServerOSVersionLabel.Update();
            }
        }

        public string FirmwareFilename
        {
            get { return ""; }
            set
            {
                FirmwareFilenameLabel.Text = value;
                FirmwareFilenameLabel.Update();
            }
        }

        public string FPGAFilename
        {
            get { return ""; }
            set
            {
                FPGAFilenameLabel.Text = value;
                FPGAFilenameLabel.Update();
            }
        }

        public string ServerIPAddress
        {
            get { return ""; }
            set
            {
                ServerIPAddressTextBox.Text = value;
                ServerIPAddressTextBox.Update();
            }
        }

        public string LocalIPAddress
        {
            get { return ""; }
            set
            {
                LocalIPAddressTextBox.Text = value;
                LocalIPAddressTextBox.Update();
            }
        }

        #region TitleBar

        private void pbTitleBar_Paint(object sender, PaintEventArgs e)
        {
            if (sender == null)
                return;

            if (sender.GetType() != typeof(PictureBox))
                return;
            PictureBox pictureBox = (PictureBox)sender;

            e.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;

            Font font = new Font("Tahoma", 8.0F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            string text_to_draw = Text;
            SizeF size = e.Graphics.MeasureString(text_to_draw, font);
            int text_x = 5;
            int text_y = 1 + (int)((pictureBox.Height - size.Height) / 2.0F);

            e.Graphics.DrawString(text_to_draw, font, new SolidBrush(Color.Black), text_x + 1, text_y + 1);
            e.Graphics.DrawString(text_to_draw, font, new SolidBrush(Color.Beige), text_x, text_y);

            CloseRect.Y = 2;
            CloseRect.Width = pictureBox.Height - (CloseRect.Y * 2);
            CloseRect.Height = CloseRect.Width;
            CloseRect.X = pictureBox.Width - CloseRect.Y - CloseRect.Width;

            if (TitleBarMouseOverClose == true)
                e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(100, 255, 255, 255)), CloseRect);

            e.Graphics.DrawLine(new Pen(Color.Beige, 1.8F), CloseRect.Left + 2, CloseRect.Top + 2, CloseRect.Right - 2, CloseRect.Bottom - 2);
            e.Graphics.DrawLine(new Pen(Color.Beige, 1.8F), CloseRect.Left + 2, CloseRect.Bottom - 2, CloseRect.Right - 2, CloseRect.Top + 2);

            e.Graphics.InterpolationMode = InterpolationMode.Default;
            e.Graphics.SmoothingMode = SmoothingMode.Default;
        }

        private void pbTitleBar_MouseDown(object sender, MouseEventArgs e)
        {
            BringToFront();

            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                if (CloseRect.IsEmpty == false)
                {
                    if (CloseRect.Contains(e.X, e.Y) == true)
                    {
                        Cursor = Cursors.Default;
                        MainForm.ServerForm_Visible = false;
                        Close();
                        return;
                    }
                }

                TitleBarMouseDownDx = Cursor.Position.X - Left;
                TitleBarMouseDownDy = Cursor.Position.Y - Top;
                TitleBarMouseDown = true;
                Cursor = Cursors.Hand;
            }
        }

        private void pbTitleBar_MouseMove(object sender, MouseEventArgs e)
        {
            if (TitleBarMouseDown == true)
            {
                if (TitleBarMouseOverClose == true)
                {
                    TitleBarMouseOverClose = false;
                    pbTitleBar.Invalidate();
                }

                Left = Cursor.Position.X - TitleBarMouseDownDx;
                Top = Cursor.Position.Y - TitleBarMouseDownDy;
                return;
            }

            if (CloseRect.IsEmpty == false)
            {
                if (CloseRect.Contains(e.X, e.Y) == true)
                {
                    Cursor = Cursors.Hand;

                    if (TitleBarMouseOverClose == false)
                    {
                        TitleBarMouseOverClose = true;
                        pbTitleBar.Invalidate();
                    }
                    return;
                }
            }

            if (TitleBarMouseOverClose == true)
            {
                TitleBarMouseOverClose = false;
                pbTitleBar.Invalidate();
            }
            Cursor = Cursors.Default;
        }

        private void pbTitleBar_MouseUp(object sender, MouseEventArgs e)
        {
            TitleBarMouseDown = false;
            Cursor = Cursors.Default;
        }

        private void pbTitleBar_MouseLeave(object sender, EventArgs e)
        {
            Cursor = Cursors.Default;
            if (TitleBarMouseOverClose == true)
            {
                TitleBarMouseOverClose = false;
                pbTitleBar.Invalidate();
            }
        }
        #endregion
    }
}
