using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SharpDSP2._1;

namespace QS1RServer
{
    /// <summary>
    /// The settings center. The lower case fields hold what was last set and are read back by the
    /// command processor; the sXxx properties set a value and pass it on to the QS1R and to the
    /// receiver. The receiver exists from QS1R_DSPServer.SetupDSP on; the setters that run before
    /// it (LoadInitialSettings) reach only the QS1R. SetupDSP copies the fields into the receiver,
    /// so their initial values are its starting settings.
    /// </summary>
    public class Settings
    {
        private QS1R_DSPServer server;

        public Settings(QS1R_DSPServer server)
        {
            this.server = server;
        }

        private Receiver rx
        {
            get { return server.RXObject; }
        }

        #region Fields read back

        public string firmwarefile = "";
        public string fpgafile = "";
        public int qs1rserverinit = 0;
        public int qs1rserverstart = 0;
        public int qs1rserverstop = 1;

        public double mainfrequencych0 = 0;
        public double mainfrequencych1 = 0;
        public int pgamode = 0;
        public int randommode = 0;
        public int dithermode = 0;

        public float volumeleft = 0.5f;
        public float volumeright = 0.5f;
        public int mutemode = 0;
        public int ibinmode = 0;
        public bool bbinmode = false;
        public int rxeqmode = 0;

        public int rxfilterhigh = 3000;
        public int rxfilterlow = -3000;
        public DSPMode_e rxdspmode = DSPMode_e.AM;

        // NB1 is the block (impulse) blanker, NB2 the averaging blanker
        public float nb1threshold = 5.0f;
        public float nb2threshold = 5.0f;
        public bool bnb1switchval = false;
        public bool bnb2switchval = false;

        public int inrswitchval = 0;
        public int nrdelay, nrtaps;
        public float nrgain, nrleak;
        public int ianfswitchval = 0;
        public int anfdelay, anftaps;
        public float anfgain, anfleak;

        public AGCType_e rxagcmode = AGCType_e.agcLong;
        public float agcmaxgain = 105.0f;
        public float agcfixedgain = 50.0f;

        #endregion

        #region Server and audio properties

        public string ApplicationVersion
        {
            get { return Assembly.GetExecutingAssembly().GetName().Version.ToString(); }
        }

        public ServerConfiguration ServerConfigObject { get; set; }

        /// <summary>
        /// DSP block size in complex samples.
        /// </summary>
        public int BlockSize { get; set; }
        public int AudioBlockSize { get; set; }
        public int PowerSpectrumBlockSize { get; set; }

        /// <summary>
        /// The spectrum thread reads twice the power spectrum block and decimates it by two.
        /// </summary>
        public int SpectrumAquireBlockSize
        {
            get { return 2 * PowerSpectrumBlockSize; }
        }

        /// <summary>
        /// The DSP (channel 0) complex sample rate.
        /// </summary>
        public float SampleRate { get; set; }

        /// <summary>
        /// The audio stream rate, -1 when the DSP rate matches none.
        /// </summary>
        public int AudioSampleRate { get; set; }

        /// <summary>
        /// The divisor of the encode clock that gives the channel 0 rate: twice the stage 1
        /// decimation register (1302 for 48000 gives 125 MHz / 2604 = 48003 Hz). Before the rate
        /// is first set, that of 48000.
        /// </summary>
        public int sQS1RDecimationRegisterCh0
        {
            get
            {
                int deci = qs1r_revc.QS.Get_DecimationRegister_CH0();
                return 2 * (deci > 0 ? deci : 1302);
            }
        }

        /// <summary>
        /// The channel 1 stage 1 decimation register, as ChangeSpectrumBandwidth writes it
        /// (1000 for a 50 kHz span). Before the span is first set, that of 50 kHz.
        /// </summary>
        public int sQS1RDecimationRegisterCh1
        {
            get
            {
                int deci = qs1r_revc.QS.Get_DecimationRegister_CH1();
                return deci > 0 ? deci : 1000;
            }
        }

        public int PADeviceLatency
        {
            get { return ServerConfigObject.AudioLatencySetting; }
        }

        public int PAHostIndex { get; set; }
        public int PAInputDeviceIndex { get; set; }
        public int PAOutputDeviceIndex { get; set; }

        #endregion

        #region QS1R

        public double sMainFrequencyCH0
        {
            get { return mainfrequencych0; }
            set
            {
                qs1r_revc.QS.Set_Frequency_CH0((float)value, 0f);
                mainfrequencych0 = value;
            }
        }

        /// <summary>
        /// The panadapter (channel 1) centre frequency.
        /// </summary>
        public double sMainFrequencyCH1
        {
            get { return mainfrequencych1; }
            set
            {
                qs1r_revc.QS.Set_Frequency_CH1((float)value, 0f);
                mainfrequencych1 = value;
            }
        }

        public int sPGAMode
        {
            set
            {
                qs1r_revc.QS.Set_PGA(value);
                pgamode = value;
            }
        }

        public int sRandomMode
        {
            set
            {
                qs1r_revc.QS.Set_Randomizer(value);
                randommode = value;
            }
        }

        public int sDitherMode
        {
            set
            {
                qs1r_revc.QS.Set_Dither(value);
                dithermode = value;
            }
        }

        /// <summary>
        /// Kept only: the USB IDs go to the QS1R as a pair, from the server configuration.
        /// </summary>
        public int sQS1RID { get; set; }

        public string sFirmwareFile
        {
            set
            {
                if (qs1r_revc.QS.LoadQS1RFirmware(Application.StartupPath, value) != -1)
                    firmwarefile = value;
            }
        }

        public string sFPGAFile
        {
            set { server.LoadFPGAFile(value); }
        }

        #endregion

        #region Server start and stop

        public int sQS1RServerInit
        {
            set
            {
                if (value == 1 && qs1rserverinit != 1)
                    server.AttemptInitializeQS1R();
            }
        }

        /// <summary>
        /// Starts the radio: the channel 0 samples and DSP thread, the spectrum threads and the
        /// audio stream.
        /// </summary>
        public int sQS1RServerStart
        {
            set
            {
                if (!server.IsSampleThreadRunning)
                    server.StartSamplesThreadNoResample();
                server.StartSpectrumThread();
                server.StartAudio();
                qs1rserverstart = 1;
                qs1rserverstop = 0;
            }
        }

        public int sQS1RServerStop
        {
            set
            {
                server.StopAudio();
                server.StopSpectrumThread();
                server.StopSamplesThread();
                // The threads end after their current block or pause; wait for that, so that a
                // start right after this one does not find them still running.
                Thread.Sleep(1000 / rx.ops.UpdatesPerSecond + 100);
                qs1rserverstop = 1;
                qs1rserverstart = 0;
            }
        }

        /// <summary>
        /// Stops the radio and the meter and spectrum publishers, closes the QS1R and ends the
        /// process once the reply to the exit command has gone out.
        /// </summary>
        public int sQS1RServerExit
        {
            set
            {
                sQS1RServerStop = 1;
                server.meterServerObj.StopMeterServer();
                server.spectrumServerObj.StopSpectrumServer();
                qs1r_revc.QS.Quit_QS1R();

                Thread exit = new Thread(new ThreadStart(delegate
                {
                    Thread.Sleep(500);
                    Environment.Exit(0);
                }));
                exit.IsBackground = true;
                exit.Start();
            }
        }

        #endregion

        #region Audio output

        /// <summary>
        /// Linear gain of the left channel. Setting a volume also ends a mute: the client unmutes
        /// by sending the volume again.
        /// </summary>
        public float sVolumeLeft
        {
            set
            {
                volumeleft = value;
                mutemode = 0;
                SetOutputVolume();
            }
        }

        public float sVolumeRight
        {
            set
            {
                volumeright = value;
                mutemode = 0;
                SetOutputVolume();
            }
        }

        /// <summary>
        /// 1 mutes the audio, 0 restores the volumes.
        /// </summary>
        public int sMuteMode
        {
            set
            {
                mutemode = value;
                SetOutputVolume();
            }
        }

        private void SetOutputVolume()
        {
            rx.output_mode.VolumeLeft = (mutemode == 1) ? 0f : volumeleft;
            rx.output_mode.VolumeRight = (mutemode == 1) ? 0f : volumeright;
        }

        public int sBinMode
        {
            set
            {
                ibinmode = value;
                bbinmode = (value != 0);
                rx.output_mode.BinAuralMode = bbinmode;
            }
        }

        /// <summary>
        /// Kept only: the receiver has no equalizer.
        /// </summary>
        public int sRXEQMode
        {
            set { rxeqmode = value; }
        }

        #endregion

        #region Mode and filter

        public DSPMode_e sRXDSPMode
        {
            set
            {
                rxdspmode = value;
                rx.rxbuffer.State.DSPMode = value;
            }
        }

        /// <summary>
        /// Upper edge of the receive filter in Hz from the carrier.
        /// </summary>
        public int sRXFilterHigh
        {
            set
            {
                rxfilterhigh = value;
                SetFilters();
            }
        }

        /// <summary>
        /// Lower edge of the receive filter in Hz from the carrier (negative below it).
        /// </summary>
        public int sRXFilterLow
        {
            set
            {
                rxfilterlow = value;
                SetFilters();
            }
        }

        /// <summary>
        /// The post filter is the audio low-pass after AM, SAM and FM demodulation, as wide as
        /// the wider side of the receive filter.
        /// </summary>
        private void SetFilters()
        {
            rx.filter.FilterFrequencyHigh = rxfilterhigh;
            rx.filter.FilterFrequencyLow = rxfilterlow;
            float audio = Math.Max(Math.Abs(rxfilterhigh), Math.Abs(rxfilterlow));
            rx.post_filter.FilterFrequencyHigh = audio;
            rx.post_filter.FilterFrequencyLow = -audio;
        }

        #endregion

        #region AGC

        public AGCType_e sRXAGCMode
        {
            set
            {
                rxagcmode = value;
                rx.agc.AGCMode = value;
            }
        }

        public float sAGCMAXGain
        {
            set
            {
                agcmaxgain = value;
                rx.agc.AGCMaximumGainDB = value;
            }
        }

        public float sAGCFixedGain
        {
            set
            {
                agcfixedgain = value;
                rx.agc.AGCFixedGainDB = value;
            }
        }

        /// <summary>
        /// AGC hang threshold in dB.
        /// </summary>
        public float sAGCHangThres
        {
            set { rx.agc.AGCHangThreshold = value; }
        }

        /// <summary>
        /// AGC hang time in seconds (the client sends 0.05 to 1.0).
        /// </summary>
        public float sAGCHangTime
        {
            set { rx.agc.AGCHangTime = value; }
        }

        /// <summary>
        /// AGC slope in dB.
        /// </summary>
        public float sAGCSlope
        {
            set { rx.agc.AGCSlope = value; }
        }

        #endregion

        #region Noise blankers, NR, ANF and squelch

        /// <summary>
        /// NB1, the block (impulse) noise blanker: 1 on, 0 off.
        /// </summary>
        public int sNB1SwitchValue
        {
            get { return bnb1switchval ? 1 : 0; }
            set
            {
                bnb1switchval = (value != 0);
                rx.block_noise_blanker.BlockNBSwitchOn = bnb1switchval;
            }
        }

        /// <summary>
        /// NB2, the averaging noise blanker: 1 on, 0 off.
        /// </summary>
        public int sNB2SwitchValue
        {
            get { return bnb2switchval ? 1 : 0; }
            set
            {
                bnb2switchval = (value != 0);
                rx.ave_noise_blanker.AveNBSwitchOn = bnb2switchval;
            }
        }

        public float sNB1Threshold
        {
            set
            {
                nb1threshold = value;
                rx.block_noise_blanker.BlockNBThreshold = value;
            }
        }

        public float sNB2Threshold
        {
            set
            {
                nb2threshold = value;
                rx.ave_noise_blanker.AveNBThreshold = value;
            }
        }

        public int sNRSwitchValue
        {
            set
            {
                inrswitchval = value;
                rx.noise_filter.NoiseFilterSwitchOn = (value != 0);
            }
        }

        public int sNRDelay
        {
            set
            {
                nrdelay = value;
                rx.noise_filter.NoiseFilterDelay = value;
            }
        }

        public int sNRTaps
        {
            set
            {
                nrtaps = value;
                rx.noise_filter.NoiseFilterAdaptiveFilterSize = value;
            }
        }

        public float sNRGain
        {
            set
            {
                nrgain = value;
                rx.noise_filter.NoiseFilterAdaptationRate = value;
            }
        }

        public float sNRLeak
        {
            set
            {
                nrleak = value;
                rx.noise_filter.NoiseFilterLeakage = value;
            }
        }

        public int sANFSwitchValue
        {
            set
            {
                ianfswitchval = value;
                rx.interference_filter.InterferenceFilterSwitchOn = (value != 0);
            }
        }

        public int sANFDelay
        {
            set
            {
                anfdelay = value;
                rx.interference_filter.InterferenceFilterDelay = value;
            }
        }

        public int sANFTaps
        {
            set
            {
                anftaps = value;
                rx.interference_filter.InterferenceFilterAdaptiveFilterSize = value;
            }
        }

        public float sANFGain
        {
            set
            {
                anfgain = value;
                rx.interference_filter.InterferenceFilterAdaptationRate = value;
            }
        }

        public float sANFLeak
        {
            set
            {
                anfleak = value;
                rx.interference_filter.InterferenceFilterLeakage = value;
            }
        }

        /// <summary>
        /// Squelch 1 on, 0 off.
        /// </summary>
        public int sSquelchSwitchValue
        {
            get { return rx.squelch.SquelchOn ? 1 : 0; }
            set { rx.squelch.SquelchOn = (value != 0); }
        }

        /// <summary>
        /// Squelch threshold in the meter's units (dBm).
        /// </summary>
        public float sSquelchThreshold
        {
            get { return rx.squelch.SquelchThreshold; }
            set { rx.squelch.SquelchThreshold = value; }
        }

        #endregion
    }
}
