using System;
using System.Text;
using System.Net.Sockets;
using System.Threading;
using SharpDSP2._1;


namespace QS1RServer
{
    /// <summary>
    /// Repeatedly sends the current meter values over UDP until the thread is stopped.
    /// </summary>
    public class MeterThread : WorkerThread
    {
        private float[] metervalue;
        private UdpClient meterpublisher;
        /// <summary>
        /// Delay between sends, in milliseconds.
        /// </summary>
        private int rate = 100;


        /// <summary>
        /// Keeps the caller's array, not a copy, so each send reflects the values the caller last
        /// wrote.
        /// </summary>
        public MeterThread(ref float[] metervalue, UdpClient client)
        {
            this.metervalue = metervalue;
            meterpublisher = client;
        }

        public int Rate
        {
            get { return rate; }
            set { rate = value; }
        }

        /// <summary>
        /// Runs on a thread-pool thread, where a failed send (no listener at the destination) is
        /// not thrown: the next send reports it to Run's catch.
        /// </summary>
        public static void SendCallback(IAsyncResult ar)
        {
            UdpClient client = (UdpClient)ar.AsyncState;
            try
            {
                client.EndSend(ar);
            }
            catch (SocketException)
            {
            }
        }

        /// <summary>
        /// Thread execution loop, auto-sends meter data
        /// </summary>
        public override void Run()
        {

            try
            {
                while (!Stopping) // loop until forced stop
                {
                    // Four bytes per float in BitConverter's machine byte order.
                    byte[] resultbytes = new byte[metervalue.Length * 4];
                    int len = 0;
                    int pos = 0;
                    while (len < metervalue.Length)
                    {
                        byte[] bytesfloat = BitConverter.GetBytes(metervalue[len]);
                        Array.Copy(bytesfloat, 0, resultbytes, pos, 4);
                        len++;
                        pos += 4;
                    }
                    // send the meter data
                    meterpublisher.BeginSend(resultbytes, resultbytes.Length, new AsyncCallback(SendCallback),
                        meterpublisher);


                    // wait 
                    Thread.Sleep(rate);
                }
            }
            catch (SocketException se)
            {
                Console.WriteLine("MeterThread: " + se.Message);
            }
            finally
            {
                // Marks the thread stopped even when a socket error ended the loop.
                SetStopped();
            }

        }


    }
}
