/*
 * Runs one receive channel's DSP chain over blocks of complex samples. The constructor derives the
 * shared DSPState from the server configuration and settings, then builds every processing stage
 * around a single DSPBufferNew passed by reference, so the stages work in place on the same sample
 * array. DoDSPProcess copies a block in, runs the stages in a fixed order, and copies the result
 * out.
 */
using System;

namespace SharpDSP2._1
{
	//  Receiver
	//

	[Serializable]
	public class Receiver
	{
		//  Variables
		//
		internal DSPBufferNew rxbuffer;		//The outside receiver buffer
		internal DFilter filter;			//Receiver Filter
		internal DFilter post_filter;		//Post demodulation (audio) filter
		internal Oscillator local_osc;		//The RX NCO
		internal DAgc agc;					//AGC
		internal BlockNoiseBlanker block_noise_blanker;			//Noise Blanker
		internal AveragingNoiseBlanker ave_noise_blanker;		//Averaging Noise Blanker
		internal Squelch squelch;				//Squelch
		internal SignalMeter meter;				//RX Signal Meter
		internal PowerSpectrumSignal power_spectrum;	//Receiver power spectrum
		internal PLL pll;							//Receiver PLL
		internal NoiseFilter noise_filter;			//Receiver noise filter
		internal InterferenceFilter interference_filter;
		internal Output output_mode;				//Receiver demodulator

		// Spectrum block constructs 
		internal LoadableFilter cfir;		//Filter for the wideband spectrum blocks
		internal OutbandPowerSpectrumSignal ops;	//Wideband power spectrum
		internal BlockNoiseBlanker bnb_spec;
		internal AveragingNoiseBlanker anb_spec;
		internal AutoNoiseBlanker auto_nb_ch;

		// DSP state flags
		internal DSPState state;

		public Receiver(QS1RServer.ServerConfiguration sc, QS1RServer.Settings settings)
		{
			state = new DSPState();
			state.ServerConfigObject=sc;
			state.DSPBlockSize=sc.DSPBlockSize;
			// The sample rate is the encode clock divided by channel 0's decimation register; with
			// the default 125000000 clock, a register value of 500 would give 250000.
			state.DSPSampleRate=sc.EncodeClockFrequency/settings.sQS1RDecimationRegisterCh0;
			state.PowerSpectrumBlockSize=sc.SpecBlockSize;

			rxbuffer = new DSPBufferNew(state);
			filter = new DFilter(ref rxbuffer);
			post_filter = new DFilter(ref rxbuffer);
			agc = new DAgc(ref rxbuffer);
			block_noise_blanker = new BlockNoiseBlanker(ref rxbuffer);
			bnb_spec = new BlockNoiseBlanker(ref rxbuffer);
			// The spectrum blankers are switched on at construction with a threshold of 5,
			// separately from the receive-path blankers whose switches DoDSPProcess checks.
			bnb_spec.BlockNBSwitchOn=true;
			bnb_spec.BlockNBThreshold=5;
			ave_noise_blanker = new AveragingNoiseBlanker(ref rxbuffer);
			anb_spec = new AveragingNoiseBlanker(ref rxbuffer);
			anb_spec.AveNBSwitchOn=true;
			anb_spec.AveNBThreshold=5;
			meter = new SignalMeter(ref rxbuffer);
			squelch = new Squelch(ref rxbuffer, meter);
			power_spectrum = new PowerSpectrumSignal(ref rxbuffer);
			pll = new PLL(ref rxbuffer);
			noise_filter = new NoiseFilter(ref rxbuffer);
			interference_filter = new InterferenceFilter(ref rxbuffer);
			output_mode = new Output(ref rxbuffer);

			// The wideband spectrum filter takes 256 coefficients and is sized to the state's
			// acquire block length rather than the DSP block size.
			cfir = new LoadableFilter(state.SpectrumAquireBlockSize, 256);
			cfir.LoadFilter(new FilterCoeffSet(256).GetFilterCoeffSet());

			ops = new OutbandPowerSpectrumSignal(state.PowerSpectrumBlockSize);

			auto_nb_ch = new AutoNoiseBlanker(ref rxbuffer);
		}

		/// <summary>
		/// Array.Copy throws if inbuffer is longer than rxbuffer.cpx, or if outbuffer is longer
		/// than rxbuffer.cpx, so both block lengths must fit the receiver buffer.
		/// </summary>
		public void DoDSPProcess(ref CPX[] inbuffer, ref CPX[] outbuffer)
		{
			// load input samples to receiver buffer
			Array.Copy(inbuffer, rxbuffer.cpx, inbuffer.Length);

			// sub-functions
			if(block_noise_blanker.BlockNBSwitchOn)
				block_noise_blanker.Process();
			if(ave_noise_blanker.AveNBSwitchOn)
				ave_noise_blanker.Process();
            filter.Process();
			meter.Process();
			agc.Process();
			pll.Process();			
			if(noise_filter.NoiseFilterSwitchOn)
				noise_filter.Process();
			if(interference_filter.InterferenceFilterSwitchOn)
				interference_filter.Process();
			// Squelch holds a reference to the meter, and in this order the meter has already
			// processed the current block when squelch runs.
			squelch.Process();
			if((state.DSPMode==DSPMode_e.AM) || (state.DSPMode==DSPMode_e.SAM) || (state.DSPMode==DSPMode_e.FMN))
				post_filter.Process();
			output_mode.Process();

			// copy output samples to output buffer
			Array.Copy(rxbuffer.cpx, outbuffer, outbuffer.Length);
		}

		//  Methods
		//

		public Receiver CloneSubRX(Receiver obj)
		{
			Receiver newObj = null;

			return newObj;
		}

		public void NrNew ()
		{
			// Replaces the noise filter with a new instance on the same buffer, discarding
			// whatever state the previous one had accumulated.
			noise_filter = new NoiseFilter (ref rxbuffer);
		}

		//Properties
		//
		public DSPState DSPStateObj
		{
			get{return rxbuffer.State;}
		}
	}
}
