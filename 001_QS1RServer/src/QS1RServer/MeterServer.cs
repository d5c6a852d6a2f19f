using System;
using System.Net.Sockets;

namespace QS1RServer
{
    /// <summary>
    /// Publishes the signal meter over UDP: a MeterThread sends the last instantaneous and
    /// average values, two floats in one datagram, every 100 ms while the server runs.
    /// </summary>
    class MeterServer
    {
        string myipaddr = "127.0.0.1";
        int myportnum = 55668;

        // [0] instantaneous, [1] average; the MeterThread sends this same array
        float[] metervalue = new float[2];
        UdpClient meterpublisher;
        MeterThread meterthread;

        public MeterServer(float samplerate, int blocksize)
        {
        }

        public void StartMeterServer()
        {
            try
            {
                // As in SpectrumServer, the destination is fixed here, so a new IPAddress or
                // PortNumber takes effect on the next start.
                meterpublisher = new UdpClient(myipaddr, myportnum);
                meterthread = new MeterThread(ref metervalue, meterpublisher);
                meterthread.Start();
            }
            catch (Exception e)
            {
                Console.WriteLine("StartMeterServer: " + e.Message);
            }
        }

        public void StopMeterServer()
        {
            if (meterthread != null)
                meterthread.Stop();
            meterthread = null;
            meterpublisher = null;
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

        public void SendMeterData(float inst, float avg)
        {
            metervalue[0] = inst;
            metervalue[1] = avg;
        }
    }
}
