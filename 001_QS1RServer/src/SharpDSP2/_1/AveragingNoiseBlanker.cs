using System;

namespace SharpDSP2._1
{
	//  AveragingNoiseBlanker
	//  Averaging noise blanker (NB2): replaces samples far above the mean magnitude by the running
	//  average of the signal.

	public class AveragingNoiseBlanker:IDSPObject
	{
		private DSPBufferNew d;
		private DSPState s;
		private bool switch_on;
		private float threshold = 3.3F;
		private float mean = -1.0F;		//running mean magnitude, -1 until the first sample
		private CPX average;			//running complex average

		public AveragingNoiseBlanker(ref DSPBufferNew dsp_buffer_obj)
		{
			d = dsp_buffer_obj;
			s = d.State;
		}

		public void Process()
		{
			for(int i=0; i<s.DSPBlockSize; i++)
				Blank(ref d.cpx[i].real, ref d.cpx[i].imag);
		}

		public unsafe void Process(float* real, float* imag, int nsize)
		{
			for(int i=0; i<nsize; i++)
				Blank(ref real[i], ref imag[i]);
		}

		/// <summary>
		/// A sample above AveNBThreshold times the mean magnitude is replaced by the average of the
		/// samples before it.
		/// </summary>
		private void Blank(ref float re, ref float im)
		{
			float mag = (float)Math.Sqrt(re * re + im * im);
			if(mean < 0.0F)
				mean = mag;
			bool impulse = mag > threshold * mean;
			mean = mean * 0.999F + mag * 0.001F;
			if(impulse)
			{
				re = average.real;
				im = average.imag;
			}
			else
			{
				average.real = average.real * 0.75F + re * 0.25F;
				average.imag = average.imag * 0.75F + im * 0.25F;
			}
		}

		public bool AveNBSwitchOn
		{
			get{return switch_on;}
			set{switch_on=value;}
		}

		public float AveNBThreshold
		{
			get{return threshold;}
			set{threshold=value;}
		}
	}
}
