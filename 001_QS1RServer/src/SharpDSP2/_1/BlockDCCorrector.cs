/*
 * Removes the DC offset from a block of I/Q samples. Each channel's mean over the block is clamped
 * to ±dc_limit and subtracted from every sample. The clamp caps the correction applied per block:
 * with 4 samples whose real parts sum to 0.002, the mean 0.0005 is cut to 0.0001, and only 0.0001
 * is subtracted from each. One overload works in place on the shared buffer, the other on
 * caller-supplied arrays.
 */
namespace SharpDSP2._1
{
    class BlockDCCorrector:IDSPObject
    {
        private DSPBufferNew d;
        private DSPState s;
        private float dc_i = 0.0F;
        private float dc_q = 0.0F;
        /// <summary>
        /// Scratch sums, reset to zero at the start of every Process call.
        /// </summary>
        private CPX accum;
        private float dc_limit = 0.0001F;

        public BlockDCCorrector(ref DSPBufferNew dsp_buffer_obj)
        {
            d = dsp_buffer_obj;
            s = d.State;
        }


        public void Process()
        {
            // The block size is read from the state on each call, so it follows any change to the
            // state.
            int size = s.DSPBlockSize;
            accum.real = 0.0F;
            accum.imag = 0.0F;

            for (int i = 0; i < size; i++)
            {
                accum.real += d.cpx[i].real;
                accum.imag += d.cpx[i].imag;
            }

            dc_i = accum.real / size;
            if (dc_i > dc_limit)
                dc_i = dc_limit;
            if (dc_i < -dc_limit)
                dc_i = -dc_limit;

            dc_q = accum.imag / size;
            if (dc_q > dc_limit)
                dc_q = dc_limit;
            if (dc_q < -dc_limit)
                dc_q = -dc_limit;

            for (int i = 0; i < size; i++)
            {
                d.cpx[i].real -= dc_i;
                d.cpx[i].imag -=dc_q;
            }
            
        }

        /// <summary>
        /// The caller must supply real and imag arrays holding at least nsize elements each.
        /// </summary>
        public unsafe void Process(float* real, float* imag, int nsize)
        {
            int size = nsize;
            accum.real = 0.0F;
            accum.imag = 0.0F;

            for (int i = 0; i < size; i++)
            {
                accum.real += real[i];
                accum.imag += imag[i];
            }

            dc_i = accum.real / size;
            if (dc_i > dc_limit)
                dc_i = dc_limit;
            if (dc_i < -dc_limit)
                dc_i = -dc_limit;

            dc_q = accum.imag / size;
            if (dc_q > dc_limit)
                dc_q = dc_limit;
            if (dc_q < -dc_limit)
                dc_q = -dc_limit;

            for (int i = 0; i < size; i++)
            {
                real[i] -= dc_i;
                imag[i] -= dc_q;
            }

        }

        /// <summary>
        /// Holds the clamped offset subtracted by the most recent Process call.
        /// </summary>
        public float DCCorrectionI
        {
            get { return dc_i; }
        }

        public float DCCorrectionQ
        {
            get { return dc_q; }
        }

        public float DCLimit
        {
            get { return dc_limit; }
            set { dc_limit = value; }
        }
    }
}
