using System;

namespace SharpDSP2._1
{
	//  BlockNoiseBlanker
	//  Impulse noise blanker (NB1): zeroes a few samples from each impulse on.

	public class BlockNoiseBlanker:IDSPObject
	{
		private DSPBufferNew d;
		private DSPState s;
		private bool switch_on;
		private float threshold = 3.3F;
		private float mean = -1.0F;		//running mean magnitude, -1 until the first sample
		private int hang;				//samples still to blank
		private const int blank_length = 7;

		public BlockNoiseBlanker(ref DSPBufferNew dsp_buffer_obj)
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
		/// A sample above BlockNBThreshold times the mean magnitude starts blank_length zeroed
		/// samples.
		/// </summary>
		private void Blank(ref float re, ref float im)
		{
			float mag = (float)Math.Sqrt(re * re + im * im);
			if(mean < 0.0F)
				mean = mag;
			if(mag > threshold * mean)
				hang = blank_length;
			mean = mean * 0.999F + mag * 0.001F;
			if(hang > 0)
			{
				hang--;
				re = 0.0F;
				im = 0.0F;
			}
		}

		public bool BlockNBSwitchOn
		{
			get{return switch_on;}
			set{switch_on=value;}
		}

		public float BlockNBThreshold
		{
			get{return threshold;}
			set{threshold=value;}
		}
	}
}
