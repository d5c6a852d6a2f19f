/*
 * Client for a text command protocol over UDP to a receiver server, plus two panadapter mouse
 * handlers. SendCmd starts an asynchronous send and CmdRcvr starts an asynchronous receive; their
 * callbacks put the reply in the shared response field and signal the cmd_are_tx and cmd_are_rx
 * events that the callers wait on. SendCommand ties these together: it drains queued replies,
 * sends, waits for the send to finish, then waits for one reply. Read commands look like
 * "r:name[]" and their replies carry a value followed by ';', which the Get methods split, parse
 * and store in server state fields. Write commands look like "w:name[value]" and count as
 * successful only when the reply is "ok;". Every command shares one response field and one pair of
 * events, so overlapping commands would interfere with each other.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using System.Data;
using System.Resources;
using System.Net.Sockets;
using System.Threading;
using System.Globalization;

namespace SDRMAXII
{
	public partial class FormMain : Form
	{
        /// <summary>
        /// Called when the pointer leaves a panadapter picture box; it puts the scroll and cursor
        /// state back to its idle values and repaints.
        /// </summary>
        private void pbPanAdapter_MouseLeave(Object sender, EventArgs e)
        {
            if (sender == null) return;
            // Events from anything other than a PictureBox are ignored, so the cast below cannot
            // throw.
            if (sender.GetType() != typeof(PictureBox)) return;

            PictureBox p = (PictureBox)sender;
            // Sets the scroll speed to 0 and the second measurement point and cursor position to
            // -1, so later drawing does not keep using the last position inside the box.
            spec_scroll_speed = 0;
            PanaMeasure_X2 = -1;
            PanaMeasure_Y2 = -1;
            display_cursor_x = -1;
            display_cursor_y = -1;
            this.Cursor = Cursors.Default;
            // Refresh repaints at once, so the picture is redrawn with the cleared values straight
            // away instead of at the next paint.
            p.Refresh();
        }

        private void pbPanAdapter_DoubleClick(Object sender, EventArgs e)
        {
            decimal v = (decimal)(float)PixelTodB(display_cursor_y);
            v = -v;
        }

        /// <summary>
        /// Completion callback for the BeginReceive started in CmdRcvr; AsyncState is the UdpClient
        /// passed there.
        /// </summary>
        private void RcvCmdCallback(System.IAsyncResult ar)
        {
            // When cmd_are_tx is null the callback returns without finishing the receive or
            // signalling cmd_are_rx.
            if (cmd_are_tx == null) return;
            System.Net.Sockets.UdpClient s = (System.Net.Sockets.UdpClient)ar.AsyncState;
            try
            {
                // EndReceive returns one whole datagram and writes the sender's endpoint into the
                // shared ep field.
                byte[] res = s.EndReceive(ar, ref ep);
                response = System.Text.Encoding.ASCII.GetString(res);
                // Setting the event releases the WaitOne in CmdRcvr; response is written before
                // this, so the waiter reads the new text.
                cmd_are_rx.Set();
            }
            catch (Exception ex)
            {
                // On failure the reply is cleared and the event is still set, so CmdRcvr returns
                // an empty string at once instead of waiting out its timeout.
                response = "";
                cmd_are_rx.Set();
            }
        }

        /// <summary>
        /// Reads one reply datagram, waiting up to max_wait milliseconds, and returns "" on
        /// timeout, on a socket error or when nothing is set up.
        /// </summary>
        public string CmdRcvr(int max_wait)
        {
            if (server_udp == null) return "";
            if (cmd_are_tx == null) return "";
            try
            {
                response = "";      // clear first
                if (max_wait <= 0)
                {   // non-blocking: this will be default for normal commands
                    // Available is the number of bytes already queued on the socket; with none, a
                    // non-blocking call returns at once, and with some it waits 1 ms for the
                    // callback to deliver them.
                    if (server_udp.Available <= 0)
                    {
                        return "";
                    }
                    else max_wait = 1;      // then get response
                }
                // The event is reset before the receive starts, so a signal left over from an
                // earlier reply cannot satisfy this wait.
                cmd_are_rx.Reset();
                // The socket is passed as the async state so RcvCmdCallback can call EndReceive on
                // it.
                server_udp.BeginReceive(new System.AsyncCallback(RcvCmdCallback), server_udp);
                // WaitOne takes a timeout in milliseconds and returns false on timeout; false for
                // exitContext leaves any synchronization context alone.
                if (cmd_are_rx.WaitOne(max_wait, false))
                {
                    // A visible command line window is shown every reply that arrives in time.
                    if (ServerCmdLineForm != null)
                        if (ServerCmdLineForm.Visible)
                            ServerCmdLineForm.DisplayCommandLineRx = response;
                    return response;        // return response
                }
            }
            catch (SocketException ex)
            {
                // Only SocketException is caught here; any other exception goes back to the
                // caller.
                return "";      // no response available
            }
            // Reached when the wait times out; the receive started above stays pending.
            return "";
        }

        /// <summary>
        /// Completion callback for the BeginSend in SendCmd; it finishes the send and signals
        /// cmd_are_tx.
        /// </summary>
        private void SendCmdCallback(System.IAsyncResult ar)
        {
            if (cmd_are_tx == null) return;

            System.Net.Sockets.UdpClient s = (System.Net.Sockets.UdpClient)ar.AsyncState;
            try
            {
                s.EndSend(ar);
                // This signal is what SendCommand waits on before it starts reading the reply.
                cmd_are_tx.Set();
            }
            catch (Exception ex)
            {
                // A failed send leaves cmd_are_tx unset, so SendCommand's wait runs out its
                // max_wait and it returns "".
                return;
            }
        }

        // send a command to server
        public void SendCmd(string command)
        {
            // Without a socket or the send event the command is dropped silently.
            if (server_udp == null) return;
            if (cmd_are_tx == null) return;
            try
            {   
                // A visible command line window is shown every outgoing command before it is sent.
                if (ServerCmdLineForm != null)
                    if (ServerCmdLineForm.Visible)
                        ServerCmdLineForm.DisplayCommandLineTx = command;
                // Reset before BeginSend so the wait in SendCommand reflects this send, not an
                // earlier one.
                cmd_are_tx.Reset();
                // ASCII encoding turns any character outside 0 to 127 into '?'; the datagram
                // boundary marks the end of the command.
                byte[] cmd = System.Text.Encoding.ASCII.GetBytes(command);      // don't need to terminate
                if (cmd == null) return;
                // BeginSend returns at once; completion is reported through SendCmdCallback on
                // another thread.
                server_udp.BeginSend(cmd, cmd.Length, new System.AsyncCallback(SendCmdCallback), server_udp);
            }
            catch (SocketException ex)      // handle exception
            {
                return;
            }
        }

        // clear buffer and send command
        public string SendCommand(string command, int max_wait)
        {
            while (CmdRcvr(0) != "");       // clear server responses

            // Each CmdRcvr(0) in the loop above takes one queued datagram, so stale replies to
            // earlier commands are thrown away rather than read as this command's answer; the loop
            // stops at the first empty read.
            SendCmd(command);               // send command
            if (cmd_are_tx == null) return "";
            
            // With max_wait of 0 or less the command is sent without waiting and "" is returned.
            if (max_wait > 0)
            {
                // The same timeout is used twice, once for the send and once for the reply, so a
                // 500 ms call can block for about 1 s before returning "".
                if (cmd_are_tx.WaitOne(max_wait, false) == true)
                    return CmdRcvr(max_wait);
            }
            return "";
        }

        /// <summary>
        /// Returns true when the server answers the version query within the timeouts, and stores
        /// the version as a side effect; any exception gives false.
        /// </summary>
        public bool PingServer()
        {
            if (server_udp == null) return false;
            try
            {
                // Under Mono a refused datagram leaves the socket unconnected, so every ping connects
                // it again (AttemptStartLocalServer pings until its server answers).
                server_udp.Connect(ServerIPAddress, ServerControlPort);
                // A reply like "1.0;" splits into "1.0" and "", two fields; an empty reply from a
                // timeout splits into one empty field and fails the check below.
                string[] result = SendCommand("r:ver[]", 1000).Split(';');
                if (result.Length < 2)
                    return false;

                // Only the text before the first ';' is kept.
                ServerVersion = result[0];
                return true;
            }
            catch (Exception ex) { }
            return false;
        }

        /// <summary>
        /// Loads the client's copy of the server state by running many read queries one after
        /// another on the calling thread.
        /// </summary>
        public void GetServerSettings()
        {
            // Nothing is queried until a connection has been made.
            if (this.Connected == false) return;
            GetServerVersion();
            // The 10 ms pauses sit between queries, so the whole sequence blocks for those pauses
            // plus each query's own wait of up to twice 500 or 1000 ms; a failed query does not
            // stop the ones after it.
            Thread.Sleep(10);
            GetServerOSVersion();
            Thread.Sleep(10);
            GetEncodeClockFrequency();
            Thread.Sleep(10);

            GetMeterPort();
            Thread.Sleep(10);
            GetSpecPort();
            Thread.Sleep(10);
            GetAudioPort();
            Thread.Sleep(10);
            GetAudioSampleRate();
            Thread.Sleep(10);
            GetSpecBlockSize();
            Thread.Sleep(10);
            GetSpecSampleRate();
            Thread.Sleep(10);
            // The bandwidth list is fetched before the current bandwidth, which GetSpecBandwidth
            // then turns into an index with GetNearestSpecBandwidthIndex.
            GetSpecBandwidths();
            Thread.Sleep(10);
            GetSpecBandwidth();
            Thread.Sleep(10);

            GetMainFrequency();
            Thread.Sleep(10);
            GetMainVolume();
            Thread.Sleep(10);
            GetMeterRate();
            Thread.Sleep(10);

            GetNB1Threshold();
            Thread.Sleep(10);
            GetNB2Threshold();
            Thread.Sleep(10);
            GetAGCMode();
            Thread.Sleep(10);
            GetAGCMaxGain();
            Thread.Sleep(10);
            GetAGCFixedGain();
            Thread.Sleep(10);
            GetAGCHangTime();
            Thread.Sleep(10);
            GetAGCSlope();
            Thread.Sleep(10);
            GetFilterValues();
            Thread.Sleep(10);
            GetMode();
            Thread.Sleep(10);
            GetBinuralMode();
            Thread.Sleep(10);
            GetRXEQMode();
            Thread.Sleep(10);
            GetMuteMode();
            Thread.Sleep(10);
            GetRunMode();
            Thread.Sleep(10);

            GetNB1Mode();
            Thread.Sleep(10);
            GetNB2Mode();
            Thread.Sleep(10);
            GetNRMode();
            Thread.Sleep(10);
            GetANFMode();
            Thread.Sleep(10);
            GetADCPGAMode();
            Thread.Sleep(10);
            GetADCRandomMode();
            Thread.Sleep(10);

            GetQS1RFirmwareFilename();
            Thread.Sleep(10);
            GetQS1RFPGAFilename();
            Thread.Sleep(10);

            GetDisplayAvgSettings();
            Thread.Sleep(10);
            GetDisplaySmoothSettings();
            Thread.Sleep(10);

            // Only channel 0 squelch is read here.
            GetSquelchEnable(0);
            Thread.Sleep(10);
            GetSquelchThreshold(0);
            Thread.Sleep(10);

            // The device lists use a 1000 ms timeout instead of 500.
            GetInputDevices();
            Thread.Sleep(10);
            GetOutputDevices();
            Thread.Sleep(10);
        }

        /// <summary>
        /// Same AGC queries as in GetServerSettings but with no pauses between them.
        /// </summary>
        public void GetAGCSettings()
        {
            GetAGCMode();
            GetAGCMaxGain();
            GetAGCFixedGain();
            GetAGCHangTime();
            GetAGCSlope();
        }

        /// <summary>
        /// Shows the read pattern most Get methods follow: send "r:name[]", split on ';', require
        /// at least two fields (the value and what follows its ';'), then store field 0; on any
        /// failure the stored field keeps its old value.
        /// </summary>
        public bool GetServerVersion()
        {
            try
            {
                string[] result = SendCommand("r:ver[]", 500).Split(';');
                if (result.Length < 2) 
                    return false;

                ServerVersion = result[0];
                return true;
            }
            catch (Exception ex) { return false; }
        }

        /// <summary>
        /// Same pattern as GetServerVersion, storing into ServerOSVersion.
        /// </summary>
        public bool GetServerOSVersion()
        {
            try
            {
                string[] result = SendCommand("r:osver[]", 500).Split(';');
                if (result.Length < 2)
                    return false;

                ServerOSVersion = result[0];
                return true;
            }
            catch (Exception ex) { return false; }
        }

        /// <summary>
        /// Same pattern, storing into ServerHostAPI; GetServerSettings does not call this one.
        /// </summary>
        public bool GetServerHostAPI()
        {
            try
            {
                string[] result = SendCommand("r:hostapi[]", 500).Split(';');
                if (result.Length < 2)
                    return false;

                ServerHostAPI = result[0];
                return true;
            }
            catch (Exception ex) { return false; }
        }

        /// <summary>
        /// Maps the mode name in the reply to ModulationMode, ignoring case; for example "USB;"
        /// becomes "usb" and selects ModulationMode.USB.
        /// </summary>
        public bool GetMode()
        {
            try
            {
                string[] result = SendCommand("r:mode[]", 500).Split(';');
                if (result.Length < 2)
                    return false;
                switch (result[0].ToLower())
                {
                    case "am":
                        ServerModulationMode = ModulationMode.AM;
                        break;
                    case "sam":
                        ServerModulationMode = ModulationMode.SAM;
                        break;
                    case "dsb":
                        ServerModulationMode = ModulationMode.DSB;
                        break;
                    case "lsb":
                        ServerModulationMode = ModulationMode.LSB;
                        break;
                    case "usb":
                        ServerModulationMode = ModulationMode.USB;
                        break;
                    case "fmn":
                        ServerModulationMode = ModulationMode.FMN;
                        break;
                    case "cwl":
                        ServerModulationMode = ModulationMode.CWL;
                        break;
                    case "cwu":
                        ServerModulationMode = ModulationMode.CWU;
                        break;
                    case "digl":
                        ServerModulationMode = ModulationMode.DIGL;
                        break;
                    case "digu":
                        ServerModulationMode = ModulationMode.DIGU;
                        break;
                    case "drm":
                        ServerModulationMode = ModulationMode.DRM;
                        break;
                    case "drm12k":
                        ServerModulationMode = ModulationMode.DRM12K;
                        break;
                    case "spec":
                        ServerModulationMode = ModulationMode.SPEC;
                        break;
                    // A name not in the list returns false and leaves ServerModulationMode
                    // unchanged.
                    default:
                        return false;
                }
                return true;
            }
            catch (Exception ex) { return false; }
        }
        public bool GetEncodeClockFrequency()
        {
            try
            {
                string[] result = SendCommand("r:encodeclkfreq[]", 500).Split(';');
                if (result.Length < 2)
                    return false;
                // The invariant culture makes '.' the decimal separator whatever the machine's
                // locale, so "125.5;" parses the same everywhere.
                QS1REncodeClockFrequency = Convert.ToDouble(result[0], System.Globalization.NumberFormatInfo.InvariantInfo);
                return true;
            }
            catch (Exception ex) { return false; }
        }

        public bool GetMainFrequency()
        {
            try
            {
                string[] result = SendCommand("r:freq[]", 500).Split(';');
                if (result.Length < 2)
                    return false;
                return true;
            }
            catch (Exception ex) { return false; }
        }

        // get a channel freq
        public bool GetFrequency(int channel)
        {
            // Only channels 0 to 3 exist; any other number returns false without sending.
            if (channel < 0) return false;
            if (channel > 3) return false;
            try
            {
                // Channel 2 sends "r:freqch2[]"; the parsed value goes to the matching
                // Server_VFO_ChN field.
                string[] result = SendCommand("r:freqch" + channel + "[]", 500).Split(';');
                if (result.Length < 2)
                    return false;
                double temp = Convert.ToDouble(result[0], System.Globalization.NumberFormatInfo.InvariantInfo);
                switch (channel)
                {
                    case 0:
                        this.Server_VFO_Ch0 = temp;
                        break;
                    case 1:
                        this.Server_VFO_Ch1 = temp;
                        break;
                    case 2:
                        this.Server_VFO_Ch2 = temp;
                        break;
                    case 3:
                        this.Server_VFO_Ch3 = temp;
                        break;
                }
                return true;
            }
            catch (Exception ex) { return false; }
        }

        public bool GetMeterPort()
        {
            try
            {
                string[] result = SendCommand("r:meterport[]", 500).Split(';');
                if (result.Length < 2)
                    return false;
                // Convert.ToInt32 parses with the current culture; text that is not a whole number
                // or that overflows Int32 throws and ends up as false.
                ServerMeterPort = Convert.ToInt32(result[0]);
                return true;
            }
            catch (Exception ex) { return false; }
        }

        public bool GetSpecPort()
        {
            try
            {
                string[] result = SendCommand("r:specport[]", 500).Split(';');
                if (result.Length < 2)
                    return false;
                ServerSpecPort = Convert.ToInt32(result[0]);
                return true;
            }
            catch (Exception ex) { return false; }
        }

        public bool GetAudioPort()
        {
            try
            {
                string[] result = SendCommand("r:audioport[]", 500).Split(';');
                if (result.Length < 2)
                    return false;
                ServerAudioPort = Convert.ToInt32(result[0]);
                return true;
            }
            catch (Exception ex) { return false; }
        }

        public bool GetMainVolume()
        {
            try
            {
                // Splitting on ',' as well as ';' means a reply like "10,20;" gives three fields;
                // either form passes the two-field check.
                string[] result = SendCommand("r:volume[]", 500).Split(',', ';');
                if (result.Length < 2)
                    return false;
                return true;
            }
            catch (Exception ex) { return false; }
        }

        public bool GetFilterValues()
        {
            try
            {
                string[] result = SendCommand("r:filter[]", 500).Split(',', ';');
                if (result.Length < 2)
                    return false;
                return true;
            }
            catch (Exception ex) { return false; }
        }

        public bool GetBinuralMode()
        {
            try
            {
                string[] result = SendCommand("r:bin[]", 500).Split(',', ';');
                if (result.Length < 2)
                    return false;
                return true;
            }
            catch (Exception ex) { return false; }
        }

        public bool GetRXEQMode()
        {
            try
            {
                string[] result = SendCommand("r:rxeq[]", 500).Split(',', ';');
                if (result.Length < 2)
                    return false;
                return true;
            }
            catch (Exception ex) { return false; }
        }

        public bool GetMuteMode()
        {
            try
            {
                string[] result = SendCommand("r:mute[]", 500).Split(',', ';');
                if (result.Length < 2)
                    return false;
                return true;
            }
            catch (Exception ex) { return false; }
        }

        public bool GetRunMode()
        {
            try
            {
                string[] result = SendCommand("r:start[]", 500).Split(',', ';');
                if (result.Length < 2)
                    return false;
                // Only the exact text "1" counts as running; anything else, including "true",
                // stores false.
                ServerRunMode = result[0] == "1";
                return true;
            }
            catch (Exception ex) { return false; }
        }

        public bool GetNB1Mode()
        {
            try
            {
                SendCommand("r:nb1[]", 500).Split(',', ';');
                return true;
            }
            catch (Exception ex) { return false; }
        }

        public bool GetNB2Mode()
        {
            try
            {
                SendCommand("r:nb2[]", 500).Split(',', ';');
                return true;
            }
            catch (Exception ex) { return false; }
        }

        public bool GetNRMode()
        {
            try
            {
                SendCommand("r:nr[]", 500).Split(',', ';');
                return true;
            }
            catch (Exception ex) { return false; }
        }

        public bool GetANFMode()
        {
            try
            {
                SendCommand("r:anf[]", 500).Split(',', ';');
                return true;
            }
            catch (Exception ex) { return false; }
        }

        public bool GetAGCMaxGain()
        {
            try
            {
                string[] result = SendCommand("r:agcmax[]", 500).Split(';');
                if (result.Length < 2)
                    return false;
                // Gains are whole numbers; a reply like "10.5;" throws in Convert.ToInt32 and the
                // method returns false.
                ServerAGCMaxGain = Convert.ToInt32(result[0]);
                return true;
            }
            catch (Exception ex) { return false; }
        }

        public bool GetAGCFixedGain()
        {
            try
            {
                string[] result = SendCommand("r:agcfixedgain[]", 500).Split(';');
                if (result.Length < 2)
                    return false;
                ServerAGCFixedGain = Convert.ToInt32(result[0]);
                return true;
            }
            catch (Exception ex) { return false; }
        }

        public bool GetAGCHangTime()
        {
            try
            {
                // The query name is "agchangthres" although the value is stored as
                // ServerAGCHangTime; it is parsed as a float with the invariant culture.
                string[] result = SendCommand("r:agchangthres[]", 500).Split(';');
                if (result.Length < 2)
                    return false;
                ServerAGCHangTime = Convert.ToSingle(result[0], System.Globalization.NumberFormatInfo.InvariantInfo);
                return true;
            }
            catch (Exception ex) { return false; }
        }

        public bool GetAGCSlope()
        {
            try
            {
                string[] result = SendCommand("r:agcslope[]", 500).Split(';');
                if (result.Length < 2)
                    return false;
                ServerAGCSlope = Convert.ToSingle(result[0], System.Globalization.NumberFormatInfo.InvariantInfo);
                return true;
            }
            catch (Exception ex) { return false; }
        }

        public bool GetAGCMode()
        {
            try
            {
                string[] result = SendCommand("r:agcmode[]", 500).Split(';');
                if (result.Length < 2)
                    return false;
                // Maps the AGC name to AGCType, ignoring case; for example "AGCSlow;" selects
                // agcSlow.
                switch (result[0].ToLower())
                {
                    case "agcoff":
                        ServerAGCMode = AGCType.agcOff;
                        break;
                    case "agclong":
                        ServerAGCMode = AGCType.agcLong;
                        break;
                    case "agcslow":
                        ServerAGCMode = AGCType.agcSlow;
                        break;
                    case "agcmedium":
                        ServerAGCMode = AGCType.agcMedium;
                        break;
                    case "agcfast":
                        ServerAGCMode = AGCType.agcFast;
                        break;
                    // An unknown name returns false and ServerAGCMode keeps its old value.
                    default:
                        return false;
                }
                return true;
            }
            catch (Exception ex) { return false; }
        }

        /// <summary>
        /// Returns the parsed rate instead of storing it; when parsing fails, for example on an
        /// empty reply after a timeout, callers get 1.0f.
        /// </summary>
        public float GetDSPSampleRate()
        {
            try
            {
                string result = SendCommand("r:dspsr[]", 500);
                return float.Parse(result.Split(';')[0], System.Globalization.NumberFormatInfo.InvariantInfo);
            }
            catch (Exception ex) { }
            return 1.0f;
        }

        /// <summary>
        /// Returns the parsed block size, or 2 when the reply cannot be parsed.
        /// </summary>
        public int GetDSPBlockSize()
        {
            try
            {
                string result = SendCommand("r:dspbsz[]", 500);
                return int.Parse(result.Split(';')[0], System.Globalization.NumberFormatInfo.InvariantInfo);
            }
            catch (Exception ex) { }
            return 2;
        }

        /// <summary>
        /// Unlike the two-field pattern, no ';' is required: a bare "48000" parses as well as
        /// "48000;".
        /// </summary>
        public bool GetAudioSampleRate()
        {
            try
            {
                string result = SendCommand("r:audiosr[]", 500);
                ServerAudioSampleRate = float.Parse(result.Split(';')[0], System.Globalization.NumberFormatInfo.InvariantInfo);
                return true;
            }
            catch (Exception ex) { }
            return false;
        }

        public bool GetSpecSampleRate()
        {
            try
            {
                string result = SendCommand("r:specsr[]", 500);
                ServerSpecSampleRate = float.Parse(result.Split(';')[0], System.Globalization.NumberFormatInfo.InvariantInfo);
                return true;
            }
            catch (Exception ex) { }
            return false;
        }

        /// <summary>
        /// Reads the list of available spectrum bandwidths and stores it sorted from lowest to
        /// highest in ServerSpecBandwidths.
        /// </summary>
        public bool GetSpecBandwidths()
        {
            string response = "";
            try
            {
                response = SendCommand("r:specbandwidths[]", 500);
                // Everything after the first ';' is dropped before the comma list is split.
                response = response.Split(';')[0];
                response = response.ToLower().Trim();
            }
            catch (Exception ex) { return false; }

            // A reply of "" still yields one empty entry, so a timeout produces the one-element
            // list [-1] and the method returns true.
            string[] result = response.Split(',', ';');
            if (result.Length < 1) return false;
            float[] bands = new float[result.Length];
            for (int i = 0; i < bands.Length; i++)
            {
                string temp = result[i].Trim();
                // Entries of one character or less, including empty ones between two commas, are
                // stored as -1.
                if (temp.Length <= 1)
                {
                    bands[i] = -1;
                }
                else
                {
                    try
                    {
                        // Parsed with the current culture, unlike the invariant parsing used
                        // elsewhere; text that cannot be parsed also becomes -1.
                        bands[i] = Convert.ToSingle(temp);
                    }
                    catch (Exception ex) { bands[i] = -1; }
                }
            }

            // sort lowest to highest frequency
            for (int j = 0; j < (bands.Length - 1); j++)
            {
                // Selection-style sort that puts the smallest value left at position j; for
                // "1000,250,,500;" the list [1000,250,-1,500] becomes [-1,250,500,1000], so any -1
                // entries end up first.
                float low = bands[j];
                for (int k = j + 1; k < (bands.Length); k++)
                {
                    float test = bands[k];
                    if (test >= low) continue;       // no need to swap
                    else
                    {
                        bands[k] = low;     // move test to front of list
                        bands[j] = test;    // reset for next loop
                        low = test;
                    }
                }
            }
            // The array is replaced as a whole, so readers never see it half filled.
            this.ServerSpecBandwidths = bands;
            return true;
        }

        /// <summary>
        /// Reads the current spectrum bandwidth and stores the index of the nearest entry in the
        /// list.
        /// </summary>
        public bool GetSpecBandwidth()
        {
            string response = "";
            try
            {
                response = SendCommand("r:specbandwidth[]", 500);
                response = response.Split(';')[0];
                response = response.ToLower().Trim();
            }
            catch (Exception ex) { return false; }

            float band = 0;
            try
            {
                // An empty reply after a timeout makes Convert.ToSingle throw, so the method
                // returns false and the index stays unchanged.
                band = (float)Convert.ToSingle(response);
            }
            catch (Exception ex) { return false; }

            // The value is not stored; only the index GetNearestSpecBandwidthIndex returns for it
            // is kept.
            this.ServerSpecBandwidthIndex = GetNearestSpecBandwidthIndex(band);
            return true;
        }

        public bool GetSpecBlockSize()
        {
            try
            {
                string result = SendCommand("r:specbsz[]", 500);
                // int.Parse uses the current culture and needs no ';' after the number.
                ServerSpecBlockSize = int.Parse(result.Split(';')[0]);
                return true;
            }
            catch (Exception ex) { }
            return false;
        }

        public bool GetMeterRate()
        {
            try
            {
                string[] result = SendCommand("r:meterupdaterate[]", 500).Split(';');
                if (result.Length < 2)
                    return false;
                return true;
            }
            catch (Exception ex) { return false; }
        }

        public bool GetNB1Threshold()
        {
            try
            {
                string[] result = SendCommand("r:nb1threshold[]", 500).Split(';');
                if (result.Length < 2) return false;
                return true;
            }
            catch (Exception ex) { return false; }
        }

        public bool GetNB2Threshold()
        {
            try
            {
                string[] result = SendCommand("r:nb2threshold[]", 500).Split(';');
                if (result.Length < 2) return false;
                return true;
            }
            catch (Exception ex) { return false; }
        }

        /// <summary>
        /// Returns true even when the reply has no separator, in which case FirmwareFilename is
        /// left unchanged.
        /// </summary>
        public bool GetQS1RFirmwareFilename()
        {
            try
            {
                string[] result = SendCommand("r:firmware[]", 500).Split(',', ';');
                // Because ',' is also a separator, a file name containing a comma keeps only the
                // part before it.
                if (result.Length >= 2)
                    FirmwareFilename = result[0];
                return true;
            }
            catch (Exception ex) { return false; }
        }

        public bool GetQS1RFPGAFilename()
        {
            try
            {
                // Same handling as the firmware file name, storing into FPGAFilename.
                string[] result = SendCommand("r:fpgarbf[]", 500).Split(',', ';');
                if (result.Length >= 2)
                    FPGAFilename = result[0];
                return true;
            }
            catch (Exception ex) { return false; }
        }

        public bool GetDisplayAvgSettings()
        {
            try
            {
                string[] result = SendCommand("r:specavg[]", 500).Split(';');
                if (result.Length < 2) return false;
                return true;
            }
            catch (Exception ex) { return false; }
        }

        public bool GetDisplaySmoothSettings()
        {
            try
            {
                string[] result = SendCommand("r:smoothf[]", 500).Split(';');
                if (result.Length < 2) return false;
                return true;
            }
            catch (Exception ex) { return false; }
        }

        public bool GetADCPGAMode()
        {
            try
            {
                SendCommand("r:pga[]", 500).Split(',', ';');
                return true;
            }
            catch (Exception ex) { return false; }
        }

        public bool GetADCRandomMode()
        {
            try
            {
                SendCommand("r:random[]", 500).Split(',', ';');
                return true;
            }
            catch (Exception ex) { return false; }
        }

        public bool GetSquelchEnable(int channel)
        {
            // Channels outside 0 to 3 return false without sending.
            if (channel < 0 || channel > 3) return false;
            try
            {
                string[] result = SendCommand("r:sqch" + channel + "[]", 500).Split(';');
                if (result.Length < 2) return false;
                return true;
            }
            catch (Exception ex) { return false; }
        }

        public bool GetSquelchThreshold(int channel)
        {
            if (channel < 0 || channel > 3) return false;
            try
            {
                string[] result = SendCommand("r:sqthresch" + channel + "[]", 500).Split(';');
                if (result.Length < 2) return false;
                return true;
            }
            catch (Exception ex) { return false; }
        }

        public bool GetInputDevices()
        {
            try
            {
                // The device list is split only on ',', so at least two entries are needed for
                // success.
                string[] result = SendCommand("r:indevices[]", 1000).Split(',');
                if (result.Length < 2) return false;
                return true;
            }
            catch (Exception ex) { return false; }
        }

        public bool GetOutputDevices()
        {
            try
            {
                string[] result = SendCommand("r:outdevices[]", 1000).Split(',');
                if (result.Length < 2) return false;
                return true;
            }
            catch (Exception ex) { return false; }
        }

        /// <summary>
        /// Shows the write pattern: the value goes inside the brackets and success means the reply
        /// equals "ok;" ignoring case, so a timeout, "err;" or "ok;" with trailing text all give
        /// false.
        /// </summary>
        public bool SendLoadFPGAFile(string filename)
        {
            string result = SendCommand("w:loadfpga[" + filename + "]", 500);
            return result.ToLower() == "ok;";
        }

        public bool SendVHF(double value)
        {
            // curvhf keeps the value the caller passed, before the conversion below.
            this.curvhf = value;
            // The server gets (value + 36500) / span_angle; for example 3500 with span_angle 10
            // sends 4000. A zero span_angle gives Infinity, or NaN at -36500, instead of an
            // exception.
            value = (value + 36500) / span_angle;
            // The invariant culture keeps '.' as the decimal separator in the command text.
            string result = SendCommand("w:setvhf[" + value.ToString(System.Globalization.NumberFormatInfo.InvariantInfo) + "]", 1000);
            return result.ToLower() == "ok;";
        }

        public bool SendIPAddress(string addr)
        {
            string result = SendCommand("w:ipaddr[" + addr + "]", 500);
            return result.ToLower() == "ok;";
        }

        public bool SendMeterPort(int port)
        {
            string result = SendCommand("w:meterport[" + port + "]", 500);
            return result.ToLower() == "ok;";
        }

        public bool SendSpecPort(int port)
        {
            string result = SendCommand("w:specport[" + port + "]", 500);
            return result.ToLower() == "ok;";
        }

        public bool SendAudioPort(int port)
        {
            string result = SendCommand("w:audioport[" + port + "]", 500);
            return result.ToLower() == "ok;";
        }

        /// <summary>
        /// The flag is sent as "1" or "0" inside the brackets.
        /// </summary>
        public bool SendMeterEnable(bool enable)
        {
            string result;
            if (enable) result = SendCommand("w:runmeter[1]", 500);
            else result = SendCommand("w:runmeter[0]", 500);
            return result.ToLower() == "ok;";
        }

        public bool SendMeterRate(int UpdatesPerSec)
        {
            string result = SendCommand("w:meterupdaterate[" + UpdatesPerSec + "]", 500);
            return result.ToLower() == "ok;";
        }

        public bool SendSpecEnable(bool enable)
        {
            string result;
            if (enable) result = SendCommand("w:runspec[1]", 500);
            else result = SendCommand("w:runspec[0]", 500);
            return result.ToLower() == "ok;";
        }

        public bool SendAudioEnable(bool enable)
        {
            string result;
            if (enable) result = SendCommand("w:runaudio[1]", 500);
            else result = SendCommand("w:runaudio[0]", 500);
            return result.ToLower() == "ok;";
        }

        public bool SendSpecRate(int UpdatesPerSec)
        {
            string result = SendCommand("w:specupdaterate[" + UpdatesPerSec + "]", 500);
            return result.ToLower() == "ok;";
        }

        /// <summary>
        /// Bandwidth is formatted with the invariant culture and given 1000 ms for each of the send
        /// and the reply.
        /// </summary>
        public bool SendSpecBandwidth(float bandwidth)
        {
            string result = SendCommand("w:specbandwidth[" + bandwidth.ToString(System.Globalization.NumberFormatInfo.InvariantInfo) + "]", 1000);
            return result.ToLower() == "ok;";
        }

        public bool SendEncodeClockFrequency(double value)
        {
            string result = SendCommand("w:encodeclkfreq[" + value.ToString(System.Globalization.NumberFormatInfo.InvariantInfo) + "]", 1000);
            return result.ToLower() == "ok;";
        }

        /// <summary>
        /// Sets a channel frequency; channels outside 0 to 3 return false without sending.
        /// </summary>
        public bool SendFrequency(double freq, int channel, bool wait_for_res)
        {
            if (channel < 0) return false;
            if (channel > 3) return false;
            // Without waiting, the timeout is 1 ms for the send and 1 ms for the reply, so the
            // result is usually false even when the server accepts the frequency.
            int wfr = 500; if (!wait_for_res) wfr = 1;
            string result = SendCommand("w:freqch" + channel + "[" + freq.ToString(System.Globalization.NumberFormatInfo.InvariantInfo) + "]", wfr);
            return result.ToLower() == "ok;";
        }

        public bool SendFrequencyCh0ToCh1()
        {
            string result = SendCommand("w:frzero[]", 500);
            return result.ToLower() == "ok;";
        }

        public bool SendNB1Threshold(int Threshold)
        {
            string result = SendCommand("w:nb1threshold[" + Threshold + "]", 500);
            return result.ToLower() == "ok;";
        }

        public bool SendNB2Threshold(int Threshold)
        {
            string result = SendCommand("w:nb2threshold[" + Threshold + "]", 500);
            return result.ToLower() == "ok;";
        }

        public bool SendQS1RInit()
        {
            string result = SendCommand("w:init[]", 500);
            return result.ToLower() == "ok;";
        }

        public bool SendReInit()
        {
            string result = SendCommand("w:reinit[]", 500);
            return result.ToLower() == "ok;";
        }

        /// <summary>
        /// Accepts any reply whose first field is "ok", so both "OK;" and "ok,extra;" succeed,
        /// unlike the exact "ok;" test used elsewhere.
        /// </summary>
        public bool SendStart()
        {
            string[] result = SendCommand("w:start[]", 1000).Split(',', ';');
            return result[0].ToLower() == "ok";
        }

        public bool SendStop()
        {
            string result = SendCommand("w:stop[]", 500);
            return result.ToLower() == "ok;";
        }

        public bool SendMode(string mode)
        {
            string result = SendCommand("w:mode[" + mode + "]", 500);
            return result.ToLower() == "ok;";
        }

        public bool SendAGCMode(string mode)
        {
            string result = SendCommand("w:agcmode[" + mode + "]", 500);
            return result.ToLower() == "ok;";
        }

        public bool SendBIN(bool enable)
        {
            string result;
            if (enable) result = SendCommand("w:bin[1]", 500);
            else result = SendCommand("w:bin[0]", 500);
            return result.ToLower() == "ok;";
        }

        public bool SendRXEQ(bool enable)
        {
            string result;
            if (enable) result = SendCommand("w:rxeq[1]", 500);
            else result = SendCommand("w:rxeq[0]", 500);
            return result.ToLower() == "ok;";
        }

        public bool SendMute(bool enable, bool wait_for_res)
        {
            string result;
            // As in SendFrequency, not waiting shortens both waits to 1 ms, so the return value
            // says little about whether the server applied the change.
            int wfr = 500; if (!wait_for_res) wfr = 1;
            if (enable) result = SendCommand("w:mute[1]", wfr);
            else result = SendCommand("w:mute[0]", wfr);
            return result.ToLower() == "ok;";
        }

        public bool SendMeter(bool enable)
        {
            string result;
            if (enable) result = SendCommand("w:runmeter[1]", 500);
            else result = SendCommand("w:runmeter[0]", 500);
            return result.ToLower() == "ok;";
        }

        public bool SendMeterUpdateRate(int UpdatesPerSec)
        {
            string result = SendCommand("w:meterupdaterate[" + UpdatesPerSec + "]", 500);
            return result.ToLower() == "ok;";
        }

        public bool SendSpec(bool enable)
        {
            string result;
            if (enable) result = SendCommand("w:runspec[1]", 500);
            else result = SendCommand("w:runspec[0]", 500);
            return result.ToLower() == "ok;";
        }

        public bool SendSpecUpdateRate(int UpdatesPerSec)
        {
            string result = SendCommand("w:specupdaterate[" + UpdatesPerSec + "]", 500);
            return result.ToLower() == "ok;";
        }

        public bool SendNB1(bool enable)
        {
            string result;
            if (enable) result = SendCommand("w:nb1[1]", 500);
            else result = SendCommand("w:nb1[0]", 500);
            return result.ToLower() == "ok;";
        }

        public bool SendNB2(bool enable)
        {
            string result;
            if (enable) result = SendCommand("w:nb2[1]", 500);
            else result = SendCommand("w:nb2[0]", 500);
            return result.ToLower() == "ok;";
        }

        public bool SendNR(bool value)
        {
            string result;
            if (value) result = SendCommand("w:nr[1]", 500);
            else result = SendCommand("w:nr[0]", 500);
            return result.ToLower() == "ok;";
        }

        /// <summary>
        /// Integer settings are written with their default ToString inside the brackets, for
        /// example "w:nrdelay[8]".
        /// </summary>
        public bool SendNRDelay(int value)
        {
            string result = SendCommand("w:nrdelay[" + value + "]", 500);
            return result.ToLower() == "ok;";
        }

        public bool SendNRTaps(int value)
        {
            string result = SendCommand("w:nrtaps[" + value + "]", 500);
            return result.ToLower() == "ok;";
        }

        /// <summary>
        /// Float settings use the invariant culture, so 0.5 is always sent as "0.5" and never with
        /// a comma.
        /// </summary>
        public bool SendNRGain(float value)
        {
            string result = SendCommand("w:nrgain[" + value.ToString(System.Globalization.NumberFormatInfo.InvariantInfo) + "]", 500);
            return result.ToLower() == "ok;";
        }

        public bool SendNRLeak(float value)
        {
            string result = SendCommand("w:nrleak[" + value.ToString(System.Globalization.NumberFormatInfo.InvariantInfo) + "]", 500);
            return result.ToLower() == "ok;";
        }
    }
}
