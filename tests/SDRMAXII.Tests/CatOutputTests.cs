using System;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;
using static SDRMAXII.Tests.ClientServerFixture;

namespace SDRMAXII.Tests
{
    /// <summary>
    /// CAT output while running: FormCAT's settings on serialPort1, with a pseudo-terminal from socat
    /// standing in for the serial device, read at its other end. Under Mono the port COM1 (CATPort 0) is the
    /// file COM1 in the working folder: a link there to the pty, as a user links their serial device.
    /// FormMain is made and loaded as in FormMainTests; CAT does not talk to the server.
    /// </summary>
    public class CatOutputTests
    {
        static readonly string Dir = Path.GetDirectoryName(typeof(CatOutputTests).Assembly.Location);

        static byte[] Read(SerialPort peer, int count)
        {
            var b = new byte[count];
            for (int got = 0; got < count; ) got += peer.Read(b, got, count - got);
            return b;
        }

        static string ReadText(SerialPort peer, int count) { return Encoding.ASCII.GetString(Read(peer, count)); }

        [Fact]
        public void KenwoodAndCivFramesGoToTheSerialDeviceWhileRunning()
        {
            string preload = Path.Combine(Dir, "libptyioctl.so");
            string pty = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            if (Environment.GetEnvironmentVariable("LD_PRELOAD") != preload)
            {
                // ... in the folder where COM1 will link to the pty.
                Directory.CreateDirectory(pty);
                // Mono's SerialPort.Open sets DTR and RTS, which a pty refuses (see ptyioctl.c): the test
                // runs again in a runner of its own with ptyioctl preloaded.
                var psi = new ProcessStartInfo("mono", string.Format("\"{0}\" \"{1}\" -noshadow -method {2}.{3}", Environment.GetCommandLineArgs()[0],
                    typeof(CatOutputTests).Assembly.Location, typeof(CatOutputTests).FullName, nameof(KenwoodAndCivFramesGoToTheSerialDeviceWhileRunning)))
                { UseShellExecute = false, RedirectStandardOutput = true, WorkingDirectory = pty };
                psi.EnvironmentVariables["LD_PRELOAD"] = preload;
                using (Process run = Process.Start(psi))
                {
                    string output = run.StandardOutput.ReadToEnd();
                    run.WaitForExit();
                    Directory.Delete(pty, true);
                    Assert.True(run.ExitCode == 0 && output.Contains("Total: 1, Errors: 0, Failed: 0"), output);
                }
                return;
            }

            pty = Environment.CurrentDirectory;
            Process socat = Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=" + pty + "/COM1 pty,raw,echo=0,link=" + pty + "/ttyPeer") { UseShellExecute = false });
            byte[] kept = File.Exists(SettingsFile) ? File.ReadAllBytes(SettingsFile) : null;
            var silentServer = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0));
            var peer = new SerialPort(pty + "/ttyPeer") { ReadTimeout = 3000 };
            DropStaticHandlers();
            FormMain form = null;
            try
            {
                WaitFor(() => File.Exists(pty + "/COM1") && File.Exists(pty + "/ttyPeer"), 5000, "socat's terminals");
                new GUIConfigurationSerialization().SerializeState(new GUILocalSettings { ServerIPAddress = "127.0.0.1",
                    ServerControlPort = ((IPEndPoint)silentServer.Client.LocalEndPoint).Port, CloseServerOnExit = false }, SettingsFile);
                form = LoadClient();
                peer.Open();

                // Kenwood text at 9600 baud, chosen in FormCAT; the port opens on Run with the frequency and mode
                Call(Get<CheckBox>(form, "CAT_Form_Enable"), "OnClick", EventArgs.Empty);
                FormCAT cat = Get<FormCAT>(form, "CatForm");
                Get<ComboBox>(cat, "TypeComboBox").SelectedIndex = 1;
                Get<ComboBox>(cat, "SpeedComboBox").SelectedIndex = 1;
                form.RunMode = true;
                SerialPort port = Get<SerialPort>(form, "serialPort1");
                Assert.Equal(("COM1", 9600, true), (port.PortName, port.BaudRate, port.IsOpen));
                Assert.Equal("FA00010000000;\nMD5;\n", ReadText(peer, 20));
                form.RxVFO = 7074000;
                Assert.Equal("FA00007074000;\n", ReadText(peer, 15));
                Call(Get<CheckBox>(form, "cbUSB"), "OnClick", EventArgs.Empty);
                Assert.Equal("MD2;\n", ReadText(peer, 5));
                Call(Get<CheckBox>(form, "RxTx"), "OnClick", EventArgs.Empty);
                Assert.Equal("TX0;\n", ReadText(peer, 5));
                form.RunMode = false;
                Assert.False(port.IsOpen);

                // Icom CI-V to address 5E: the frequency in BCD, lowest digits first, then the mode and RX/TX
                Get<ComboBox>(cat, "TypeComboBox").SelectedIndex = 2;
                Get<NumericUpDown>(cat, "CIVUpDown").Value = 0x5E;
                form.RunMode = true;
                Assert.Equal(new byte[] { 0xFE, 0xFE, 0x5E, 0xE0, 0x05, 0x00, 0x40, 0x07, 0x07, 0x00, 0xFD, 0xFE, 0xFE, 0x5E, 0xE0, 0x06, 0x01, 0xFD }, Read(peer, 18));
                Call(Get<CheckBox>(form, "RxTx"), "OnClick", EventArgs.Empty);
                Assert.Equal(new byte[] { 0xFE, 0xFE, 0x5E, 0xE0, 0x1C, 0x00, 0x00, 0xFD }, Read(peer, 8));
                form.RunMode = false;
            }
            finally
            {
                if (form != null) form.Dispose();
                DropStaticHandlers();
                peer.Dispose();
                silentServer.Close();
                socat.Kill();
                socat.WaitForExit();
                if (kept != null) File.WriteAllBytes(SettingsFile, kept); else File.Delete(SettingsFile);
            }
        }
    }
}
