/*
 * Converts stereo float audio to a 4-bit ADPCM byte stream and back. Compress scales each channel
 * to 16-bit integers and writes a 24-byte header holding the sample rate, the sample count, and
 * each channel's predictor and step index before this block. It then packs one byte per sample
 * pair, with the left code in the low nibble and the right code in the high nibble. The predictors
 * and step indices carry over in comp_state from one Compress call to the next, so consecutive
 * blocks form one continuous stream until CompressReset is called. Decompress reads the header,
 * restores the two predictors from it, and runs the inverse step for each byte, so every block
 * decodes without earlier blocks.
 */
using System.Runtime.InteropServices;
using System;

namespace SDRMAXII
{
    class ADPCM
    {
        /// <summary>
        /// Encoder state kept between Compress calls; only Compress reads and updates the predictor
        /// and index fields, and the decoders build their own local copy from the header.
        /// </summary>
        private ADPCM_State comp_state;
        /// <summary>
        /// Step-index adjustment chosen by a code's three magnitude bits: small codes 0 to 3 move
        /// the index down by one, larger codes move it up by 2, 4, 6 or 8.
        /// </summary>
        private int[] IndexTable_4bit = new int[]{-1, -1, -1, -1, 2, 4, 6, 8};
        /// <summary>
        /// 89 quantiser step sizes, so a step index is always clamped to 0..88.
        /// </summary>
        private int[] StepSizeTable = new int[]{7, 8, 9, 10, 11, 12, 13, 14, 16, 17, 
            19, 21, 23, 25, 28, 31, 34, 37, 41, 45, 
            50, 55, 60, 66, 73, 80, 88, 97, 107, 118, 
            130, 143, 157, 173, 190, 209, 230, 253, 279, 307,
            337, 371, 408, 449, 494, 544, 598, 658, 724, 796,
            876, 963, 1060, 1166, 1282, 1411, 1552, 1707, 1878, 2066, 
            2272, 2499, 2749, 3024, 3327, 3660, 4026, 4428, 4871, 5358, 
            5894, 6484, 7132, 7845, 8630, 9493, 10442, 11487, 12635, 13899, 
            15289, 16818, 18500, 20350, 22385, 24623, 27086, 29794, 32767 };

        private const int BitsPerSample = 4;
        /// <summary>
        /// Sign bit of a 4-bit code.
        /// </summary>
        private const byte BitMask2 = 8;		// nibble bitmask
        /// <summary>
        /// The three magnitude bits of a 4-bit code.
        /// </summary>
        private const byte BitMask1 = 7;		// nibble bitmask

        public ADPCM()
        {
            CompressReset();
        }

        /// <summary>
        /// Starts a new stream by zeroing both channels' predictors and step indices, so the next
        /// Compress header begins from silence at the smallest step.
        /// </summary>
        public void CompressReset()
        {
            comp_state.sample_rate = 0;
            comp_state.samples = 0;
            comp_state.predicted_left = 0;
            comp_state.index_left = 0;
            comp_state.predicted_right = 0;
            comp_state.index_right = 0;
        }

        /// <summary>
        /// Bytes Compress will write: the packed header (4-byte float plus five ints, 24 bytes with
        /// Pack = 1) plus one byte per stereo sample. For example, 1000 samples need 1024 bytes.
        /// Returns -1 for zero or negative counts.
        /// </summary>
        public int CompressOutputBufferSize(int num_Samples)
        {
            if (num_Samples <= 0)
            {
                return -1;
            }

            return Marshal.SizeOf(typeof(ADPCM_State)) + num_Samples;
        }

        /// <summary>
        /// Encodes one 16-bit sample against the channel's predictor, updating predicted and index
        /// in place exactly as DecompressSample will, so encoder and decoder stay in step.
        /// </summary>
        private byte CompressSample(int sample, ref int predicted, ref int index)
        {
            if (sample < -32768)
            {
                sample = -32768;
            }
            else if (sample > 32767)
            {
                sample = 32767;
            }

            // The mask starts at the sign bit and is shifted down before the loop, so the loop
            // tests magnitude bits 4, 2 and 1 against step, step/2 and step/4.
            byte nibbleMask = BitMask2;
            int step = StepSizeTable[index];

            byte code = 0;
            int diff = sample - predicted;

            bool neg = false;
            if (diff < 0)
            {
                neg = true;
                diff = 0 - diff;
                code |= BitMask2;
            }

            nibbleMask >>= 1;
            // diffq starts at step/8 and gains each step part whose bit is set, giving the
            // reconstructed difference. Example with index 0 (step 7), predicted 0 and sample 20:
            // diff 20 sets bits 4, 2 and 1 (7 + 3 + 1 subtracted), so code 7, diffq 0 + 7 + 3 + 1
            // = 11 and predicted becomes 11.
            int diffq = step >> 3;
            while (nibbleMask != 0)
            {
                if (diff >= step)
                {
                    diff -= step;
                    diffq += step;
                    code |= nibbleMask;
                }
                nibbleMask >>= 1;
                step >>= 1;
            }

            // The predictor moves by the quantised diffq, not by the exact difference, and is
            // clamped to the 16-bit range, matching the decoder.
            if (neg == true)
            {
                predicted -= diffq;
                if (predicted < -32768)
                {
                    predicted = -32768;
                }
            }
            else
            {
                predicted += diffq;
                if (predicted > 32767)
                {
                    predicted = 32767;
                }
            }

            // Continuing the example, code 7 adds 8 to the index, so the next sample uses step 16.
            index += IndexTable_4bit[code & BitMask1];

            if (index < 0)
            {
                index = 0;
            }
            else if (index >= StepSizeTable.Length)
            {
                index = StepSizeTable.Length - 1;
            }

            return code;
        }

        /// <summary>
        /// Sequential layout with Pack = 1 keeps Marshal.SizeOf at 24 bytes, the header length used
        /// by every method here.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private struct ADPCM_State
        {
#pragma warning disable 0649
            public float sample_rate;
            public int samples;
            public int predicted_left;
            public int index_left;
            public int predicted_right;
            public int index_right;
#pragma warning restore 0649
        }

        /// <summary>
        /// Returns the number of bytes written (24 + num_Samples), or -1 for a null input, -2 for a
        /// null output and -3 for a non-positive count. Each input must hold num_Samples values,
        /// and out_buf must be at least CompressOutputBufferSize(num_Samples) long.
        /// </summary>
        public int 
            Compress(float[] in_buf_l, float[] in_buf_r, 
                    ref byte[] out_buf, float samplerate, int num_Samples)
        {
            int index = 0;

            if (in_buf_l == null)
            {
                return -1;
            }
            if (in_buf_r == null)
            {
                return -1;
            }

            if (out_buf == null)
            {
                return -2;
            }
            
            if (num_Samples <= 0)
            {
                return -3;
            }

            // Header fields are written in struct order as little-endian bytes, reversed on
            // big-endian hosts. The predictor values written are the state before this block,
            // which is what Decompress starts from.
            comp_state.sample_rate = samplerate;
            comp_state.samples = num_Samples;

            byte[] tempBuff = null;

            tempBuff = BitConverter.GetBytes(comp_state.sample_rate);
            if (!BitConverter.IsLittleEndian)
            {
                Array.Reverse(tempBuff);
            }
            Array.Copy(tempBuff, 0, out_buf, index, tempBuff.Length);
            index = index + tempBuff.Length;

            tempBuff = BitConverter.GetBytes(comp_state.samples);
            if (!BitConverter.IsLittleEndian)
            {
                Array.Reverse(tempBuff);
            }
            Array.Copy(tempBuff, 0, out_buf, index, tempBuff.Length);
            index = index + tempBuff.Length;

            tempBuff = BitConverter.GetBytes(comp_state.predicted_left);
            if (!BitConverter.IsLittleEndian)
            {
                Array.Reverse(tempBuff);
            }
            Array.Copy(tempBuff, 0, out_buf, index, tempBuff.Length);
            index = index + tempBuff.Length;

            tempBuff = BitConverter.GetBytes(comp_state.index_left);
            if (!BitConverter.IsLittleEndian)
            {
                Array.Reverse(tempBuff);
            }
            Array.Copy(tempBuff, 0, out_buf, index, tempBuff.Length);
            index = index + tempBuff.Length;

            tempBuff = BitConverter.GetBytes(comp_state.predicted_right);
            if (!BitConverter.IsLittleEndian)
            {
                Array.Reverse(tempBuff);
            }
            Array.Copy(tempBuff, 0, out_buf, index, tempBuff.Length);
            index = index + tempBuff.Length;

            tempBuff = BitConverter.GetBytes(comp_state.index_right);
            if (!BitConverter.IsLittleEndian)
            {
                Array.Reverse(tempBuff);
            }
            Array.Copy(tempBuff, 0, out_buf, index, tempBuff.Length);
            index = index + tempBuff.Length;

            // Working copies are used in the loop and stored back afterwards, so the next Compress
            // call continues from the last sample of this one.
            int predicted_left = comp_state.predicted_left;
            int index_left = comp_state.index_left;
            int predicted_right = comp_state.predicted_right;
            int index_right = comp_state.index_right;

            for (int j = 0; j < num_Samples; j++)
            {
                // Floats are scaled by 32768 and rounded; 1.0 gives 32768, which CompressSample
                // clamps to 32767, and -1.0 gives -32768.
                int i_left = (int)Math.Round(in_buf_l[j] * 32768f);
                int i_right = (int)Math.Round(in_buf_r[j] * 32768f);

                byte nibble_left = 
                    CompressSample(i_left, 
                                   ref predicted_left,
                                   ref index_left);

                byte nibble_right = 
                    CompressSample(i_right, 
                                   ref predicted_right,
                                   ref index_right);

                // Left code in bits 0 to 3, right code in bits 4 to 7; Decompress splits them in
                // the same order.
                out_buf[index++] = (byte)(nibble_left | (nibble_right << 4));
            }

            comp_state.predicted_left = predicted_left;
            comp_state.index_left = index_left;
            comp_state.predicted_right = predicted_right;
            comp_state.index_right = index_right;

            return index;
        }

        /// <summary>
        /// Reads only the float at offset 0. Errors come back as -1 (null) or -2 (shorter than the
        /// 24-byte header), values that share the float return with real rates.
        /// </summary>
        public float
            DecompressSampleRate(byte[] in_buf)
        {
            int index = 0;

            if (in_buf == null)
            {
                return -1;
            }

            if (in_buf.Length < Marshal.SizeOf(typeof(ADPCM_State)))
            {
                return -2;
            }

            ADPCM_State comp_state = new ADPCM_State();

            comp_state.sample_rate = BitConverter.ToSingle(in_buf, index);
            index = index + Marshal.SizeOf(comp_state.sample_rate);

            return comp_state.sample_rate;
        }

        /// <summary>
        /// Reads the int32 at offset 4 after the float rate. Returns -1 for null or -2 for a buffer
        /// shorter than the header.
        /// </summary>
        public int
            DecompressSampleCount(byte[] in_buf)
        {
            int index = 0;

            if (in_buf == null)
            {
                return -1;
            }

            if (in_buf.Length < Marshal.SizeOf(typeof(ADPCM_State)))
            {
                return -2;
            }

            ADPCM_State comp_state = new ADPCM_State();

            comp_state.sample_rate = BitConverter.ToSingle(in_buf, index);
            index = index + Marshal.SizeOf(comp_state.sample_rate);

            comp_state.samples = BitConverter.ToInt32(in_buf, index);
            index = index + Marshal.SizeOf(comp_state.samples);

            return comp_state.samples;
        }

        /// <summary>
        /// Inverse of CompressSample: rebuilds diffq from the code bits with the step in force
        /// before the index update. With index 0, predicted 0 and code 7, it adds 7 + 3 + 1 to give
        /// 11 and moves the index to 8, as the encoder did.
        /// </summary>
        private int DecompressSample(byte cSample, ref int predicted, ref int index)
        {
            // step is read before index changes, so updating the index first does not alter this
            // sample's delta.
            byte nibbleMask = BitMask2;
            int step = StepSizeTable[index];

            // compute next step index
            index += IndexTable_4bit[cSample & BitMask1];

            // verify index within bounds
            if (index < 0)
            {
                index = 0;
            }
            else if (index >= StepSizeTable.Length)
            {
                index = StepSizeTable.Length - 1;
            }

            // form delta using code and step width
            bool neg = ((cSample & BitMask2) != 0);
            nibbleMask >>= 1;
            // Same step/8 starting offset as the encoder, so a code of 0 still moves the predictor
            // by step/8 upward.
            int diffq = step >> 3;
            while (nibbleMask != 0)
            {
                if ((cSample & nibbleMask) != 0)
                {
                    diffq += step;
                }
                nibbleMask >>= 1;
                step >>= 1;
            }

            // apply to the next predicted value
            if (neg == true)
            {
                predicted -= diffq;

                // check overflow
                if (predicted < -32768)
                {
                    predicted = -32768;
                }
            }
            else
            {
                predicted += diffq;

                // check overflow
                if (predicted > 32767)
                {
                    predicted = 32767;
                }
            }

            return predicted;
        }

        /// <summary>
        /// Returns the sample count decoded, or a negative error: -1 null input, -2 input shorter
        /// than the header, -3 or -4 null outputs, -5 non-positive stored count, -6 or -7 an output
        /// shorter than that count.
        /// </summary>
        public int 
            Decompress(byte[] in_buf, 
                       ref float[] out_buf_l, 
                       ref float[] out_buf_r)
        {
            if (in_buf == null)
            {
                return -1;
            }

            if (in_buf.Length < Marshal.SizeOf(typeof(ADPCM_State)))
            {
                return -2;
            }

            if (out_buf_l == null)
            {
                return -3;
            }

            if (out_buf_r == null)
            {
                return -4;
            }

            int index = 0;
            ADPCM_State comp_state = new ADPCM_State();

            // On big-endian hosts each header field is reversed inside the caller's in_buf itself
            // before being read.
            if (BitConverter.IsLittleEndian == false)
            {
                Array.Reverse(in_buf, index,
                              Marshal.SizeOf(comp_state.sample_rate));
            }
            comp_state.sample_rate = BitConverter.ToSingle(in_buf, index);
            index = index + Marshal.SizeOf(comp_state.sample_rate);

            if (BitConverter.IsLittleEndian == false)
            {
                Array.Reverse(in_buf, index,
                              Marshal.SizeOf(comp_state.samples));
            }
            comp_state.samples = BitConverter.ToInt32(in_buf, index);
            index = index + Marshal.SizeOf(comp_state.samples);

            if (BitConverter.IsLittleEndian == false)
            {
                Array.Reverse(in_buf, index,
                              Marshal.SizeOf(comp_state.predicted_left));
            }
            comp_state.predicted_left = BitConverter.ToInt32(in_buf, index);
            index = index + Marshal.SizeOf(comp_state.predicted_left);

            if (BitConverter.IsLittleEndian == false)
            {
                Array.Reverse(in_buf, index,
                              Marshal.SizeOf(comp_state.index_left));
            }
            comp_state.index_left = BitConverter.ToInt32(in_buf, index);
            index = index + Marshal.SizeOf(comp_state.index_left);

            if (BitConverter.IsLittleEndian == false)
            {
                Array.Reverse(in_buf, index,
                              Marshal.SizeOf(comp_state.predicted_right));
            }
            comp_state.predicted_right = BitConverter.ToInt32(in_buf, index);
            index = index + Marshal.SizeOf(comp_state.predicted_right);

            if (BitConverter.IsLittleEndian == false)
            {
                Array.Reverse(in_buf, index,
                              Marshal.SizeOf(comp_state.index_right));
            }
            comp_state.index_right = BitConverter.ToInt32(in_buf, index);
            index = index + Marshal.SizeOf(comp_state.index_right);

            // Counts are checked only after the header is parsed, because the sample count comes
            // from the stream.
            if (comp_state.samples <= 0)
            {
                return -5;
            }

            if (out_buf_l.Length < comp_state.samples)
            {
                return -6;
            }

            if (out_buf_r.Length < comp_state.samples)
            {
                return -7;
            }

            // The decoder starts from the predictors and indices stored in the header, not from
            // the encoder's comp_state.
            int predicted_left = comp_state.predicted_left;
            int index_left = comp_state.index_left;
            int predicted_right = comp_state.predicted_right;
            int index_right = comp_state.index_right;

            for (int j = 0; j < comp_state.samples; j++)
            {
                // index now runs past the 24-byte header, one byte per stereo sample.
                byte nibble = in_buf[index++];

                byte nibble_left = (byte)(nibble & 0xF);
                byte nibble_right = (byte)((nibble >> 4) & 0xF);

                int i_left = DecompressSample(nibble_left, 
                                              ref predicted_left,
                                              ref index_left);

                int i_right = DecompressSample(nibble_right, 
                                               ref predicted_right,
                                               ref index_right);

                // Dividing by 32768 maps -32768..32767 back to -1.0 up to just under 1.0.
                out_buf_l[j] = ((float)i_left) / 32768f;
                out_buf_r[j] = ((float)i_right) / 32768f;
            }

            return comp_state.samples;
        }
    }
}
