using System;

namespace SharpDSP2._1
{
	//  CPX
	//  A complex sample. The hardware's Int32 full scale is +/-1.0 here.

	[Serializable]
	public struct CPX
	{
		public float real;
		public float imag;

		private const double full_scale = 2147483648.0;	//2^31

		public static unsafe CPX[] ToCPX(int* re, int* im, int n)
		{
			CPX[] buf = new CPX[n];
			for(int i=0; i<n; i++)
			{
				buf[i].real = (float)(re[i] / full_scale);
				buf[i].imag = (float)(im[i] / full_scale);
			}
			return buf;
		}

		public static unsafe void ToInt32(ref CPX[] buf, int* re, int* im)
		{
			// The destination pointers need room for buf.Length values each.
			for(int i=0; i<buf.Length; i++)
			{
				re[i] = Saturate(buf[i].real * full_scale);
				im[i] = Saturate(buf[i].imag * full_scale);
			}
		}

		public static void ToFloat(ref CPX[] buf, ref float[] re, ref float[] im)
		{
			for(int i=0; i<buf.Length; i++)
			{
				re[i] = buf[i].real;
				im[i] = buf[i].imag;
			}
		}

		private static int Saturate(double v)
		{
			// A sample of exactly +1.0 scales to 2^31, one past int.MaxValue, so it is clamped to
			// int.MaxValue.
			if(v >= int.MaxValue) return int.MaxValue;
			if(v <= int.MinValue) return int.MinValue;
			return (int)v;
		}
	}
}
