/*
 * Runs a QS1R receiver from a single object. It loads firmware and FPGA images into the board,
 * builds a Receiver DSP chain from the ServerConfiguration, and runs background threads that move
 * samples through that chain. The channel 0 thread reads 32-bit I/Q blocks, processes them in the
 * static rx_main, writes the result to the board's DAC, queues it in two float ring buffers and
 * streams it to audio clients, while the static PortAudio callback drains those buffers into
 * interleaved stereo output. A separate pair of threads reads channel 1, filters it, halves its
 * rate and feeds the out-of-band power spectrum; spectrum and signal-meter events go to the meter
 * and spectrum servers and to qscommObj. rx_main exists only after SetupDSP, so ClearQueues,
 * StartAudio, the threads and the callback all need that call first, and two static
 * ManualResetEvents coordinate the sample thread with the audio callback.
 */
using System;
using System.Collections;
using System.Text;

using System.Threading;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using SharpAudio;
using PortAudioSharp;
using SharpDSP2._1;

using System.Diagnostics;

namespace QS1RServer
{
    /// <summary>
    /// Keeps its receiver in the static rx_main so the static PortAudio callback can reach it,
    /// which means a second server object would replace that shared receiver when its own SetupDSP
    /// runs.
    /// </summary>
    public class QS1R_DSPServer
    {
        // QS1R server as object

        private Settings settings;

        /// <summary>
        /// Static because myPaStreamCallback is static and reads this receiver's audio ring
        /// buffers; it stays null until SetupDSP assigns it.
        /// </summary>
        private static Receiver rx_main = null;
        public Receiver RXObject
        {
            get
            {
                return rx_main;
            }
        }
        public Receiver SubRXObject
        {
            get
            {
                return rx_main;
            }
        }

        private ServerConfiguration serverconfig;

        // export a small amount of QS1R server diag as properties
        private int diag_qs1r_samples_count = 0;
        public int DiagQS1RSamplesCounter
        {
            get
            {
                return diag_qs1r_samples_count;
            }
        }

        /// <summary>
        /// Incremented once per PortAudio callback call, not once per sample, so it counts
        /// delivered output blocks.
        /// </summary>
        private static int diag_audio_samples_count = 0;
        public int DiagAudioSamplesCounter
        {
            get
            {
                return diag_audio_samples_count;
            }
        }

        // for status form
        public bool IsSampleThreadRunning
        {
            get
            {
                return samples_thread_go;
            }
        }
        public bool IsAudioThreadRunning
        {
            get
            {
                return audio_running;
            }
        }

        // no interest to export these
        private Audio audio = new Audio();
        /// <summary>
        /// Holding the delegate in a field keeps it reachable while native PortAudio code calls it
        /// through the stream created in SetupAudio or SetupDefaultAudio.
        /// </summary>
        private PortAudio.PaStreamCallbackDelegate audio_callback = new PortAudio.PaStreamCallbackDelegate(myPaStreamCallback);

        private bool audio_was_init;
        private bool audio_running;

        /// <summary>
        /// Interleaved stereo scratch for the callback, two floats per frame; it starts at 1024
        /// floats (512 frames) and is replaced by a larger array whenever a callback asks for more
        /// frames.
        /// </summary>
        private static float[] callbackbuffer = new float[1024];

        // for getting setting info for the status form
        public Settings SettingsObject
        {
            get
            {
                return settings;
            }
        }
        public Audio AudioObject
        {
            get
            {
                return audio;
            }
        }

        /// <summary>
        /// 2^-31 maps a full-scale signed 32-bit sample to about ±1.0; for example 1073741824
        /// (2^30) becomes 0.5 and -2147483648 becomes -1.0.
        /// </summary>
        private static float norm_factor = (float)Math.Pow(2, -31);

        /// <summary>
        /// Run flags polled by the thread loops; clearing one lets the matching loop leave after
        /// its current pass, and no thread is joined.
        /// </summary>
        private bool samples_thread_go;
        private bool spec_thread_go;
        private bool spec_process_thread_go;

        float[] rs_realf;
        float[] rs_imagf;

        // mre's to synchronize thead starts and stops
        // usually not needed unless closing down
        internal static ManualResetEvent mre_st = new ManualResetEvent(true);
        /// <summary>
        /// mre_at is reset while the audio callback fills its output and set when it finishes, and
        /// AquireProcessAndQueue waits on it before refilling a_re, a_im and the ring buffers;
        /// mre_st is reset around each DoDSPProcess call. Both start signaled, so the first wait
        /// does not block.
        /// </summary>
        internal static ManualResetEvent mre_at = new ManualResetEvent(true);

        internal MeterServer meterServerObj;
        internal SpectrumServer spectrumServerObj;
        internal AudioServer audioServerObj = new AudioServer();
        // published to RALLAZO clients by the command processor; fed by the meter and spectrum events
        internal RALLAZO.qscomm qscommObj = new RALLAZO.qscomm();

        ServerConfigurationSerialization serverconfigser;

        /// <summary>
        /// Built in SetupDSP with a fixed factor of 10; SetupDSP shows how their length is derived
        /// from the block size.
        /// </summary>
        internal Resampler res_left;
        internal Resampler res_right;

        internal bool demo;

        /// <summary>
        /// Only copies the three block sizes into Settings and allocates scratch arrays of four DSP
        /// blocks each; no hardware is touched until AttemptInitializeQS1R.
        /// </summary>
        public QS1R_DSPServer(ServerConfiguration sc)
        {
            this.settings = new Settings(this);              // "settings center"

            this.serverconfig = sc;

            settings.BlockSize = sc.DSPBlockSize;
            settings.AudioBlockSize = sc.AudioBlockSize;
            settings.PowerSpectrumBlockSize = sc.SpecBlockSize;

            rs_realf = new float[settings.BlockSize * 4];
            rs_imagf = new float[settings.BlockSize * 4];
        }

        /// <summary>
        /// A rate computed from a calibrated clock seldom lands exactly on a standard value, so
        /// each tolerance window snaps it to one. Example: 48010 falls in 47900..48100 and gives
        /// 48000, while 50000 matches no window and gives -1, which callers store as the audio rate
        /// as it is.
        /// </summary>
        public int AudioSampleRateLookup(float sr)
        {
            if (sr >= 23900 && sr < 24100)
                return 24000;
            if (sr >= 47900 && sr < 48100)
                return 48000;
            if (sr >= 95500 && sr < 96500)
                return 96000;
            if (sr >= 191000 && sr < 193000)
                return 192000;
            return -1;
        }
        /// <summary>
        /// Stores the new encode clock in the config, passes it to the board, recomputes the DSP
        /// and audio sample rates from it and the channel 0 decimation, then writes the whole
        /// config to QS1RServerConfig.xml in the startup folder. Any exception, including one from
        /// the file write, returns false after the earlier steps have already taken effect.
        /// </summary>
        public bool SetEncodeClockFrequency(float freq)
        {
            try
            {
                serverconfig.EncodeClockFrequency = freq;
                qs1r_revc.QS.Set_ClockCal(freq);

                settings.SampleRate = freq / settings.sQS1RDecimationRegisterCh0;
                
                settings.AudioSampleRate = AudioSampleRateLookup(freq / settings.sQS1RDecimationRegisterCh0);

                serverconfigser = new ServerConfigurationSerialization();
                serverconfigser.SerializeState(serverconfig, Application.StartupPath + "\\QS1RServerConfig.xml");

                serverconfigser = null;

                return true;
            }
            catch (Exception e1)
            {
                Console.WriteLine(e1.Message);
                return false;
            }
        }

        /// <summary>
        /// Brings the board up in a fixed order: vendor and product IDs, firmware load, device
        /// init, FPGA load, then the initial settings. Each stage runs only if the one before it
        /// succeeded. A failure prints a message, beeps low for one second and returns false, while
        /// full success beeps high for 300 ms and returns what LoadInitialSettings returns.
        /// </summary>
        public bool AttemptInitializeQS1R()
        {
            try
            {
                qs1r_revc.QS.Set_ID(serverconfig.QS1RVID, serverconfig.QS1RPID);
                settings.firmwarefile = serverconfig.FirmwareFile;
                settings.fpgafile = serverconfig.FPGAFile;

                Console.WriteLine("Looking for QS1R...");

                if (TryFirmwareLoad())
                {
                    Console.WriteLine("Attempting to load QS1R Firmware...");

                    if (TryQS1RInit())
                    {
                        Console.WriteLine("Firmware load successful, attempting loading FPGA...please wait...");

                        if (TryFPGALoad())
                        {
                            Console.WriteLine("FPGA load success!");
                            Console.Beep(1200, 300);
                            return LoadInitialSettings();
                        }

                        else
                        {
                            Console.WriteLine("Firmware load failed...exiting...");
                            Console.Beep(400, 1000);
                            return false;
                        }
                    }


                    else
                    {
                        Console.WriteLine("Could not find QS1R, either connect QS1R or check that QS1R driver is loaded");
                        Console.Beep(400, 1000);
                        return false;
                    }
                }

                else
                {
                    Console.WriteLine("Firmware load failed...exiting...");
                    Console.Beep(400, 1000);
                    return false;
                }
            }

            catch (Exception e1)
            {
                Console.WriteLine(e1.Message);
                return false;
            }
        }

        /// <summary>
        /// Writes the channel 0 decimation and control register to the board, builds rx_main, and
        /// copies Settings and ServerConfiguration values onto its stages. It always returns true,
        /// and exceptions propagate to the caller.
        /// </summary>
        public bool SetupDSP()
        {

            // hardcode input/output to 48000 for now
            ChangeCH0Rate("48000");

            // enable front mute control
            if (serverconfig.AllowExternalMute)
                qs1r_revc.QS.Set_Control_Register(8);
            else
                qs1r_revc.QS.Set_Control_Register(0);

            // Both rates come from the encode clock divided by the channel 0 decimation that
            // ChangeCH0Rate has just set; an off-standard quotient leaves AudioSampleRate at -1.
            settings.AudioSampleRate = AudioSampleRateLookup((float)serverconfig.EncodeClockFrequency / settings.sQS1RDecimationRegisterCh0);
            settings.SampleRate = serverconfig.EncodeClockFrequency / settings.sQS1RDecimationRegisterCh0;

            // The Receiver is built from the current settings, and the lines below then push
            // individual values onto its buffer state, noise blankers, AGC, filters and meters, so
            // the order matters only in that rx_main must exist first.
            rx_main = new Receiver(serverconfig, settings);

            // short cut
            settings.ServerConfigObject = serverconfig;

            // transfer some stuff from serverconfig
            settings.sRXDSPMode = serverconfig.InitialMode;
            
            // don't need to check if within ranges, since xml reader validates it 
            settings.sRXFilterHigh = serverconfig.InitialFilterHi;
            settings.sRXFilterLow = serverconfig.InitialFilterLo;

            // speech processing settings
            settings.sNRDelay = serverconfig.NRDelay;
            settings.sNRTaps = serverconfig.NRTaps;
            settings.sNRGain = serverconfig.NRGain;
            settings.sNRLeak = serverconfig.NRLeak;
            settings.sANFDelay = serverconfig.ANFDelay;
            settings.sANFTaps = serverconfig.ANFTaps;
            settings.sANFGain = serverconfig.ANFGain;
            settings.sANFLeak = serverconfig.ANFLeak;

            // get the scope buffer it's correct size
            rx_main.rxbuffer.State.DSPBlockSize = settings.BlockSize;
            rx_main.rxbuffer.State.DSPSampleRate = settings.SampleRate;
            // global settings
            rx_main.block_noise_blanker.BlockNBThreshold = settings.nb1threshold;
            rx_main.ave_noise_blanker.AveNBThreshold = settings.nb2threshold;

            rx_main.output_mode.VolumeLeft = settings.volumeleft;
            rx_main.output_mode.VolumeRight = settings.volumeright;

            rx_main.block_noise_blanker.BlockNBSwitchOn = settings.bnb1switchval;
            rx_main.ave_noise_blanker.AveNBSwitchOn = settings.bnb2switchval;
            rx_main.output_mode.BinAuralMode = settings.bbinmode;

            // Squelch is forced off here regardless of the configuration, with a fixed threshold
            // of -180.
            rx_main.squelch.SquelchOn = false;
            rx_main.squelch.SquelchThreshold = -180.0f;

            // AGC mode and maximum gain come from Settings, while the fixed gain of 50 dB and the
            // attack time of 0.258 are constants set here.
            rx_main.agc.AGCMode = settings.rxagcmode;
            rx_main.agc.AGCFixedGainDB = 50.0f;
            rx_main.agc.AGCMaximumGainDB = settings.agcmaxgain;
            rx_main.agc.AGCAttackTime = 0.258f;

            // set the DSPs, chain and buffers here
            #region chain setup

            rx_main.filter.FilterWindowType = WindowType_e.BLACKMANHARRIS_WINDOW;

            rx_main.rxbuffer.State.DSPMode = settings.rxdspmode;

            rx_main.output_mode.RXOutputRoute = RXOutputRoute_e.Both;

            // speech noise filter
            rx_main.noise_filter.NoiseFilterDelay = settings.nrdelay;
            rx_main.noise_filter.NoiseFilterAdaptationRate = settings.nrgain;
            rx_main.noise_filter.NoiseFilterLeakage = settings.nrleak;
            rx_main.noise_filter.NoiseFilterAdaptiveFilterSize = settings.nrtaps;

            // speech interference filter
            rx_main.interference_filter.InterferenceFilterAdaptationRate = settings.anfgain;
            rx_main.interference_filter.InterferenceFilterAdaptiveFilterSize = settings.anftaps;
            rx_main.interference_filter.InterferenceFilterDelay = settings.anfdelay;
            rx_main.interference_filter.InterferenceFilterLeakage = settings.anfleak;


            // WBFM stuff / tagging experiments
            rx_main.pll.PLLBandwidth = 500.0f;
            // PLL limits are symmetric at ±1000 around zero with a bandwidth of 500, all fixed
            // constants not taken from the config.
            rx_main.pll.PLLHighLimit = 1000.0f;
            rx_main.pll.PLLLowLimit = -1000.0f;

            rx_main.filter.FilterFrequencyHigh = settings.rxfilterhigh;
            rx_main.filter.FilterFrequencyLow = settings.rxfilterlow;
            #endregion

            // from the server config set some other settings
            rx_main.power_spectrum.PowerSpectrumCorrection = serverconfig.PanadapterCorrection;
            rx_main.power_spectrum.UpdatesPerSecond = serverconfig.SpectrumUpdatesPerSecond;
            rx_main.ops.PowerSpectrumCorrection = serverconfig.PanadapterCorrection;
            rx_main.ops.UpdatesPerSecond = serverconfig.SpectrumUpdatesPerSecond;

            rx_main.meter.UpdatesPerSecond = serverconfig.MeterUpdatesPerSecond;

            // setup the resampler, NR method, always on, fixed areas for reasmpling factors to get the quality we want
            // factor values are:
            // 12; 10 for 48000 ch0
            // 48; 40 for 96000 ch0
            // 96; 80 for 192000 ch0
            // 
            int factor = 10;
            // factor and neworder are fixed at 10 whatever the channel 0 rate, so the resamplers
            // are built the same way on every start.
            int neworder = 10;
            // order is the smallest power-of-two exponent covering BlockSize * factor; with
            // BlockSize 1024 that is 10240, log2 ≈ 13.32, ceiling 14, so length is 16384.
            int order = (int)Math.Ceiling(Math.Log((settings.BlockSize * factor), 2.0));
            int length = (int)Math.Pow(2.0, order);
            res_left = new Resampler(length, factor, neworder);
            res_right = new Resampler(length, factor, neworder);

            rx_main.ops.UpdatesPerSecond = serverconfig.SpectrumUpdatesPerSecond;

            return true;
        }

        /// <summary>
        /// Opens a stream on PortAudio's default host API and default input and output devices,
        /// using none of the configured device names. audio_was_init becomes true only if
        /// CreateAudioStream returns 0, and the stream is created but not started.
        /// </summary>
        public bool SetupDefaultAudio()
        {
            audio.InitializeAudio();

            audio.BlockSize = settings.AudioBlockSize;
            audio.SampleRate = settings.AudioSampleRate;

            audio.HostAPIIndex = PortAudio.Pa_GetDefaultHostApi();
            audio.InputDeviceIndex = PortAudio.Pa_GetDefaultInputDevice();
            audio.OutputDeviceIndex = PortAudio.Pa_GetDefaultOutputDevice();

            audio.Latency = serverconfig.AudioLatencySetting;

            if (audio.CreateAudioStream(audio_callback) == 0)
                audio_was_init = true;

            return audio_was_init;
        }

        /// <summary>
        /// Looks up the configured host API and devices by case-insensitive name in PortAudio's
        /// lists, asking for device lists under the chosen host API index. It returns false at the
        /// first name not found, before any stream is created.
        /// </summary>
        public bool SetupAudio()
        {
            audio.InitializeAudio();

            // Starting at -1 and adding one for every entry passed, plus one on the match, gives
            // the zero-based position of the matching name; for example, a match at the third
            // entry gives -1 + 2 + 1 = 2.
            int HOSTAPIIndex = -1;      // default to error conditions
            int INPUTDeviceIndex = -1;
            int OUTPUTDeviceIndex = -1;

            bool device_found;
            
            ArrayList hostsL = audio.GetPAHosts();

            Console.WriteLine("Found HOST APIs:");
            foreach (string s in hostsL)
                Console.WriteLine(s);

            // find host api first
            device_found = false;
            foreach (string s in hostsL)
            {
                if (s.ToUpper() == serverconfig.AudioHost.ToUpper())
                {
                    HOSTAPIIndex++;                   // first valid API index is zero
                    device_found = true;
                    break;
                }
                HOSTAPIIndex++;
            }
            if (!device_found)
                return false;

            device_found = false;

            ArrayList inputdevicesL = audio.GetPAInputDevices(HOSTAPIIndex);
            Console.WriteLine("Found IN Devices:");
            foreach (string s in inputdevicesL)
            {
                Console.WriteLine(s);
                OUTPUTDeviceIndex++;
            }
            foreach (string s in inputdevicesL)
            {
                if (s.ToUpper() == serverconfig.AudioInDevice.ToUpper())
                {
                    INPUTDeviceIndex++;                   // first valid API index is zero
                    device_found = true;
                    break;
                }
                INPUTDeviceIndex++;
            }
            if (!device_found)
                return false;

            device_found = false;

            ArrayList outputdevicesL = audio.GetPAOutputDevices(HOSTAPIIndex);
            Console.WriteLine("Found OUT Devices:");
            foreach (string s in outputdevicesL)
            {
                Console.WriteLine(s);
            }
            foreach (string s in outputdevicesL)
            {
                if (s.ToUpper() == serverconfig.AudioOutDevice.ToUpper())
                {
                    OUTPUTDeviceIndex++;                   // first valid API index is zero
                    device_found = true;
                    break;
                }
                OUTPUTDeviceIndex++;
            }
            if (!device_found)
                return false;

            // Any exception while applying these values is printed and returns false, leaving
            // audio_was_init unchanged.
            try
            {
                audio.BlockSize = settings.AudioBlockSize;
                audio.SampleRate = settings.AudioSampleRate;

                audio.HostAPIIndex = HOSTAPIIndex;
                audio.InputDeviceIndex = INPUTDeviceIndex;
                audio.OutputDeviceIndex = OUTPUTDeviceIndex;

                // Latency here comes from settings.PADeviceLatency, while SetupDefaultAudio uses
                // serverconfig.AudioLatencySetting.
                audio.Latency = settings.PADeviceLatency;
            }
            catch (Exception e3)
            {
                Console.WriteLine(e3.Message);
                return false;
            }

            try
            {
                if (audio.CreateAudioStream(audio_callback) == 0)
                    audio_was_init = true;
            }
            catch (Exception e1)
            {
                Console.WriteLine(e1.Message);
                return false;
            }

            return audio_was_init;
        }

        /// <summary>
        /// Only clears the flag. Samples_Get_NR leaves after its current AquireProcessAndQueue
        /// call, and nothing waits for it, so a block may still be in flight when this returns
        /// true.
        /// </summary>
        public bool StopSamplesThread()
        { 
                if (!samples_thread_go) return true;
                samples_thread_go = false;
                return true;
        }

        /// <summary>
        /// Starts the channel 1 reader and then the spectrum processor, returning true at once if
        /// spec_thread_go is already set.
        /// </summary>
        public bool StartSpectrumThread()
        {
            // start the parameter and spectrum threads
            if (spec_thread_go)
                return true;
            spec_thread_go = true;

            spectrum_get_thread = new Thread(new ThreadStart(Get_Spectrum_Thread));
            spectrum_get_thread.Name = "Spectrum Get Thread";
            spectrum_get_thread.Priority = ThreadPriority.Normal;       // change from highest shouldn't need it
            spectrum_get_thread.IsBackground = true;
            spectrum_get_thread.Start();
            // Gives Get_Spectrum_Thread time to create spectrum_ring_buffer_re and
            // spectrum_ring_buffer_im, which Process_Spectrum_Thread reads without a null check.
            Thread.Sleep(250);

            // start the parameter and spectrum threads
            spec_process_thread_go = true;
            spectrum_process_thread = new Thread(new ThreadStart(Process_Spectrum_Thread));
            spectrum_process_thread.Priority = ThreadPriority.Normal;   // change from highest shouldn't need it
            spectrum_process_thread.IsBackground = true;
            spectrum_process_thread.Start();
            Thread.Sleep(250);

            return spec_thread_go;
        }
        /// <summary>
        /// Clears both run flags; each loop finishes its current pass, including its sleep, before
        /// it exits.
        /// </summary>
        public bool StopSpectrumThread()
        {
            if (!spec_thread_go) return true;
            spec_thread_go = false;
            spec_process_thread_go = false;
            return true;
        }

        /// <summary>
        /// Runs the channel 0 loop as a highest-priority background thread, so it does not keep the
        /// process alive. After the 100 ms pause the returned flag can already be false if the
        /// first read came back short.
        /// </summary>
        public bool StartSamplesThreadNoResample()
        {
            // start the parameter thread
            samples_thread_go = true;

            samples_get_thread = new Thread(new ThreadStart(Samples_Get_NR));
            samples_get_thread.Name = "Samples Thread No Resampling";
            samples_get_thread.Priority = ThreadPriority.Highest;
            samples_get_thread.IsBackground = true;
            samples_get_thread.Start();

            Thread.Sleep(100);

            return samples_thread_go;
        }


        /// <summary>
        /// Clears the audio queues first so playback does not start on stale samples. If neither
        /// audio setup method succeeded, audio_was_init is false, so the method prints an error
        /// with err still -1 and returns false.
        /// </summary>
        public bool StartAudio()
        {
            if (audio_running)
                return true;

            ClearQueues();

            try
            {
                int err = -1;
                if (audio_was_init)
                {
                    err = audio.StartAudioStream();

                    Console.WriteLine("Started audio...");
                    Console.WriteLine("with SampleRate: " + audio.SampleRate.ToString() + " and BlockSize: " + audio.BlockSize.ToString());

                    Console.Write(">");
                }

                else
                {
                    Console.WriteLine("Could not start audio stream.  Error: " + err.ToString());
                    Console.Write(">");
                    return false;
                }
            }

            catch (Exception e5)
            {
                Console.WriteLine("An error occured: ");
                Console.WriteLine(e5.Message);
                Console.WriteLine(e5.Source);
                Console.Write(">");

                return false;
            }

            // Paired with timeEndPeriod(1) in StopAudio; the audio_running flag guards both, so
            // each begin call gets one matching end.
            Win32.timeBeginPeriod(1);

            audio_running = true;
            return true;
        }

        /// <summary>
        /// Returns true at once when audio is not running; otherwise it suspends the stream, then
        /// resets the queues and the flag.
        /// </summary>
        public bool StopAudio()
        {
            if (!audio_running)
                return true;

            audio.SuspendAudio();

            Win32.timeEndPeriod(1);

            ClearQueues();

            audio_running = false;

            return true;
        }

        /// <summary>
        /// Resets only the two channel 0 audio ring buffers shared by the sample thread and the
        /// callback, so rx_main must already exist.
        /// </summary>
        public void ClearQueues()
        {
            rx_main.rxbuffer.audio_ring_buffer_re.Reset();
            rx_main.rxbuffer.audio_ring_buffer_im.Reset();
        }

        public void SetupSignalMeterServer()
        {
            // Subscribes to a static event, so each call adds another handler and the event keeps
            // this object referenced.
            SignalMeter.metering_event += new SignalMeter.SignalMeterEventHandler(this.Process_Meter);
            meterServerObj = new MeterServer(settings.SampleRate, settings.BlockSize);
        }

        public void SetupSignalSpectrumServer()
        {
            // Like the meter setup, a static subscription; both servers are built from the DSP
            // sample rate and block size current at the time of the call.
            OutbandPowerSpectrumSignal.ps_event += new OutbandPowerSpectrumSignal.PSpectrumEventHandler(this.Process_Spectrum);
            spectrumServerObj = new SpectrumServer(settings.SampleRate, settings.BlockSize);
        }

        // ***********************************************************************************
        // *************************** I/O methods *******************************************
        // ***********************************************************************************
        private bool TryQS1RInit()
        {
            // Init_QS1R signals failure with -1, and any other value counts as success.
            if (qs1r_revc.QS.Init_QS1R() == -1)
                return false;
            return true;
        }

        /// <summary>
        /// Loads the firmware image from the startup folder and, on success, waits LoaderDelayMS
        /// before returning, so TryQS1RInit runs only after that pause.
        /// </summary>
        private bool TryFirmwareLoad()
        {
            if (qs1r_revc.QS.LoadQS1RFirmware(Application.StartupPath, serverconfig.FirmwareFile) == -1)
            {
                return false;
            }

				System.Threading.Thread.Sleep(serverconfig.LoaderDelayMS);
				settings.firmwarefile = serverconfig.FirmwareFile;
            return true;
        }

        private bool TryFPGALoad()
        {
            // A -1 from the loader means failure; settings.fpgafile is updated only on success.
            if (qs1r_revc.QS.LoadQS1R_FPGA(Application.StartupPath, serverconfig.FPGAFile) == -1)
            {
                return false;
            }

            settings.fpgafile = serverconfig.FPGAFile;

            Console.WriteLine("Loaded FPGA file: " + settings.fpgafile);
            return true;
        }
        /// <summary>
        /// Converts the three boolean board options to 1/0, sets SampleRate from the encode clock
        /// and channel 0 decimation, marks the server as initialised, tunes both channels to
        /// InitialFrequency, and restores the last spectrum span. Exceptions are printed and give
        /// false.
        /// </summary>
        internal bool LoadInitialSettings()
        {
            try
            {

                if (serverconfig.QS1RPGASetting)
                    settings.sPGAMode = 1;
                else
                    settings.sPGAMode = 0;
                if (serverconfig.QS1RRandomSetting)
                    settings.sRandomMode = 1;
                else
                    settings.sRandomMode = 0;
                if (serverconfig.QS1RDitherSetting)
                    settings.sDitherMode = 1;
                else
                    settings.sDitherMode = 0;

                settings.SampleRate = serverconfig.EncodeClockFrequency / settings.sQS1RDecimationRegisterCh0;

                settings.qs1rserverinit = 1;

                settings.sMainFrequencyCH0 = serverconfig.InitialFrequency;
                settings.sMainFrequencyCH1 = serverconfig.InitialFrequency;
        
                // suppress_save is true, so restoring the span at start-up does not rewrite the
                // config file; a stored span that no case matches leaves the channel 1 decimation
                // as it was.
                ChangeSpectrumBandwidth(serverconfig.LastSpectrumSpan, true);

                return true;
            }
            catch (Exception e1)
            {
                Console.WriteLine(e1.Message);
                return false;
            }
        }
        // returns comma delimeted list
        internal string GetSupportedSpectrumBandwidths()
        {
            // The list holds fourteen spans from 25000 to 50000000 with no trailing comma, and
            // every entry is a string ChangeSpectrumBandwidth accepts.
            StringBuilder sb = new StringBuilder();
            
            if (serverconfig.AllowNarrowSpectrum)
            {
                sb.Append("25000,");
                sb.Append("50000,");
                sb.Append("100000,");
                sb.Append("125000,");
                sb.Append("200000,");
                sb.Append("250000,");
                sb.Append("500000,");
                sb.Append("1000000,");
                sb.Append("2000000,");
                sb.Append("2500000,");
                sb.Append("5000000,");
                sb.Append("10000000,");
                sb.Append("25000000,");
                sb.Append("50000000");
            }
            else
            {
                sb.Append("25000,");
                sb.Append("50000,");
                sb.Append("100000,");
                sb.Append("125000,");
                sb.Append("200000,");
                sb.Append("250000,");
                sb.Append("500000,");
                sb.Append("1000000,");
                sb.Append("2000000,");
                sb.Append("2500000,");
                sb.Append("5000000,");
                sb.Append("10000000,");
                sb.Append("25000000,");
                sb.Append("50000000");
            }

            return sb.ToString();
        }

        /// <summary>
        /// Records the file name in settings only when the loader does not return -1.
        /// </summary>
        internal bool LoadFPGAFile(string filename)
        {
            if (qs1r_revc.QS.LoadQS1R_FPGA(Application.StartupPath, filename) == -1)
                return false;

            settings.fpgafile = filename;
            return true;
        }

        /// <summary>
        /// Maps a span string to a channel 1 first-stage decimation; span × decimation is 50000000
        /// in every case, for example 25000 × 2000 or 5000000 × 10. Text that no case matches
        /// returns "ER" and writes no decimation.
        /// </summary>
        internal string ChangeSpectrumBandwidth(string bandwidth, bool suppress_save)
        {
            string return_str = "OK";

            switch (bandwidth)
            {
                case "25000": 
                    qs1r_revc.QS.Set_CH1_STG1_Decimation(2000);  // set the Channel 1 Rate 
                    break;
                case "50000": 
                    qs1r_revc.QS.Set_CH1_STG1_Decimation(1000);  // set the Channel 1 Rate 
                    break;
                case "100000": 
                    qs1r_revc.QS.Set_CH1_STG1_Decimation(500);   // set the Channel 1 Rate 
                    break;
                case "125000": 
                    qs1r_revc.QS.Set_CH1_STG1_Decimation(400);   // set the Channel 1 Rate 
                    break;
                case "200000": 
                    qs1r_revc.QS.Set_CH1_STG1_Decimation(250);   // set the Channel 1 Rate 
                    break;
                case "250000": 
                    qs1r_revc.QS.Set_CH1_STG1_Decimation(200);   // set the Channel 1 Rate 
                    break;
                case "500000": 
                    qs1r_revc.QS.Set_CH1_STG1_Decimation(100);   // set the Channel 1 Rate 
                    break;
                case "1000000": 
                    qs1r_revc.QS.Set_CH1_STG1_Decimation(50);    // set the Channel 1 Rate 
                    break;
                case "2000000": 
                    qs1r_revc.QS.Set_CH1_STG1_Decimation(25);    // set the Channel 1 Rate 
                    break;
                case "2500000": 
                    qs1r_revc.QS.Set_CH1_STG1_Decimation(20);    // set the Channel 1 Rate 
                    break;
                case "5000000": 
                    qs1r_revc.QS.Set_CH1_STG1_Decimation(10);    // set the Channel 1 Rate 
                    break;
                // The three largest spans are accepted in exponent spelling as well as plain
                // digits.
                case "1e+07":
                case "10000000": 
                    qs1r_revc.QS.Set_CH1_STG1_Decimation(5);     // set the Channel 1 Rate 
                    break;
                case "2.5e+07":
                case "25000000": 
                    qs1r_revc.QS.Set_CH1_STG1_Decimation(2);     // set the Channel 1 Rate 
                    break;
                case "5e+07":
                case "50000000": 
                    qs1r_revc.QS.Set_CH1_STG1_Decimation(1);     // set the Channel 1 Rate 
                    break;
                default:
                    return_str = "ER";
                    break;
            }

            // save the last setting
            if (!suppress_save)
            {
                // Persists the span text as given and rewrites the whole config file.
                serverconfig.LastSpectrumSpan = bandwidth;
                ServerConfigurationSerialization s = new ServerConfigurationSerialization();
                s.SerializeState(serverconfig, Application.StartupPath + "\\QS1RServerConfig.xml");
                s = null;
            }

            return return_str;
        }

        /// <summary>
        /// Besides the spans ChangeSpectrumBandwidth sets, decimations 625 and 40 map to 80000 and
        /// 1250000, which keeps the same 50000000 product.
        /// </summary>
        internal string GetCurrentSpectrumBandwidth()
        {
            string ret = "";
            // This reads the decimation back from settings, not from the hardware, so the text
            // reflects what settings last recorded. Each decimation that ChangeSpectrumBandwidth
            // sets has an entry; any other gives "?".
            switch (settings.sQS1RDecimationRegisterCh1)
            {
                case 2000: ret = "25000"; break;
                case 1000: ret = "50000"; break;
                case 625: ret = "80000"; break;
                case 500: ret = "100000"; break;
                case 400: ret = "125000"; break;
                case 250: ret = "200000"; break;
                case 200: ret = "250000"; break;
                case 100: ret = "500000"; break;
                case 50: ret = "1000000"; break;
                case 40: ret = "1250000"; break;
                case 25: ret = "2000000"; break;
                case 20: ret = "2500000"; break;
                case 10: ret = "5000000"; break;
                case 5: ret = "10000000"; break;
                case 2: ret = "25000000"; break;
                case 1: ret = "50000000"; break;
                default: ret = "?"; break;
            }
            return ret;

        }
        /// <summary>
        /// Returns a constant file name whatever image LoadFPGAFile or TryFPGALoad loaded.
        /// </summary>
        internal string GetCurrentFPGAFilename()
        {
            string ret = "qs1r_2ch.rbf";

            return ret;
        }
        /// <summary>
        /// Sets the channel 0 first-stage decimation for 48000, 96000 or 192000, where the
        /// decimation halves as the rate doubles (1302, 651, then 325 after rounding down); any
        /// other text changes nothing.
        /// </summary>
        internal void ChangeCH0Rate(string bandwidth)
        {
            // assumes QS clock of 122.x MHZ

            switch (bandwidth)
            {
                case "48000": qs1r_revc.QS.Set_CH0_STG1_Decimation(1302); break;
                case "96000": qs1r_revc.QS.Set_CH0_STG1_Decimation(651); break;
                case "192000": qs1r_revc.QS.Set_CH0_STG1_Decimation(325); break;
                default: break;
            }
        }

        /// <summary>
        /// Runs on PortAudio's audio thread and fills interleaved stereo, with the re ring buffer
        /// giving the left sample and the im buffer the right sample of each frame. If the re
        /// buffer holds any data, frameCount values are read from each buffer; otherwise the block
        /// is silence. paContinue keeps the stream running.
        /// </summary>
        private static PortAudio.PaStreamCallbackResult myPaStreamCallback(
           IntPtr input, IntPtr output, uint frameCount,
           ref PortAudio.PaStreamCallbackTimeInfo timeInfo,
           PortAudio.PaStreamCallbackFlags statusFlags,
           IntPtr userData)
        {
            // S decouple mode
            mre_at.Reset();

            // grow the buffer if the host asks for more frames
            if (callbackbuffer.Length < frameCount * 2)
                callbackbuffer = new float[frameCount * 2];

            if (rx_main.rxbuffer.audio_ring_buffer_re.ReadSpace() > 0)
            {
                // interlace the audio
                float[] reFrames = new float[frameCount];
                float[] imFrames = new float[frameCount];


                rx_main.rxbuffer.audio_ring_buffer_re.Read(reFrames, (int)frameCount);
                rx_main.rxbuffer.audio_ring_buffer_im.Read(imFrames, (int)frameCount);
                int left = 0;
                int right = 0;
                // With frameCount 256, left steps through 0, 2, …, 510 while right runs from 0 to
                // 255, filling 512 floats.
                while (left < (frameCount * 2))
                {
                    callbackbuffer[left] = reFrames[right];
                    callbackbuffer[left + 1] = imFrames[right];

                    left = left + 2;
                    right++;
                }
            }

            else
            {

                for (int i = 0; i < (frameCount * 2); i = i + 2)
                {
                    callbackbuffer[i] = (float)0.0;
                    callbackbuffer[i + 1] = (float)0.0;
                }
            }

            // Copies exactly frameCount * 2 floats, so any extra length left from an earlier,
            // larger request is not sent.
            Marshal.Copy(callbackbuffer, 0, output, ((int)frameCount * 2));

            diag_audio_samples_count++;

            // S decouple mode
            mre_at.Set();

            return PortAudio.PaStreamCallbackResult.paContinue;
        }

        /// <summary>
        /// Reads channel 1 in blocks of SpectrumAquireBlockSize I/Q pairs, scales them to floats,
        /// runs the spectrum noise blankers and the CFIR filter in place, keeps every second sample
        /// and writes them to spectrum ring buffers sized PowerSpectrumBlockSize. The ring buffers
        /// are created here, so Process_Spectrum_Thread depends on this thread having started
        /// first.
        /// </summary>
        public unsafe void Get_Spectrum_Thread()
        {
            int iq_number_of_samples = settings.SpectrumAquireBlockSize;
            int ps_number_of_samples = settings.PowerSpectrumBlockSize;
            int iq_count = iq_number_of_samples / 2;

            // The driver returns a byte count: each pair is two 32-bit ints, or 8 bytes, so 4096
            // pairs read back as 32768, and a short block is skipped without processing.
            int blocksize = iq_number_of_samples * 8;

            float[] left_cfir_floatsi = new float[iq_number_of_samples];
            float[] right_cfir_floatsq = new float[iq_number_of_samples];

            float[] left_cfir_floatsi_ps = new float[iq_count];
            float[] right_cfir_floatsq_ps = new float[iq_count];

            int[] left_samplesi = new int[iq_number_of_samples];
            int[] right_samplesq = new int[iq_number_of_samples];

            spectrum_ring_buffer_re = new RingBuffer(ps_number_of_samples);
            spectrum_ring_buffer_im = new RingBuffer(ps_number_of_samples);

            spectrum_ring_buffer_re.Reset();
            spectrum_ring_buffer_im.Reset();




            while (spec_thread_go)
            {
                // allocate memory in a fixed area in the heap for SSE instructions
                fixed (float* pleftfloats = &left_cfir_floatsi[0], prightfloats = &right_cfir_floatsq[0])
                {
                    // fixed pins the arrays so their addresses can be handed to the driver and the
                    // DSP stages; the pins last for one loop pass.
                    fixed (int* pwrite_buffer_left_int = &left_samplesi[0], pwrite_buffer_right_int = &right_samplesq[0])
                    {
                        int ret_block_rx_ch1 = qs1r_revc.QS.Get_Block_Int32_CH1(pwrite_buffer_left_int, pwrite_buffer_right_int, iq_number_of_samples);
                        if (blocksize == ret_block_rx_ch1)
                        {
                            // 48 bit accumulator in FPGA means we the accumulator fixed decimal to the right by
                            // 32 * = 31 mantissa + 1 sign bit

                            // scale and write to ring buffer for spectrum to use
                            for (int i = 0; i < iq_number_of_samples; i++)
                            {
                                left_cfir_floatsi[i] = (float)left_samplesi[i] * norm_factor;
                                right_cfir_floatsq[i] = (float)right_samplesq[i] * norm_factor;
                            }

                            // bin noise blanker
                            rx_main.bnb_spec.Process(pleftfloats, prightfloats, iq_number_of_samples);

                            // average noise blanker
                            rx_main.anb_spec.Process(pleftfloats, prightfloats, iq_number_of_samples);

                            // fir
                            rx_main.cfir.Process(pleftfloats, prightfloats, iq_number_of_samples);


                            // decimate the data since we don't need so much for the spectrum of PS
                            int ds = 0, dd = 0;
                            // Keeps indices 0, 2, 4, …, so 4096 filtered samples become iq_count =
                            // 2048 values for each ring buffer.
                            while (ds < iq_number_of_samples)
                            {
                                left_cfir_floatsi_ps[dd] = left_cfir_floatsi[ds];
                                right_cfir_floatsq_ps[dd] = right_cfir_floatsq[ds];
                                ds = ds + 2;           // - OK for 48 kHz; - good enough for 192 kHz
                                dd++;
                            }

                            spectrum_ring_buffer_re.Write(left_cfir_floatsi_ps, iq_count);
                            spectrum_ring_buffer_im.Write(right_cfir_floatsq_ps, iq_count);

                        }


                    }
                }

                // Sleeps half the processor's interval; with UpdatesPerSecond at 10 this is 50 ms
                // against the processor's 100 ms, and UpdatesPerSecond must be nonzero for the
                // integer division.
                Thread.Sleep(500 / rx_main.ops.UpdatesPerSecond);

            }
        }
        /// <summary>
        /// Reads PowerSpectrumBlockSize samples from each spectrum ring buffer and hands them to
        /// rx_main.ops, the out-of-band power spectrum stage, once per interval.
        /// </summary>
        public void Process_Spectrum_Thread()
        {

            int number_of_samples = settings.PowerSpectrumBlockSize;

            // sp_real and sp_imag survive restarts of this thread, so a later change to
            // PowerSpectrumBlockSize does not resize them.
            if (sp_real == null)
                sp_real = new float[number_of_samples];
            if (sp_imag == null)
                sp_imag = new float[number_of_samples];

            while (spec_process_thread_go)
            {
                spectrum_ring_buffer_re.Read(sp_real, number_of_samples);
                spectrum_ring_buffer_im.Read(sp_imag, number_of_samples);



                // power spectrum
                // done out of band
                rx_main.ops.Process(ref sp_real, ref sp_imag, number_of_samples);

                Thread.Sleep(1000 / rx_main.ops.UpdatesPerSecond);
            }
        }


        /// <summary>
        /// Resets the audio queues once at start, then processes one block per pass; Sleep(0)
        /// yields the rest of the time slice without adding a fixed delay. The return value of
        /// AquireProcessAndQueue is not used.
        /// </summary>
        private void Samples_Get_NR()
        {
            int blocksize = settings.BlockSize;

            rx_main.rxbuffer.audio_ring_buffer_re.Reset();
            rx_main.rxbuffer.audio_ring_buffer_im.Reset();

            while (samples_thread_go)
            {
                AquireProcessAndQueue(blocksize);
                if (samples_thread_go) Thread.Sleep(0);
            }
        }

        // declare this as a class member
        private static Thread samples_get_thread;
        private Thread spectrum_get_thread;
        /// <summary>
        /// Created inside Get_Spectrum_Thread, not in the constructor, and shared with
        /// Process_Spectrum_Thread.
        /// </summary>
        private RingBuffer spectrum_ring_buffer_re;
        private RingBuffer spectrum_ring_buffer_im;
        // lives as a member
        private Thread spectrum_process_thread;
        private float[] sp_real;
        private float[] sp_imag;

        /// <summary>
        /// Adds SMeterCorrection to both readings, sends them through meterServerObj and mirrors
        /// them into qscommObj, so SetupSignalMeterServer must have created meterServerObj before
        /// events arrive.
        /// </summary>
        private void Process_Meter(object sender, SignalMeter.SignalMeterEvent e)
        {
            // call the meter server to send the data
            // note that the casting from float seems to lose a DB in precision, but still leaves us
            // with a valid representation because our base computed quantity (power) has enough precision at
            // nanoWatt to even allow up to 120 dB of gross metering.
            meterServerObj.SendMeterData(e.Instantaneous + serverconfig.SMeterCorrection, e.Average + serverconfig.SMeterCorrection);
            qscommObj.SMeterInstantaneous = e.Instantaneous + serverconfig.SMeterCorrection;
            qscommObj.SMeterAverage = e.Average + serverconfig.SMeterCorrection;
        }

        /// <summary>
        /// spectrumServerObj receives the event buffer as it is, while qscommObj holds its own
        /// copy.
        /// </summary>
        private void Process_Spectrum(object sender, OutbandPowerSpectrumSignal.PSpectrumEvent e)
        {
            // the spectrum fftsize is for now constant; we can always add a rate register and
            // send it out on the server
            spectrumServerObj.SendSpectrumData(e.buffer);
            // a copy: the spectrum reuses its buffer, and a RALLAZO reader takes it later
            qscommObj.SpectrumBuffer = (float[])e.buffer.Clone();

        }

        // mixer masks are now hardcoded in firmware, so we just call the mixer code directly and return a single length buffer
        private unsafe bool AquireProcessAndQueue(int framecount)
        {
            // read from the hardware into buffers
            int blocksize_rx = 0;

            // Reads framecount I/Q pairs from channel 0 into stack buffers, runs them through
            // rx_main, writes the result to the board DAC, then converts it to float for the audio
            // ring buffers and the audio server. The stack buffers take 8 bytes per pair, for
            // example 8 KB for 1024 pairs, and are freed on return.
            int* left_samples = stackalloc int[framecount];
            int* right_samples = stackalloc int[framecount];

            try
            {
                // An access violation from the driver is printed with the time and ends this block
                // with false, before any processing.
                blocksize_rx = qs1r_revc.QS.Get_Block_Int32_CH0(left_samples, right_samples, framecount);
            }
            catch (System.AccessViolationException ave1)
            {
                Console.WriteLine(ave1.Message + " at " + DateTime.Now.ToString());
                return false;   // bail
            }

            // A read that returns anything other than framecount × 8 bytes clears the run flag,
            // but this block is still processed and queued, and Samples_Get_NR stops after it.
            if (blocksize_rx != (framecount * 8))
            {
                samples_thread_go = false;
                Console.WriteLine("channel 0 read failed, stopping aquire thread...");
            }

            // cast int arrays to cpx array, this is cheap
            CPX[] in_buffer;

            in_buffer = CPX.ToCPX(left_samples, right_samples, framecount);

            // do the processing
            // output is one CPX buffer
            CPX[] out_buffer = new CPX[framecount];

            // mre_st is unsignaled only while DoDSPProcess runs, so a waiter on it sees the
            // receiver between blocks.
            mre_st.Reset();
            rx_main.DoDSPProcess(ref in_buffer, ref out_buffer);
            mre_st.Set();

            // cast CPX array to two int arrays
            CPX.ToInt32(ref out_buffer, left_samples, right_samples);

            // write the completed sample vector to the DAC buffer
            // *and* audio DAC buffer (and the audio stream, below)

            // write out the int buffer
            qs1r_revc.QS.Write_Block_Int32_DAC(left_samples, right_samples, framecount);

            // now recast to float for PA
            if (a_re.Length < framecount)
            {
                // a_re and a_im only grow; they start at 64 floats and follow the largest
                // framecount seen.
                a_re = new float[framecount];
            }
            if (a_im.Length < framecount)
            {
                a_im = new float[framecount];
            }

            // wait fo all objects to get through this thread
            mre_at.WaitOne();

            // The wait just above blocks only while a callback is between its Reset and Set of
            // mre_at.
            CPX.ToFloat(ref out_buffer, ref a_re, ref a_im);

            // queue this into the PA FIFO
            rx_main.rxbuffer.audio_ring_buffer_re.Write(a_re, framecount);
            // Each pass queues framecount samples per channel, while the callback drains
            // frameCount per call, so the two block sizes decide how full the queues run.
            rx_main.rxbuffer.audio_ring_buffer_im.Write(a_im, framecount);

            // and stream it (sent only while w:runaudio[1])
            audioServerObj.SendAudioData(a_re, a_im, settings.AudioSampleRate, framecount);

            return true;
        }

        /// <summary>
        /// Float staging shared by the audio queue and the audio stream, resized in
        /// AquireProcessAndQueue when needed.
        /// </summary>
        private float[] a_re = new float[64];
        private float[] a_im = new float[64];


    }
}
