using System;

namespace SharpDSP2._1
{
	//  LoadableFilter
	//  FIR filter with loaded taps, in place on two float rails: the real part of each tap
	//  filters the real rail, the imaginary part the imaginary rail. The history carries over
	//  from one call to the next.

	public class LoadableFilter
	{
		private int block_size;
		private int taps;
		private CPX[] coeffs;
		private float[] x_re;		//taps - 1 past samples, then the block
		private float[] x_im;

		public LoadableFilter(int block_size, int taps)
		{
			this.block_size = block_size;
			this.taps = taps;
			coeffs = new CPX[taps];
			x_re = new float[taps - 1 + block_size];
			x_im = new float[taps - 1 + block_size];
		}

		public void LoadFilter(CPX[] coeffs)
		{
			this.coeffs = coeffs;
		}

		public unsafe void Process(float* real, float* imag, int nsize)
		{
			int past = taps - 1;
			if(x_re.Length != past + nsize)
			{
				x_re = new float[past + nsize];
				x_im = new float[past + nsize];
			}
			for(int i=0; i<nsize; i++)
			{
				x_re[past + i] = real[i];
				x_im[past + i] = imag[i];
			}
			for(int i=0; i<nsize; i++)
			{
				float re = 0.0F, im = 0.0F;
				for(int k=0; k<taps; k++)
				{
					re += coeffs[k].real * x_re[past + i - k];
					im += coeffs[k].imag * x_im[past + i - k];
				}
				real[i] = re;
				imag[i] = im;
			}
			Array.Copy(x_re, nsize, x_re, 0, past);
			Array.Copy(x_im, nsize, x_im, 0, past);
		}
	}
}
