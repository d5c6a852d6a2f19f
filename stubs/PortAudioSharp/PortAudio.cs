// Stand-in for the PortAudioSharp binding: the PortAudio calls and types that SharpAudio and
// QS1R_DSPServer use, bound by P/Invoke to Debian's libportaudio2 (libportaudio.so.2, PortAudio 19).
// C's unsigned long (PaSampleFormat, PaStreamFlags, framesPerBuffer, PaStreamCallbackFlags) is
// 8 bytes on 64-bit Linux, so those are ulong here.
using System;
using System.Runtime.InteropServices;

namespace PortAudioSharp
{
    public class PortAudio
    {
        private const string PortAudioLibrary = "libportaudio.so.2";

        public const ulong paFloat32 = 0x00000001;

        /// <summary>
        /// PortAudio also defines stream flags such as clip-off and dither-off, but this stub
        /// declares only paNoFlag, so no other flag can be passed to Pa_OpenStream by name.
        /// </summary>
        [Flags]
        public enum PaStreamFlags : ulong
        {
            paNoFlag = 0
        }

        [Flags]
        public enum PaStreamCallbackFlags : ulong
        {
            paInputUnderflow = 0x00000001,
            paInputOverflow = 0x00000002,
            paOutputUnderflow = 0x00000004,
            paOutputOverflow = 0x00000008,
            paPrimingOutput = 0x00000010
        }

        public enum PaStreamCallbackResult
        {
            paContinue = 0,
            paComplete = 1,
            paAbort = 2
        }

        public enum PaHostApiTypeId
        {
            paInDevelopment = 0,
            paDirectSound = 1,
            paMME = 2,
            paASIO = 3,
            paSoundManager = 4,
            paCoreAudio = 5,
            paOSS = 7,
            paALSA = 8,
            paAL = 9,
            paBeOS = 10,
            paWDMKS = 11,
            paJACK = 12,
            paWASAPI = 13,
            paAudioScienceHPI = 14
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct PaStreamCallbackTimeInfo
        {
            public double inputBufferAdcTime;
            public double currentTime;
            public double outputBufferDacTime;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct PaStreamParameters
        {
            public int device;
            public int channelCount;
            public ulong sampleFormat;
            public double suggestedLatency;
            public IntPtr hostApiSpecificStreamInfo;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct PaDeviceInfo
        {
            public int structVersion;
            public IntPtr name;
            public int hostApi;
            public int maxInputChannels;
            public int maxOutputChannels;
            public double defaultLowInputLatency;
            public double defaultLowOutputLatency;
            public double defaultHighInputLatency;
            public double defaultHighOutputLatency;
            public double defaultSampleRate;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct PaHostApiInfo
        {
            public int structVersion;
            public PaHostApiTypeId type;
            public IntPtr name;
            public int deviceCount;
            public int defaultInputDevice;
            public int defaultOutputDevice;
        }

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate PaStreamCallbackResult PaStreamCallbackDelegate(
            IntPtr input, IntPtr output, uint frameCount,
            ref PaStreamCallbackTimeInfo timeInfo,
            PaStreamCallbackFlags statusFlags,
            IntPtr userData);

        [DllImport(PortAudioLibrary)]
        public static extern int Pa_Initialize();

        [DllImport(PortAudioLibrary)]
        public static extern int Pa_Terminate();

        [DllImport(PortAudioLibrary)]
        private static extern IntPtr Pa_GetErrorText(int errorCode);

        public static string Pa_GetErrorTextString(int errorCode)
        {
            return Marshal.PtrToStringAnsi(Pa_GetErrorText(errorCode));
        }

        [DllImport(PortAudioLibrary)]
        public static extern int Pa_GetHostApiCount();

        [DllImport(PortAudioLibrary)]
        public static extern int Pa_GetDefaultHostApi();

        [DllImport(PortAudioLibrary)]
        private static extern IntPtr Pa_GetHostApiInfo(int hostApi);

        public static PaHostApiInfo Pa_GetHostApiInfoStruct(int hostApi)
        {
            return (PaHostApiInfo)Marshal.PtrToStructure(Pa_GetHostApiInfo(hostApi), typeof(PaHostApiInfo));
        }

        [DllImport(PortAudioLibrary)]
        public static extern int Pa_HostApiDeviceIndexToDeviceIndex(int hostApi, int hostApiDeviceIndex);

        [DllImport(PortAudioLibrary)]
        public static extern int Pa_GetDeviceCount();

        [DllImport(PortAudioLibrary)]
        public static extern int Pa_GetDefaultInputDevice();

        [DllImport(PortAudioLibrary)]
        public static extern int Pa_GetDefaultOutputDevice();

        [DllImport(PortAudioLibrary)]
        private static extern IntPtr Pa_GetDeviceInfo(int device);

        public static PaDeviceInfo Pa_GetDeviceInfoStruct(int device)
        {
            return (PaDeviceInfo)Marshal.PtrToStructure(Pa_GetDeviceInfo(device), typeof(PaDeviceInfo));
        }

        /// <summary>
        /// inputParameters is IntPtr.Zero for an output-only stream.
        /// </summary>
        [DllImport(PortAudioLibrary)]
        public static extern int Pa_OpenStream(out IntPtr stream, IntPtr inputParameters,
            ref PaStreamParameters outputParameters, double sampleRate, ulong framesPerBuffer,
            PaStreamFlags streamFlags, PaStreamCallbackDelegate streamCallback, IntPtr userData);

        [DllImport(PortAudioLibrary)]
        public static extern int Pa_StartStream(IntPtr stream);

        [DllImport(PortAudioLibrary)]
        public static extern int Pa_StopStream(IntPtr stream);
    }
}
