namespace SharpDSP2._1
{
	//  Squelch
	//  Mutes the block while the meter reads below SquelchThreshold.

	public class Squelch:IDSPObject
	{
		private DSPBufferNew d;
		private DSPState s;
		private SignalMeter meter;
		private bool squelch_on;
		private float threshold = -180.0F;

		public Squelch(ref DSPBufferNew dsp_buffer_obj, SignalMeter meter)
		{
			d = dsp_buffer_obj;
			s = d.State;
			this.meter = meter;
		}

		/// <summary>
		/// The threshold is in the client's meter units, which include the S-meter correction.
		/// </summary>
		public void Process()
		{
			if(!squelch_on)
				return;
			float correction = s.ServerConfigObject != null ? s.ServerConfigObject.SMeterCorrection : 0.0F;
			if(meter.InstValue + correction < threshold)
				System.Array.Clear(d.cpx, 0, s.DSPBlockSize);
		}

		public bool SquelchOn
		{
			get{return squelch_on;}
			set{squelch_on=value;}
		}

		public float SquelchThreshold
		{
			get{return threshold;}
			set{threshold=value;}
		}
	}
}
