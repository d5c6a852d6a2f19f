using System;

namespace SharpDSP2._1
{
	//  DSPBufferNew
	//  The working buffer all stages of one receiver share, and its audio FIFOs.

	public class DSPBufferNew
	{
		private DSPState state;
		public CPX[] cpx;
		internal CPX[] temp1;
		public RingBuffer audio_ring_buffer_re;		//left audio
		public RingBuffer audio_ring_buffer_im;		//right audio

		public DSPBufferNew(DSPState s)
		{
			state = s;
			cpx = new CPX[s.DSPBlockSize];
			temp1 = new CPX[s.DSPBlockSize * 2];
			// Eight blocks of audio; the DSP runs at 48003 Hz against 48000 at the sound card, so
			// the FIFO fills slowly and then drops what does not fit.
			audio_ring_buffer_re = new RingBuffer(s.DSPBlockSize * 8);
			audio_ring_buffer_im = new RingBuffer(s.DSPBlockSize * 8);
		}

		public void ClearTemp1All()
		{
			Array.Clear(temp1, 0, temp1.Length);
		}

		public DSPState State
		{
			get{return state;}
		}
	}
}
