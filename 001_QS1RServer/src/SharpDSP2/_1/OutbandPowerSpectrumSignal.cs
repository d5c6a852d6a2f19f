using System;

namespace SharpDSP2._1
{
	//  OutbandPowerSpectrumSignal
	//  Power spectrum in dB of I/Q blocks handed in from outside the receiver chain (the wideband
	//  channel): windowed, zero-padded to twice the block, one value per bin with the lowest
	//  frequency first and 0 Hz at the block size, as the client indexes it.

	public class OutbandPowerSpectrumSignal
	{
		public class PSpectrumEvent : EventArgs
		{
			public float[] buffer;

			/// <summary>
			/// buffer is the caller's array, not a copy.
			/// </summary>
			public PSpectrumEvent(ref float[] buffer, int size)
			{
				this.buffer = buffer;
			}
		}
		public delegate void PSpectrumEventHandler(Object source, PSpectrumEvent e);
		/// <summary>
		/// Static, so every instance raises to the same subscribers.
		/// </summary>
		public static event PSpectrumEventHandler ps_event = null;

		private int block_size;
		private float[] window;
		private CPX[] ps_cpx;
		private float[] ps_results;
		private float[] ps_average;
		private float pssmoothing = 0.99F;
		private bool psaveragingon;
		private float pscorrection;
		private int rate = 10;				//read by the server threads, which pace themselves
		private bool spectrum_switch = true;

		public OutbandPowerSpectrumSignal(int ps_block_size)
		{
			block_size = ps_block_size;
			window = new float[block_size];
			new FilterDesigner().makewindow(WindowType_e.BLACKMANHARRIS_WINDOW, block_size, ref window);
			ps_cpx = new CPX[block_size * 2];
			ps_results = new float[block_size * 2];
			ps_average = new float[block_size * 2];
		}

		/// <summary>
		/// nsize is the power spectrum block size the object was made with.
		/// </summary>
		public void Process(ref float[] real, ref float[] imag, int nsize)
		{
			if(!spectrum_switch || ps_event == null)
				return;

			int size = block_size * 2;
			Array.Clear(ps_cpx, 0, size);
			for(int i=0; i<block_size; i++)
			{
				ps_cpx[i].real = real[i] * window[i];
				ps_cpx[i].imag = imag[i] * window[i];
			}
			FFT.Forward(ps_cpx, size);

			// bin k holds +k, bin size - k holds -k; the result starts at -block_size
			for(int k=0; k<size; k++)
			{
				double power = (double)ps_cpx[k].real * ps_cpx[k].real + (double)ps_cpx[k].imag * ps_cpx[k].imag;
				ps_results[(k + block_size) % size] = (float)(10.0 * Math.Log10(power + 1E-180) + pscorrection);
			}

			if(psaveragingon)
			{
				float ss = pssmoothing;
				for(int j=0; j<size; j++)
					ps_average[j] = ps_results[j] * (1.0F - ss) + ps_average[j] * ss;
				ps_event(this, new PSpectrumEvent(ref ps_average, size));
			}
			else
				ps_event(this, new PSpectrumEvent(ref ps_results, size));
		}

		public bool PowerSpectrumAveragingOn
		{
			get{return psaveragingon;}
			set
			{
				psaveragingon=value;
				if(psaveragingon)
					ps_average = (float[])ps_results.Clone();	//start the average from the last spectrum
			}
		}

		public float PowerSpectrumSmoothingFactor
		{
			get{return pssmoothing;}
			set{pssmoothing=value;}
		}

		public float PowerSpectrumCorrection
		{
			get{return pscorrection;}
			set{pscorrection=value;}
		}

		public bool SpectrumSwitchOn
		{
			get{return spectrum_switch;}
			set{spectrum_switch=value;}
		}

		public int UpdatesPerSecond
		{
			get{return rate;}
			set{rate=value;}
		}
	}
}
