using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using SDRMAXII;
using Xunit;

namespace QS1RServer.Tests
{
    // The audio stream, received and decoded as the client does (its ADPCM class), beside the same
    // audio in the sink; part of ServerTests, so that its servers don't run beside theirs.
    public partial class ServerTests
    {
        const int AudioPort = 55671;

        [Fact]
        public void AudioDatagramsDecodeToTheAudioThatTheServerPlays()
        {
            using (var audio = new UdpClient(new IPEndPoint(IPAddress.Loopback, AudioPort)))
            using (var server = new Server().Ready())
            {
                audio.Client.ReceiveTimeout = 5000;
                Assert.Equal("55670;", server.Prompt("r:audioport[]"));
                Assert.Equal("OK;", server.Prompt("w:ipaddr[127.0.0.1]"));
                Assert.Equal("OK;", server.Prompt("w:audioport[" + AudioPort + "]"));
                Assert.Equal("OK;", server.Prompt("w:start[]"));
                Assert.Equal("OK;", server.Prompt("w:runaudio[1]"));
                for (int i = 0; i < 50; i++) Receive(audio);   // a second for the AGC to settle

                // one DSP block: the header (48000 Hz, 1024 samples) and a byte a sample pair
                byte[] block = Receive(audio);
                var adpcm = new ADPCM();
                Assert.Equal(48000f, adpcm.DecompressSampleRate(block));
                float[] left = new float[1024], right = new float[1024];
                Assert.Equal(1024, adpcm.Decompress(block, ref left, ref right));
                Assert.Equal(24 + 1024, block.Length);
                Assert.True(ToneShare(left, 1000) > 0.8);

                // the block, less the codec's error, is in what the sink played
                Thread.Sleep(1000);
                float[] played = LastAudio(server, 3);
                double power = 0, best = double.MaxValue;
                foreach (float x in left) power += x * x;
                for (int o = 0; o + left.Length <= played.Length; o++)
                {
                    double e = 0;
                    for (int i = 0; i < left.Length && e < best; i++) e += (played[o + i] - left[i]) * (played[o + i] - left[i]);
                    best = Math.Min(best, e);
                }
                Assert.True(best < power / 100, best + " / " + power);

                Assert.Equal("OK;", server.Prompt("w:runaudio[0]"));
                Thread.Sleep(200);
                while (audio.Available > 0) Receive(audio);
                Thread.Sleep(300);
                Assert.Equal(0, audio.Available);
            }
        }
    }
}
