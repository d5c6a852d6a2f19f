/*
 * Holds the server's tunable settings and persists them as XML. ServerConfiguration keeps each
 * value in a private field initialised at its declaration, so a newly constructed object already
 * carries the defaults. Each value is exposed through a public read/write property, which is what
 * XmlSerializer reads and writes. ServerConfigurationSerialization ties the two together:
 * AttemptLoadServerConfiguration reads the file when it exists, and otherwise writes a new file of
 * defaults, so the first run leaves an editable configuration on disk. Any exception on either
 * path is printed to the console and turned into a null result.
 */
using System;
using System.Xml.Serialization;
using System.IO;
using SharpDSP2._1;

namespace QS1RServer
{
	/// <summary>
	/// XmlSerializer builds the object through the implicit parameterless constructor before
	/// filling in elements, so any property absent from an older XML file keeps the default shown
	/// in its field. Renaming a property changes its element name, and the saved value is lost on
	/// the next load.
	/// </summary>
	[Serializable]
	public class ServerConfiguration
	{
		private float encode_clock_freq=125000000.0f;
		private int dsp_block_size=1024;
		private int audio_block_size=512;
		private int spec_block_size=2048;
		private int cp_port_number=55667;
		private int mp_port_nubmer=55668;
		private int sp_port_number=55669;
		private int meter_updates_per_second=10;
		private int spectrum_updates_per_second=15;
		private int loader_delay=2000;
		private bool enable_local_audio;
		private bool allow_narrow_spec;
		private string firmware_file="qs1r_revc_firmware_03082008_1.hex";
		private string fpga_file="qs1r_2ch.rbf";
		private string last_span="50000";
		private int qs1r_vid=0xFFFE;
		private int qs1r_pid=0x8;
		private bool qs1r_pga=true;
		private bool qs1r_random=true;
		private bool qs1r_dither;
		private float initial_freq=10000000.0f;
		private DSPMode_e initial_mode=DSPMode_e.AM;
		/// <summary>
		/// The filter edges are signed offsets; the defaults of -3000 and 3000 span 6000 between
		/// them, symmetric about zero.
		/// </summary>
		private int initial_filter_hi=3000;
		private int initial_filter_lo=-3000;
		private float smeter_correction=10.6f;
		private float panadadapter_correction=-29.2f;
		private bool use_default_audio=true;
		private string audio_host_name="Windows DirectSound";
		private string audio_input_name="???";
		private string audio_output_name="???";
		private int audio_latency=200;

		// NR Settings
		private int nr_taps=312;
		private int nr_delay=20;
		private float nr_gain=0.005f;
		private float nr_leak=0.01f;

		// ANF Settings
		private int anf_taps=256;
		private int anf_delay=64;
		private float anf_gain=0.005f;
		private float anf_leak=0.01f;

		private bool allow_external_mute;

		public float EncodeClockFrequency
		{
			get{return encode_clock_freq;}
			set{encode_clock_freq=value;}
		}

		public int DSPBlockSize
		{
			get{return dsp_block_size;}
			set{dsp_block_size=value;}
		}

		public int AudioBlockSize
		{
			get{return audio_block_size;}
			set{audio_block_size=value;}
		}

		public int SpecBlockSize
		{
			get{return spec_block_size;}
			set
			{
				// Values above 4096 are clamped, so 5000 is stored as 4096; anything at or below
				// 4096, including zero or negatives, is stored unchanged.
				if(value>4096)spec_block_size=4096;
				else spec_block_size=value;
			}
		}

		public bool EnableLocalAudio
		{
			get{return enable_local_audio;}
			set{enable_local_audio=value;}
		}

		public bool AllowNarrowSpectrum
		{
			get{return allow_narrow_spec;}
			set{allow_narrow_spec=value;}
		}

		public int CP_PORT_NUMBER
		{
			get{return cp_port_number;}
			set{cp_port_number=value;}
		}

		public int MP_PORT_NUMBER
		{
			get{return mp_port_nubmer;}
			set{mp_port_nubmer=value;}
		}

		public int SP_PORT_NUMBER
		{
			get{return sp_port_number;}
			set{sp_port_number=value;}
		}

		public int MeterUpdatesPerSecond
		{
			get{return meter_updates_per_second;}
			set{meter_updates_per_second=value;}
		}

		public int SpectrumUpdatesPerSecond
		{
			get{return spectrum_updates_per_second;}
			set{spectrum_updates_per_second=value;}
		}

		public int LoaderDelayMS
		{
			get{return loader_delay;}
			set{loader_delay=value;}
		}

		public string FirmwareFile
		{
			get{return firmware_file;}
			set{firmware_file=value;}
		}

		public string FPGAFile
		{
			get{return fpga_file;}
			set{fpga_file=value;}
		}

		public string LastSpectrumSpan
		{
			get{return last_span;}
			set{last_span=value;}
		}

		public int QS1RVID
		{
			get{return qs1r_vid;}
			set{qs1r_vid=value;}
		}

		public int QS1RPID
		{
			get{return qs1r_pid;}
			set{qs1r_pid=value;}
		}

		public bool QS1RPGASetting
		{
			get{return qs1r_pga;}
			set{qs1r_pga=value;}
		}

		public bool QS1RRandomSetting
		{
			get{return qs1r_random;}
			set{qs1r_random=value;}
		}

		public bool QS1RDitherSetting
		{
			get{return qs1r_dither;}
			set{qs1r_dither=value;}
		}

		public float InitialFrequency
		{
			get{return initial_freq;}
			set{initial_freq=value;}
		}

		public DSPMode_e InitialMode
		{
			get{return initial_mode;}
			set{initial_mode=value;}
		}

		public int InitialFilterHi
		{
			get{return initial_filter_hi;}
			set{initial_filter_hi=value;}
		}

		public int InitialFilterLo
		{
			get{return initial_filter_lo;}
			set{initial_filter_lo=value;}
		}

		public float SMeterCorrection
		{
			get{return smeter_correction;}
			set{smeter_correction=value;}
		}

		public float PanadapterCorrection
		{
			get{return panadadapter_correction;}
			set{panadadapter_correction=value;}
		}

		public bool UseDefaultAudio
		{
			get{return use_default_audio;}
			set{use_default_audio=value;}
		}

		public string AudioHost
		{
			get{return audio_host_name;}
			set{audio_host_name=value;}
		}

		public string AudioInDevice
		{
			get{return audio_input_name;}
			set{audio_input_name=value;}
		}

		public string AudioOutDevice
		{
			get{return audio_output_name;}
			set{audio_output_name=value;}
		}

		public int AudioLatencySetting
		{
			get{return audio_latency;}
			set{audio_latency=value;}
		}

		public int NRTaps
		{
			get{return nr_taps;}
			set{nr_taps=value;}
		}

		public int NRDelay
		{
			get{return nr_delay;}
			set{nr_delay=value;}
		}

		public float NRGain
		{
			get{return nr_gain;}
			set{nr_gain=value;}
		}

		public float NRLeak
		{
			get{return nr_leak;}
			set{nr_leak=value;}
		}

		public int ANFTaps
		{
			get{return anf_taps;}
			set{anf_taps=value;}
		}

		public int ANFDelay
		{
			get{return anf_delay;}
			set{anf_delay=value;}
		}

		public float ANFGain
		{
			get{return anf_gain;}
			set{anf_gain=value;}
		}

		public float ANFLeak
		{
			get{return anf_leak;}
			set{anf_leak=value;}
		}

		public bool AllowExternalMute
		{
			get{return allow_external_mute;}
			set{allow_external_mute=value;}
		}
	}

	internal class ServerConfigurationSerialization
	{
		public void SerializeState(ServerConfiguration obj, string xml_file_name)
		{
			StreamWriter writer;
			XmlSerializer serializer;

			// A StreamWriter created from just a path overwrites an existing file rather than
			// appending, so the whole document is replaced on each save.
			writer = new StreamWriter(xml_file_name);
			serializer = new XmlSerializer(obj.GetType()); 
			serializer.Serialize(writer, obj);
			writer.Close();
		}

		/// <summary>
		/// Only the runtime type of obj is used, to build the serializer; the result is a new
		/// instance, so callers must use the return value rather than expect obj to be filled in.
		/// </summary>
		public ServerConfiguration DeSerializeState(ServerConfiguration obj, string xml_file_name)
		{
			FileStream fs;
			XmlSerializer serializer;

			// FileMode.Open throws when the file is missing, which is why the loader checks
			// File.Exists before calling this.
			fs = new FileStream(xml_file_name, FileMode.Open, FileAccess.Read);
			serializer = new XmlSerializer(obj.GetType());
			obj = (ServerConfiguration)serializer.Deserialize(fs);
			fs.Close();

			return obj;
		}

		public ServerConfiguration AttemptLoadServerConfiguration(string file_name)
		{
			ServerConfiguration settings;

			try
			{
				// The existence check chooses between reading saved values and creating the file
				// from defaults; either way a missing file yields exactly the settings a new
				// object holds.
				if(File.Exists(file_name))
				{
					// deserialize from file
					settings = new ServerConfiguration();
					settings = DeSerializeState(settings, file_name);
					return settings;
				}
				else
				{
					// use default constructor defined in state class
					settings = new ServerConfiguration();
					// serialize to file
					SerializeState(settings, file_name);
					return settings;
				}
			}
			catch(Exception e)
			{
				// Failures while reading, parsing or writing, such as malformed XML or an
				// unwritable path, are reported only as message text. The caller then receives
				// null instead of a configuration and must check for it before use.
				Console.WriteLine(e.Message);
				return null;
			}
		}
	}
}
