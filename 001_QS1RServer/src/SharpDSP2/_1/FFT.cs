using System;

namespace SharpDSP2._1
{
	//  FFT
	//  Forward complex FFT, radix 2, in place: X[k] = sum x[n] exp(-j 2 pi k n / size).

	public class FFT
	{
		/// <summary>
		/// size must be a power of two. The result is not scaled.
		/// </summary>
		public static void Forward(CPX[] x, int size)
		{
			// bit reversed order
			for(int i=1, j=0; i<size; i++)
			{
				int bit = size >> 1;
				for(; (j & bit) != 0; bit >>= 1)
					j ^= bit;
				j ^= bit;
				if(i < j)
				{
					CPX t = x[i];
					x[i] = x[j];
					x[j] = t;
				}
			}

			// butterflies
			for(int len=2; len<=size; len<<=1)
			{
				int half = len >> 1;
				double wr = Math.Cos(-2.0 * Math.PI / len);
				double wi = Math.Sin(-2.0 * Math.PI / len);
				for(int i=0; i<size; i+=len)
				{
					double cr = 1.0, ci = 0.0;
					for(int k=0; k<half; k++)
					{
						int a = i + k, b = a + half;
						float tr = (float)(x[b].real * cr - x[b].imag * ci);
						float ti = (float)(x[b].real * ci + x[b].imag * cr);
						x[b].real = x[a].real - tr;
						x[b].imag = x[a].imag - ti;
						x[a].real += tr;
						x[a].imag += ti;
						double t = cr * wr - ci * wi;
						ci = cr * wi + ci * wr;
						cr = t;
					}
				}
			}
		}
	}
}
