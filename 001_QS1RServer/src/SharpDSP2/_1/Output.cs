using System;

namespace SharpDSP2._1
{
	//  Output
	//  The demodulator: turns the block into left (real) and right (imag) audio.

	public class Output:IDSPObject
	{
		private DSPBufferNew d;
		private DSPState s;
		private float volume_left = 1.0F;
		private float volume_right = 1.0F;
		private bool binaural;
		private RXOutputRoute_e route = RXOutputRoute_e.Both;
		private float dc;				//AM carrier level

		public Output(ref DSPBufferNew dsp_buffer_obj)
		{
			d = dsp_buffer_obj;
			s = d.State;
		}

		/// <summary>
		/// AM: the magnitude, DC removed. SAM and FMN: the PLL's audio. DRM: I left, Q right for
		/// an outside decoder. The other modes: the real part of the band-passed signal, with Q
		/// on the right in binaural mode.
		/// </summary>
		public void Process()
		{
			DSPMode_e mode = s.DSPMode;
			for(int i=0; i<s.DSPBlockSize; i++)
			{
				float left = d.cpx[i].real;
				float right = left;
				if(mode == DSPMode_e.AM)
				{
					float mag = (float)Math.Sqrt(d.cpx[i].real * d.cpx[i].real + d.cpx[i].imag * d.cpx[i].imag);
					dc += 0.001F * (mag - dc);
					left = right = mag - dc;
				}
				else if(mode == DSPMode_e.DRM || (binaural && mode != DSPMode_e.SAM && mode != DSPMode_e.FMN))
					right = d.cpx[i].imag;

				d.cpx[i].real = route == RXOutputRoute_e.Right ? 0.0F : left * volume_left;
				d.cpx[i].imag = route == RXOutputRoute_e.Left ? 0.0F : right * volume_right;
			}
		}

		public float VolumeLeft
		{
			get{return volume_left;}
			set{volume_left=value;}
		}

		public float VolumeRight
		{
			get{return volume_right;}
			set{volume_right=value;}
		}

		public bool BinAuralMode
		{
			get{return binaural;}
			set{binaural=value;}
		}

		public RXOutputRoute_e RXOutputRoute
		{
			get{return route;}
			set{route=value;}
		}
	}
}
