namespace SharpDSP2._1
{
	//  DFilter
	//  Complex band-pass filter from FilterFrequencyLow to FilterFrequencyHigh (Hz around the
	//  tuned frequency; negative edges select the lower sideband), applied by overlap-save FFT.
	//  The filter is redesigned before the next block whenever an edge, the window, the block
	//  size or the sample rate changes.

	public class DFilter:IDSPObject
	{
		private DSPBufferNew d;
		private DSPState s;
		private FilterDesigner designer = new FilterDesigner();
		private float f_low = -3000.0F;
		private float f_high = 3000.0F;
		private WindowType_e window_type = WindowType_e.BLACKMANHARRIS_WINDOW;
		private bool redesign = true;
		private int block_size;
		private float sample_rate;
		private int fft_size;
		private CPX[] response;			//filter spectrum, scaled by 1/fft_size
		private CPX[] history;			//the last fft_size input samples
		private CPX[] work;

		public DFilter(ref DSPBufferNew dsp_buffer_obj)
		{
			d = dsp_buffer_obj;
			s = d.State;
		}

		private void Design()
		{
			block_size = s.DSPBlockSize;
			sample_rate = s.DSPSampleRate;
			fft_size = 2;
			while(fft_size < 2 * block_size)
				fft_size <<= 1;

			// as many taps as a block, so the fft_size - block_size samples kept cover them
			CPX[] taps = new CPX[block_size];
			float low = f_low < f_high ? f_low : f_high;
			float high = f_low < f_high ? f_high : f_low;
			designer.makebandpass(low, high, sample_rate, block_size, window_type, ref taps);

			response = new CPX[fft_size];
			for(int i=0; i<block_size; i++)
			{
				response[i].real = taps[i].real / fft_size;
				response[i].imag = taps[i].imag / fft_size;
			}
			FFT.Forward(response, fft_size);
			history = new CPX[fft_size];
			work = new CPX[fft_size];
			redesign = false;
		}

		public void Process()
		{
			if(redesign || block_size != s.DSPBlockSize || sample_rate != s.DSPSampleRate)
				Design();

			int keep = fft_size - block_size;
			System.Array.Copy(history, block_size, history, 0, keep);
			System.Array.Copy(d.cpx, 0, history, keep, block_size);
			System.Array.Copy(history, work, fft_size);

			// y = ifft(fft(x) * H), the inverse taken as conj(fft(conj(.))) with 1/N in H
			FFT.Forward(work, fft_size);
			for(int i=0; i<fft_size; i++)
			{
				float re = work[i].real * response[i].real - work[i].imag * response[i].imag;
				float im = work[i].real * response[i].imag + work[i].imag * response[i].real;
				work[i].real = re;
				work[i].imag = -im;
			}
			FFT.Forward(work, fft_size);
			for(int i=0; i<block_size; i++)
			{
				d.cpx[i].real = work[keep + i].real;
				d.cpx[i].imag = -work[keep + i].imag;
			}
		}

		public WindowType_e FilterWindowType
		{
			get{return window_type;}
			set{window_type=value; redesign=true;}
		}

		/// <summary>
		/// The edges may be given in either order.
		/// </summary>
		public float FilterFrequencyLow
		{
			get{return f_low;}
			set{f_low=value; redesign=true;}
		}

		public float FilterFrequencyHigh
		{
			get{return f_high;}
			set{f_high=value; redesign=true;}
		}
	}
}
