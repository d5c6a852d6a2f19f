namespace SharpDSP2._1
{
	//  DSPState
	//  The settings one receiver shares between its stages.

	public class DSPState
	{
		private QS1RServer.ServerConfiguration server_config;
		private int dsp_block_size = 1024;
		private float dsp_sample_rate = 48000.0F;
		private int ps_block_size = 2048;
		private DSPMode_e dsp_mode = DSPMode_e.AM;

		public QS1RServer.ServerConfiguration ServerConfigObject
		{
			get{return server_config;}
			set{server_config=value;}
		}

		public int DSPBlockSize
		{
			get{return dsp_block_size;}
			set{dsp_block_size=value;}
		}

		public float DSPSampleRate
		{
			get{return dsp_sample_rate;}
			set{dsp_sample_rate=value;}
		}

		public int PowerSpectrumBlockSize
		{
			get{return ps_block_size;}
			set{ps_block_size=value;}
		}

		/// <summary>
		/// The spectrum path reads twice the power spectrum block and keeps every second sample.
		/// </summary>
		public int SpectrumAquireBlockSize
		{
			get{return ps_block_size*2;}
		}

		public DSPMode_e DSPMode
		{
			get{return dsp_mode;}
			set{dsp_mode=value;}
		}
	}
}
