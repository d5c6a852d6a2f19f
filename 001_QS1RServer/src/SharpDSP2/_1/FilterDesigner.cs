using System;

namespace SharpDSP2._1
{
	//  FilterDesigner
	//  Windows and windowed-sinc filter coefficients.

	public class FilterDesigner
	{
		public FilterDesigner()
		{
		}

		/// <summary>
		/// Fills window[0..size) with a symmetric window of the given type.
		/// </summary>
		public void makewindow(WindowType_e type, int size, ref float[] window)
		{
			// 4-term Blackman-Harris (BLACKMANHARRIS_WINDOW, the only type)
			double m = size > 1 ? size - 1 : 1;
			for(int i=0; i<size; i++)
			{
				double a = 2.0 * Math.PI * i / m;
				window[i] = (float)(0.35875 - 0.48829 * Math.Cos(a) + 0.14128 * Math.Cos(2.0 * a) - 0.01168 * Math.Cos(3.0 * a));
			}
		}

		/// <summary>
		/// Complex band-pass from low to high Hz (either may be negative) at sample_rate, size taps,
		/// unity gain in the passband: a windowed low-pass of half the width, shifted to the
		/// centre of the band.
		/// </summary>
		public void makebandpass(float low, float high, float sample_rate, int size, WindowType_e type, ref CPX[] coeffs)
		{
			float[] window = new float[size];
			makewindow(type, size, ref window);

			double centre = (low + high) / 2.0 / sample_rate;		//cycles per sample
			double half_width = (high - low) / 2.0 / sample_rate;
			double mid = (size - 1) / 2.0;
			double[] lp = new double[size];
			double sum = 0.0;
			for(int i=0; i<size; i++)
			{
				double t = i - mid;
				lp[i] = (t == 0.0 ? 2.0 * half_width : Math.Sin(2.0 * Math.PI * half_width * t) / (Math.PI * t)) * window[i];
				sum += lp[i];
			}
			for(int i=0; i<size; i++)
			{
				double t = i - mid;
				double g = sum != 0.0 ? lp[i] / sum : 0.0;
				coeffs[i].real = (float)(g * Math.Cos(2.0 * Math.PI * centre * t));
				coeffs[i].imag = (float)(g * Math.Sin(2.0 * Math.PI * centre * t));
			}
		}
	}
}
