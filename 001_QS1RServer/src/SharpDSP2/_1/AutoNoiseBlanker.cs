namespace SharpDSP2._1
{
	//  AutoNoiseBlanker
	//  The receiver builds one, but never runs it.

	public class AutoNoiseBlanker
	{
		private DSPBufferNew d;

		public AutoNoiseBlanker(ref DSPBufferNew dsp_buffer_obj)
		{
			d = dsp_buffer_obj;
		}
	}
}
