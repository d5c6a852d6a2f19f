/*
 * Measures each DSP block as a mean-power level in dB and smooths it into a running average. It
 * also raises a static event each time enough samples have passed. Process must run once per
 * block; the properties return the latest results.
 */
using System;

namespace SharpDSP2._1
{
	//  SignalMeter
	//  Block level in dB (0 dB = full scale), its average, and the metering event.

	public class SignalMeter:IDSPObject
	{
		public class SignalMeterEvent : EventArgs
		{
			public float Instantaneous;
			public float Average;

			public SignalMeterEvent(float instantaneous, float average)
			{
				Instantaneous = instantaneous;
				Average = average;
			}
		}
		public delegate void SignalMeterEventHandler(object sender, SignalMeterEvent e);
		/// <summary>
		/// Static, so every meter instance raises through the same subscriber list.
		/// </summary>
		public static event SignalMeterEventHandler metering_event = null;

		private DSPBufferNew d;
		private DSPState s;
		private int rate = 10;
		private float inst_value = -200.0F;
		private float avg_value = -200.0F;
		private bool first = true;
		private float samples_since_event;

		public SignalMeter(ref DSPBufferNew dsp_buffer_obj)
		{
			d = dsp_buffer_obj;
			s = d.State;
		}

		/// <summary>
		/// Reads the mean power of the block. Raises metering_event each time another
		/// DSPSampleRate / UpdatesPerSecond samples have passed.
		/// </summary>
		public void Process()
		{
			int n = s.DSPBlockSize;
			double power = 0.0;
			for(int i=0; i<n; i++)
				power += d.cpx[i].real * d.cpx[i].real + d.cpx[i].imag * d.cpx[i].imag;
			// The 1E-20 floor keeps the log finite on an all-zero block. Such a block reads -200
			// dB, the same as the start values.
			inst_value = (float)(10.0 * Math.Log10(power / n + 1E-20));
			// The first block seeds the average; after that each block moves it 10 percent of the
			// way toward the new level.
			avg_value = first ? inst_value : avg_value * 0.9F + inst_value * 0.1F;
			first = false;

			if(rate <= 0)
				return;
			float period = s.DSPSampleRate / rate;
			samples_since_event += n;
			if(samples_since_event >= period)
			{
				// Keeping the remainder stops drift: with a 4800-sample period and 1024-sample
				// blocks, the event fires on the fifth block and 320 samples carry over.
				samples_since_event %= period;
				if(metering_event != null)
					metering_event(this, new SignalMeterEvent(inst_value, avg_value));
			}
		}

		public int UpdatesPerSecond
		{
			get{return rate;}
			set{rate=value;}
		}

		public float InstValue
		{
			get{return inst_value;}
		}

		public float AvgValue
		{
			get{return avg_value;}
		}
	}
}
