/*
 * Starts the QS1R server from the console. Main reads an optional flag: it either writes an
 * audio-device listing and exits, or allows demo mode. It then loads the XML configuration, builds
 * the DSP server and brings up the hardware, DSP chain, encode clock, audio, meter and spectrum
 * servers, and command loops, in that order. Any fatal failure waits for a key press and returns
 * before the later steps run.
 */
using System;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Diagnostics;

namespace QS1RServer
{
    class Program
    {
        /// <summary>
        /// Both file names are joined to Application.StartupPath, so they are looked up in the
        /// executable's folder, not the working directory.
        /// </summary>
        private const string CONFIGURATION_FILE_NAME = "QS1RServerConfig.xml";
        private const string AUDIOLISTING_FILE_NAME = "AudioDeviceList.xml";
        /// <summary>
        /// Set only by the -allowdemo/-d flag. Lets startup continue when QS1R initialization
        /// fails.
        /// </summary>
        static private bool allow_demo = false;
        static private QS1R_DSPServer server;
        static private CommandProcessor cmd_proc;
        static ServerConfiguration serverconfig;

        [STAThread]
        static void Main(string[] args)
        {
            // Only args[0] is examined; any further arguments are ignored.
            if (args.Length > 0)
            {
                switch (args[0])
                {
                    // Listing mode never constructs the server. It exits after the key press.
                    case "-listaudio":
                    case "-la":
                        {
                            Console.WriteLine("Listing Audio System to file: AudioDeviceList.xml");
                            if (ListAudioSystem())
                                Console.WriteLine("Success!");
                            else
                                Console.WriteLine("Could not list audio system to file!");

                            Console.WriteLine("Press any key to exit...");
                            Console.ReadKey();
                            return;
                        }
                    case "-allowdemo":
                    case "-d":
                        {
                            // The break falls through to normal startup with demo mode allowed.
                            allow_demo = true;
                            break;
                        }
                    default:
                        {
                            Console.WriteLine("Unrecognized command line argument");
                            Console.WriteLine("Press any key to exit...");
                            Console.ReadKey();
                            return;
                        }
                }

            }


            

            Console.Title = "SharpDSP2.1 Enabled QS1R Server";
            Console.Clear();

            // set process priority to higest
            Process.GetCurrentProcess().PriorityClass = ProcessPriorityClass.High;

            // load server config
            ServerConfigurationSerialization sconfigserial = new ServerConfigurationSerialization();
            // A null result means the configuration could not be loaded, and startup stops below.
            serverconfig = sconfigserial.AttemptLoadServerConfiguration(Application.StartupPath + "\\" +
                CONFIGURATION_FILE_NAME);

            if (serverconfig == null)
            {
                Console.WriteLine("Fatal Error: Server Initialization Failure!");
                Console.WriteLine("Hit and key to exit.");
                Console.ReadKey();
                return; // problem reading config file
            }


            server = new QS1R_DSPServer(serverconfig);
            Console.Title += " Version: " + server.SettingsObject.ApplicationVersion;

            InitialMessage();

            // If initialization fails without the demo flag, startup stops. With the flag, demo is
            // set whether or not initialization succeeded.
            if (!server.AttemptInitializeQS1R() && !allow_demo)
            {
                Console.WriteLine("Fatal Error: QS1R Init Failure!");
                Console.WriteLine("Hit and key to exit.");
                Console.ReadKey();
                return;
            }
            else if (allow_demo)
                server.demo = true;

            // setup the DSP chain
            server.SetupDSP();

            // setup encode clock
            qs1r_revc.QS.Set_ClockCal(serverconfig.EncodeClockFrequency);

            // setup Audio
            if (serverconfig.UseDefaultAudio)
            {
                // Used when the configuration asks for default audio, and as the fallback when the
                // named host is not found.
                server.SetupDefaultAudio();
            }
            else if (!server.SetupAudio())
            {
                Console.WriteLine("Could not find Audio Host: " + serverconfig.AudioHost);
                Console.WriteLine("Using default audio...");
                server.SetupDefaultAudio();
            }
            else
            {
               // Clears the console again after a successful audio setup. The fallback path skips
               // this, so its warning stays visible.
               InitialMessage();
            }

            server.SetupSignalMeterServer();
            server.SetupSignalSpectrumServer();

            // setup and start cmd processor
            cmd_proc = new CommandProcessor(server, serverconfig);
            // The local, remote and QSComm command loops start only after every server component
            // above is set up.
            cmd_proc.StartLocalCommandLoop();
            cmd_proc.StartRemoteCommandLoop();
            cmd_proc.StartQSCommCommandLoop();

            Console.Write(">");

        }
        
        /// <summary>
        /// Writes the inital server message to the console
        /// </summary>
        static private void InitialMessage()
        {
            // Clears the console first, so anything printed earlier is wiped from view.
            Console.Clear();
            Console.WriteLine("SharpDSP2.1 Enabled UDP QS1R Server");
            Console.WriteLine("Copyright 2008 Example Author, X0XX");
            Console.WriteLine("Version: "+ server.SettingsObject.ApplicationVersion);
            Console.WriteLine();

            

        }
       
        /// <summary>
        /// Lists the audio system to file in xml format
        /// </summary>
        /// <returns></returns>
        static private bool ListAudioSystem()
        {
            // Returns SaveConfiguration's success flag, which Main turns into the success or
            // failure message.
            SharpAudio.AudioConfigurationListerSerialization listweriser =
                new SharpAudio.AudioConfigurationListerSerialization();
            return listweriser.SaveConfiguration(Application.StartupPath + "\\" + AUDIOLISTING_FILE_NAME);
        }
    }
}
