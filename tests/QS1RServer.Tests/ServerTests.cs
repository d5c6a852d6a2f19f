/*
 * These tests launch the server under Mono in a fresh temporary folder for each Server instance.
 * The server's standard output is collected line by line into a blocking queue that WaitFor
 * drains. Tests talk to the server by typing at its prompt (Prompt, which waits for a line
 * containing ';') or over the UDP command port (Udp). They then check the replies, the meter,
 * spectrum and audio datagrams, the float32 file the ALSA sink writes, and the saved XML
 * configuration. The class is partial, and since xUnit runs one class's tests one after another,
 * the fixed ports never meet a second server.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml.Serialization;
using QS1RServer;
using Xunit;

namespace QS1RServer.Tests
{
    // The server's jobs, each run as a user runs them: QS1RServer.exe started under Mono in a folder
    // of its own with the stand-ins beside it (the QS1R library, the winmm library, the ALSA sink),
    // driven at its prompt and over its UDP command port.
    public partial class ServerTests
    {
        /// <summary>
        /// Fixed ports; SpecPort is the same number as AudioPort in the audio test, which works
        /// only because tests of this class do not overlap.
        /// </summary>
        const int CommandPort = 55667;
        const int MeterPort = 55670;
        const int SpecPort = 55671;

        sealed class Server : IDisposable
        {
            /// <summary>
            /// A GUID-named folder keeps each instance's copied binaries, config and audio file
            /// apart; Dispose deletes it.
            /// </summary>
            public readonly string Dir = Path.Combine(Path.GetTempPath(), "qs1rserver-" + Guid.NewGuid().ToString("N"));
            public readonly Process Process;
            /// <summary>
            /// Filled from the process's output callback on another thread and consumed by WaitFor.
            /// </summary>
            readonly BlockingCollection<string> lines = new BlockingCollection<string>();

            // device: false leaves out the firmware file, so the QS1R cannot be brought up.
            public Server(string args = "", bool device = true, params string[] environment)
            {
                Directory.CreateDirectory(Dir);
                // The files are copied from the test output folder; with device false, only the
                // .hex firmware is left out.
                foreach (string f in new[] { "QS1RServer.exe", "RALLAZO.dll", "libqs1r.so", "libwinmm.so", "libasound_module_pcm_sink.so", "asoundrc", "qs1r_2ch.rbf", "qs1r_revc_firmware_03082008_1.hex" })
                    if (device || !f.EndsWith(".hex"))
                        File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, f), Path.Combine(Dir, f));

                var psi = new ProcessStartInfo("mono", "QS1RServer.exe " + args)
                {
                    WorkingDirectory = Dir,
                    UseShellExecute = false,
                    RedirectStandardInput = true,
                    RedirectStandardOutput = true,
                    RedirectStandardError = true
                };
                // Lets Mono resolve Windows-style paths and file-name case on the Linux file
                // system.
                psi.EnvironmentVariables["MONO_IOMAP"] = "all";
                // A relative path, resolved in the working folder, so ALSA reads the copied
                // asoundrc.
                psi.EnvironmentVariables["ALSA_CONFIG_PATH"] = "asoundrc";
                for (int i = 0; i < environment.Length; i += 2)
                    psi.EnvironmentVariables[environment[i]] = environment[i + 1];
                Process = Process.Start(psi);
                // Prompt characters are stripped so that a reply printed after the prompt, such as
                // ">OK;", reads as "OK;"; the null that ends the stream is skipped.
                Process.OutputDataReceived += (s, e) => { if (e.Data != null) lines.Add(e.Data.TrimStart('>')); };
                // Standard error is read and dropped so that a full pipe cannot block the server.
                Process.ErrorDataReceived += (s, e) => { };
                Process.BeginOutputReadLine();
                Process.BeginErrorReadLine();
            }

            // The next output line that contains text, within the timeout.
            public string WaitFor(string text, int ms = 15000)
            {
                string line;
                var until = DateTime.Now.AddMilliseconds(ms);
                // The remaining time is recomputed on every pass. Max keeps it from going
                // negative, since TryTake waits forever on -1 and throws on other negative values.
                // Lines that do not match are consumed and lost.
                while (lines.TryTake(out line, Math.Max(0, (int)(until - DateTime.Now).TotalMilliseconds)))
                    if (line.Contains(text))
                        return line;
                throw new TimeoutException("no '" + text + "' from the server");
            }

            public Server Ready()
            {
                // The listener's start-up line is the sign that commands can be sent; returning
                // this lets a using statement construct and wait in one expression.
                WaitFor("Command Listener listening on port");
                return this;
            }

            // Types a command at the prompt and returns the reply.
            public string Prompt(string command)
            {
                Process.StandardInput.WriteLine(command);
                // The reply is the first later line containing ';', so any other output line with
                // a semicolon would be taken for it.
                return WaitFor(";");
            }

            public string PathOf(string name)
            {
                return Path.Combine(Dir, name);
            }

            public void Dispose()
            {
                // The process is killed only if still running, then awaited so its files are
                // closed before the folder is deleted.
                if (!Process.HasExited)
                    Process.Kill();
                Process.WaitForExit();
                Directory.Delete(Dir, true);
            }
        }

        static string Udp(string command)
        {
            // A fresh client on an ephemeral port for each command; the first datagram back is the
            // reply, and a silence of 5 s throws a SocketException. UDP replies end in "\n",
            // unlike prompt replies.
            using (var client = new UdpClient())
            {
                client.Client.ReceiveTimeout = 5000;
                byte[] b = Encoding.ASCII.GetBytes(command);
                client.Send(b, b.Length, "127.0.0.1", CommandPort);
                var from = new IPEndPoint(IPAddress.Any, 0);
                return Encoding.ASCII.GetString(client.Receive(ref from));
            }
        }

        static byte[] Receive(UdpClient listener)
        {
            var from = new IPEndPoint(IPAddress.Any, 0);
            return listener.Receive(ref from);
        }

        static float[] Floats(byte[] b)
        {
            // The byte count must be a multiple of 4, or BlockCopy throws; the bytes are read in
            // the machine's own float layout.
            var f = new float[b.Length / 4];
            Buffer.BlockCopy(b, 0, f, 0, b.Length);
            return f;
        }

        // The sink's last seconds of left channel audio (float32 stereo at 48000 Hz).
        static float[] LastAudio(Server server, double seconds)
        {
            byte[] raw;
            // FileShare.ReadWrite lets the file be read while the running server still has it open
            // for writing.
            using (var fs = new FileStream(server.PathOf("QS1RServerAudio.raw"), FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                // Each stereo float32 frame is 8 bytes, so 0.5 s is 24000 frames or 192000 bytes,
                // capped at the file's length.
                int n = (int)Math.Min(fs.Length, (long)(seconds * 48000) * 8);
                fs.Seek(-n, SeekOrigin.End);
                raw = new byte[n];
                fs.Read(raw, 0, n);
            }
            // Interleaved stereo: even indexes are the left channel.
            return Floats(raw).Where((x, i) => i % 2 == 0).ToArray();
        }

        // The share of the signal's power at f Hz (48000 Hz sampling).
        static double ToneShare(float[] x, double f)
        {
            double re = 0, im = 0, power = 0;
            for (int i = 0; i < x.Length; i++)
            {
                re += x[i] * Math.Cos(2 * Math.PI * f * i / 48000);
                im += x[i] * Math.Sin(2 * Math.PI * f * i / 48000);
                power += x[i] * x[i];
            }
            // An unwindowed single-bin DFT: 2·|X|²/N over the total power is 1 for a pure tone
            // filling whole cycles, slightly less for a fractional count such as 1024 samples of
            // 1000 Hz (21.3 cycles); silence gives 0.
            return power == 0 ? 0 : 2 * (re * re + im * im) / x.Length / power;
        }

        [Fact]
        public void CommandsAreAnsweredAtThePromptAndOverUdp()
        {
            using (var server = new Server().Ready())
            {
                Assert.StartsWith("QS1RServer, Version=", server.Prompt("r:ver[]"));
                Assert.Equal("OK;", server.Prompt("w:freq[7100000]"));
                Assert.Equal("7100000.000;", server.Prompt("r:freq[]"));
                Assert.Equal("OK;", server.Prompt("w:mode[USB]"));
                Assert.Equal("USB;", server.Prompt("r:mode[]"));
                Assert.Equal("OK;", server.Prompt("w:volume[0.5,0.5]"));
                Assert.Equal("0.50,0.50;", server.Prompt("r:volume[]"));
                Assert.Equal("OK;", server.Prompt("w:specavg[1]"));
                Assert.Equal("1;", server.Prompt("r:specavg[]"));
                Assert.Equal("OK;", server.Prompt("w:smoothf[0.5]"));
                Assert.Equal("0.5;", server.Prompt("r:smoothf[]"));
                // An unrecognised line is answered with "?;" rather than being ignored.
                Assert.Equal("?;", server.Prompt("no command"));

                Assert.StartsWith("QS1RServer, Version=", Udp("r:ver[]"));
                Assert.Equal("OK;\n", Udp("w:freq[14200000]"));
                Assert.Equal("14200000.000;\n", Udp("r:freq[]"));
                Assert.Equal("OK;\n", Udp("w:mode[LSB]"));
                Assert.Equal("LSB;\n", Udp("r:mode[]"));
                Assert.Equal("OK;\n", Udp("w:volume[0.25,0.75]"));
                Assert.Equal("0.25,0.75;\n", Udp("r:volume[]"));
                // values that are not numbers are refused, and the server goes on answering
                Assert.Equal("ER;\n", Udp("w:volume[a,b]"));
                Assert.Equal("ER;\n", Udp("w:filter[x,y]"));
                Assert.Equal("OK;\n", Udp("w:specon[0]"));
                Assert.Equal("0;\n", Udp("r:specon[]"));
            }
        }

        [Fact]
        public void StartRunsTheReceiverOnTheCarrierIntoTheSinkAndStopEndsIt()
        {
            // a plain carrier 1 kHz above 7.1 MHz: USB at 7.1 MHz makes it a 1 kHz tone
            using (var server = new Server("", true, "QS1R_CARRIER_HZ", "7101000", "QS1R_CARRIER_MODULATION", "cw").Ready())
            {
                Assert.Equal("OK;", server.Prompt("w:freq[7100000]"));
                Assert.Equal("OK;", server.Prompt("w:mode[USB]"));
                Assert.Equal("OK;", server.Prompt("w:start[]"));
                Assert.Equal("1;", server.Prompt("r:start[]"));
                // Two seconds let the receiver and sink write well past the last 0.5 s that is
                // checked.
                Thread.Sleep(2000);
                Assert.True(ToneShare(LastAudio(server, 0.5), 1000) > 0.8);

                Assert.Equal("OK;", server.Prompt("w:stop[]"));
                Assert.Equal("1;", server.Prompt("r:stop[]"));
                Thread.Sleep(500);   // the sink plays out what its buffer still holds
                long stopped = new FileInfo(server.PathOf("QS1RServerAudio.raw")).Length;
                Thread.Sleep(500);
                // An unchanged file length over half a second shows that the sink has stopped
                // writing.
                Assert.Equal(stopped, new FileInfo(server.PathOf("QS1RServerAudio.raw")).Length);

                // tuned away, the tone is gone; started again, the audio runs again
                Assert.Equal("OK;", server.Prompt("w:freq[7110000]"));
                Assert.Equal("OK;", server.Prompt("w:start[]"));
                Thread.Sleep(1500);
                // 48000 · 8 bytes is one second of stereo audio, so at least that much must arrive
                // in the 1.5 s after restarting.
                Assert.True(new FileInfo(server.PathOf("QS1RServerAudio.raw")).Length > stopped + 48000 * 8);
                Assert.True(ToneShare(LastAudio(server, 0.5), 1000) < 0.1);
            }
        }

        [Fact]
        public void MeterAndSpectrumGoToTheSetAddressAndPorts()
        {
            using (var meter = new UdpClient(new IPEndPoint(IPAddress.Loopback, MeterPort)))
            using (var spec = new UdpClient(new IPEndPoint(IPAddress.Loopback, SpecPort)))
            using (var server = new Server().Ready())
            {
                meter.Client.ReceiveTimeout = spec.Client.ReceiveTimeout = 5000;
                Assert.Equal("OK;", server.Prompt("w:ipaddr[127.0.0.1]"));
                Assert.Equal("OK;", server.Prompt("w:meterport[" + MeterPort + "]"));
                Assert.Equal("OK;", server.Prompt("w:specport[" + SpecPort + "]"));
                Assert.Equal("OK;", server.Prompt("w:start[]"));
                Assert.Equal("OK;", server.Prompt("w:runmeter[1]"));
                Assert.Equal("OK;", server.Prompt("w:runspec[1]"));

                // The first meter datagram is dropped and the second is checked: two floats, the
                // first of them the level.
                Receive(meter);
                float[] level = Floats(Receive(meter));
                Assert.Equal(2, level.Length);
                Assert.InRange(level[0], -60f, 0f);   // the -26 dBFS carrier
                Assert.Equal(2 * 2048, Floats(Receive(spec)).Length);
                // 4096 is the 2 x 2048 bin count the spectrum datagram carries.
                Assert.Equal("4096;", server.Prompt("r:specbsz[]"));
            }
        }

        [Fact]
        public void SpecBandwidthChangesTheSpanAndIsSaved()
        {
            // the carrier 5 kHz above the panadapter's centre
            using (var spec = new UdpClient(new IPEndPoint(IPAddress.Loopback, SpecPort)))
            using (var server = new Server("", true, "QS1R_CARRIER_HZ", "10005000").Ready())
            {
                spec.Client.ReceiveTimeout = 5000;
                Assert.Equal("OK;", server.Prompt("w:specport[" + SpecPort + "]"));
                Assert.Equal("OK;", server.Prompt("w:start[]"));
                Assert.Equal("OK;", server.Prompt("w:runspec[1]"));
                Assert.Equal("50000;", server.Prompt("r:specbandwidth[]"));
                Func<int> peak = () =>
                {
                    // Ten datagrams are skipped so that the peak is read from spectra made after
                    // the latest span change.
                    for (int i = 0; i < 10; i++) Receive(spec);
                    float[] f = Floats(Receive(spec));
                    return Array.IndexOf(f, f.Max());
                };
                // 2 x 2048 bins over r:specsr, 62.5 kHz: 5 kHz is 328 bins above the centre
                Assert.InRange(peak(), 2048 + 310, 2048 + 345);

                Assert.Equal("OK;", server.Prompt("w:specbandwidth[1E+07]"));
                Assert.Equal("10000000;", server.Prompt("r:specbandwidth[]"));
                // At 12.5 MHz over 4096 bins, the 5 kHz offset is about 1.6 bins, so the peak
                // falls within ten bins of the centre.
                Assert.Equal("12500000.000000;", server.Prompt("r:specsr[]"));
                Assert.InRange(peak(), 2048, 2048 + 10);
                Assert.Equal("OK;", server.Prompt("w:specbandwidth[25000]"));
                Assert.Equal("25000;", server.Prompt("r:specbandwidth[]"));
                // A span the server does not accept is refused with ER and the previous span
                // stays.
                Assert.Equal("ER;", server.Prompt("w:specbandwidth[12345]"));
                Assert.Equal("25000;", server.Prompt("r:specbandwidth[]"));

                Assert.Equal("OK;", server.Prompt("w:specbandwidth[1E+07]"));
                var config = (ServerConfiguration)new XmlSerializer(typeof(ServerConfiguration))
                    .Deserialize(new StringReader(File.ReadAllText(server.PathOf("QS1RServerConfig.xml"))));
                // The span is saved as its command text, lower-cased as CMD stores it, not as a
                // number.
                Assert.Equal("1e+07", config.LastSpectrumSpan);
            }
        }

        [Fact]
        public void EncodeClockFrequencyRewritesTheConfigFileAndTheRates()
        {
            using (var server = new Server().Ready())
            {
                // 125000000 / 2604 = 48003.07 Hz with the default clock.
                Assert.Equal("48003.070000;", server.Prompt("r:dspsr[]"));
                Assert.Equal("OK;", server.Prompt("w:encodeclkfreq[124000000]"));
                Assert.Equal("124000000.000;", server.Prompt("r:encodeclkfreq[]"));
                var config = (ServerConfiguration)new XmlSerializer(typeof(ServerConfiguration))
                    .Deserialize(new StringReader(File.ReadAllText(server.PathOf("QS1RServerConfig.xml"))));
                Assert.Equal(124000000f, config.EncodeClockFrequency);
                // 124 MHz / 2604 = 47619 Hz is no audio rate
                Assert.Equal("47619.050000;", server.Prompt("r:dspsr[]"));
                Assert.Equal("-1;", server.Prompt("r:audiosr[]"));
                // 62000 is 124000000 / 2000, as 62500 was 125000000 / 2000 at the default span.
                Assert.Equal("62000.000000;", server.Prompt("r:specsr[]"));
            }
        }

        [Fact]
        public void ListAudioWritesTheDeviceList()
        {
            // Ready is not called: with -la the server lists the audio devices and waits for a key
            // instead of starting its listener.
            using (var server = new Server("-la"))
            {
                server.WaitFor("Success!");
                // Closing standard input ends the wait for a key, so the process can exit.
                server.Process.StandardInput.Close();   // "Press any key to exit..."
                Assert.True(server.Process.WaitForExit(10000));
                string list = File.ReadAllText(server.PathOf("AudioDeviceList.xml"));
                Assert.Contains("<Name>ALSA</Name>", list);
                Assert.Contains("<Name>default</Name>", list);
            }
        }

        [Fact]
        public void WithoutTheDeviceOnlyDemoModeRunsOn()
        {
            using (var server = new Server("", false))
            {
                // Without the firmware the QS1R cannot be initialised and the server reports a
                // fatal error instead of listening.
                server.WaitFor("Fatal Error: QS1R Init Failure!");
                server.Process.StandardInput.Close();
                Assert.True(server.Process.WaitForExit(10000));
            }
            // With -d the server starts without the device and still answers commands, start and
            // stop included.
            using (var server = new Server("-d", false).Ready())
            {
                Assert.Equal("OK;", server.Prompt("w:freq[7100000]"));
                Assert.Equal("7100000.000;", server.Prompt("r:freq[]"));
                Assert.Equal("OK;", server.Prompt("w:start[]"));
                Assert.Equal("OK;", server.Prompt("w:stop[]"));
            }
        }

        [Fact]
        public void ExitEndsTheProcessAfterTheReply()
        {
            using (var server = new Server().Ready())
            {
                Assert.Equal("OK;", server.Prompt("w:start[]"));
                // The UDP reply comes before the process ends, and the exit code must be 0 even
                // with the receiver running.
                Assert.Equal("OK;\n", Udp("w:exit[]"));
                Assert.True(server.Process.WaitForExit(5000));
                Assert.Equal(0, server.Process.ExitCode);
            }
        }
    }
}
