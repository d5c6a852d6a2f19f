using System;
using System.Text;
using System.Net;
using System.Net.Sockets;

namespace QS1RServer
{
    class SpectrumServer
    {
        string myipaddr = "127.0.0.1";
        int myportnum = 55669;

        int blocksize;
        UdpClient specpublisher;

        public SpectrumServer(float samplerate, int blocksize)
        {
            this.blocksize = blocksize;
        }

        public void StartSpectrumServer()
        {
            try
            {
                // The connected UdpClient fixes its destination here, so changing IPAddress or
                // PortNumber only takes effect on the next start. If this throws, specpublisher
                // stays as it was.
                specpublisher = new UdpClient(myipaddr, myportnum);
            }
            catch (Exception e)
            {
                Console.WriteLine("StartSpectrumServer: " + e.Message);
            }
        }

        public void StopSpectrumServer()
        {
            // After this, SendSpectrumData returns without sending anything.
            specpublisher = null;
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
        
        public void SendCallback(IAsyncResult ar) {
            // AsyncState carries the client passed to BeginSend, so EndSend runs on that client
            // even if specpublisher has since been replaced. A failed send (no listener at the
            // destination) is not thrown on this thread-pool thread: the next send reports it.
            UdpClient u = (UdpClient)(ar.AsyncState);
            try
            {
                u.EndSend(ar);
            }
            catch (SocketException)
            {
            }
        }

        public void SendSpectrumData(float[] spec_buffer)
        {
            if (specpublisher == null) return;
            try
            {
                // send the spec bytes to the recepient
                byte[] b = new byte[spec_buffer.Length * 4];
                int j = 0;
                int i = 0;
                while (i < spec_buffer.Length)
                {
                    // BitConverter uses the machine's byte order, so on little-endian Windows each
                    // float goes out as 4 little-endian bytes; a 1024-value block becomes one
                    // 4096-byte datagram.
                    byte[] b4 = BitConverter.GetBytes(spec_buffer[i]);
                    Array.Copy(b4, 0, b, j, 4);
                    i++;
                    j = j + 4;
                }
                specpublisher.BeginSend(b, b.Length, new AsyncCallback(SendCallback), specpublisher);
                
            }
            catch (Exception e)
            {
                Console.WriteLine("SpectrumServer: " + e.Message);            
                // Once a send has failed the socket stays unusable, so stop until the next start,
                // as the meter thread does.
                specpublisher = null;
            }
        }
    }
}
