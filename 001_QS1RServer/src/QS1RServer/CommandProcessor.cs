/*
 * Turns short text commands into reads and writes of the receiver's settings, DSP objects and
 * board registers, and answers each one with a string ending in a semicolon. Commands arrive by
 * three routes: lines typed at the console (LocalCommandLoop), UDP datagrams on
 * servconfig.CP_PORT_NUMBER (RemoteCommandLoop), and a remoting object published on the loopback
 * interface (QSCommCommandLoop). Each route hands its text to ProcessCommands, which first waits
 * on two of the server's static events, then parses the text with CMD.ProcessCMD and dispatches on
 * its RW field to ProcessWriteCommands or ProcessReadCommands. The UDP route handles one datagram
 * at a time: a callback stores the text and the sender's endpoint in shared fields and signals an
 * AutoResetEvent, and the reply goes back to that stored endpoint. The RALLAZO.IQSComm properties
 * are direct views onto the same settings object that the commands change.
 */
using System;
using System.Collections;
using System.Text;
using System.Threading;
using System.Net.Sockets;
using System.Net;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;
using System.IO.Ports;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Remoting.Lifetime;
using SharpAudio;

namespace QS1RServer
{
    /// <summary>
    /// The server and settings references are per instance, but the worker threads, servconfig, the
    /// UDP listener and the reply endpoint are static, so every instance shares them and the last
    /// writer wins.
    /// </summary>
    class CommandProcessor : RALLAZO.IQSComm
    {
        /// <summary>
        /// Chosen by "setgainvhf" and read only by "setvhf", which puts 0xC9 in the third I2C byte
        /// when this is true and 0xC8 when it is false; it has no effect until the next "setvhf".
        /// </summary>
        private bool gainvhf = false;

        #region Variables and Constructor

        /// <summary>
        /// Reports the request flag rather than the thread: LocalCommandLoop returns on end of
        /// input or on an EXIT; response without clearing it, so this can still read true after the
        /// loop has ended.
        /// </summary>
        public bool LocalCommandLoopRunning
        {
            get { return process_local_commands; }
        }

        QS1R_DSPServer qsserver;
        Settings settings;
        /// <summary>
        /// Static so that the static SetupCommandListener can read CP_PORT_NUMBER from it; each
        /// constructor call replaces it for all instances.
        /// </summary>
        static ServerConfiguration servconfig;
        /// <summary>
        /// Checked by LocalCommandLoop only between commands; because Console.ReadLine blocks,
        /// clearing it takes effect only after the next line has been read and answered.
        /// </summary>
        bool process_local_commands = false;
        /// <summary>
        /// Checked by RemoteCommandLoop once per datagram; StopRemoteCommandLoop signals the wait
        /// events first so that a blocked pass can finish and see the cleared flag.
        /// </summary>
        bool process_remote_commands = false;
        /// <summary>
        /// Each Start method overwrites its thread field, so a second call leaves the earlier
        /// thread running without a reference to it.
        /// </summary>
        static System.Threading.Thread cmdthread;
        static System.Threading.Thread remthread;
        static System.Threading.Thread qscommthread;
        const int QSCOMM_PORT_NUMBER = 55671;

        ServerConfigurationSerialization serverconfig;

        /// <summary>
        /// Takes the settings object from the server once, here; the static servconfig is replaced
        /// for every instance, and the UDP port is read from it only when the remote loop starts.
        /// </summary>
        public CommandProcessor(QS1R_DSPServer qs1rserver,ServerConfiguration sc)
        {
            qsserver = qs1rserver;
            settings = qs1rserver.SettingsObject;
            servconfig = sc;
        }
        #endregion

        #region Startup/Shutdown Methods

        /// <summary>
        /// The flag is set before the thread starts so that the loop's first check already sees
        /// true; a second call starts another console reader.
        /// </summary>
        public void StartLocalCommandLoop()
        {
            process_local_commands = true;

            cmdthread = new Thread(new ThreadStart(LocalCommandLoop));
            cmdthread.Priority = ThreadPriority.Normal;
            cmdthread.Start();
        }

        /// <summary>
        /// SetupCommandListener only logs a bind failure, so the null check is what stops the loop
        /// thread from starting when the first bind fails; the flag is raised only after the
        /// listener exists.
        /// </summary>
        public void StartRemoteCommandLoop()
        {
            SetupCommandListener();
            if (commandListener == null) return;
            process_remote_commands = true;
            remthread = new Thread(new ThreadStart(RemoteCommandLoop));
            remthread.Priority = ThreadPriority.Normal;
            remthread.Start();
        }

        /// <summary>
        /// Publishes the server's qscomm to RALLAZO clients over .NET Remoting, at
        /// tcp://127.0.0.1:55671/qscomm, and answers the commands that they set in it.
        /// </summary>
        public void StartQSCommCommandLoop()
        {
            try
            {
                // Lets the published remoting object reach this processor; it must be assigned
                // before Marshal makes the object visible to clients.
                qsserver.qscommObj.CommandProcessorObject = this;
                Hashtable props = new Hashtable();
                // The "port" and "bindTo" channel properties restrict the TCP listener to the
                // loopback address on port 55671.
                props["port"] = QSCOMM_PORT_NUMBER;
                props["bindTo"] = "127.0.0.1";
                ChannelServices.RegisterChannel(new TcpChannel(props, null, null), false);
                // Marshal publishes this one existing instance under the URI "qscomm", so every
                // client talks to the same object and shares its Command and Response members.
                RemotingServices.Marshal(qsserver.qscommObj, "qscomm");
                // the sponsor renews its lease, so the object stays published for the life of the server
                new ClientSponsor().Register(qsserver.qscommObj);
                System.Console.WriteLine("RALLAZO qscomm published at tcp://127.0.0.1:" + QSCOMM_PORT_NUMBER + "/qscomm");
            }
            catch (Exception ex)
            {
                // Any failure, such as the port already being registered or in use, ends here; no
                // loop thread is started and the server runs without the remoting route.
                System.Console.WriteLine("Error publishing RALLAZO qscomm: " + ex.Message);
                return;
            }
            qscommthread = new Thread(new ThreadStart(QSCommCommandLoop));
            // A background thread does not keep the process alive, which matters because
            // QSCommCommandLoop has no exit condition.
            qscommthread.IsBackground = true;
            qscommthread.Start();
        }

        /// <summary>
        /// Only clears the flag; a thread blocked in Console.ReadLine keeps waiting until a line or
        /// end of input arrives, and then answers that line before it stops.
        /// </summary>
        public void StopLocalCommandLoop()
        {
            process_local_commands = false;
        }

        public void StopRemoteCommandLoop()
        {
            // Releases a remote loop blocked in GetRemoteCommand or SendRemoteResponse; the
            // released pass still runs ProcessCommands and sends a reply with whatever text it
            // holds before the loop tests the flag again.
            if (cmd_are_rx != null) cmd_are_rx.Set();
            if (cmd_are_tx != null) cmd_are_tx.Set();
            
            process_remote_commands = false;
        }

        #endregion

        #region Command Processing Methods

        /// <summary>
        /// Prompts, reads one console line at a time, runs it through ProcessCommands and prints
        /// the answer, which always ends in a semicolon.
        /// </summary>
        void LocalCommandLoop()
        {
            System.Console.Write(">");


            while (process_local_commands)
            {
                string command = "";
                // Blocks the thread until a full line is typed or standard input closes.
                command = System.Console.ReadLine();               
                // Standard input has ended (a client started this server with none): the prompt
                // stops, the UDP commands go on.
                if (command == null) return;
                string response = ProcessCommands(command);
                System.Console.WriteLine(response);
                // Compares the whole answer, semicolon included, so only a response of exactly
                // EXIT; ends the loop.
                if (response == "EXIT;")
                {
                    // Also clears the UDP loop's flag, but does not signal its events, so a remote
                    // thread that is waiting for a datagram stops only after one more datagram has
                    // arrived and been answered.
                    process_remote_commands = false;
                    return;
                }
                System.Console.Write(">");
            }
        }
        
        /// <summary>
        /// Each pass waits for one datagram, answers it, and sends the reply to the sender of that
        /// datagram; datagrams that arrive during processing wait in the socket buffer until the
        /// next BeginReceive.
        /// </summary>
        void RemoteCommandLoop()
        {
            while (process_remote_commands)
            {
                string command = "";
                // Returns an empty string after a socket error, a failed receive or a forced
                // release, and that empty text is still parsed and answered.
                command = GetRemoteCommand();
                string response = ProcessCommands(command);
                // The newline is added only on this route; console answers are printed with
                // WriteLine, and remoting answers are stored without one.
                SendRemoteResponse(response+"\n");
                if (response == "EXIT;")
                {
                    // Only echoes the word to the console; the remote flag is not cleared here and
                    // the local loop is not touched.
                    System.Console.WriteLine("EXIT;");  
                    return; 
                } 
            }
        }

        void QSCommCommandLoop()
        {
            // Command blocks until a client sets one; Response wakes the client that waits for it
            while (true)
            {
                // Each pass answers exactly one command; the loop has no exit test and ends only
                // when the process ends, which the background flag allows.
                qsserver.qscommObj.Response = ProcessCommands(qsserver.qscommObj.Command);
            }
        }

        string ProcessCommands(string command)
        {         
            // Stays "?" when the parsed RW field is neither "W" nor "R", so malformed input gets
            // "?;".
            string response="?";
            
            // Blocks until both QS1R_DSPServer.mre_st and mre_at are signalled; while the server
            // holds either one unsignalled, commands from every route wait here before any parsing
            // or setting change.
            QS1R_DSPServer.mre_st.WaitOne();
            QS1R_DSPServer.mre_at.WaitOne();
            

            // The parsed CMD carries the command word plus typed value fields (ivalue, fvalue,
            // svalue); each case below reads only the field it needs.
            CMD cmd = CMD.ProcessCMD(command);

            if (cmd.RW == "W")
            {
                response = ProcessWriteCommands(cmd);
            }

            else if (cmd.RW == "R")
            {                
                response = ProcessReadCommands(cmd);
            }
                        
            // Every route gets the terminating semicolon added here: "OK" becomes "OK;", an
            // unknown command "?;" and a read value such as "1" becomes "1;".
            return response+";";
        }

        #endregion

        #region Process_Write_Commands

        /// <summary>
        /// Marked unsafe only because "setvhf" pins a byte array for a pointer-based I2C call. Most
        /// cases assign a settings member through its s-prefixed setter and reply "OK"; some read
        /// the lower-case field back and reply "ER" if it does not hold the requested value, and
        /// unknown words reply "?".
        /// </summary>
        unsafe string ProcessWriteCommands(CMD cmd)
        {
            string response = "?";
                             
            switch (cmd.cmd)
            {                
                // Builds a 4-byte I2C frame: the value's high byte, its low byte, a gain byte and
                // a range byte. For ivalue 5000 (0x1388) the frame is 0x13, 0x88, then 0xC8 or
                // 0xC9 from gainvhf, then 0x02 because 5000 lies between 3922 and 9621.
                case "setvhf":
                    byte[] setvaltoatt = new byte[4];
                    int setvalue = cmd.ivalue;
                    // Masking before Convert.ToByte keeps each part within 0 to 255, so even a
                    // negative or oversized ivalue cannot make the conversion throw; bits above
                    // the lowest 16 are dropped.
                    setvalue &= 0xFF;
                    setvaltoatt[1] = System.Convert.ToByte(setvalue);  //LSB
                    setvalue = cmd.ivalue;
                    setvalue &= 0xFF00;
                    setvalue >>= 8;
                    setvaltoatt[0] = System.Convert.ToByte(setvalue);  //MSB
                    if (gainvhf == true) setvaltoatt[2] = 0xC9;
                    if (gainvhf == false) setvaltoatt[2] = 0xc8;
                    // The three range tests cover every integer: below 3922 gives 0x01, 3922 to
                    // 9621 gives 0x02, and 9622 or more gives 0x0C; a negative value therefore
                    // gets 0x01.
                    if (cmd.ivalue < 3922) setvaltoatt[3] = 0x01;
                    if (cmd.ivalue > 3921 & cmd.ivalue < 9622) setvaltoatt[3] = 0x02;
                    if (cmd.ivalue > 9621) setvaltoatt[3] = 0x0C;
                    // fixed pins the array so that its address stays valid while the native
                    // WriteI2C call reads the four bytes.
                    fixed (byte* pvalue = &setvaltoatt[0])
                    {
                        // The frame goes to I2C address 0x0060; nothing from the call is checked,
                        // so the reply is OK whether or not the device accepted it.
                        qs1r_revc.QS.WriteI2C(0x0060, pvalue, 4);
                    }                    
                    response = "OK";
                    break;
                case "setgainvhf":
                    // Only 0 and 1 change the flag; any other value leaves it as it was and still
                    // replies OK.
                    if (cmd.ivalue == 0) gainvhf = false;
                    if (cmd.ivalue == 1) gainvhf = true;
                    response = "OK";
                    break;
                case "init":  // init QS1R
                    // Writes the request through the setter, then reads the status field back; ER
                    // means the setter did not leave qs1rserverinit at 1.
                    settings.sQS1RServerInit = 1;
                    if (settings.qs1rserverinit == 1)
                    {
                        response = "OK";
                    }
                    else
                    {
                        response = "ER";
                    }
                    break;
                case "setid":  // set device ID
                    settings.sQS1RID = cmd.ivalue;
                    response = "OK";                    
                    break;
                case "loadfw":  // program firmware (cmd.value)
                    // The read-back is an exact string comparison, so ER is returned when the
                    // stored firmware file name differs in any way from the requested one.
                    settings.sFirmwareFile = cmd.svalue;                    
                    if (settings.firmwarefile == cmd.svalue)
                    {
                        response = "OK";
                    }
                    else
                    {
                        response = "ER";
                    }
                    break;
            
                case "loadfpga":  // program rbf file (cmd.value)
                    settings.sFPGAFile = cmd.svalue;                    
                    if(settings.fpgafile == cmd.svalue)
                    {
                        response = "OK";
                    }
                    else
                    {
                        response = "ER";
                    }
                    break;
                case "reinit":  // reinit
                    // Queues are cleared before the initial settings are reloaded, so that data
                    // buffered under the old settings is not processed under the new ones.
                    qsserver.ClearQueues();
                    qsserver.LoadInitialSettings();
                    response = "OK";
                    break;
                case "encodeclockfreq":
                case "encodeclkfreq":  // set encode clock frequency
                    // On failure the old clock stays and neither channel frequency is touched.
                    if (qsserver.SetEncodeClockFrequency(cmd.fvalue) == false)
                    {
                        response = "ER";
                    }
                    else
                    {
                        // Assigning each channel frequency to itself runs its setter again after
                        // the encode clock has changed.
                        settings.sMainFrequencyCH0 = settings.sMainFrequencyCH0; //reset the ddc freq
                        settings.sMainFrequencyCH1 = settings.sMainFrequencyCH1; //reset the ddc freq
                        response = "OK";
                    }
                    break;
                case "pga":  // set pga mode
                    settings.sPGAMode = cmd.ivalue;
                    response = "OK";
                    break;
                case "dither":  // set dither mode
                    settings.sDitherMode = cmd.ivalue;
                    response = "OK";
                    break;
                case "random":  // set random mode
                    settings.sRandomMode = cmd.ivalue;
                    response = "OK";
                    break;
                case "freq":  // set central frequency
                    // Both channels receive the same frequency, but only channel 0 is read back,
                    // so ER reflects channel 0 alone.
                    settings.sMainFrequencyCH0 = (double)cmd.fvalue;
                    settings.sMainFrequencyCH1 = (double)cmd.fvalue;
                    if (settings.mainfrequencych0 == (double)cmd.fvalue)
                    {
                        response = "OK";
                    }
                    else
                    {
                        response = "ER";
                    }
                    break;
                case "freqch0":  // set central frequency
                    settings.sMainFrequencyCH0 = (double)cmd.fvalue;                    
                    if (settings.mainfrequencych0 == (double)cmd.fvalue)
                    {
                        response = "OK";
                    }
                    else
                    {
                        response = "ER";
                    }
                    break;
                case "freqch1":  // set central frequency
                    settings.sMainFrequencyCH1 = (double)cmd.fvalue;                    
                    if (settings.mainfrequencych1 == (double)cmd.fvalue)
                    {
                        response = "OK";
                    }
                    else
                    {
                        response = "ER";
                    }
                    break;
                case "frzero":  // set central frequency as CH1 zero beat
                    // Copies channel 1's current frequency into channel 0; cmd's value is ignored.
                    settings.sMainFrequencyCH0 = settings.mainfrequencych1;                    
                    response = "OK";
                    break;
                case "freqo":
                case "locosc":  // set central frequency as CH1 + local osc
                    // Channel 0 becomes channel 1 plus the given offset: with channel 1 at 7000000
                    // and a value of 10000, channel 0 is set to 7010000; a negative value places
                    // it below channel 1.
                    settings.sMainFrequencyCH0 = settings.mainfrequencych1 + (double)cmd.fvalue;                    
                    response = "OK";
                    break;
                case "start":  // start QS1R
                    settings.sQS1RServerStart = 1;
                    if (settings.qs1rserverstart == 1)
                    {
                        response = "OK";
                    }
                    else
                    {
                        response = "ER";
                    }
                    break;
                case "stop":  // stop QS1R
                    settings.sQS1RServerStop = 1;
                    if (settings.qs1rserverstop == 1)
                    {
                        response = "OK";
                    }
                    else
                    {
                        response = "ER";
                    }
                    break;
                case "exit":  // exit
                    // Only raises the settings flag and replies OK; the console and UDP loops stop
                    // only on an EXIT; response, which this case does not produce.
                    settings.sQS1RServerExit = 1;
                    response = "OK";
                    break;
                case "serverkill":  // server process suicide
                    // Ends the process at once; no response is returned, so the sender gets no
                    // reply.
                    Process.GetCurrentProcess().Kill();
                    break;
                case "volume":
                    // Expects "left,right", for example "0.5,0.8"; the invariant culture makes the
                    // dot the decimal separator whatever the machine's locale is.
                    string[] volume_parameters = cmd.svalue.Split(',');
                    if (volume_parameters.Length != 2)
                    {
                        response = "ER";
                    }
                    else
                    {
                        float left, right;
                        try
                        {
                            left = Convert.ToSingle(volume_parameters[0],System.Globalization.NumberFormatInfo.InvariantInfo);
                            right = Convert.ToSingle(volume_parameters[1], System.Globalization.NumberFormatInfo.InvariantInfo);
                        }
                        catch (FormatException)
                        {
                            response = "ER";
                            // This break leaves the outer switch with ER, so neither channel's
                            // volume is changed when either number fails to parse.
                            break;
                        }
                        settings.sVolumeLeft = left;
                        settings.sVolumeRight = right;
                        response = "OK";
                    }
                    break;
                case "volleft":  // set left audio volume 0.0 - 1.0
                    settings.sVolumeLeft = cmd.fvalue;                    
                    response = "OK";
                    break;
                case "volright":  // set right volume 0.0 - 1.0
                    settings.sVolumeRight = cmd.fvalue;                                       
                    response = "OK";
                    break;

                case "filterhi":  // set high rx filter cut (Hz)
                    settings.sRXFilterHigh = (int)cmd.ivalue;                    
                    response = "OK";
                    break;
                case "filterlo":  // set low rx filter cut (Hz)
                    settings.sRXFilterLow = (int)cmd.ivalue;                    
                    response = "OK";
                    break;
                case "filter":
                    // Expects "high,low" in that order, for example "3000,300"; unlike "volume",
                    // these numbers are parsed with the current culture.
                    string[] filtervalues = cmd.svalue.Split(',');
                    if (filtervalues.Length != 2)
                    {
                        response = "ER";
                    }
                    else
                    {
                        int highvalue, lowvalue;
                        try
                        {
                            highvalue = Convert.ToInt32(filtervalues[0]);
                            lowvalue = Convert.ToInt32(filtervalues[1]);
                        }
                        catch (FormatException)
                        {
                            response = "ER";
                            // As in "volume", a parse failure leaves both filter edges unchanged.
                            break;
                        }
                        settings.sRXFilterHigh = highvalue;
                        settings.sRXFilterLow = lowvalue;                        
                        response = "OK";
                    }
                    break;
                case "bin":  // binaural mode (0,1,2)
                    settings.sBinMode = cmd.ivalue;                    
                    response = "OK";
                    break;
                case "rxeq":  // turn on RX equalizer (1 on, 0 off)
                    settings.sRXEQMode = cmd.ivalue;                    
                    response = "OK";
                    break;
                case "mute":  // mute the audio (1 on, 0 off)
                    settings.sMuteMode = cmd.ivalue;                    
                    response = "OK";
                    break;
                case "agcmax":  // set agc max gain (0 - 100 dB)
                    settings.sAGCMAXGain = cmd.fvalue;                        
                    response = "OK";
                    break;
                case "agcfixedgain":  // set agc fixed gain (0 - 100 dB)
                    settings.sAGCFixedGain = cmd.fvalue;                   
                    response = "OK";
                    break;

                case "agchangthres":  // set agc hang threshold (dB)
                    settings.sAGCHangThres = cmd.fvalue;                    
                    response = "OK";                    
                    break;
                case "agchangtime":  // set agc hang time in ms
                    settings.sAGCHangTime = cmd.fvalue;                    
                    response = "OK";                    
                    break;
                case "agcslope":  // set agc slope (dB)
                    settings.sAGCSlope = cmd.fvalue;                    
                    response = "OK";                    
                    break;
                case "agcmode":
                    // Each AGC mode accepts three spellings; a word that matches none leaves the
                    // setting unchanged and the reply at "?".
                    switch (cmd.svalue)
                    { 
                        case "off":
                        case "agcOff":
                        case "agcoff":
                            settings.sRXAGCMode = SharpDSP2._1.AGCType_e.agcOff;                            
                            response = "OK";                           
                            break;
                        case "long": 
                        case "agcLong":
                        case "agclong":
                            settings.sRXAGCMode = SharpDSP2._1.AGCType_e.agcLong;                            
                            response = "OK";                           
                            break;
                        case "slow":
                        case "agcSlow":
                        case "agcslow":
                            settings.sRXAGCMode = SharpDSP2._1.AGCType_e.agcSlow;                            
                            response = "OK";                           
                            break;
                        case "med":
                        case "agcMedium":
                        case "agcmedium":
                            settings.sRXAGCMode = SharpDSP2._1.AGCType_e.agcMedium;                            
                            response = "OK";                           
                            break;
                        case "fast":
                        case "agcFast":
                        case "agcfast":
                            settings.sRXAGCMode = SharpDSP2._1.AGCType_e.agcFast;                           
                            response = "OK";                           
                            break;
                    }
                    break;
                case "mode":
                    // Several words share a DSP mode: "digu" sets CWU, "digl" sets CWL, "drm" sets
                    // AM and "spec" sets DRM; an unmatched word leaves the mode unchanged and the
                    // reply at "?".
                    switch (cmd.svalue)
                    { 
                        case "am":
                            settings.sRXDSPMode = SharpDSP2._1.DSPMode_e.AM;                            
                            response = "OK";                           
                            break;
                        case "sam":
                            settings.sRXDSPMode = SharpDSP2._1.DSPMode_e.SAM;                            
                            response = "OK";                           
                            break;
                        case "fmn":
                            settings.sRXDSPMode = SharpDSP2._1.DSPMode_e.FMN;                            
                            response = "OK";                           
                            break;
                        case "dsb":
                            settings.sRXDSPMode = SharpDSP2._1.DSPMode_e.DSB;                            
                            response = "OK";                           
                            break;
                        case "usb":
                            settings.sRXDSPMode = SharpDSP2._1.DSPMode_e.USB;                            
                            response = "OK";                           
                            break;
                        case "lsb":
                            settings.sRXDSPMode = SharpDSP2._1.DSPMode_e.LSB;                            
                            response = "OK";                           
                            break;
                        case "cwu":
                            settings.sRXDSPMode = SharpDSP2._1.DSPMode_e.CWU;                            
                            response = "OK";                           
                            break;
                        case "cwl":
                            settings.sRXDSPMode = SharpDSP2._1.DSPMode_e.CWL;                            
                            response = "OK";                           
                            break;
                        case "digu":
                            settings.sRXDSPMode = SharpDSP2._1.DSPMode_e.CWU;                            
                            response = "OK";                           
                            break;
                        case "digl":
                            settings.sRXDSPMode = SharpDSP2._1.DSPMode_e.CWL;                            
                            response = "OK";                           
                            break;
                        case "drm":
                            settings.sRXDSPMode = SharpDSP2._1.DSPMode_e.AM;                            
                            response = "OK";                           
                            break;
                        case "spec":
                            settings.sRXDSPMode = SharpDSP2._1.DSPMode_e.DRM;                            
                            response = "OK";                           
                            break;
                    }
                    break;
                case "nb1":  // set noise blanker 1 mode (0 off, 1 on)
                    settings.sNB1SwitchValue = cmd.ivalue;                    
                    response = "OK";                    
                    break;
                case "nb2":  // set noise blanker 2 mode (0 off, 1 on)
                    settings.sNB2SwitchValue = cmd.ivalue;                    
                    response = "OK";                    
                    break;
                case "nr":  // set nr on/of
                    settings.sNRSwitchValue = cmd.ivalue;                    
                    response = "OK";                    
                    break;
                case "nrnew":
                    // Acts directly on the receiver object rather than through the settings, and
                    // takes no value.
                    qsserver.RXObject.NrNew();                    
                    response = "OK";
                    break;
                case "anf":  // set anf on/off
                    settings.sANFSwitchValue = cmd.ivalue;                    
                    response = "OK";                    
                    break;
                case "nb1threshold":  // set noise blanker 1 threshold (dB)
                    settings.sNB1Threshold = cmd.fvalue;                    
                    response = "OK";                    
                    break;
                case "nb2threshold":  // set noise blanker 2 threshold (dB)
                    settings.sNB2Threshold = cmd.fvalue;                    
                    response = "OK";                    
                    break;
                case "nrdelay":  // set nr delay integer >0 (nsamps = <5-15 ms)
                    settings.sNRDelay = cmd.ivalue;                    
                    response = "OK";                    
                    break;
                case "nrgain":  // set nr adaptive gain parameter 0.0->1.0
                    settings.sNRGain = cmd.fvalue;                    
                    response = "OK";                    
                    break;
                case "nrleak":  // set nr adaptive leak parameter 0.0->1.0  close to 1.0 -> faster
                    settings.sNRLeak = cmd.fvalue;                    
                    response = "OK";                    
                    break;
                case "nrtaps":  // set nr adaptive filter taps (4 - 512) nsamps = <5 - 15 ms
                    settings.sNRTaps = cmd.ivalue;                    
                    response = "OK";                    
                    break;
                case "anfdelay":  // set anf delay integer >0 (nsamps = <5-15 ms)
                    settings.sANFDelay = cmd.ivalue;                    
                    response = "OK";                    
                    break;
                case "anfgain":  // set anf adaptive gain parameter 0.0->1.0
                    settings.sANFGain = cmd.fvalue;                    
                    response = "OK";                    
                    break;
                case "anfleak":  // set anf adaptive leak parameter 0.0->1.0
                    settings.sANFLeak = cmd.fvalue;                    
                    response = "OK";                    
                    break;
                case "anftaps":  // set anf adaptive filter taps (4 - 512) nsamps = <5 - 15 ms
                    settings.sANFTaps = cmd.ivalue;                    
                    response = "OK";                    
                    break;
                case "sqch0":  // set squelch switch on/off
                    settings.sSquelchSwitchValue = cmd.ivalue;                    
                    response = "OK";                    
                    break;
                case "sqthresch0":  // set squelch threshold thres
                    settings.sSquelchThreshold = cmd.fvalue;                    
                    response = "OK";                    
                    break;
                case "remote":  // turn on remote operation
                    // 1 opens the UDP listener and starts its loop, 0 stops it, any other value
                    // gives ER; OK is returned even when the listener could not bind, because
                    // StartRemoteCommandLoop reports nothing back.
                    if (cmd.ivalue == 1)
                    {
                        StartRemoteCommandLoop();
                        response = "OK";
                    }
                    else if (cmd.ivalue == 0)
                    {
                        StopRemoteCommandLoop();
                        response = "OK";
                    }
                    else
                    {
                        response = "ER";
                    }
                    break;
                case "indevice":
                    // The audio device and host indices are stored without any range check against
                    // the lists that "indevices", "outdevices" and "hosts" return.
                    settings.PAInputDeviceIndex = cmd.ivalue;
                    response = "OK";
                    break;
                case "outdevice":
                    settings.PAOutputDeviceIndex = cmd.ivalue;
                    response = "OK";
                    break;
                case "hostapi":
                    settings.PAHostIndex = cmd.ivalue;
                    response = "OK";
                    break;                
                case "blocksize":
                    settings.BlockSize = cmd.ivalue;
                    response = "OK";
                    break;
                case "clrqueue":
                    qsserver.ClearQueues();
                    response = "OK";
                    break;
                case "ipaddr":
                    // One address is given to all three outgoing servers; their ports are set
                    // separately below.
                    qsserver.meterServerObj.IPAddress = cmd.svalue;
                    qsserver.spectrumServerObj.IPAddress = cmd.svalue;
                    qsserver.audioServerObj.IPAddress = cmd.svalue;
                    response = "OK";
                    break;
                case "meterport":
                    qsserver.meterServerObj.PortNumber = cmd.ivalue;
                    response = "OK";
                    break;
                case "specport":
                    qsserver.spectrumServerObj.PortNumber = cmd.ivalue;
                    response = "OK";
                    break;
                case "audioport":
                    qsserver.audioServerObj.PortNumber = cmd.ivalue;
                    response = "OK";
                    break;

                case "runmeter":
                    // This and the following run commands test the text value, not ivalue; "1"
                    // stops the server before starting it, so it restarts with the current address
                    // and port, even if it was already running.
                    if(cmd.svalue == "1")
                    {
                        qsserver.meterServerObj.StopMeterServer();
                        qsserver.meterServerObj.StartMeterServer();
                        response = "OK";
                    }
                    else if (cmd.svalue == "0")
                    {
                        qsserver.meterServerObj.StopMeterServer();
                        response = "OK";
                    }
                    else
                    {
                        response = "ER";
                    }
                    break;

                case "runspec":
                    if(cmd.svalue == "1")
                    {
                        qsserver.spectrumServerObj.StopSpectrumServer();
                        qsserver.spectrumServerObj.StartSpectrumServer();
                        response = "OK";
                    }
                    else if (cmd.svalue == "0")
                    {
                        qsserver.spectrumServerObj.StopSpectrumServer();
                        response = "OK";
                    }
                                        
                    else
                    {
                        response = "ER";
                    }
                    
                    break;
                case "runaudio":
                    if (cmd.svalue == "1")
                    {
                        qsserver.audioServerObj.StopAudioServer();
                        qsserver.audioServerObj.StartAudioServer();
                        response = "OK";
                    }
                    else if (cmd.svalue == "0")
                    {
                        qsserver.audioServerObj.StopAudioServer();
                        response = "OK";
                    }
                    else
                    {
                        response = "ER";
                    }
                    break;
                case "specavg":
                    // Only the text "1" or "0" is accepted; anything else gives ER and leaves
                    // averaging as it was.
                    if (cmd.svalue == "1")
                    {
                        qsserver.RXObject.ops.PowerSpectrumAveragingOn = true;
                        response = "OK";
                    }
                    else if (cmd.svalue == "0")
                    {
                        qsserver.RXObject.ops.PowerSpectrumAveragingOn = false;
                        response = "OK";
                    }
                    else
                    {
                        response = "ER";
                    }
                    break;
                case "smoothf":
                    qsserver.RXObject.ops.PowerSpectrumSmoothingFactor = cmd.fvalue;
                    response = "OK";
                    break;
                case "specon":
                    if (cmd.svalue == "1")
                    {
                        qsserver.RXObject.ops.SpectrumSwitchOn = true;
                        response = "OK";
                    }
                    else if (cmd.svalue == "0")
                    {
                        qsserver.RXObject.ops.SpectrumSwitchOn = false;
                        response = "OK";
                    }
                    else
                    {
                        response = "ER";
                    }
                    break;
                case "specupdaterate":
                    qsserver.RXObject.ops.UpdatesPerSecond = cmd.ivalue;
                    response = "OK";
                break;
                case "meterupdaterate":
                    qsserver.RXObject.meter.UpdatesPerSecond = cmd.ivalue;
                    response = "OK";
                    break;
                
                case "specbandwidth":
                    // The reply is whatever ChangeSpectrumBandwidth returns, with the usual
                    // semicolon added by ProcessCommands.
                    response = qsserver.ChangeSpectrumBandwidth(cmd.svalue, false);                   
                    break;
                case "processclass":
                    // ToLower makes the priority word case-insensitive; unknown words give ER and
                    // leave the priority unchanged.
                    switch(cmd.svalue.ToLower())
                    {
                        case "normal":
                            Process.GetCurrentProcess().PriorityClass = ProcessPriorityClass.Normal;
                            response = "OK";
                            break;
                        case "high":
                            Process.GetCurrentProcess().PriorityClass = ProcessPriorityClass.High;
                            response = "OK";
                            break;
                        case "realtime":
                            Process.GetCurrentProcess().PriorityClass = ProcessPriorityClass.RealTime;
                            response = "OK";
                            break;
                        default:
                            response = "ER";
                            break;
                    }
                    break;
                case "stg1decich0":
                    // The eight decimation cases pass ivalue straight to the board with no range
                    // check here, and always reply OK.
                    qs1r_revc.QS.Set_CH0_STG1_Decimation(cmd.ivalue);
                    response = "OK";
                    break;
                case "stg2decich0":
                    qs1r_revc.QS.Set_CH0_STG2_Decimation(cmd.ivalue);
                    response = "OK";
                    break;
                case "stg3decich0":
                    qs1r_revc.QS.Set_CH0_STG3_Decimation(cmd.ivalue);
                    response = "OK";
                    break;
                case "stg4decich0":
                    qs1r_revc.QS.Set_CH0_STG4_Decimation(cmd.ivalue);
                    response = "OK";
                    break;
                case "stg1decich1":
                    qs1r_revc.QS.Set_CH1_STG1_Decimation(cmd.ivalue);
                    response = "OK";
                    break;
                case "stg2decich1":
                    qs1r_revc.QS.Set_CH1_STG2_Decimation(cmd.ivalue);
                    response = "OK";
                    break;
                case "stg3decich1":
                    qs1r_revc.QS.Set_CH1_STG3_Decimation(cmd.ivalue);
                    response = "OK";
                    break;
                case "stg4decich1":
                    qs1r_revc.QS.Set_CH1_STG4_Decimation(cmd.ivalue);
                    response = "OK";
                    break;
                case "controlreg":
                    // The whole ivalue goes to the control register as given.
                    qs1r_revc.QS.Set_Control_Register(cmd.ivalue);
                    response = "OK";
                    break;
                case "dccor":  // value is dc correction value max:16383
                    qs1r_revc.QS.Set_DC_Offset_ADC(cmd.ivalue);
                    response = "OK";
                    break;
                case "pllbw":
                    qsserver.RXObject.pll.PLLBandwidth = cmd.fvalue;
                    response = "OK";
                    break;

                default:  // command is not defined
                    response = "?";
                    break;

            }
            return response;
        }

        #endregion

        #region Process_Read_Commands

        /// <summary>
        /// Marked unsafe only because "fpgafileid" pins a buffer for the native register read.
        /// Every case produces a string; unknown words give "?", and ProcessCommands adds the
        /// semicolon.
        /// </summary>
        unsafe string ProcessReadCommands(CMD cmd)
        {
            string retstring = "?";
            int ivalue;
            float fvalue;

            switch (cmd.cmd)
            {
                case "ver":  // version of the CPServer
                    // FullName holds the assembly's name, version, culture and public key token,
                    // whereas "version" below returns a fixed string.
                    retstring = Assembly.GetCallingAssembly().FullName;
                    break;
                case "dotnetver": 
                    retstring = Assembly.GetCallingAssembly().ImageRuntimeVersion;
                    break;
                case "machname":
                    retstring = System.Environment.MachineName;
                    break;
                case "directory":
                    retstring = System.Environment.CurrentDirectory;
                    break;
                case "osver":
                    retstring = Environment.OSVersion.ToString();
                    break;
                case "cpucount":
                    int c = Environment.ProcessorCount;
                    retstring = c.ToString();
                    break;
                case "username":
                    retstring = Environment.UserName;
                    break;
                case "memuse":   
                    retstring = Process.GetCurrentProcess().WorkingSet64.ToString();
                    break;
                case "dspsr":
                    // The DSP sample rate is the encode clock divided by channel 0's decimation: a
                    // clock of 80000000 with decimation 400 gives "200000.000000", six decimals in
                    // invariant culture.
                    fvalue = servconfig.EncodeClockFrequency / settings.sQS1RDecimationRegisterCh0;
                    retstring = fvalue.ToString("f6", System.Globalization.NumberFormatInfo.InvariantInfo);
                    break;
                case "audiosr":                   
                    // Works from the same clock-over-decimation value as "dspsr", passed through
                    // the server's lookup to get the audio rate it reports.
                    ivalue = qsserver.AudioSampleRateLookup(servconfig.EncodeClockFrequency / settings.sQS1RDecimationRegisterCh0);
                    retstring = ivalue.ToString();
                    break;
                case "specsr":                    
                    // Divides by twice channel 1's decimation: with a clock of 80000000 and
                    // decimation 400 the result is 100000.
                    fvalue = servconfig.EncodeClockFrequency / (2 * settings.sQS1RDecimationRegisterCh1);
                    retstring = fvalue.ToString("f6", System.Globalization.NumberFormatInfo.InvariantInfo);
                    break;
                case "dspbsz":
                    // The block sizes in "dspbsz" and "specbsz" are reported at twice the
                    // configured value; "audiobsz" is reported as configured.
                    ivalue = servconfig.DSPBlockSize*2;
                    retstring = ivalue.ToString();
                    break;
                case "specbsz":
                    ivalue = settings.PowerSpectrumBlockSize*2;
                    retstring = ivalue.ToString();
                    break;
                case "audiobsz":
                    ivalue = servconfig.AudioBlockSize;
                    retstring = ivalue.ToString();
                    break;
                case "init":  // status of the QS1R server
                    // Reports the init flag as "1" or "0" only, collapsing any other stored value
                    // to "0".
                    if (settings.qs1rserverinit == 1)
                    {
                        retstring = "1";
                    }
                    else
                    {
                        retstring = "0";
                    }
                    break;
                case "specbandwidths":
                    retstring = qsserver.GetSupportedSpectrumBandwidths();
                    break;
                case "specbandwidth":
                    retstring = qsserver.GetCurrentSpectrumBandwidth();
                    break;
                case "firmware":  // firmware file loaded into controller
                    retstring = settings.firmwarefile;                    
                    break;
                case "fpgarbf":  // rbf file loaded into fpga
                    retstring = qsserver.GetCurrentFPGAFilename();                    
                    break;
                case "fpgafile":  // rbf file loaded into fpga
                    retstring = qsserver.GetCurrentFPGAFilename();                    
                    break;
                case "encodeclockfreq":
                case "encodeclkfreq":  // value of the encode clock frequency
                    double d = Convert.ToDouble(servconfig.EncodeClockFrequency);
                    // Three decimals in invariant culture, so 7050000 reads back as "7050000.000"
                    // on any locale.
                    retstring = d.ToString("f3", System.Globalization.NumberFormatInfo.InvariantInfo);
                    break;
                case "freq":  // center frequency
                    double e = Convert.ToDouble(settings.mainfrequencych0);
                    retstring = e.ToString("f3", System.Globalization.NumberFormatInfo.InvariantInfo);
                    break;
                case "freqch0":  // center frequency for channel 0
                    double f = Convert.ToDouble(settings.mainfrequencych0);
                    retstring = f.ToString("f3", System.Globalization.NumberFormatInfo.InvariantInfo);
                    break;
                case "freqch1":  // center frequency for channel 1
                    retstring = Convert.ToDouble(settings.mainfrequencych1).ToString("f3", System.Globalization.NumberFormatInfo.InvariantInfo);
                    break;
                case "pga":  // status of pga
                    retstring = settings.pgamode.ToString();                    
                    break;
                case "random":  // status of random
                    retstring = settings.randommode.ToString();                    
                    break;
                case "dither":  // status of the dither
                    retstring = settings.dithermode.ToString();                    
                    break;
                case "start":  // start/stop status
                    retstring = settings.qs1rserverstart.ToString();                    
                    break;
                case "stop":  // start/stop status
                    retstring = settings.qs1rserverstop.ToString();                    
                    break;
                case "volume":
                    // Two decimals per channel, in the same "left,right" layout that the "volume"
                    // write case accepts, for example "0.50,0.80".
                    retstring = settings.volumeleft.ToString("f2", System.Globalization.NumberFormatInfo.InvariantInfo) + ","
                        + settings.volumeright.ToString("f2", System.Globalization.NumberFormatInfo.InvariantInfo);
                    break;
                case "volleft":
                    retstring = settings.volumeleft.ToString("f2", System.Globalization.NumberFormatInfo.InvariantInfo);
                    break;
                case "volright":  // volume status
                    retstring = settings.volumeright.ToString("f2", System.Globalization.NumberFormatInfo.InvariantInfo);                    
                    break;
                case "filter":
                    // High edge first, matching the order the "filter" write case expects.
                    retstring = settings.rxfilterhigh.ToString() + ","
                        + settings.rxfilterlow.ToString();
                    break;
                case "filterhi":  // high filter cut
                    retstring = settings.rxfilterhigh.ToString("f0", System.Globalization.NumberFormatInfo.InvariantInfo);                    
                    break;
                case "filterlo":  // low filter cut
                    retstring = settings.rxfilterlow.ToString("f0", System.Globalization.NumberFormatInfo.InvariantInfo);                    
                    break;
                case "bin":  // binaural mode (0,1,2)
                    retstring = settings.ibinmode.ToString();                    
                    break;
                case "rxeq":  // turn on RX equalizer (1 on, 0 off)
                    retstring = settings.rxeqmode.ToString();                    
                    break;
                case "mute":  // mute the audio (1 on, 0 off)
                    retstring = settings.mutemode.ToString();                    
                    break;
                case "nb1":  // noise blanker 1 mode (0 off, 1 on)
                    retstring = settings.sNB1SwitchValue.ToString();                    
                    break;
                case "nb2":  // noise blanker 2 mode (0 off, 1 on)
                    retstring = settings.sNB2SwitchValue.ToString();                    
                    break;
                case "nb1threshold":  // noise blanker 1 and 2 thresholds
                    // This and most later reads use ToString with the current culture, so on some
                    // locales a decimal value reads back with a comma, unlike the invariant
                    // frequency and volume reads.
                    retstring = settings.nb1threshold.ToString();                   
                    break;
                case "nb2threshold":  // noise blanker 1 and 2 thresholds
                    retstring = settings.nb2threshold.ToString();                    
                    break;
                case "nr":  // set nr on/off
                    retstring = settings.inrswitchval.ToString();                    
                    break;
                case "nrdelay":  // set nr delay integer >0 (nsamps = <5-15 ms)
                    retstring = settings.nrdelay.ToString();                     
                    break;
                case "nrgain":  // set nr adaptive gain parameter 0.0->1.0
                    retstring = settings.nrgain.ToString();                      
                    break;
                case "nrleak":  // set nr adaptive leak parameter 0.0->1.0  close to 1.0 -> faster
                    retstring = settings.nrleak.ToString();                    
                    break;
                case "nrtaps":  // set nr adaptive filter taps (4 - 512) nsamps = <5 - 15 ms
                    retstring = settings.nrtaps.ToString();                     
                    break;
                case "anf":  // set anf on/off
                    retstring = settings.ianfswitchval.ToString();                    
                    break;
                case "anfdelay":  // set anf delay integer >0 (nsamps = <5-15 ms)
                    retstring = settings.anfdelay.ToString();                     
                    break;
                case "anfgain":  // set anf adaptive gain parameter 0.0->1.0
                    retstring = settings.anfgain.ToString();                     
                    break;
                case "anfleak":  // set anf adaptive leak parameter 0.0->1.0
                    retstring = settings.anfleak.ToString();                     
                    break;
                case "anftaps":  // set anf adaptive filter taps (4 - 512) nsamps = <5 - 15 ms
                    retstring = settings.anftaps.ToString();                     
                    break;
                case "agcmax":  // agc max gain value (0 - 100 dB)
                    retstring = settings.agcmaxgain.ToString();                     
                    break;
                case "agcmode":  // agc mode
                    retstring = settings.rxagcmode.ToString();                    
                    break;
                case "agcfixedgain":  // agc fixed gain (0 - 100 dB)
                    retstring = settings.agcfixedgain.ToString();                    
                    break;
                case "sqch0":  // squelch on/off
                    retstring = settings.sSquelchSwitchValue.ToString();                    
                    break;
                case "sqthresch0":  // squelch threshold
                    retstring = settings.sSquelchThreshold.ToString();                     
                    break;
                case "mode":  // dsp mode
                    retstring = settings.rxdspmode.ToString();                    
                    break;
                case "version":                
                    // A fixed string, independent of the assembly version that "ver" reports.
                    retstring = "0.0.1a";
                    break;
                
                case "hosts":
                    // Every host entry is followed by ", ", the last one included; with no hosts
                    // the reply is just "HOSTS: ".
                    ArrayList mylist = qsserver.AudioObject.GetPAHostsWithDeviceCount();
                    retstring = "HOSTS: ";
                    foreach (string s in mylist)
                    {
                        retstring += s + ", ";
                    }
                    break;
                case "indevices":
                    // ivalue picks the host API; each device name is followed by ":" and its
                    // position counted from 0, for example "IN DEVICES BY HOSTAPI: Mic:0, Line:1,
                    // ".
                    ArrayList indevices = qsserver.AudioObject.GetPAInputDevices(cmd.ivalue);
                    int c1 = 0;
                    retstring = "IN DEVICES BY HOSTAPI: ";
                    foreach (string s in indevices)
                    {
                        retstring += s + ":" + c1 + ", ";
                        ++c1;
                    }
                    break;
                case "outdevices":
                    // Same layout as "indevices", with the positions numbered separately from 0
                    // for the output list.
                    ArrayList outdevices = qsserver.AudioObject.GetPAOutputDevices(cmd.ivalue);
                    int c2 = 0;
                    retstring = "OUT DEVICES BY HOSTAPI: ";
                    foreach (string s in outdevices)
                    {
                        retstring += s + ":" + c2 + ", ";
                        ++c2;
                    }
                    break;
                case "indevice":
                    retstring = settings.PAInputDeviceIndex.ToString();
                    break;
                case "outdevice":
                    retstring = settings.PAOutputDeviceIndex.ToString();
                    break;
                case "hostapi":
                    retstring = settings.PAHostIndex.ToString();
                    break;
                case "samplerate":
                    retstring = settings.SampleRate.ToString();
                    break;
                case "blocksize":
                    retstring = settings.BlockSize.ToString();
                    break;
                case "diagsamplecount":
                    retstring = qsserver.DiagQS1RSamplesCounter.ToString();                    
                    break;
                case "diagaudiocount":
                    retstring = qsserver.DiagAudioSamplesCounter.ToString();                    
                    break;
                case "listaudio":

                    // Although it is a read command, it writes AudioDeviceList.xml into the
                    // application's startup folder and replies OK; any exception from saving is
                    // not caught in this method.
                    AudioConfigurationListerSerialization audiolisterserialization = new AudioConfigurationListerSerialization();
                    audiolisterserialization.SaveConfiguration(Application.StartupPath + "\\AudioDeviceList.xml");
                    retstring = "OK";
                    break;

                case "specavg":
                    // "specavg" and "specon" report the switch as "1" or "0", matching the text
                    // values that the write cases accept.
                    if(qsserver.RXObject.ops.PowerSpectrumAveragingOn==true)
                    {
                        retstring = "1";
                    }
                    else
                    {
                        retstring = "0";
                    }
                    break;
                case "smoothf":
                    retstring = qsserver.RXObject.ops.PowerSpectrumSmoothingFactor.ToString();
                    break;
                case "specon":
                    if (qsserver.RXObject.ops.SpectrumSwitchOn == true)
                    {
                        retstring = "1";
                    }
                    else
                    {
                        retstring = "0";
                    }
                    break;
                case "meterport":
                    retstring = qsserver.meterServerObj.PortNumber.ToString();
                    break;
                case "specport":
                    retstring = qsserver.spectrumServerObj.PortNumber.ToString();
                    break;
                case "audioport":
                    retstring = qsserver.audioServerObj.PortNumber.ToString();
                    break;
                case "smeter":
                    retstring = qsserver.RXObject.meter.InstValue.ToString();
                    break;
                case "smeteravg":
                    retstring = qsserver.RXObject.meter.AvgValue.ToString();
                    break;
                case "specupdaterate":
                    retstring = qsserver.RXObject.ops.UpdatesPerSecond.ToString();
                    break;
                case "meterupdaterate":
                    retstring = qsserver.RXObject.meter.UpdatesPerSecond.ToString();
                    break;
                case "processclass":
                    // The enum name is lowered, so "normal", "high" and "realtime" read back in
                    // the same words the write case accepts; other classes, set from elsewhere,
                    // appear as their own lowered names.
                    retstring = Process.GetCurrentProcess().PriorityClass.ToString().ToLower();
                    break;
                case "fpgafileid":
                    byte[] id = new byte[4];
                    // The buffer is pinned so that the native call can write four bytes into it.
                    fixed (byte* idptr = &id[0])
                    {
                        qs1r_revc.QS.Get_IDRegister(idptr,4);
                     }
                    // The four register bytes are shown as four ASCII characters; bytes above 0x7F
                    // become "?" in ASCII decoding.
                    retstring = System.Text.Encoding.ASCII.GetString(id);
                    break;
                case "ch0deci":
                    retstring = qs1r_revc.QS.Get_DecimationRegister_CH0().ToString();
                    break;
                case "ch1deci":
                // "decimation" is an alias that reads channel 1's register, not channel 0's.
                case "decimation":
                    retstring = qs1r_revc.QS.Get_DecimationRegister_CH1().ToString();
                    break;
                case "pllbw":
                    retstring = qsserver.RXObject.pll.PLLBandwidth.ToString();
                    break;
                default:  // command is not defined
                    retstring = "?";
                    break;

            }
            return retstring;
        }

        #endregion

        #region RALLAZO.IQSComm

        /// <summary>
        /// The float conversion in this getter and in FrequencyCH1 holds every whole number only up
        /// to 16777216, so frequencies above that come back rounded to a multiple of 2 or more; the
        /// setter widens an already rounded float.
        /// </summary>
        public float FrequencyCH0
        {
            get { return (float)settings.mainfrequencych0; }
            set { settings.sMainFrequencyCH0 = value; }
        }

        public float FrequencyCH1
        {
            get { return (float)settings.mainfrequencych1; }
            set { settings.sMainFrequencyCH1 = value; }
        }

        /// <summary>
        /// The setter gives both channels the same volume, while the getter returns the left
        /// channel only.
        /// </summary>
        public float MainVolume
        {
            get { return settings.volumeleft; }
            set
            {
                settings.sVolumeLeft = value;
                settings.sVolumeRight = value;
            }
        }

        public int FilterCH0High
        {
            get { return settings.rxfilterhigh; }
            set { settings.sRXFilterHigh = value; }
        }

        public int FilterCH0Low
        {
            get { return settings.rxfilterlow; }
            set { settings.sRXFilterLow = value; }
        }

        public float SpectrumBandwidth
        {
            // Parses the server's current bandwidth string with the invariant culture; float.Parse
            // throws if that string is not a number.
            get { return float.Parse(qsserver.GetCurrentSpectrumBandwidth(), System.Globalization.NumberFormatInfo.InvariantInfo); }
            // Formats with the invariant culture and lowers the text, so an exponent form such as
            // "1E+07" is passed as "1e+07"; the result string from ChangeSpectrumBandwidth is
            // discarded.
            set { qsserver.ChangeSpectrumBandwidth(value.ToString(System.Globalization.NumberFormatInfo.InvariantInfo).ToLower(), false); }
        }

        public int DecimationCH0
        {
            // Both decimation properties are read-only and come from the settings object rather
            // than from the board registers that "ch0deci" and "ch1deci" read.
            get { return settings.sQS1RDecimationRegisterCh0; }
        }

        public int DecimationCH1
        {
            get { return settings.sQS1RDecimationRegisterCh1; }
        }

        #endregion

        #region Remote_Command_Server

        /// <summary>
        /// Filled in by EndReceive with the sender of the latest datagram, and used by
        /// SendRemoteResponse as the reply address; it stays null until the first datagram arrives.
        /// </summary>
        static IPEndPoint cmd_ep= null;
        static UdpClient commandListener;

        /// <summary>
        /// UdpClient(int) binds the port on every local interface; a failure is only logged and
        /// leaves commandListener as it was, which is null the first time.
        /// </summary>
        static private void SetupCommandListener()
        {
            try
            {
                commandListener = new UdpClient(servconfig.CP_PORT_NUMBER);
                System.Console.WriteLine("Command Listener listening on port: " + servconfig.CP_PORT_NUMBER);
            }
            catch (Exception ex)
            {
                System.Console.WriteLine("Error setting up Command Listener: " + ex.Message);
            }
        }

        /// <summary>
        /// Written by RcvCallback on the callback thread and read by GetRemoteCommand after WaitOne
        /// returns, so the event signal orders the write before the read.
        /// </summary>
        string rcvdcommand = "";

        /// <summary>
        /// Runs on a thread-pool thread when a datagram arrives; the bytes are decoded as ASCII, so
        /// non-ASCII bytes become "?".
        /// </summary>
        private void RcvCallback(IAsyncResult ar)
        {
            UdpClient u = (UdpClient)ar.AsyncState;
            try
            {
                byte[] receiveBytes = u.EndReceive(ar, ref cmd_ep);
                rcvdcommand = System.Text.Encoding.ASCII.GetString(receiveBytes);
                cmd_are_rx.Set();
            }
            catch (Exception )
            {
                // Any receive failure, such as a closed socket, leaves an empty command and still
                // signals, so the waiting loop thread is not left blocked.
                rcvdcommand = "";
                cmd_are_rx.Set();
            }
        }

        /// <summary>
        /// A new receive event and a new send event are created for each wait, and
        /// StopRemoteCommandLoop signals whichever ones are current at that moment.
        /// </summary>
        AutoResetEvent cmd_are_rx;
        AutoResetEvent cmd_are_tx;

        /// <summary>
        /// Starts one asynchronous receive and blocks with no timeout until RcvCallback or
        /// StopRemoteCommandLoop signals; the text is reset first, so a release by Stop returns an
        /// empty string.
        /// </summary>
        private string GetRemoteCommand()
        {
            try
            {
                rcvdcommand = "";
                cmd_are_rx = new AutoResetEvent(false);
                commandListener.BeginReceive(new AsyncCallback(RcvCallback), commandListener);
                cmd_are_rx.WaitOne();
                return rcvdcommand;
            }
            catch (SocketException )
            {
                // Reached when BeginReceive itself throws; the event is set for consistency with
                // the other exit paths and the empty command is returned.
                cmd_are_rx.Set();
                return "";
            }
        }

        /// <summary>
        /// Completes the send and releases SendRemoteResponse, which is blocked on cmd_are_tx until
        /// this runs.
        /// </summary>
        private void SendCallback(IAsyncResult ar)
        {
            UdpClient u = (UdpClient)ar.AsyncState;
            u.EndSend(ar);
            cmd_are_tx.Set();

        }

        private void SendRemoteResponse(string response)
        {
            // ASCII encoding turns any non-ASCII character in the reply, such as one from a device
            // name, into "?".
            Byte[] bytearray = System.Text.Encoding.ASCII.GetBytes(response);
            try
            {
                cmd_are_tx = new AutoResetEvent(false);
                // The reply goes to the endpoint of the most recent datagram; waiting for the send
                // to finish keeps each reply ahead of the next BeginReceive.
                commandListener.BeginSend(bytearray,bytearray.Length,cmd_ep,new AsyncCallback(SendCallback), commandListener);
                cmd_are_tx.WaitOne();
            }
            catch (SocketException )
            {
                // A failed BeginSend drops this reply; the loop goes on to wait for the next
                // datagram.
                cmd_are_tx.Set();
            }
        }
        #endregion
    }
}
