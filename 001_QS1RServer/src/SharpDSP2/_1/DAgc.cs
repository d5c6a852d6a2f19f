using System;

namespace SharpDSP2._1
{
	//  DAgc
	//  Automatic gain control. The envelope of the complex signal follows rises at the attack
	//  time, holds for the hang time and then decays at the rate of the mode; the gain brings the
	//  envelope to the target level, up to the maximum gain. agcOff applies the fixed gain.

	public class DAgc:IDSPObject
	{
		private DSPBufferNew d;
		private DSPState s;
		private AGCType_e mode = AGCType_e.agcMedium;
		private float fixed_gain_db = 50.0F;
		private float max_gain_db = 100.0F;
		private float attack_time = 0.258F;		//ms
		private float hang_threshold = -120.0F;	//dB, full scale = 0 dB
		private float hang_time = 0.25F;		//s
		private float slope;					//dB
		private const float target = 0.5F;
		private float envelope;
		private int hang_count;

		public DAgc(ref DSPBufferNew dsp_buffer_obj)
		{
			d = dsp_buffer_obj;
			s = d.State;
		}

		public void Process()
		{
			int n = s.DSPBlockSize;
			if(mode == AGCType_e.agcOff)
			{
				float gain = (float)Math.Pow(10.0, fixed_gain_db / 20.0);
				for(int i=0; i<n; i++)
				{
					d.cpx[i].real *= gain;
					d.cpx[i].imag *= gain;
				}
				return;
			}

			float fs = s.DSPSampleRate;
			double decay_time = mode == AGCType_e.agcLong ? 2.0 : mode == AGCType_e.agcSlow ? 0.5 : mode == AGCType_e.agcMedium ? 0.25 : 0.05;
			float attack = (float)(1.0 - Math.Exp(-1.0 / (Math.Max(attack_time, 0.001F) * 0.001 * fs)));
			float decay = (float)Math.Exp(-1.0 / (decay_time * fs));
			int hang_samples = (int)(hang_time * fs);
			float hang_level = (float)Math.Pow(10.0, hang_threshold / 20.0);
			float max_gain = (float)Math.Pow(10.0, max_gain_db / 20.0);
			// with a slope the output rises by slope dB between the envelope that gets the maximum
			// gain and the envelope at the target
			double slope_exponent = slope / Math.Max(max_gain_db, 1.0F);

			for(int i=0; i<n; i++)
			{
				float mag = (float)Math.Sqrt(d.cpx[i].real * d.cpx[i].real + d.cpx[i].imag * d.cpx[i].imag);
				if(mag > envelope)
				{
					envelope += attack * (mag - envelope);
					if(envelope > hang_level)
						hang_count = hang_samples;
				}
				else if(hang_count > 0)
					hang_count--;
				else
					envelope *= decay;

				float gain = envelope > 0.0F ? target / envelope : max_gain;
				if(slope != 0.0F && envelope > 0.0F)
					gain *= (float)Math.Pow(envelope * max_gain / target, slope_exponent);
				if(gain > max_gain)
					gain = max_gain;
				d.cpx[i].real *= gain;
				d.cpx[i].imag *= gain;
			}
		}

		public AGCType_e AGCMode
		{
			get{return mode;}
			set{mode=value;}
		}

		public float AGCFixedGainDB
		{
			get{return fixed_gain_db;}
			set{fixed_gain_db=value;}
		}

		public float AGCMaximumGainDB
		{
			get{return max_gain_db;}
			set{max_gain_db=value;}
		}

		/// <summary>
		/// Attack time in ms.
		/// </summary>
		public float AGCAttackTime
		{
			get{return attack_time;}
			set{attack_time=value;}
		}

		/// <summary>
		/// Envelopes below this level (dB, full scale = 0 dB) decay without hang.
		/// </summary>
		public float AGCHangThreshold
		{
			get{return hang_threshold;}
			set{hang_threshold=value;}
		}

		/// <summary>
		/// Hang time in seconds (the client sends 0.05 to 1.0).
		/// </summary>
		public float AGCHangTime
		{
			get{return hang_time;}
			set{hang_time=value;}
		}

		/// <summary>
		/// Rise of the output level in dB over the range of the AGC.
		/// </summary>
		public float AGCSlope
		{
			get{return slope;}
			set{slope=value;}
		}
	}
}
