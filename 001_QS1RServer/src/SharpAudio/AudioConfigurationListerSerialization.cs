/*
 * Lists every PortAudio host API and device and writes the list to an XML file. SaveConfiguration
 * initialises PortAudio, copies each host API into an AudioHostAPIListing and each device into an
 * AudioDeviceListing, keeping PortAudio's own numbering as the array index. It then serializes the
 * AudioConfigurationLister with XmlSerializer and terminates PortAudio in a finally block. Any
 * exception is printed to the console and becomes a false result.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using PortAudioSharp;

namespace SharpAudio
{
    /// <summary>
    /// The audio system as PortAudio sees it: its host APIs and all devices. Written with
    /// XmlSerializer, so the members are public fields.
    /// </summary>
    [Serializable]
    public class AudioConfigurationLister
    {
        /// <summary>
        /// HostAPIs[i] describes host API i, and each device's HostAPI field points back to that
        /// index.
        /// </summary>
        public AudioHostAPIListing[] HostAPIs;
        /// <summary>
        /// Devices[i] is PortAudio's global device i, not the index within a host API that
        /// Audio.OutputDeviceIndex uses.
        /// </summary>
        public AudioDeviceListing[] Devices;
    }

    [Serializable]
    public class AudioHostAPIListing
    {
        public int Index;
        public string Name;
        public string Type;
        public int DeviceCount;
        /// <summary>
        /// These are global device numbers as PortAudio reports them, so they match
        /// Devices[].Index.
        /// </summary>
        public int DefaultInputDevice;
        public int DefaultOutputDevice;
    }

    [Serializable]
    public class AudioDeviceListing
    {
        public int Index;
        public string Name;
        public int HostAPI;
        public int MaxInputChannels;
        public int MaxOutputChannels;
        public double DefaultLowInputLatency;
        public double DefaultLowOutputLatency;
        public double DefaultHighInputLatency;
        public double DefaultHighOutputLatency;
        public double DefaultSampleRate;
    }

    public class AudioConfigurationListerSerialization
    {
        /// <summary>
        /// Lists the audio system to an XML file; false when it could not.
        /// </summary>
        public bool SaveConfiguration(string xml_file_name)
        {
            try
            {
                // PortAudio counts its initialisations, so a running stream stays open
                PortAudio.Pa_Initialize();
                // The inner finally matches the Pa_Initialize with one Pa_Terminate even when
                // listing or writing throws, and the exception still reaches the outer catch.
                try
                {
                    AudioConfigurationLister lister = new AudioConfigurationLister();

                    // The array length is the host API count at this moment, so the loop below
                    // fills every slot.
                    lister.HostAPIs = new AudioHostAPIListing[PortAudio.Pa_GetHostApiCount()];
                    for (int i = 0; i < lister.HostAPIs.Length; i++)
                    {
                        PortAudio.PaHostApiInfo info = PortAudio.Pa_GetHostApiInfoStruct(i);
                        AudioHostAPIListing h = new AudioHostAPIListing();
                        h.Index = i;
                        h.Name = Marshal.PtrToStringAnsi(info.name);
                        // The enum is stored as its name, so the XML shows a readable host API
                        // type rather than a number.
                        h.Type = info.type.ToString();
                        h.DeviceCount = info.deviceCount;
                        h.DefaultInputDevice = info.defaultInputDevice;
                        h.DefaultOutputDevice = info.defaultOutputDevice;
                        lister.HostAPIs[i] = h;
                    }

                    lister.Devices = new AudioDeviceListing[PortAudio.Pa_GetDeviceCount()];
                    for (int i = 0; i < lister.Devices.Length; i++)
                    {
                        PortAudio.PaDeviceInfo info = PortAudio.Pa_GetDeviceInfoStruct(i);
                        AudioDeviceListing d = new AudioDeviceListing();
                        d.Index = i;
                        d.Name = Marshal.PtrToStringAnsi(info.name);
                        d.HostAPI = info.hostApi;
                        d.MaxInputChannels = info.maxInputChannels;
                        d.MaxOutputChannels = info.maxOutputChannels;
                        d.DefaultLowInputLatency = info.defaultLowInputLatency;
                        d.DefaultLowOutputLatency = info.defaultLowOutputLatency;
                        d.DefaultHighInputLatency = info.defaultHighInputLatency;
                        d.DefaultHighOutputLatency = info.defaultHighOutputLatency;
                        d.DefaultSampleRate = info.defaultSampleRate;
                        lister.Devices[i] = d;
                    }

                    // Creating the writer replaces any existing file of that name.
                    StreamWriter writer = new StreamWriter(xml_file_name);
                    XmlSerializer serializer = new XmlSerializer(typeof(AudioConfigurationLister));
                    serializer.Serialize(writer, lister);
                    writer.Close();
                }
                finally
                {
                    PortAudio.Pa_Terminate();
                }
                // Reached only after both listings and the file write have finished.
                return true;
            }
            catch (Exception e)
            {
                // An unwritable path or a PortAudio failure ends here, and the caller gets false.
                Console.WriteLine(e.Message);
                return false;
            }
        }
    }
}
