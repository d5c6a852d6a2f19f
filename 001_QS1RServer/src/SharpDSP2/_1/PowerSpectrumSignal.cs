using System;
using System.Runtime.InteropServices;


namespace SharpDSP2._1
{
    /// <summary>
    /// Windowed, zero-padded power spectrum in dB. It is published through ps_event at about
    /// UpdatesPerSecond per second.
    /// </summary>
    public class PowerSpectrumSignal:IDSPObject
    {
        public class PSpectrumEvent : EventArgs
        {
            public float[] buffer;
            /// <summary>
            /// buffer ends up as the caller's array, not a copy, so its contents change when the
            /// next spectrum is computed.
            /// </summary>
            public PSpectrumEvent(ref float[] buffer, int size)
            {
                this.buffer = new float[size];
                this.buffer = buffer;
            }
        }
        public delegate void PSpectrumEventHandler(Object source, PSpectrumEvent e);
        /// <summary>
        /// Static, so every instance raises to the same subscribers.
        /// </summary>
        public static event PSpectrumEventHandler ps_event = null;

        DSPBufferNew d;
        DSPState s;
        float[] window;
        float[] ps_results;
        float[] ps_average;
        FilterDesigner filt_design;
        CPX[] ps_cpx;
        CPX[] tmp_cpx;
        IntPtr plan_fwd_ps;
        GCHandle h_ps;
        GCHandle h_temp;
        float pssmoothing = 0.99F;
        float sample_rate;
        int block_size;
        bool psaveragingon;
        float pscorrection;
        int rate = 10;
        int rate_counter;
        int strobe_count = 5;
        bool spectrum_switch = true;

        /// <summary>
        /// Constuctor
        /// </summary>
        /// <param name="dsp_buffer_obj"></param>
        public PowerSpectrumSignal(ref DSPBufferNew dsp_buffer_obj)
        {
            d = dsp_buffer_obj;
            s = d.State;
            sample_rate = s.DSPSampleRate;
            block_size = s.DSPBlockSize;
            // Example: 48000 Hz, block 480, rate 10 gives 48000/4800 = 10. Integer division
            // truncates, and a rate of 0 throws DivideByZeroException.
            strobe_count = (int)sample_rate / (block_size * rate);
            window = new float[s.DSPBlockSize];
            ps_results = new float[s.DSPBlockSize * 2];
            ps_average = new float[s.DSPBlockSize * 2];
            filt_design = new FilterDesigner();
            filt_design.makewindow(WindowType_e.BLACKMANHARRIS_WINDOW, s.DSPBlockSize, ref window);

            ps_cpx = new CPX[s.DSPBlockSize*2];
            tmp_cpx = new CPX[s.DSPBlockSize*2];

            // Pinned so the arrays keep a fixed address for the lifetime of this object.
            h_ps = GCHandle.Alloc(ps_cpx, GCHandleType.Pinned);
            h_temp = GCHandle.Alloc(tmp_cpx, GCHandleType.Pinned);
        }


        /// <summary>
        /// Computes the PSD of the complex signal from the dsp object buffer
        /// </summary>
        public void Process()
        {
            int block_size = s.DSPBlockSize;
            int bs = block_size * 2 - 1;


            if (!spectrum_switch)
                return;

            if (!Strobe())
                return;

            if (ps_event != null)
            {            
                // Only the first half of tmp_cpx is filled. The second half keeps its zeros,
                // padding the FFT to twice the block size.
                for (int i = 0; i < block_size; i++)
                {
                    tmp_cpx[i].real = d.cpx[i].real * window[i];
                    tmp_cpx[i].imag = d.cpx[i].imag * window[i];
                }

                // do fft
                DoFFTForwardPS();

                // compute power output in dB
                for (int i = 0; i < block_size; i++)
                {
                    // Adding 1E-180 keeps Log10 finite, so zero power becomes -1800 dB plus
                    // pscorrection.
                    ps_results[bs - i] = (float)(10.0 * Math.Log10(GetPowerPS(i+block_size) + 1E-180) + pscorrection);
                    ps_results[block_size - i] = (float)(10.0 * Math.Log10(GetPowerPS(i) + 1E-180) + pscorrection);
                }

                d.ClearTemp1All();

                float ss = pssmoothing;
                if (psaveragingon)
                {
                    // Exponential average. With 0.99, each new spectrum contributes 1% and the
                    // running average 99%.
                    for (int j = 0; j < ps_results.Length; j++)
                        ps_average[j] = ps_results[j] * (1.0F - ss) + ps_average[j] * ss;
                    ps_event(this, new PSpectrumEvent(ref ps_average, ps_average.Length));
                }
                else
                {
                    ps_event(this, new PSpectrumEvent(ref ps_results, ps_results.Length));
                }



            }
        }

        private float GetPowerPS(int index)
        {
            return ps_cpx[index].real * ps_cpx[index].real + ps_cpx[index].imag * ps_cpx[index].imag;
        }

        private void DoFFTForwardPS()
        {
            Array.Copy(tmp_cpx, ps_cpx, ps_cpx.Length);
            FFT.Forward(ps_cpx, ps_cpx.Length);
        }

        /// <summary>
        /// Sets the Power Spectrum Averaging On/Off
        /// </summary>
        public bool PowerSpectrumAveragingOn
        {
            set
            {
                psaveragingon = value;
                if (psaveragingon)
                    ps_average = (float[])ps_results.Clone(); // clone vector to enable averaging            
            }

            get { return psaveragingon; }

        }

        /// <summary>
        /// Gets/Sets the Power Spectrum Smoothing Factor
        /// </summary>
        public float PowerSpectrumSmoothingFactor
        {
            get { return pssmoothing; }
            set { pssmoothing = value; }
        }

        /// <summary>
        /// Sets the Power Spectrum Correction Factor for dB Correction
        /// </summary>
        public float PowerSpectrumCorrection
        {
            set { pscorrection = value; }
            get { return pscorrection; }
        }

        /// <summary>
        /// Gets/Sets the rate of power spectrum updates per second. Note: this rate has to align
        /// with the server processing buffer size. A non-conforming request will be truncated 
        /// to a conforming value. 
        /// </summary>
        public int UpdatesPerSecond
        {
            get { return rate; }
            set
            {
                rate = value;
                strobe_count = (int)sample_rate / (block_size * rate);
            }
        }
        /// <summary>
        /// Determines when to output spectrum based on strobe count
        /// </summary>
        /// <returns></returns>
        public bool Strobe()
        {
            // Returns true once every strobe_count + 1 calls, because the counter runs from 0 up
            // to strobe_count.
            if (rate_counter == strobe_count)
            {
                rate_counter = 0;
                return true;
            }
            rate_counter++;
            return false;
        }

        /// <summary>
        /// Sets the Power Spectrum ON/OFF Switch
        /// </summary>
        public bool SpectrumSwitchOn
        {
            set { spectrum_switch = value; }
            get { return spectrum_switch; }
        }
    }
}
