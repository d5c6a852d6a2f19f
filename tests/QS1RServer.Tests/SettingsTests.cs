/*
 * Builds a QS1R_DSPServer from a default ServerConfiguration, writes its Settings before and after
 * SetupDSP, and checks the Receiver stages that setup wires. Each stage is fetched once after
 * SetupDSP, so later assertions show that setting writes reach those same live objects.
 */
using System.Reflection;
using QS1RServer;
using SharpDSP2._1;
using Xunit;

namespace QS1RServer.Tests
{
    // Settings against the receiver that QS1R_DSPServer.SetupDSP builds, with the QS1R stand-in.
    public class SettingsTests
    {
        /// <summary>
        /// Reads a private instance field of Receiver by name. If the field is renamed, GetField
        /// returns null and this line throws NullReferenceException.
        /// </summary>
        static T Stage<T>(Receiver rx, string field)
        {
            return (T)typeof(Receiver).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(rx);
        }

        [Fact]
        public void NB1IsTheBlockBlankerAndNB2TheAveragingBlanker()
        {
            var server = new QS1R_DSPServer(new ServerConfiguration());
            Settings settings = server.SettingsObject;
            settings.bnb1switchval = true;
            settings.nb1threshold = 3f;
            settings.nb2threshold = 7f;
            // The plain fields are set first so that SetupDSP builds the stages from them: NB1 on
            // at threshold 3, NB2 off.
            server.SetupDSP();
            Receiver rx = server.RXObject;
            var block = Stage<BlockNoiseBlanker>(rx, "block_noise_blanker");
            var ave = Stage<AveragingNoiseBlanker>(rx, "ave_noise_blanker");
            Assert.True(block.BlockNBSwitchOn);
            Assert.False(ave.AveNBSwitchOn);

            settings.sNB1SwitchValue = 0;
            settings.sNB2SwitchValue = 1;
            settings.sNB2Threshold = 9f;
            Assert.False(block.BlockNBSwitchOn);
            Assert.True(ave.AveNBSwitchOn);
            Assert.Equal(9f, ave.AveNBThreshold);
            Assert.Equal(3f, block.BlockNBThreshold);
            Assert.Equal(1, settings.sNB2SwitchValue);
        }

        [Fact]
        public void MuteSilencesTheOutputUntilAVolumeIsSet()
        {
            var server = new QS1R_DSPServer(new ServerConfiguration());
            Settings settings = server.SettingsObject;
            server.SetupDSP();
            var output = Stage<Output>(server.RXObject, "output_mode");

            settings.sVolumeLeft = 0.25f;
            settings.sVolumeRight = 0.75f;
            // Muting zeroes both output volumes, but Settings keeps the levels the client sent, as
            // volumeleft shows.
            settings.sMuteMode = 1;
            Assert.Equal(0f, output.VolumeLeft);
            Assert.Equal(0f, output.VolumeRight);
            Assert.Equal(0.25f, settings.volumeleft);

            // the client unmutes by sending the volume again
            settings.sVolumeLeft = 0.5f;
            // The new volume clears mutemode, and the right side returns to the 0.75 that was kept
            // while muted.
            Assert.Equal(0, settings.mutemode);
            Assert.Equal(0.5f, output.VolumeLeft);
            Assert.Equal(0.75f, output.VolumeRight);
        }

        [Fact]
        public void TheRatesFollowTheClockAndTwiceTheStage1Decimation()
        {
            var config = new ServerConfiguration();
            var server = new QS1R_DSPServer(config);
            Settings settings = server.SettingsObject;
            server.SetupDSP();
            // SetupDSP sets stage 1 to 1302 for 48000
            Assert.Equal(2604, settings.sQS1RDecimationRegisterCh0);
            // Worked example: stage 1 at 1302 doubles to 2604, and SampleRate is the encode clock
            // divided by 2604. The receiver's DSP state must carry that same rate.
            Assert.Equal(config.EncodeClockFrequency / 2604, settings.SampleRate);
            Assert.Equal(settings.SampleRate, server.RXObject.DSPStateObj.DSPSampleRate);
            Assert.Equal(48000, settings.AudioSampleRate);
            Assert.Equal(4096, settings.SpectrumAquireBlockSize);
        }
    }
}
