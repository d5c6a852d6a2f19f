using System;
using System.Collections;
using PortAudioSharp;

namespace SharpAudio
{
    /// <summary>
    /// Audio output over PortAudio: one stereo, interleaved float32 output stream that pulls its
    /// frames from the callback given to CreateAudioStream.
    /// </summary>
    public class Audio
    {
        private bool initialized = false;
        private IntPtr stream = IntPtr.Zero;
        // held here as well, so the delegate lives as long as the stream
        private PortAudio.PaStreamCallbackDelegate callback;

        private int blocksize = 512;
        private int samplerate = 48000;
        private int hostapiindex;
        private int inputdeviceindex;
        private int outputdeviceindex;
        private int latency = 200;

        public int InitializeAudio()
        {
            // SetupAudio can fall back to SetupDefaultAudio, so initialise once only
            if (initialized)
                return 0;

            int err = PortAudio.Pa_Initialize();
            initialized = (err == 0);
            return err;
        }

        /// <summary>
        /// Frames per callback.
        /// </summary>
        public int BlockSize
        {
            get { return blocksize; }
            set { blocksize = value; }
        }

        public int SampleRate
        {
            get { return samplerate; }
            set { samplerate = value; }
        }

        public int HostAPIIndex
        {
            get { return hostapiindex; }
            set { hostapiindex = value; }
        }

        /// <summary>
        /// Device index within the host API. The stream is output only, so this is kept but not
        /// opened.
        /// </summary>
        public int InputDeviceIndex
        {
            get { return inputdeviceindex; }
            set { inputdeviceindex = value; }
        }

        /// <summary>
        /// Device index within the host API.
        /// </summary>
        public int OutputDeviceIndex
        {
            get { return outputdeviceindex; }
            set { outputdeviceindex = value; }
        }

        /// <summary>
        /// Suggested output latency in milliseconds.
        /// </summary>
        public int Latency
        {
            get { return latency; }
            set { latency = value; }
        }

        /// <summary>
        /// Opens the stream; returns the PortAudio error code, 0 when it opened.
        /// </summary>
        public int CreateAudioStream(PortAudio.PaStreamCallbackDelegate cb)
        {
            callback = cb;

            PortAudio.PaStreamParameters outparams = new PortAudio.PaStreamParameters();
            outparams.device = PortAudio.Pa_HostApiDeviceIndexToDeviceIndex(hostapiindex, outputdeviceindex);
            outparams.channelCount = 2;
            outparams.sampleFormat = PortAudio.paFloat32;
            outparams.suggestedLatency = latency / 1000.0;
            outparams.hostApiSpecificStreamInfo = IntPtr.Zero;

            // a negative device is the error code of the index conversion
            int err = outparams.device;
            if (err >= 0)
                err = PortAudio.Pa_OpenStream(out stream, IntPtr.Zero, ref outparams, samplerate,
                    (ulong)blocksize, PortAudio.PaStreamFlags.paNoFlag, callback, IntPtr.Zero);

            if (err != 0)
                Console.WriteLine("Could not open audio stream: " + PortAudio.Pa_GetErrorTextString(err));
            return err;
        }

        public int StartAudioStream()
        {
            return PortAudio.Pa_StartStream(stream);
        }

        public int SuspendAudio()
        {
            return PortAudio.Pa_StopStream(stream);
        }

        /// <summary>
        /// The host API names, in host API index order.
        /// </summary>
        public ArrayList GetPAHosts()
        {
            ArrayList hosts = new ArrayList();
            for (int i = 0; i < PortAudio.Pa_GetHostApiCount(); i++)
                hosts.Add(HostName(i));
            return hosts;
        }

        public ArrayList GetPAHostsWithDeviceCount()
        {
            ArrayList hosts = new ArrayList();
            for (int i = 0; i < PortAudio.Pa_GetHostApiCount(); i++)
                hosts.Add(HostName(i) + " (" + PortAudio.Pa_GetHostApiInfoStruct(i).deviceCount + " devices)");
            return hosts;
        }

        /// <summary>
        /// The names of the host API's devices that have inputs, in the host API's order.
        /// </summary>
        public ArrayList GetPAInputDevices(int hostindex)
        {
            return GetPADevices(hostindex, true);
        }

        /// <summary>
        /// The names of the host API's devices that have outputs, in the host API's order.
        /// </summary>
        public ArrayList GetPAOutputDevices(int hostindex)
        {
            return GetPADevices(hostindex, false);
        }

        private ArrayList GetPADevices(int hostindex, bool inputs)
        {
            ArrayList devices = new ArrayList();
            if (hostindex < 0 || hostindex >= PortAudio.Pa_GetHostApiCount())
                return devices;

            int count = PortAudio.Pa_GetHostApiInfoStruct(hostindex).deviceCount;
            for (int i = 0; i < count; i++)
            {
                PortAudio.PaDeviceInfo info = PortAudio.Pa_GetDeviceInfoStruct(
                    PortAudio.Pa_HostApiDeviceIndexToDeviceIndex(hostindex, i));
                if ((inputs ? info.maxInputChannels : info.maxOutputChannels) > 0)
                    devices.Add(System.Runtime.InteropServices.Marshal.PtrToStringAnsi(info.name));
            }
            return devices;
        }

        private string HostName(int hostindex)
        {
            return System.Runtime.InteropServices.Marshal.PtrToStringAnsi(PortAudio.Pa_GetHostApiInfoStruct(hostindex).name);
        }
    }
}
