using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static SDRMAXII.Tests.ClientServerFixture;

namespace SDRMAXII.Tests
{
    /// <summary>
    /// The local server: started by the client when none answers, and ended when the client closes with
    /// CloseServerOnExit. No other server runs meanwhile (these tests are not in the ClientServer collection).
    /// </summary>
    public sealed class LocalServerTests : IDisposable
    {
        readonly ClientFiles files = new ClientFiles();
        readonly string dir = Path.Combine(Path.GetTempPath(), "sdrmaxii-local-" + Guid.NewGuid().ToString("N"));
        Process server;

        public void Dispose()
        {
            if (server != null && !server.HasExited) server.Kill();
            files.Dispose();
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
        }

        /// <summary>SDRMAXII.exe run by Mono in a folder of its own (Program restarts it with Application.Restart).</summary>
        [Fact]
        public void WhenNoServerAnswersTheClientStartsItsOwnAndComesBackConnected()
        {
            Directory.CreateDirectory(Path.Combine(dir, "ServerFiles"));
            foreach (string f in new[] { "SDRMAXII.exe", "BandRanges.txt", "Markers.txt" }.Concat(Directory.GetFiles(Path.Combine(Application.StartupPath, "ServerFiles"))
                .Select(f => Path.Combine("ServerFiles", Path.GetFileName(f)))))
                File.Copy(Path.Combine(Application.StartupPath, f), Path.Combine(dir, f));
            var settings = new GUILocalSettings { StartLocalServerOnRun = true, RxVFO1 = 7074000, SpecCenterFreq1 = 7074000 };
            new GUIConfigurationSerialization().SerializeState(settings, Path.Combine(dir, Global.xml_config_filename));
            Assert.Equal("", Ask("r:ver[]", 500));

            var psi = new ProcessStartInfo("mono", "SDRMAXII.exe")
                { WorkingDirectory = dir, UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true };
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            psi.EnvironmentVariables["ALSA_CONFIG_PATH"] = "asoundrc";   // for the server it starts, in ServerFiles
            Process client = Process.Start(psi);
            var output = new System.Collections.Concurrent.ConcurrentQueue<string>();
            client.OutputDataReceived += (s, e) => output.Enqueue(e.Data);
            client.ErrorDataReceived += (s, e) => { };
            client.BeginOutputReadLine();
            client.BeginErrorReadLine();
            client.StandardInput.Close();   // as from a menu: the server it starts has no input for its prompt
            try
            {
                // the restarted client, connected, has tuned the server that the first one started and left
                WaitFor(() => Ask("r:freqch0[]", 500) == "7074000.000", 60000, "the client back, connected to its server");
                Assert.True(client.WaitForExit(5000));
                Assert.Equal(0, client.ExitCode);
                // the server runs in ServerFiles, with its sound sink
                Assert.Equal("OK", Ask("w:start[]"));
                WaitFor(() => File.Exists(Path.Combine(dir, "ServerFiles", "QS1RServerAudio.raw")), 5000, "the server's audio");
                Assert.DoesNotContain("?;", string.Join("\n", output));
            }
            finally
            {
                Ask("w:exit[]");
                foreach (Process p in Process.GetProcesses())
                    try { if (File.ReadAllText("/proc/" + p.Id + "/cmdline").Contains(dir)) p.Kill(); }
                    catch (Exception) { }
            }
        }

        [Fact]
        public void WithCloseServerOnExitTheServerEndsWhenTheClientCloses()
        {
            server = StartServer(dir);
            FormMain form = StartClient(new GUILocalSettings { CloseServerOnExit = true });
            Assert.True(form.Connected);
            Close(form);
            Assert.True(server.WaitForExit(5000));
        }
    }
}
