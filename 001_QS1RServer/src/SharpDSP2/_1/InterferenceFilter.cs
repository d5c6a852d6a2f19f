namespace SharpDSP2._1
{
	//  InterferenceFilter
	//  Automatic notch filter (ANF): the NoiseFilter predictor, but the output is the input minus
	//  the prediction, which removes steady tones and heterodynes.

	public class InterferenceFilter:IDSPObject
	{
		private NoiseFilter lms;
		private bool switch_on;

		public InterferenceFilter(ref DSPBufferNew dsp_buffer_obj)
		{
			lms = new NoiseFilter(ref dsp_buffer_obj);
			lms.output_error = true;
			lms.NoiseFilterDelay = 64;
			lms.NoiseFilterAdaptiveFilterSize = 256;
		}

		public void Process()
		{
			lms.Process();
		}

		public bool InterferenceFilterSwitchOn
		{
			get{return switch_on;}
			set{switch_on=value;}
		}

		public int InterferenceFilterDelay
		{
			get{return lms.NoiseFilterDelay;}
			set{lms.NoiseFilterDelay=value;}
		}

		public int InterferenceFilterAdaptiveFilterSize
		{
			get{return lms.NoiseFilterAdaptiveFilterSize;}
			set{lms.NoiseFilterAdaptiveFilterSize=value;}
		}

		public float InterferenceFilterAdaptationRate
		{
			get{return lms.NoiseFilterAdaptationRate;}
			set{lms.NoiseFilterAdaptationRate=value;}
		}

		public float InterferenceFilterLeakage
		{
			get{return lms.NoiseFilterLeakage;}
			set{lms.NoiseFilterLeakage=value;}
		}
	}
}
