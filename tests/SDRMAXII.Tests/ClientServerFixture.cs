using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// The client's tests share one X display, the server's fixed ports and the client's files in the test folder.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SDRMAXII.Tests
{
    /// <summary>
    /// The project's own server, QS1RServer.exe from ServerFiles beside the client (copied to a folder of
    /// its own), started under Mono as README starts it and answering on the loopback at 55667; and
    /// FormMain made and shown as Program makes it, connected to that server. The client's files in the
    /// test folder are put back when the fixture ends.
    /// </summary>
    public sealed class ClientServerFixture : IDisposable
    {
        public const int CommandPort = 55667;
        public static readonly string ClientDir = Application.StartupPath;
        public static readonly string SettingsFile = ClientDir + @"\" + Global.xml_config_filename;

        public readonly string ServerDir = Path.Combine(Path.GetTempPath(), "sdrmaxii-server-" + Guid.NewGuid().ToString("N"));
        public readonly Process Server;
        readonly ClientFiles files = new ClientFiles();

        public ClientServerFixture()
        {
            Server = StartServer(ServerDir);
        }

        public void Dispose()
        {
            StopServer(Server, ServerDir);
            files.Dispose();
        }

        /// <summary>Copies ServerFiles to dir and starts the server there; returns once it answers.</summary>
        public static Process StartServer(string dir)
        {
            Directory.CreateDirectory(dir);
            foreach (string f in Directory.GetFiles(Path.Combine(ClientDir, "ServerFiles")))
                File.Copy(f, Path.Combine(dir, Path.GetFileName(f)));
            var psi = new ProcessStartInfo("mono", Global.server_exe_filename)
            {
                WorkingDirectory = dir,
                UseShellExecute = false,
                RedirectStandardInput = true,   // its prompt reads standard input, which stays open
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            psi.EnvironmentVariables["ALSA_CONFIG_PATH"] = "asoundrc";
            Process server = Process.Start(psi);
            server.OutputDataReceived += (s, e) => { };
            server.ErrorDataReceived += (s, e) => { };
            server.BeginOutputReadLine();
            server.BeginErrorReadLine();
            var until = DateTime.Now.AddSeconds(30);
            while (Ask("r:ver[]", 500) == "")
                if (server.HasExited || DateTime.Now > until)
                {
                    StopServer(server, dir);
                    throw new TimeoutException("the server did not answer");
                }
            return server;
        }

        public static void StopServer(Process server, string dir)
        {
            if (!server.HasExited) server.Kill();
            server.WaitForExit();
            Directory.Delete(dir, true);
        }

        /// <summary>Sends one command to the server from outside the client; its answer without ";\n", or "".</summary>
        public static string Ask(string command, int ms = 3000)
        {
            using (var udp = new UdpClient())
            {
                udp.Client.ReceiveTimeout = ms;
                byte[] b = Encoding.ASCII.GetBytes(command);
                udp.Send(b, b.Length, "127.0.0.1", CommandPort);
                var from = new IPEndPoint(IPAddress.Any, 0);
                try { return Encoding.ASCII.GetString(udp.Receive(ref from)).TrimEnd('\n').TrimEnd(';'); }
                catch (SocketException) { return ""; }
            }
        }

        /// <summary>
        /// Writes the client's settings (the defaults, pointed at the server here, unless given), then
        /// makes FormMain, shows it and waits for Shown to finish: it has pinged the server, sent
        /// w:reinit[], the stream set-up and w:ipaddr, read the server's settings and started its threads.
        /// Close it with Close(form).
        /// </summary>
        public static FormMain StartClient(GUILocalSettings settings = null)
        {
            Assert.NotEqual("", Ask("r:ver[]"));   // else the client would ask in a message box
            settings = settings ?? new GUILocalSettings();
            settings.ServerIPAddress = "127.0.0.1";
            settings.ServerControlPort = CommandPort;
            new GUIConfigurationSerialization().SerializeState(settings, SettingsFile);
            DropStaticHandlers();
            var form = new FormMain();
            form.Show();
            WaitFor(() => !Get<bool>(form, "Loading"), 30000, "FormMain shown");
            return form;
        }

        /// <summary>
        /// Makes FormMain as Program makes it and loads it without showing it: Shown would ask "Could
        /// not connect to server" in a modal box when no server answers, and start the display threads.
        /// </summary>
        public static FormMain LoadClient()
        {
            var form = new FormMain();
            IntPtr window = form.Handle;
            // Load: band ranges, markers, memories, the server ping and the saved receivers
            Call(form, "OnLoad", EventArgs.Empty);
            return form;
        }

        /// <summary>
        /// Closes the client as its Close button does (FormClosing stops its streams and threads, saves
        /// its files and, with CloseServerOnExit, ends the server), and lets go of its stream ports as
        /// the program's end does.
        /// </summary>
        public static void Close(FormMain form)
        {
            form.Close();
            Application.DoEvents();
            foreach (string socket in new[] { "meter_subscriber", "spec_subscriber", "audio_stream_subscriber" })
                Get<UdpClient>(form, socket)?.Close();
            form.Dispose();
            DropStaticHandlers();
        }

        /// <summary>
        /// One FormMain a process, as in the program: FormMain's events are static, so the handlers that
        /// earlier instances hung on them go.
        /// </summary>
        internal static void DropStaticHandlers()
        {
            foreach (FieldInfo f in typeof(FormMain).GetFields(BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public))
                if (typeof(Delegate).IsAssignableFrom(f.FieldType)) f.SetValue(null, null);
        }

        /// <summary>Runs the client's message loop until the condition holds; fails after ms.</summary>
        public static void WaitFor(Func<bool> condition, int ms = 10000, string what = "condition")
        {
            var until = DateTime.Now.AddMilliseconds(ms);
            while (!condition())
            {
                Assert.True(DateTime.Now < until, "timed out waiting for " + what);
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>Waits until the server answers command with expected (e.g. Ask("r:mode[]") == "USB").</summary>
        public static void WaitForServer(string command, string expected, int ms = 5000)
        {
            string last = null;
            WaitFor(() => (last = Ask(command)) == expected, ms, command + " = " + expected + " (last: " + last + ")");
        }

        public static T Get<T>(object o, string name)
        {
            const BindingFlags all = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
            FieldInfo field = o.GetType().GetField(name, all);
            return (T)(field != null ? field.GetValue(o) : o.GetType().GetProperty(name, all).GetValue(o));
        }

        public static object Call(object o, string method, params object[] args)
        {
            return o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);
        }
    }

    /// <summary>The tests that use the started server and client: [Collection(ClientServer.Name)].</summary>
    [CollectionDefinition(Name)]
    public class ClientServer : ICollectionFixture<ClientServerFixture>
    {
        public const string Name = "client and server";
    }

    /// <summary>Keeps the client's files in the test folder (settings, markers, memories, band plan, error log) and puts them back.</summary>
    public sealed class ClientFiles : IDisposable
    {
        static readonly string[] Names = { Global.xml_config_filename, "Markers.txt", "Memories.txt", "BandRanges.txt", "error.txt" };
        readonly string kept = Path.Combine(Path.GetTempPath(), "sdrmaxii-kept-" + Guid.NewGuid().ToString("N"));

        public ClientFiles()
        {
            Directory.CreateDirectory(kept);
            foreach (string f in Names)
                if (File.Exists(Path.Combine(Application.StartupPath, f))) File.Copy(Path.Combine(Application.StartupPath, f), Path.Combine(kept, f));
        }

        public void Dispose()
        {
            foreach (string f in Names)
            {
                File.Delete(Path.Combine(Application.StartupPath, f));
                if (File.Exists(Path.Combine(kept, f))) File.Move(Path.Combine(kept, f), Path.Combine(Application.StartupPath, f));
            }
            Directory.Delete(kept, true);
        }
    }
}
