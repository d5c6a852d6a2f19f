using System;

namespace SharpDSP2._1
{
	//  PLL
	//  Second order carrier tracking loop with bandwidth PLLBandwidth (Hz), its frequency kept
	//  between PLLLowLimit and PLLHighLimit (Hz). It demodulates SAM (the in-phase part of the
	//  signal mixed down by the loop) and FMN (the loop frequency), and leaves other modes alone.
	//  The audio, DC removed, goes into the real part; the imaginary part is cleared.

	public class PLL:IDSPObject
	{
		private DSPBufferNew d;
		private DSPState s;
		private float bandwidth = 500.0F;
		private float high_limit = 1000.0F;
		private float low_limit = -1000.0F;
		private double phase;
		private double frequency;		//radians per sample
		private float dc;

		public PLL(ref DSPBufferNew dsp_buffer_obj)
		{
			d = dsp_buffer_obj;
			s = d.State;
		}

		public void Process()
		{
			bool sam = s.DSPMode == DSPMode_e.SAM;
			if(!sam && s.DSPMode != DSPMode_e.FMN)
				return;

			double to_radians = 2.0 * Math.PI / s.DSPSampleRate;
			double wn = bandwidth * to_radians;
			double alpha = 2.0 * 0.707 * wn;
			double beta = wn * wn;
			double fmax = high_limit * to_radians;
			double fmin = low_limit * to_radians;
			// the FM audio is 0.5 at a loop frequency at either limit
			double fm_scale = 1.0 / ((high_limit - low_limit) * to_radians);

			for(int i=0; i<s.DSPBlockSize; i++)
			{
				double c = Math.Cos(phase), sn = Math.Sin(phase);
				double re = d.cpx[i].real * c + d.cpx[i].imag * sn;
				double im = d.cpx[i].imag * c - d.cpx[i].real * sn;
				double error = Math.Atan2(im, re);

				frequency += beta * error;
				if(frequency > fmax) frequency = fmax;
				if(frequency < fmin) frequency = fmin;
				double step = frequency + alpha * error;
				phase += step;
				if(phase > Math.PI) phase -= 2.0 * Math.PI;
				if(phase < -Math.PI) phase += 2.0 * Math.PI;

				float audio = (float)(sam ? re : step * fm_scale);
				dc += 0.001F * (audio - dc);
				d.cpx[i].real = audio - dc;
				d.cpx[i].imag = 0.0F;
			}
		}

		public float PLLBandwidth
		{
			get{return bandwidth;}
			set{bandwidth=value;}
		}

		public float PLLHighLimit
		{
			get{return high_limit;}
			set{high_limit=value;}
		}

		public float PLLLowLimit
		{
			get{return low_limit;}
			set{low_limit=value;}
		}
	}
}
