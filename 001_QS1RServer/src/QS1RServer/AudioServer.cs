using System;
using System.Net.Sockets;
using SDRMAXII;

namespace QS1RServer
{
    /// <summary>
    /// Publishes the processed audio over UDP: each DSP block, left and right, goes out as one
    /// datagram compressed by the client's ADPCM codec (a 24-byte header, then one byte per
    /// sample pair), which the client decodes for its audio oscilloscope.
    /// </summary>
    class AudioServer
    {
        string myipaddr = "127.0.0.1";
        int myportnum = 55670;

        UdpClient audiopublisher;
        ADPCM adpcm = new ADPCM();

        public void StartAudioServer()
        {
            try
            {
                // As in SpectrumServer, the destination is fixed here, so a new IPAddress or
                // PortNumber takes effect on the next start.
                audiopublisher = new UdpClient(myipaddr, myportnum);
            }
            catch (Exception e)
            {
                Console.WriteLine("StartAudioServer: " + e.Message);
            }
        }

        public void StopAudioServer()
        {
            // After this, SendAudioData returns without sending anything.
            audiopublisher = null;
        }

        public string IPAddress
        {
            get
            {
                return myipaddr;
            }
            set
            {
                myipaddr = value;
            }
        }

        public int PortNumber
        {
            get
            {
                return myportnum;
            }
            set
            {
                myportnum = value;
            }
        }

        public void SendCallback(IAsyncResult ar)
        {
            UdpClient u = (UdpClient)(ar.AsyncState);
            try
            {
                u.EndSend(ar);
            }
            catch (SocketException)
            {
            }
        }

        /// <summary>
        /// Called for every processed block on the DSP thread; compresses and sends only while
        /// started. The codec carries its state from block to block, and each header holds the
        /// state at the start of its block, so the client can decode any datagram on its own.
        /// </summary>
        public void SendAudioData(float[] left, float[] right, float samplerate, int num_samples)
        {
            UdpClient u = audiopublisher;
            if (u == null) return;
            try
            {
                // a new buffer each block, as the previous one may still be in BeginSend
                byte[] b = new byte[adpcm.CompressOutputBufferSize(num_samples)];
                int n = adpcm.Compress(left, right, ref b, samplerate, num_samples);
                u.BeginSend(b, n, new AsyncCallback(SendCallback), u);
            }
            catch (Exception e)
            {
                Console.WriteLine("AudioServer: " + e.Message);
                audiopublisher = null;
            }
        }
    }
}
