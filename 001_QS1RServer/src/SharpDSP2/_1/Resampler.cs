namespace SharpDSP2._1
{
	//  Resampler
	//  The server builds two, but never runs them.

	public class Resampler
	{
		private int length;
		private int factor;
		private int order;

		public Resampler(int length, int factor, int order)
		{
			this.length = length;
			this.factor = factor;
			this.order = order;
		}
	}
}
