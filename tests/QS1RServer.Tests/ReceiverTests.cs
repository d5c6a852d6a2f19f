/*
 * These tests build receivers as the opening comment describes and reach their private stages by
 * reflection. They feed synthetic complex tones through DoDSPProcess in 1024-sample blocks and
 * measure the left and right audio with a Hann-windowed single-bin DFT, a peak finder and a
 * channel correlation. Most tests build fresh receivers, but some reuse one across several runs,
 * so filter, AGC and meter state carries from run to run. SignalMeter and
 * OutbandPowerSpectrumSignal raise static events, so handlers check the sender and are removed in
 * finally blocks.
 */
using System;
using System.Reflection;
using QS1RServer;
using SharpDSP2._1;
using Xunit;

namespace QS1RServer.Tests
{
    // The receiver chain as QS1R_DSPServer.SetupDSP builds it, fed with I/Q blocks at the DSP
    // rate (125 MHz / 2604 = 48003 Hz) in the +/-1.0 full scale that CPX.ToCPX gives.
    public class ReceiverTests
    {
        /// <summary>
        /// Every DoDSPProcess call gets exactly this many samples; offsets such as 8 * Block or 16
        /// * Block count whole blocks skipped while the chain settles.
        /// </summary>
        const int Block = 1024;

        static T Stage<T>(Receiver rx, string field)
        {
            // GetField returns null for a field name that does not exist on Receiver, so a renamed
            // stage shows up as a NullReferenceException here; a stage of another type gives an
            // InvalidCastException.
            return (T)typeof(Receiver).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(rx);
        }

        // SetupDSP's chain settings, with the AGC off at 0 dB so that levels go through unchanged.
        static Receiver Make(DSPMode_e mode, float low, float high)
        {
            var rx = new Receiver(new ServerConfiguration(), new Settings(null));
            rx.DSPStateObj.DSPMode = mode;
            var filter = Stage<DFilter>(rx, "filter");
            filter.FilterWindowType = WindowType_e.BLACKMANHARRIS_WINDOW;
            filter.FilterFrequencyLow = low;
            filter.FilterFrequencyHigh = high;
            var agc = Stage<DAgc>(rx, "agc");
            // With the AGC off at 0 dB, an in-band tone keeps its amplitude through the chain, so
            // a 0.1 tone is expected back near 0.1.
            agc.AGCMode = AGCType_e.agcOff;
            agc.AGCFixedGainDB = 0f;
            return rx;
        }

        // Runs the samples through in blocks and returns left and right audio.
        static float[][] Run(Receiver rx, CPX[] iq)
        {
            // Only whole blocks are processed; for 1500 samples one block runs and the last 476
            // audio samples stay zero.
            var audio = new[] { new float[iq.Length], new float[iq.Length] };
            var inb = new CPX[Block];
            var outb = new CPX[Block];
            for (int b = 0; b + Block <= iq.Length; b += Block)
            {
                // iq is copied into a reused input buffer, so callers may change iq after a run
                // without affecting the result.
                Array.Copy(iq, b, inb, 0, Block);
                rx.DoDSPProcess(ref inb, ref outb);
                for (int i = 0; i < Block; i++)
                {
                    // The receiver returns stereo audio in the complex output: real is the left
                    // channel and imag is the right.
                    audio[0][b + i] = outb[i].real;
                    audio[1][b + i] = outb[i].imag;
                }
            }
            return audio;
        }

        // 125 MHz / 2604, as the receiver computes it
        static readonly float Fs = new ServerConfiguration().EncodeClockFrequency / 2604;

        // A complex tone of amplitude a at f Hz, n samples.
        static CPX[] Tone(double f, double a, int n)
        {
            var x = new CPX[n];
            for (int i = 0; i < n; i++)
            {
                // The tone is cos plus j·sin, so a positive f sits above the tuned frequency and a
                // negative f below it; USB should keep one and reject the other.
                x[i].real = (float)(a * Math.Cos(2 * Math.PI * f * i / Fs));
                x[i].imag = (float)(a * Math.Sin(2 * Math.PI * f * i / Fs));
            }
            return x;
        }

        // Amplitude of the f Hz component of x[from..], Hann windowed.
        static double Level(float[] x, double f, int from = 8 * Block)
        {
            double re = 0, im = 0, sum = 0;
            int n = x.Length - from;
            for (int i = 0; i < n; i++)
            {
                // Hann weight over the measured span. It starts at 0 and ends near 0, which cuts
                // leakage from other components and from the start and end of the span.
                double w = 0.5 - 0.5 * Math.Cos(2 * Math.PI * i / n);
                re += w * x[from + i] * Math.Cos(2 * Math.PI * f * i / Fs);
                im += w * x[from + i] * Math.Sin(2 * Math.PI * f * i / Fs);
                sum += w;
            }
            // A real sinusoid of amplitude A correlates to A·sum/2 with the complex exponential,
            // so doubling and dividing by the weight sum returns A; a 0.1 tone reads about 0.1.
            return 2 * Math.Sqrt(re * re + im * im) / sum;
        }

        static double Peak(float[] x, int from, int to)
        {
            double p = 0;
            // Largest absolute sample in [from, to); it is 0 when every sample in the range is
            // exactly zero.
            for (int i = from; i < to; i++) p = Math.Max(p, Math.Abs(x[i]));
            return p;
        }

        // Level at |f| Hz of the left audio for a 0.1 tone at f through a fresh receiver.
        static double Through(DSPMode_e mode, float low, float high, double f)
        {
            // The left audio is real, so a tone at -1000 Hz would be heard at 1000 Hz; measuring
            // at |f| checks whether the wrong sideband leaks through.
            return Level(Run(Make(mode, low, high), Tone(f, 0.1, 16 * Block))[0], Math.Abs(f));
        }

        // Correlation of left and right audio: 0 when they are in quadrature.
        static double Correlation(float[][] lr)
        {
            double dot = 0, norm = 0;
            for (int i = 8 * Block; i < lr[0].Length; i++) { dot += lr[0][i] * lr[1][i]; norm += lr[0][i] * lr[0][i] + lr[1][i] * lr[1][i]; }
            // Dividing by the sum of both powers gives 1 for identical channels and 0 for
            // quadrature; for left = 0.5·s and right = s it gives 2·0.5/(0.25 + 1) = 0.8.
            return 2 * dot / norm;
        }

        [Fact]
        public void FilterPassesItsSidebandAndStopsTheOther()
        {
            // Passband gain must be within 5% of unity for a 0.1 tone.
            Assert.InRange(Through(DSPMode_e.USB, 200, 3000, 1000), 0.095, 0.105);
            Assert.True(Through(DSPMode_e.USB, 200, 3000, -1000) < 1e-5);
            Assert.True(Through(DSPMode_e.USB, 200, 3000, 5000) < 1e-5);
            // edges given high first, as the client's CW call does, make the same filter
            Assert.InRange(Through(DSPMode_e.LSB, -200, -3000, -1000), 0.095, 0.105);
            Assert.True(Through(DSPMode_e.LSB, -3000, -200, 1000) < 1e-5);
        }

        [Fact]
        public void EachModeDemodulates()
        {
            // AM carrier 1 kHz above the tuned frequency, 50% modulated by 400 Hz
            var am = Tone(1000, 0.1, 32 * Block);
            for (int i = 0; i < am.Length; i++)
            {
                float m = (float)(1 + 0.5 * Math.Cos(2 * Math.PI * 400 * i / Fs));
                am[i].real *= m;
                am[i].imag *= m;
            }
            foreach (var mode in new[] { DSPMode_e.AM, DSPMode_e.SAM })
            {
                var rx = Make(mode, -3000, 3000);
                var left = Run(rx, am)[0];
                // Measured from block 16 so that the detectors and the carrier loop have settled;
                // the carrier offset itself must not reach the audio.
                Assert.InRange(Level(left, 400, 16 * Block), 0.045, 0.055);
                Assert.True(Level(left, 1000, 16 * Block) < 0.002);
            }

            // FM: the carrier swings +/-300 Hz at 400 Hz; the loop frequency is the audio
            var fmn = Make(DSPMode_e.FMN, -3000, 3000);
            var fm = new CPX[32 * Block];
            for (int i = 0; i < fm.Length; i++)
            {
                // Phase deviation 300/400 = 0.75 rad at 400 Hz gives an instantaneous frequency of
                // ±300 Hz about the tuned frequency.
                double phase = 300.0 / 400.0 * Math.Sin(2 * Math.PI * 400 * i / Fs);
                fm[i].real = (float)(0.1 * Math.Cos(phase));
                fm[i].imag = (float)(0.1 * Math.Sin(phase));
            }
            var fmout = Run(fmn, fm)[0];
            Assert.InRange(Level(fmout, 400, 16 * Block), 0.12, 0.22);   // 300 Hz of the 2000 between the limits, and the loop's lift at 400 Hz
            // A second harmonic below a tenth of the fundamental shows that the discriminator is
            // close to linear over this swing.
            Assert.True(Level(fmout, 800, 16 * Block) < 0.1 * Level(fmout, 400, 16 * Block));

            // USB: I to both sides; binaural: Q on the right; volumes and route apply
            var usb = Make(DSPMode_e.USB, 200, 3000);
            var output = Stage<Output>(usb, "output_mode");
            // Left at half volume and right at full: the 0.1 tone reads 0.05 on the left and 0.1
            // on the right.
            output.VolumeLeft = 0.5f;
            var both = Run(usb, Tone(1000, 0.1, 16 * Block));
            Assert.InRange(Level(both[0], 1000), 0.045, 0.055);
            Assert.InRange(Level(both[1], 1000), 0.095, 0.105);
            Assert.InRange(Correlation(both), 0.79, 0.81);   // the same signal at half and full volume
            // In binaural mode the right channel carries Q, a quarter cycle from I, so left and
            // right decorrelate.
            output.BinAuralMode = true;
            var bin = Run(usb, Tone(1000, 0.1, 16 * Block));
            Assert.InRange(Level(bin[1], 1000), 0.095, 0.105);
            Assert.InRange(Correlation(bin), -0.01, 0.01);
            output.RXOutputRoute = RXOutputRoute_e.Left;
            // After routing to the left, every right sample must be exactly zero, starting from
            // the first block.
            Assert.Equal(0.0, Peak(Run(usb, Tone(1000, 0.1, 4 * Block))[1], 0, 4 * Block));

            // DRM hands I and Q on for an outside decoder
            var iq = Run(Make(DSPMode_e.DRM, -3000, 3000), Tone(1000, 0.1, 16 * Block));
            Assert.InRange(Level(iq[0], 1000), 0.095, 0.105);
            Assert.InRange(Level(iq[1], 1000), 0.095, 0.105);
            Assert.InRange(Correlation(iq), -0.01, 0.01);
        }

        [Fact]
        public void AgcSettlesOnTargetAndHoldsTheFixedGainWhenOff()
        {
            var rx = Make(DSPMode_e.USB, 200, 3000);
            var agc = Stage<DAgc>(rx, "agc");
            // At 100 dB the gain can reach the level the test expects: the 1e-4 tone must settle
            // to about 0.5 peak, and so must the tone after it steps ten times stronger, each
            // within 24 blocks.
            agc.AGCMode = AGCType_e.agcMedium;
            agc.AGCMaximumGainDB = 100f;
            // a weak tone, then ten times stronger halfway
            var x = Tone(1000, 1e-4, 64 * Block);
            for (int i = 32 * Block; i < x.Length; i++) { x[i].real *= 10; x[i].imag *= 10; }
            var y = Run(rx, x)[0];
            Assert.InRange(Peak(y, 24 * Block, 32 * Block), 0.45, 0.55);
            Assert.InRange(Peak(y, 56 * Block, 64 * Block), 0.45, 0.55);
            // the gain is capped at the maximum
            agc.AGCMaximumGainDB = 60f;
            Assert.InRange(Peak(Run(rx, Tone(1000, 1e-4, 32 * Block))[0], 24 * Block, 32 * Block), 0.09, 0.11);

            agc.AGCMode = AGCType_e.agcOff;
            // With the AGC off, 20 dB is a gain of 10, taking 0.01 to 0.1.
            agc.AGCFixedGainDB = 20f;
            Assert.InRange(Peak(Run(rx, Tone(1000, 0.01, 16 * Block))[0], 8 * Block, 16 * Block), 0.095, 0.105);
        }

        [Fact]
        public unsafe void BlankersRemoveAnImpulse()
        {
            foreach (var name in new[] { "block_noise_blanker", "ave_noise_blanker" })
            {
                // Three receivers with the same settings: a clean reference, one that gets the
                // impulse, and one that gets the impulse with the blanker switched on.
                var clean = Make(DSPMode_e.USB, 200, 3000);
                var noisy = Make(DSPMode_e.USB, 200, 3000);
                var blanked = Make(DSPMode_e.USB, 200, 3000);
                if (name == "block_noise_blanker") Stage<BlockNoiseBlanker>(blanked, name).BlockNBSwitchOn = true;
                else Stage<AveragingNoiseBlanker>(blanked, name).AveNBSwitchOn = true;
                var x = Tone(1000, 0.01, 16 * Block);
                var a = Run(clean, x)[0];
                // A spike of 1.0, a hundred times the tone's amplitude. Run copies its input, so
                // a, already computed, keeps the clean result.
                x[10 * Block + 100].real = 1f;
                var b = Run(noisy, x)[0];
                var c = Run(blanked, x)[0];
                double hit = 0, left = 0;
                // Blocks 9 to 11 cover the impulse and the filter ringing it causes; the blanked
                // output must stay within a tenth of the unblanked deviation.
                for (int i = 9 * Block; i < 12 * Block; i++)
                {
                    hit = Math.Max(hit, Math.Abs(b[i] - a[i]));
                    left = Math.Max(left, Math.Abs(c[i] - a[i]));
                }
                Assert.True(hit > 0.01 && left < 0.1 * hit, name + ": " + hit + " " + left);
            }

            // the spectrum path blankers, always on, work in place on the two rails
            var rx = Make(DSPMode_e.USB, 200, 3000);
            foreach (var name in new[] { "bnb_spec", "anb_spec" })
            {
                var re = new float[4096];
                var im = new float[4096];
                for (int i = 0; i < re.Length; i++) { re[i] = 0.01f * (float)Math.Cos(0.1 * i); im[i] = 0.01f * (float)Math.Sin(0.1 * i); }
                re[2000] = 1f;
                // Pinning the arrays keeps the raw pointers valid while the blanker writes into
                // them.
                fixed (float* pr = re, pi = im)
                {
                    if (name == "bnb_spec") Stage<BlockNoiseBlanker>(rx, name).Process(pr, pi, re.Length);
                    else Stage<AveragingNoiseBlanker>(rx, name).Process(pr, pi, re.Length);
                }
                // The spike must be cut to about the 0.01 tone level.
                Assert.True(Math.Abs(re[2000]) <= 0.011, name);
            }
        }

        [Fact]
        public void NoiseReductionKeepsTheToneAndNotchRemovesIt()
        {
            // A fixed seed makes the uniform noise, ±0.025 on each rail, the same on every run.
            var random = new Random(1);
            var x = Tone(1000, 0.05, 96 * Block);
            for (int i = 0; i < x.Length; i++)
            {
                x[i].real += (float)(0.05 * (random.NextDouble() - 0.5));
                x[i].imag += (float)(0.05 * (random.NextDouble() - 0.5));
            }
            var plain = Make(DSPMode_e.USB, 200, 3000);
            var nr = Make(DSPMode_e.USB, 200, 3000);
            Stage<NoiseFilter>(nr, "noise_filter").NoiseFilterSwitchOn = true;
            var anf = Make(DSPMode_e.USB, 200, 3000);
            Stage<InterferenceFilter>(anf, "interference_filter").InterferenceFilterSwitchOn = true;

            var p = Run(plain, x)[0];
            var n = Run(nr, x)[0];
            var a = Run(anf, x)[0];
            // The first 64 blocks give the adaptive noise and interference filters time to
            // converge before measuring.
            int from = 64 * Block;
            // tone against the rest: noise = total power minus the tone's power
            Func<float[], double> snr = y =>
            {
                double tone = Level(y, 1000, from), total = 0;
                for (int i = from; i < y.Length; i++) total += y[i] * y[i];
                total /= y.Length - from;
                // Tone power is A²/2; the rest of the mean square is taken as noise.
                return tone * tone / 2 / (total - tone * tone / 2);
            };
            Assert.True(snr(n) > 2 * snr(p), snr(n) + " " + snr(p));
            // The notch must take the steady tone down by more than 20 dB while broadband noise
            // still gets through.
            Assert.True(Level(a, 1000, from) < 0.1 * Level(p, 1000, from));
            Assert.True(Peak(a, from, a.Length) > 0.01);   // the noise stays
        }

        [Fact]
        public void SquelchMutesWhatTheMeterReadsBelowTheThreshold()
        {
            var rx = Make(DSPMode_e.USB, 200, 3000);
            var squelch = Stage<Squelch>(rx, "squelch");
            squelch.SquelchOn = true;
            // a 0.001 tone reads -60 dB full scale, -49.4 with the S-meter correction
            squelch.SquelchThreshold = -50f;
            // The meter's -49.4 dB is above -50, so the squelch stays open and the 0.001 tone
            // passes.
            Assert.True(Peak(Run(rx, Tone(1000, 0.001, 4 * Block))[0], Block, 4 * Block) > 0.0009);
            squelch.SquelchThreshold = -49f;
            // At -49, the -49.4 reading is below the threshold and every sample from block 1 on is
            // muted.
            Assert.Equal(0.0, Peak(Run(rx, Tone(1000, 0.001, 4 * Block))[0], Block, 4 * Block));
            squelch.SquelchOn = false;
            Assert.True(Peak(Run(rx, Tone(1000, 0.001, 4 * Block))[0], Block, 4 * Block) > 0.0009);
        }

        [Fact]
        public void MeterReadsLevelsAndRaisesItsEventAtTheUpdateRate()
        {
            var rx = Make(DSPMode_e.USB, 200, 3000);
            var meter = Stage<SignalMeter>(rx, "meter");
            int events = 0;
            float inst = 0;
            // metering_event is static and fires for every SignalMeter, so only this receiver's
            // meter is counted; removing the handler in finally keeps other tests' receivers from
            // calling it.
            SignalMeter.SignalMeterEventHandler count = (sender, e) => { if (sender == meter) { events++; inst = e.Instantaneous; } };
            SignalMeter.metering_event += count;
            try
            {
                meter.UpdatesPerSecond = 10;
                // 47 · 1024 = 48128 samples, a little over one second at 48003 Hz, so 10 updates
                // per second give exactly 10 events.
                Run(rx, Tone(1000, 0.001, 47 * Block));   // one second
                Assert.InRange(events, 10, 10);
                // 20·log10(0.001) = -60 dB full scale, without the correction the squelch comment
                // adds.
                Assert.InRange(meter.InstValue, -60.1, -59.9);
                Assert.Equal(meter.InstValue, inst);
                Run(rx, Tone(1000, 0.01, 47 * Block));
                Assert.InRange(meter.InstValue, -40.1, -39.9);
                // The average follows more slowly and may still lag up to 0.5 dB below the new -40
                // dB level.
                Assert.InRange(meter.AvgValue, -40.5, -39.9);
                meter.UpdatesPerSecond = 20;
                events = 0;
                Run(rx, Tone(1000, 0.01, 47 * Block));
                Assert.InRange(events, 20, 21);
            }
            finally { SignalMeter.metering_event -= count; }
        }

        [Fact]
        public void RingBufferWrapsAndReadsOnlyWhatItHolds()
        {
            var ring = new RingBuffer(4);
            // Capacity 4: writing 1, 2, 3 leaves room for one more; reading 2 gives 1, 2 and
            // leaves 3.
            Assert.Equal(3, ring.Write(new float[] { 1, 2, 3 }, 3));
            var dst = new float[] { 9, 9, 9, 9 };
            Assert.Equal(2, ring.Read(dst, 2));
            // Only 4, 5, 6 fit beside 3, so Write returns 3; with the buffer full, the next Write
            // returns 0.
            Assert.Equal(3, ring.Write(new float[] { 4, 5, 6, 7 }, 4));   // wraps, 7 does not fit
            Assert.Equal(4, ring.ReadSpace());
            Assert.Equal(0, ring.Write(new float[] { 8 }, 1));
            Assert.Equal(4, ring.Read(dst, 4));
            Assert.Equal(new float[] { 3, 4, 5, 6 }, dst);
            dst = new float[] { 9, 9 };
            ring.Write(new float[] { 1 }, 1);
            // Read returns the count it actually copied and leaves the rest of dst untouched.
            Assert.Equal(1, ring.Read(dst, 2));   // underflow: the rest stays as it was
            Assert.Equal(new float[] { 1, 9 }, dst);
            ring.Write(new float[] { 1, 2 }, 2);
            ring.Reset();
            Assert.Equal(0, ring.ReadSpace());
        }

        [Fact]
        public unsafe void SamplesConvertAtInt32FullScale()
        {
            // Full scale is 2^31: 1 << 30 becomes 0.5, int.MinValue becomes -1 and -(1 << 29)
            // becomes -0.25.
            int[] re = { 1 << 30, int.MinValue }, im = { -(1 << 29), 0 };
            fixed (int* pr = re, pi = im)
            {
                var cpx = CPX.ToCPX(pr, pi, 2);
                Assert.Equal(new[] { 0.5f, -1f, -0.25f, 0f }, new[] { cpx[0].real, cpx[1].real, cpx[0].imag, cpx[1].imag });
                cpx[1].imag = 2f;   // beyond full scale saturates
                CPX.ToInt32(ref cpx, pr, pi);
                // 2.0 converts to int.MaxValue rather than wrapping to a negative value.
                Assert.Equal(new[] { 1 << 30, int.MinValue, -(1 << 29), int.MaxValue }, new[] { re[0], re[1], im[0], im[1] });
            }
        }

        [Fact]
        public unsafe void SpectrumPeaksAtTheCarrierOffset()
        {
            var rx = Make(DSPMode_e.AM, -3000, 3000);
            var ops = Stage<OutbandPowerSpectrumSignal>(rx, "ops");
            var cfir = Stage<LoadableFilter>(rx, "cfir");
            int n = rx.DSPStateObj.PowerSpectrumBlockSize;
            float[] spectrum = null;
            OutbandPowerSpectrumSignal.PSpectrumEventHandler grab = (sender, e) => { if (sender == ops) spectrum = (float[])e.buffer.Clone(); };
            OutbandPowerSpectrumSignal.ps_event += grab;
            try
            {
                // as the spectrum thread does: the FIR on the acquired block, every second sample
                var re = new float[2 * n];
                var im = new float[2 * n];
                // Two consecutive blocks with continuous phase (t runs on from block to block), so
                // the FIR's history is filled before the second block is kept.
                for (int block = 0; block < 2; block++)
                {
                    for (int i = 0; i < re.Length; i++)
                    {
                        double t = block * re.Length + i;
                        re[i] = (float)(0.01 * Math.Cos(2 * Math.PI * -0.0625 * t));
                        // -0.0625 cycles per sample puts the tone at -1/16 of the rate before
                        // decimation.
                        im[i] = (float)(0.01 * Math.Sin(2 * Math.PI * -0.0625 * t));
                    }
                    fixed (float* pr = re, pi = im) cfir.Process(pr, pi, re.Length);
                }
                var sr = new float[n];
                var si = new float[n];
                // Keeping every second sample halves the rate, moving the tone to -1/8 of the new
                // rate.
                for (int i = 0; i < n; i++) { sr[i] = re[2 * i]; si[i] = im[2 * i]; }
                ops.SpectrumSwitchOn = false;
                ops.Process(ref sr, ref si, n);
                // With the spectrum switched off, Process raises no event and spectrum stays null.
                Assert.Null(spectrum);
                ops.SpectrumSwitchOn = true;
                ops.PowerSpectrumCorrection = -29.2f;
                ops.Process(ref sr, ref si, n);
            }
            finally { OutbandPowerSpectrumSignal.ps_event -= grab; }

            // -1/16 of the rate before decimation is -1/8 after: 2n bins, 0 Hz at bin n
            Assert.Equal(2 * n, spectrum.Length);
            int peak = 0;
            for (int i = 0; i < spectrum.Length; i++) if (spectrum[i] > spectrum[peak]) peak = i;
            // For n = 2048 the spectrum has 4096 bins, 0 Hz is bin 2048, and -1/8 is 512 bins
            // below it, at bin 1536.
            Assert.Equal(n - 2 * n / 8, peak);
            // The mirror bin at +1/8 must be more than 80 dB below the peak, so there is no image
            // of the carrier.
            Assert.True(spectrum[peak] - spectrum[n + 2 * n / 8] > 80);
        }
    }
}
