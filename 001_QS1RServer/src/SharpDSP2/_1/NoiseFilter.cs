using System;

namespace SharpDSP2._1
{
	//  NoiseFilter
	//  Noise reduction (NR): a leaky normalised LMS predictor on each rail (real and imag). Each
	//  sample is predicted from NoiseFilterAdaptiveFilterSize samples starting
	//  NoiseFilterDelay samples back; the prediction keeps what is correlated (speech, tones) and
	//  drops the noise. InterferenceFilter uses the same predictor and keeps the error instead.

	public class NoiseFilter:IDSPObject
	{
		private DSPBufferNew d;
		private DSPState s;
		private bool switch_on;
		private int delay = 20;
		private int taps = 312;
		private float rate = 0.005F;
		private float leakage = 0.01F;
		internal bool output_error;		//true: input minus prediction (ANF)
		private float[][] weights;		//per rail
		private float[][] history;		//per rail: delay + taps past samples, then the block

		public NoiseFilter(ref DSPBufferNew dsp_buffer_obj)
		{
			d = dsp_buffer_obj;
			s = d.State;
		}

		public void Process()
		{
			int n = s.DSPBlockSize;
			int dly = Math.Max(delay, 1);
			int past = dly + taps;
			if(weights == null || weights[0].Length != taps || history[0].Length != past + n)
			{
				weights = new float[][] { new float[taps], new float[taps] };
				history = new float[][] { new float[past + n], new float[past + n] };
			}
			float keep = 1.0F - rate * leakage;

			for(int rail=0; rail<2; rail++)
			{
				float[] w = weights[rail];
				float[] x = history[rail];
				for(int i=0; i<n; i++)
					x[past + i] = rail == 0 ? d.cpx[i].real : d.cpx[i].imag;

				for(int i=0; i<n; i++)
				{
					int r = past + i - dly;		//x[r - k] is tap k
					float prediction = 0.0F, energy = 1E-20F;
					for(int k=0; k<taps; k++)
					{
						prediction += w[k] * x[r - k];
						energy += x[r - k] * x[r - k];
					}
					float error = x[past + i] - prediction;
					float mu = rate * error / energy;
					for(int k=0; k<taps; k++)
						w[k] = w[k] * keep + mu * x[r - k];

					float y = output_error ? error : prediction;
					if(rail == 0)
						d.cpx[i].real = y;
					else
						d.cpx[i].imag = y;
				}
				Array.Copy(x, n, x, 0, past);
			}
		}

		public bool NoiseFilterSwitchOn
		{
			get{return switch_on;}
			set{switch_on=value;}
		}

		public int NoiseFilterDelay
		{
			get{return delay;}
			set{delay=value;}
		}

		public int NoiseFilterAdaptiveFilterSize
		{
			get{return taps;}
			set{taps=value;}
		}

		public float NoiseFilterAdaptationRate
		{
			get{return rate;}
			set{rate=value;}
		}

		public float NoiseFilterLeakage
		{
			get{return leakage;}
			set{leakage=value;}
		}
	}
}
