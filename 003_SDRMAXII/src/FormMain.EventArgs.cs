/*
 * Drives one update of the signal meter and declares the small argument and handler types the form
 * uses to pass single settings around. UpdateSMeter reads the newest reading from meterval_dBm and
 * smooths it into meter_level_dBm, rising quickly and falling slowly. It keeps a countdown per 1
 * dB bin, from which it derives a low and a high hold level, and can average the needle over a
 * ring buffer. It then rebuilds its pens and brushes for the current colour mode and calls
 * SMeterDrawNeedle2. All of this state lives in FormMain fields, so it persists between calls and
 * each call moves it forward by exactly one step. The nested EventArgs classes below each wrap a
 * value fixed at construction, and the delegate after each one gives handlers the usual
 * sender-plus-arguments signature.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SDRMAXII
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Advances the meter state by one step and draws into the rectangle X, Y, W, H of g; the
        /// rectangle is passed unchanged to the drawing call. The counters, holds and averaging
        /// window all move once per call. Their timing therefore depends on how often the caller
        /// runs this method, not on wall-clock time: halving the call rate doubles how long a hold
        /// lingers.
        /// </summary>
        private void UpdateSMeter(System.Drawing.Graphics g, int X, int Y, int W, int H)
        {
            float meterval;
            float old_level;
            float alpha;

            // The level from before this call's smoothing is kept so the bar step below can mark
            // every 1 dB bin crossed between the previous and the new level, not only the end
            // point.
            old_level = meter_level_dBm;
            meterval = meterval_dBm;
            // The new reading is compared with the stored smoothed level, not with the previous
            // raw reading. A reading equal to the stored level counts as rising.
            if (meterval >= meter_level_dBm)
            {
                // Attack weight: new level = 0.4 x reading + 0.6 x old level. From a stored -100
                // with a reading of -80, one call gives 0.4 x -80 + 0.6 x -100 = -32 - 60 = -92,
                // so the level covers 40 percent of the gap per call.
                alpha = (float)0.6;
                // When RunMode is false the stored level is frozen, but the rest of the method
                // still runs. The counters, holds and averaging therefore keep converging on the
                // frozen level.
                if (RunMode == true) meter_level_dBm = (float)(meterval * (1f - alpha) + meter_level_dBm * alpha);
            }
            else
            {
                // Release weight: only 5 percent of the reading enters per call. From a stored -80
                // with a reading of -100, one call gives 0.05 x -100 + 0.95 x -80 = -5 - 76 = -81,
                // so a 20 dB drop takes dozens of calls to follow.
                alpha = (float)0.95;
                if (RunMode == true) meter_level_dBm = (float)(meterval * (1f - alpha) + meter_level_dBm * alpha);
            }

            // Level Needle
            needle_dBm = meter_level_dBm;
            // The needle is clamped to SMeter_min_dBm through SMeter_min_dBm + dB_range.
            // meter_level_dBm itself is left unclamped, so the smoothing keeps following readings
            // that lie outside the scale.
            if (needle_dBm < SMeter_min_dBm) needle_dBm = SMeter_min_dBm;
            if (needle_dBm > dB_range + SMeter_min_dBm) needle_dBm = dB_range + SMeter_min_dBm;

            //Level Bar
            for (int i = meter_level_dBm_counter.Length - 1; i >= 0; i--)
            {
                // Each bin counter counts down by one per call and stops at zero. Counter index i
                // stands for SMeter_min_dBm + i dB, as the scans below show, and a bin stays
                // nonzero for up to 100 calls after the level last touched it.
                if (meter_level_dBm_counter[i] > 0) meter_level_dBm_counter[i]--;
            }

            int a, b;
            int k, h;

            // Both levels become bin indices: their offset above SMeter_min_dBm, rounded to whole
            // decibels. With SMeter_min_dBm at -130, a new level of -92.4 gives a = round(37.6) =
            // 38, and an old level of -100 gives b = 30.
            a = (int)Math.Round(meter_level_dBm - SMeter_min_dBm);
            b = (int)Math.Round(old_level - SMeter_min_dBm);

            // Orders the pair so a is the lower index; in the example a becomes 30 and b becomes
            // 38. The direction of movement does not matter to the bar.
            if (b < a)
            {
                k = a;
                a = b;
                b = k;
            }

            // Both indices are clamped into the counter array, so a level off either end of the
            // scale marks the end bin instead of indexing out of range. After clamping, a is still
            // no greater than b.
            if (a < 0) a = 0;
            if (a > meter_level_dBm_counter.Length - 1) a = meter_level_dBm_counter.Length - 1;
            if (b < 0) b = 0;
            if (b > meter_level_dBm_counter.Length - 1) b = meter_level_dBm_counter.Length - 1;
            if (a > b) a = b;
            if (b < a) b = a;

            // Every bin from a to b inclusive is reloaded to 100. In the example, bins 30 through
            // 38 (-100 to -92 dB) restart their countdown. When the level does not move, a equals
            // b and only that one bin is refreshed.
            for (h = a; h <= b; h++)
                meter_level_dBm_counter[h] = 100;

            float new_low, new_high;

            // The lowest bin still counting gives new_low. If every counter has reached zero, this
            // loop and the next both leave their value at SMeter_min_dBm.
            new_low = SMeter_min_dBm;
            for (int i = 0; i < meter_level_dBm_counter.Length; i++)
            {
                if (meter_level_dBm_counter[i] > 0)
                {
                    new_low = SMeter_min_dBm + i;
                    break;
                }
            }
            // Scans down from the top end; the first bin still counting gives new_high, the
            // highest level touched within the last 100 calls.
            new_high = SMeter_min_dBm;
            for (int i = meter_level_dBm_counter.Length - 1; i >= 0; i--)
            {
                if (meter_level_dBm_counter[i] > 0)
                {
                    new_high = SMeter_min_dBm + i;
                    break;
                }
            }

            // The low hold falls at once to new_low whenever new_low is at or below it. Otherwise
            // it rises by 1 per call, capped at new_low, so it lingers at recent minima. From a
            // hold of -100 with new_low at -97.5, successive calls give -99, -98, then -97.5.
            if (meter_low_hold_level_dBm < new_low)
            {
                meter_low_hold_level_dBm++;
                if (meter_low_hold_level_dBm > new_low) meter_low_hold_level_dBm = new_low;
            }
            else
                meter_low_hold_level_dBm = new_low;

            // Mirror of the low hold. The high hold jumps at once to a higher new_high but falls
            // by only 1 per call, never below new_high. From 90 with new_high at 87, it goes 89,
            // 88, 87.
            if (meter_high_hold_level_dBm > new_high)
            {
                meter_high_hold_level_dBm--;
                if (meter_high_hold_level_dBm < new_high) meter_high_hold_level_dBm = new_high;
            }
            else
                meter_high_hold_level_dBm = new_high;

            //Needle Averaging
            if (_MeterAverageCount > 1)
            {
                // A change in _MeterAverageCount resets the window. That includes the first call
                // after averaging was off, because the else branch sets prev_MeterAverageCount to
                // -1. The reset fills the whole window with the current needle value and sets the
                // running sum to match, so the mean starts flat. On that call the needle is shown
                // unaveraged.
                if (prev_MeterAverageCount != _MeterAverageCount)
                {
                    prev_MeterAverageCount = _MeterAverageCount;
                    // meter_moving_average needs at least _MeterAverageCount elements. Only its
                    // first _MeterAverageCount slots form the ring that the index wraps around.
                    for (int i = 0; i < _MeterAverageCount; i++)
                        meter_moving_average[i] = needle_dBm;
                    // The running sum must equal the sum of the active slots; the update branch
                    // relies on this to subtract exactly the sample it overwrites.
                    meter_moving_average_out = needle_dBm * _MeterAverageCount;
                    meter_moving_average_idx = 0;
                }
                else
                {
                    // Updates the sum in constant time. It subtracts the oldest sample at the ring
                    // index, stores the new needle value there, adds that value, and advances the
                    // index with wraparound. With a window of 4 all at -100 (sum -400) and a new
                    // needle of -80, the sum becomes -400 + 100 - 80 = -380.
                    meter_moving_average_out -= meter_moving_average[meter_moving_average_idx];
                    meter_moving_average[meter_moving_average_idx] = (float)needle_dBm;
                    meter_moving_average_out += (float)needle_dBm;
                    if (++meter_moving_average_idx >= _MeterAverageCount) meter_moving_average_idx = 0;
                    // The needle becomes the window mean, -380 / 4 = -95 in the example, so the
                    // drawn needle responds to a step over _MeterAverageCount calls.
                    needle_dBm = meter_moving_average_out / _MeterAverageCount;
                }

                // Applies the same scale limits as the unaveraged needle to the averaged value.
                if (needle_dBm < SMeter_min_dBm) needle_dBm = SMeter_min_dBm;
                if (needle_dBm > dB_range + SMeter_min_dBm) needle_dBm = dB_range + SMeter_min_dBm;
            }
            else prev_MeterAverageCount = -1;

            // The four drawing objects are disposed and rebuilt on every call, so a colour mode
            // change shows on the next update. Setting each field to null after Dispose lets these
            // checks skip objects that were never created, or that the default colour case leaves
            // unset.
            if (needle_pen != null)
            {
                needle_pen.Dispose();
                needle_pen = null;
            }
            if (needle_edge_pen != null)
            {
                needle_edge_pen.Dispose();
                needle_edge_pen = null;
            }
            if (level_text != null)
            {
                level_text.Dispose();
                level_text = null;
            }
            if (bar_brush != null)
            {
                bar_brush.Dispose();
                bar_brush = null;
            }


            // Each colour mode sets a needle pen, a darker edge pen, a bar brush and a text brush.
            // The four-argument Color.FromArgb takes alpha first, so every bar brush is white at
            // partial opacity: 140, 160 or 180 out of 255.
            switch (SMeterColourMode)
            {   
                // Like Colourfull_1, this mode uses a tinted needle colour; the other four named
                // modes use Color.White.
                case SMeterColourMode.Yellow:
                    needle_pen = new Pen(Color.FromArgb(255, 64, 64));
                    needle_edge_pen = new Pen(Color.FromArgb(64, 64, 64));
                    bar_brush = new SolidBrush(Color.FromArgb(140, 255, 255, 255));
                    level_text = new SolidBrush(Color.FromArgb(100, 0, 0));
                    break;
                // Blue and Green build identical objects here, with the same pens, bar alpha of
                // 160 versus 140 aside, and the same text colour.
                case SMeterColourMode.Blue:
                    needle_pen = new Pen(Color.White);
                    needle_edge_pen = new Pen(Color.FromArgb(32, 32, 32));
                    bar_brush = new SolidBrush(Color.FromArgb(160, 255, 255, 255));
                    level_text = new SolidBrush(Color.FromArgb(255, 255, 0));
                    break;
                case SMeterColourMode.Brown:
                    needle_pen = new Pen(Color.White);
                    needle_edge_pen = new Pen(Color.FromArgb(64, 64, 64));
                    bar_brush = new SolidBrush(Color.FromArgb(180, 255, 255, 255));
                    level_text = new SolidBrush(Color.FromArgb(32, 255, 255));
                    break;
                case SMeterColourMode.Black:
                    needle_pen = new Pen(Color.White);
                    needle_edge_pen = new Pen(Color.FromArgb(64, 64, 64));
                    bar_brush = new SolidBrush(Color.FromArgb(180, 255, 255, 255));
                    level_text = new SolidBrush(Color.FromArgb(255, 255, 180));
                    break;
                case SMeterColourMode.Green:
                    needle_pen = new Pen(Color.White);
                    needle_edge_pen = new Pen(Color.FromArgb(32, 32, 32));
                    bar_brush = new SolidBrush(Color.FromArgb(140, 255, 255, 255));
                    level_text = new SolidBrush(Color.FromArgb(255, 255, 0));
                    break;
                case SMeterColourMode.Colourfull_1:
                    needle_pen = new Pen(Color.FromArgb(255, 128, 128));
                    needle_edge_pen = new Pen(Color.FromArgb(64, 64, 64));
                    bar_brush = new SolidBrush(Color.FromArgb(140, 255, 255, 255));
                    level_text = new SolidBrush(Color.FromArgb(255, 255, 255));
                    break;
                // A colour mode not named above leaves all four fields null after the disposal
                // step.
                default: break;
            }

            // dB_V and dB_S make the same SMeterDrawNeedle2 call with the same rectangle. Any
            // other SMeterMode returns without drawing, though the smoothing, holds and drawing
            // objects have already been updated for this call.
            switch (SMeterMode)
            {
                case SMeterMode.dB_V:
                    SMeterDrawNeedle2(g, X, Y, W, H);
                  
                    break;
                
                case SMeterMode.dB_S:
                    SMeterDrawNeedle2(g, X, Y, W, H);
                   
                    break;

                    
                default: return;
            }

        }

        /// <summary>
        /// Wraps one string for a server version. The only constructor stores the argument over the
        /// empty-string initializer, and there is no setter, so the value is fixed once the object
        /// exists. Because it is nested, code outside the form names it
        /// FormMain.ServerVersionEvent.
        /// </summary>
        public class ServerVersionEvent : EventArgs
        {
            private string _ServerVersion = "";
            public string ServerVersion { get { return _ServerVersion; } }
            public ServerVersionEvent(string value) { _ServerVersion = value; }
        }
        /// <summary>
        /// Handler signature for ServerVersionEvent. Like every delegate here, it takes the raising
        /// object as sender and the typed arguments as e, matching the EventHandler convention.
        /// </summary>
        public delegate void ServerVersionEventHandler(object sender, ServerVersionEvent e);

        /// <summary>
        /// Same single-string pattern as ServerVersionEvent, for ServerOSVersion. The string is
        /// stored as passed, so a null argument yields a null property.
        /// </summary>
        public class ServerOSVersionEvent : EventArgs
        {
            private string _ServerOSVersion = "";
            public string ServerOSVersion { get { return _ServerOSVersion; } }
            public ServerOSVersionEvent(string value) { _ServerOSVersion = value; }
        }
        public delegate void ServerOSVersionEventHandler(object sender, ServerOSVersionEvent e);

        /// <summary>
        /// Single-string carrier for ServerHostAPI. The constructor replaces the empty initializer,
        /// so the property returns exactly what the raiser passed.
        /// </summary>
        public class ServerHostAPIEvent : EventArgs
        {
            private string _ServerHostAPI = "";
            public string ServerHostAPI { get { return _ServerHostAPI; } }
            public ServerHostAPIEvent(string value) { _ServerHostAPI = value; }
        }
        public delegate void ServerHostAPIEventHandler(object sender, ServerHostAPIEvent e);

        /// <summary>
        /// Carries a frequency as a double. The 125e6 initializer, 125,000,000, is overwritten by
        /// the constructor, and no range check is made on the value passed in.
        /// </summary>
        public class QS1REncodeClockFrequencyEvent : EventArgs
        {
            private double _QS1REncodeClockFrequency = 125e6;
            public double QS1REncodeClockFrequency { get { return _QS1REncodeClockFrequency; } }
            public QS1REncodeClockFrequencyEvent(double value) { _QS1REncodeClockFrequency = value; }
        }
        public delegate void QS1REncodeClockFrequencyEventHandler(object sender, QS1REncodeClockFrequencyEvent e);

        /// <summary>
        /// Carries a port number as an int. The initializer is replaced by the constructor argument
        /// and nothing here checks that it fits the 0 to 65535 port range; receivers must do that
        /// if needed.
        /// </summary>
        public class ServerMeterPortEvent : EventArgs
        {
            private int _ServerMeterPort = 55668;
            public int ServerMeterPort { get { return _ServerMeterPort; } }
            public ServerMeterPortEvent(int value) { _ServerMeterPort = value; }
        }
        public delegate void ServerMeterPortEventHandler(object sender, ServerMeterPortEvent e);

        /// <summary>
        /// Same port pattern as ServerMeterPortEvent, for ServerSpecPort; the property returns the
        /// constructor argument unchanged.
        /// </summary>
        public class ServerSpecPortEvent : EventArgs
        {
            private int _ServerSpecPort = 55669;
            public int ServerSpecPort { get { return _ServerSpecPort; } }
            public ServerSpecPortEvent(int value) { _ServerSpecPort = value; }
        }
        public delegate void ServerSpecPortEventHandler(object sender, ServerSpecPortEvent e);

        /// <summary>
        /// Same port pattern again, for ServerAudioPort, with an int taken as given.
        /// </summary>
        public class ServerAudioPortEvent : EventArgs
        {
            private int _ServerAudioPort = 55670;
            public int ServerAudioPort { get { return _ServerAudioPort; } }
            public ServerAudioPortEvent(int value) { _ServerAudioPort = value; }
        }
        public delegate void ServerAudioPortEventHandler(object sender, ServerAudioPortEvent e);

        /// <summary>
        /// Carries one bool. No initializer is needed, since the constructor always sets the field.
        /// </summary>
        public class ServerRunModeEvent : EventArgs
        {
            private bool _ServerRunMode;
            public bool ServerRunMode { get { return _ServerRunMode; } }
            public ServerRunModeEvent(bool value) { _ServerRunMode = value; }
        }
        public delegate void ServerRunModeEventHandler(object sender, ServerRunModeEvent e);

        /// <summary>
        /// Carries a ModulationMode value. An enum argument is not checked, so a value outside the
        /// declared members would pass through unchanged.
        /// </summary>
        public class ServerModulationModeEvent : EventArgs
        {
            private ModulationMode _ServerModulationMode;
            public ModulationMode ServerModulationMode { get { return _ServerModulationMode; } }
            public ServerModulationModeEvent(ModulationMode value) { _ServerModulationMode = value; }
        }
        public delegate void ServerModulationModeEventHandler(object sender, ServerModulationModeEvent e);

        /// <summary>
        /// Carries a sample rate as a float. The 62500f initializer gives way to the constructor
        /// argument, and zero or negative values are not rejected.
        /// </summary>
        public class ServerSpecSampleRateEvent : EventArgs
        {
            private float _ServerSpecSampleRate = 62500f;
            public float ServerSpecSampleRate { get { return _ServerSpecSampleRate; } }
            public ServerSpecSampleRateEvent(float value) { _ServerSpecSampleRate = value; }
        }
        public delegate void ServerSpecSampleRateEventHandler(object sender, ServerSpecSampleRateEvent e);

        /// <summary>
        /// Audio counterpart of ServerSpecSampleRateEvent; the float is taken as given.
        /// </summary>
        public class ServerAudioSampleRateEvent : EventArgs
        {
            private float _ServerAudioSampleRate = 48000f;
            public float ServerAudioSampleRate { get { return _ServerAudioSampleRate; } }
            public ServerAudioSampleRateEvent(float value) { _ServerAudioSampleRate = value; }
        }
        public delegate void ServerAudioSampleRateEventHandler(object sender, ServerAudioSampleRateEvent e);

        /// <summary>
        /// Carries a block size as an int. Nothing here requires it to be positive or a power of
        /// two, although the initializer, 2048, is one.
        /// </summary>
        public class ServerSpecBlockSizeEvent : EventArgs
        {
            private int _ServerSpecBlockSize = 2048;
            public int ServerSpecBlockSize { get { return _ServerSpecBlockSize; } }
            public ServerSpecBlockSizeEvent(int value) { _ServerSpecBlockSize = value; }
        }
        public delegate void ServerSpecBlockSizeEventHandler(object sender, ServerSpecBlockSizeEvent e);

        /// <summary>
        /// Stores the array reference as given, with no copy. The getter returns that same
        /// reference, so an element changed by one handler is seen by every other holder of the
        /// array, and a null argument yields a null property.
        /// </summary>
        public class ServerSpecBandwidthsEvent : EventArgs
        {
            private float[] _ServerSpecBandwidths;
            public float[] ServerSpecBandwidths { get { return _ServerSpecBandwidths; } }
            public ServerSpecBandwidthsEvent(float[] value) { _ServerSpecBandwidths = value; }
        }
        public delegate void ServerSpecBandwidthsEventHandler(object sender, ServerSpecBandwidthsEvent e);

        /// <summary>
        /// Carries an index as a plain int. Nothing here ties it to the length of a
        /// ServerSpecBandwidths array; any bounds check is the receiver's job.
        /// </summary>
        public class ServerSpecBandwidthIndexEvent : EventArgs
        {
            private int _ServerSpecBandwidthIndex;
            public int ServerSpecBandwidthIndex { get { return _ServerSpecBandwidthIndex; } }
            public ServerSpecBandwidthIndexEvent(int value) { _ServerSpecBandwidthIndex = value; }
        }
        public delegate void ServerSpecBandwidthIndexEventHandler(object sender, ServerSpecBandwidthIndexEvent e);

        /// <summary>
        /// Carries one float for channel 0; ServerAutoDCCorCh1_Event below is the identical channel
        /// 1 version, so each channel is raised separately.
        /// </summary>
        public class ServerAutoDCCorCh0_Event : EventArgs
        {
            private float _ServerAutoDCCorCh0;
            public float ServerAutoDCCorCh0 { get { return _ServerAutoDCCorCh0; } }
            public ServerAutoDCCorCh0_Event(float value) { _ServerAutoDCCorCh0 = value; }
        }
        public delegate void ServerAutoDCCorCh0_EventHandler(object sender, ServerAutoDCCorCh0_Event e);

        public class ServerAutoDCCorCh1_Event : EventArgs
        {
            private float _ServerAutoDCCorCh1;
            public float ServerAutoDCCorCh1 { get { return _ServerAutoDCCorCh1; } }
            public ServerAutoDCCorCh1_Event(float value) { _ServerAutoDCCorCh1 = value; }
        }
        public delegate void ServerAutoDCCorCh1_EventHandler(object sender, ServerAutoDCCorCh1_Event e);

        /// <summary>
        /// Four per-channel classes, Ch0 to Ch3, each carry one double. The -1.0 initializer is
        /// replaced by the constructor argument, so a receiver sees -1.0 only if the raiser passes
        /// it.
        /// </summary>
        public class Server_VFO_Ch0_Event : EventArgs
        {
            private double _Server_VFO_Ch0 = -1.0;
            public double Server_VFO_Ch0 { get { return _Server_VFO_Ch0; } }
            public Server_VFO_Ch0_Event(double value) { _Server_VFO_Ch0 = value; }
        }
        public delegate void Server_VFO_Ch0_EventHandler(object sender, Server_VFO_Ch0_Event e);

        /// <summary>
        /// Channel 1 version of the VFO carrier; the value is taken as given.
        /// </summary>
        public class Server_VFO_Ch1_Event : EventArgs
        {
            private double _Server_VFO_Ch1 = -1.0;
            public double Server_VFO_Ch1 { get { return _Server_VFO_Ch1; } }
            public Server_VFO_Ch1_Event(double value) { _Server_VFO_Ch1 = value; }
        }
        public delegate void Server_VFO_Ch1_EventHandler(object sender, Server_VFO_Ch1_Event e);

        /// <summary>
        /// Channel 2 version of the VFO carrier; it has the same shape and rules as channel 0.
        /// </summary>
        public class Server_VFO_Ch2_Event : EventArgs
        {
            private double _Server_VFO_Ch2 = -1.0;
            public double Server_VFO_Ch2 { get { return _Server_VFO_Ch2; } }
            public Server_VFO_Ch2_Event(double value) { _Server_VFO_Ch2 = value; }
        }
        public delegate void Server_VFO_Ch2_EventHandler(object sender, Server_VFO_Ch2_Event e);

        /// <summary>
        /// Channel 3 version; it is the last of the four per-channel VFO carriers.
        /// </summary>
        public class Server_VFO_Ch3_Event : EventArgs
        {
            private double _Server_VFO_Ch3 = -1.0;
            public double Server_VFO_Ch3 { get { return _Server_VFO_Ch3; } }
            public Server_VFO_Ch3_Event(double value) { _Server_VFO_Ch3 = value; }
        }
        public delegate void Server_VFO_Ch3_EventHandler(object sender, Server_VFO_Ch3_Event e);

        /// <summary>
        /// Carries an AGCType. AGCModeEvent further down has the same shape and initializer under a
        /// name without the Server prefix; the two are distinct types, so a handler for one cannot
        /// be attached where the other is expected.
        /// </summary>
        public class ServerAGCModeEvent : EventArgs
        {
            private AGCType _ServerAGCMode = AGCType.agcLong;
            public AGCType ServerAGCMode { get { return _ServerAGCMode; } }
            public ServerAGCModeEvent(AGCType value) { _ServerAGCMode = value; }
        }
        public delegate void ServerAGCModeEventHandler(object sender, ServerAGCModeEvent e);

        /// <summary>
        /// Carries an int gain limit; the 105 initializer is overwritten by the constructor and
        /// there is no range check.
        /// </summary>
        public class ServerAGCMaxGainEvent : EventArgs
        {
            private int _ServerAGCMaxGain = 105;
            public int ServerAGCMaxGain { get { return _ServerAGCMaxGain; } }
            public ServerAGCMaxGainEvent(int value) { _ServerAGCMaxGain = value; }
        }
        public delegate void ServerAGCMaxGainEventHandler(object sender, ServerAGCMaxGainEvent e);

        /// <summary>
        /// Carries an int fixed gain; as with the other AGC carriers, the raiser's value passes
        /// through unchanged.
        /// </summary>
        public class ServerAGCFixedGainEvent : EventArgs
        {
            private int _ServerAGCFixedGain = 100;
            public int ServerAGCFixedGain { get { return _ServerAGCFixedGain; } }
            public ServerAGCFixedGainEvent(int value) { _ServerAGCFixedGain = value; }
        }
        public delegate void ServerAGCFixedGainEventHandler(object sender, ServerAGCFixedGainEvent e);

        /// <summary>
        /// Carries a hang time as a float; negative or zero values are not rejected here.
        /// </summary>
        public class ServerAGCHangTimeEvent : EventArgs
        {
            private float _ServerAGCHangTime = 0.25f;
            public float ServerAGCHangTime { get { return _ServerAGCHangTime; } }
            public ServerAGCHangTimeEvent(float value) { _ServerAGCHangTime = value; }
        }
        public delegate void ServerAGCHangTimeEventHandler(object sender, ServerAGCHangTimeEvent e);

        /// <summary>
        /// Carries a slope as a float; the 1f initializer is replaced by the constructor argument.
        /// </summary>
        public class ServerAGCSlopeEvent : EventArgs
        {
            private float _ServerAGCSlope = 1f;
            public float ServerAGCSlope { get { return _ServerAGCSlope; } }
            public ServerAGCSlopeEvent(float value) { _ServerAGCSlope = value; }
        }
        public delegate void ServerAGCSlopeEventHandler(object sender, ServerAGCSlopeEvent e);

        /// <summary>
        /// Carries one bool flag for ChangingReceiver, set once by the constructor.
        /// </summary>
        public class ChangingReceiverEvent : EventArgs
        {
            private bool _ChangingReceiver;
            public bool ChangingReceiver { get { return _ChangingReceiver; } }
            public ChangingReceiverEvent(bool value) { _ChangingReceiver = value; }
        }

        /// <summary>
        /// Carries a receiver index as an int; no range is enforced here, so callers must bound it
        /// themselves.
        /// </summary>
        public class ReceiverIndexEvent : EventArgs
        {
            private int _ReceiverIndex;
            public int ReceiverIndex { get { return _ReceiverIndex; } }
            public ReceiverIndexEvent(int value) { _ReceiverIndex = value; }
        }

        /// <summary>
        /// Same shape and initializer as QS1REncodeClockFrequencyEvent, but a separate type, so the
        /// two are not interchangeable in handler signatures.
        /// </summary>
        public class EncodeClockFrequencyEvent : EventArgs
        {
            private double _EncodeClockFrequency = 125e6;
            public double EncodeClockFrequency { get { return _EncodeClockFrequency; } }
            public EncodeClockFrequencyEvent(double value) { _EncodeClockFrequency = value; }
        }

        /// <summary>
        /// Carries a bool for RunMode. UpdateSMeter moves the smoothed meter level only while the
        /// form's RunMode field is true.
        /// </summary>
        public class RunModeEvent : EventArgs
        {
            private bool _RunMode;
            public bool RunMode { get { return _RunMode; } }
            public RunModeEvent(bool value) { _RunMode = value; }
        }

        /// <summary>
        /// Carries one bool for BinauralMode, fixed at construction.
        /// </summary>
        public class BinauralModeEvent : EventArgs
        {
            private bool _BinauralMode;
            public bool BinauralMode { get { return _BinauralMode; } }
            public BinauralModeEvent(bool value) { _BinauralMode = value; }
        }

        /// <summary>
        /// Carries one bool for Mute, fixed at construction.
        /// </summary>
        public class MuteEvent : EventArgs
        {
            private bool _Mute;
            public bool Mute { get { return _Mute; } }
            public MuteEvent(bool value) { _Mute = value; }
        }
        public delegate void MuteEventHandler(object sender, MuteEvent e);

        /// <summary>
        /// Carries a filter edge pair as two ints. The -4000 and 4000 initializers are replaced by
        /// the constructor, so both properties always reflect the arguments.
        /// </summary>
        public class FilterEvent : EventArgs
        {
            private int _FilterLow = -4000;
            private int _FilterHigh = 4000;
            public int FilterLow { get { return _FilterLow; } }
            public int FilterHigh { get { return _FilterHigh; } }
            /// <summary>
            /// Arguments come high first, then low: the reverse of the property order above.
            /// Swapped arguments at a call site give FilterLow above FilterHigh with no error,
            /// since nothing here compares them.
            /// </summary>
            public FilterEvent(int newhigh, int newlow)
            {
                _FilterHigh = newhigh;
                _FilterLow = newlow;
            }
        }
        public delegate void FilterEventHandler(object sender, FilterEvent e);

        /// <summary>
        /// Carries an int for CWFreq; the 800 initializer is overwritten by the constructor
        /// argument.
        /// </summary>
        public class CWFreqEvent : EventArgs
        {
            private int _CWFreq = 800;
            public int CWFreq { get { return _CWFreq; } }
            public CWFreqEvent(int value) { _CWFreq = value; }
        }
        public delegate void CWFreqEventHandler(object sender, CWFreqEvent e);

        /// <summary>
        /// Carries a ModulationMode. It is a separate type from ServerModulationModeEvent even
        /// though both wrap the same enum.
        /// </summary>
        public class ModulationModeEvent : EventArgs
        {
            private ModulationMode _ModulationMode;
            public ModulationMode ModulationMode { get { return _ModulationMode; } }
            public ModulationModeEvent(ModulationMode value) { _ModulationMode = value; }
        }
        public delegate void ModulationModeEventHandler(object sender, ModulationModeEvent e);

        /// <summary>
        /// Carries a centre frequency as a double; the constructor replaces the 10e6 initializer,
        /// which is 10,000,000.
        /// </summary>
        public class SpecCenterFreqEvent : EventArgs
        {
            private double _SpecCenterFreq = 10e6;
            public double SpecCenterFreq { get { return _SpecCenterFreq; } }
            public SpecCenterFreqEvent(double value) { _SpecCenterFreq = value; }
        }
        public delegate void SpecCenterFreqEventHandler(object sender, SpecCenterFreqEvent e);

        /// <summary>
        /// Carries a double for RxVFO with the same 10e6 initializer pattern as
        /// SpecCenterFreqEvent.
        /// </summary>
        public class RxVFOEvent : EventArgs
        {
            private double _RxVFO = 10e6;
            public double RxVFO { get { return _RxVFO; } }
            public RxVFOEvent(double value) { _RxVFO = value; }
        }
        public delegate void RxVFOEventHandler(object sender, RxVFOEvent e);

        /// <summary>
        /// Unlike the other carriers, NoiseEvent exposes public writable fields. A handler can
        /// change name or bvalue, and later handlers given the same instance see the change. One
        /// event type serves several named flags, told apart by the name string.
        /// </summary>
        public class NoiseEvent : EventArgs
        {
            public string name;
            public bool bvalue;
            public NoiseEvent(string newname, bool newbvalue)
            {
                name = newname;
                bvalue = newbvalue;
            }
        }
        public delegate void NoiseChangedEventHandler(object sender, NoiseEvent e);

        /// <summary>
        /// Carries an int delay. This class and the three after it form a group of int delay and
        /// taps with float gain and leak, each raised separately.
        /// </summary>
        public class NRDelayEvent : EventArgs
        {
            private int _NRDelay = 100;
            public int NRDelay { get { return _NRDelay; } }
            public NRDelayEvent(int value) { _NRDelay = value; }
        }
        public delegate void NRDelayEventHandler(object sender, NRDelayEvent e);

        /// <summary>
        /// Carries an int tap count; nothing here requires it to be positive.
        /// </summary>
        public class NRTapsEvent : EventArgs
        {
            private int _NRTaps = 320;
            public int NRTaps { get { return _NRTaps; } }
            public NRTapsEvent(int value) { _NRTaps = value; }
        }
        public delegate void NRTapsEventHandler(object sender, NRTapsEvent e);

        /// <summary>
        /// Carries a float gain; the 0.1f initializer is replaced by the constructor argument.
        /// </summary>
        public class NRGainEvent : EventArgs
        {
            private float _NRGain = 0.1f;
            public float NRGain { get { return _NRGain; } }
            public NRGainEvent(float value) { _NRGain = value; }
        }
        public delegate void NRGainEventHandler(object sender, NRGainEvent e);

        /// <summary>
        /// Carries a float leak; the value passes through as given.
        /// </summary>
        public class NRLeakEvent : EventArgs
        {
            private float _NRLeak = 0.3f;
            public float NRLeak { get { return _NRLeak; } }
            public NRLeakEvent(float value) { _NRLeak = value; }
        }
        public delegate void NRLeakEventHandler(object sender, NRLeakEvent e);

        /// <summary>
        /// Carries an int delay for the ANF group, which follows the same four-class layout as the
        /// NR group above.
        /// </summary>
        public class ANFDelayEvent : EventArgs
        {
            private int _ANFDelay = 64;
            public int ANFDelay { get { return _ANFDelay; } }
            public ANFDelayEvent(int value) { _ANFDelay = value; }
        }
        public delegate void ANFDelayEventHandler(object sender, ANFDelayEvent e);

        /// <summary>
        /// Carries an int tap count for the ANF group; the 256 initializer is overwritten.
        /// </summary>
        public class ANFTapsEvent : EventArgs
        {
            private int _ANFTaps = 256;
            public int ANFTaps { get { return _ANFTaps; } }
            public ANFTapsEvent(int value) { _ANFTaps = value; }
        }
        public delegate void ANFTapsEventHandler(object sender, ANFTapsEvent e);

        /// <summary>
        /// Carries a float gain for the ANF group; no range check is made here.
        /// </summary>
        public class ANFGainEvent : EventArgs
        {
            private float _ANFGain = 0.005f;
            public float ANFGain { get { return _ANFGain; } }
            public ANFGainEvent(float value) { _ANFGain = value; }
        }
        public delegate void ANFGainEventHandler(object sender, ANFGainEvent e);

        /// <summary>
        /// Carries a float leak for the ANF group, fixed at construction.
        /// </summary>
        public class ANFLeakEvent : EventArgs
        {
            private float _ANFLeak = 0.01f;
            public float ANFLeak { get { return _ANFLeak; } }
            public ANFLeakEvent(float value) { _ANFLeak = value; }
        }
        public delegate void ANFLeakEventHandler(object sender, ANFLeakEvent e);

        /// <summary>
        /// Non-server twin of ServerAGCModeEvent. The AGC classes through AGCSlopeEvent mirror the
        /// server AGC set field for field, with the same initializers.
        /// </summary>
        public class AGCModeEvent : EventArgs
        {
            private AGCType _AGCMode = AGCType.agcLong;
            public AGCType AGCMode { get { return _AGCMode; } }
            public AGCModeEvent(AGCType value) { _AGCMode = value; }
        }
        public delegate void AGCModeEventHandler(object sender, AGCModeEvent e);

        public class AGCMaxGainEvent : EventArgs
        {
            private int _AGCMaxGain = 105;
            public int AGCMaxGain { get { return _AGCMaxGain; } }
            public AGCMaxGainEvent(int value) { _AGCMaxGain = value; }
        }
        public delegate void AGCMaxGainEventHandler(object sender, AGCMaxGainEvent e);

        public class AGCFixedGainEvent : EventArgs
        {
            private int _AGCFixedGain = 100;
            public int AGCFixedGain { get { return _AGCFixedGain; } }
            public AGCFixedGainEvent(int value) { _AGCFixedGain = value; }
        }
        public delegate void AGCFixedGainEventHandler(object sender, AGCFixedGainEvent e);

        public class AGCHangTimeEvent : EventArgs
        {
            private float _AGCHangTime = 0.25f;
            public float AGCHangTime { get { return _AGCHangTime; } }
            public AGCHangTimeEvent(float value) { _AGCHangTime = value; }
        }
        public delegate void AGCHangTimeEventHandler(object sender, AGCHangTimeEvent e);

        public class AGCSlopeEvent : EventArgs
        {
            private float _AGCSlope = 1f;
            public float AGCSlope { get { return _AGCSlope; } }
            public AGCSlopeEvent(float value) { _AGCSlope = value; }
        }
        public delegate void AGCSlopeEventHandler(object sender, AGCSlopeEvent e);

        /// <summary>
        /// Carries a bool for RxEqMode. The my-prefixed field behaves exactly like the
        /// underscore-prefixed ones elsewhere.
        /// </summary>
        public class RxEqModeEvent : EventArgs
        {
            private bool myRxEqMode;
            public bool RxEqMode { get { return myRxEqMode; } }
            public RxEqModeEvent(bool value) { myRxEqMode = value; }
        }
        public delegate void RxEqModeEventHandler(object sender, RxEqModeEvent e);

        /// <summary>
        /// Carries a bool whose initializer, true, is replaced by the constructor, so false arrives
        /// when false is passed.
        /// </summary>
        public class ADCRandomModeEvent : EventArgs
        {
            private bool myADCRandomMode = true;
            public bool ADCRandomMode { get { return myADCRandomMode; } }
            public ADCRandomModeEvent(bool value) { myADCRandomMode = value; }
        }
        public delegate void ADCRandomModeEventHandler(object sender, ADCRandomModeEvent e);

        /// <summary>
        /// Same bool pattern as ADCRandomModeEvent, for ADCPGAMode.
        /// </summary>
        public class ADCPGAModeEvent : EventArgs
        {
            private bool myADCPGAMode = true;
            public bool ADCPGAMode { get { return myADCPGAMode; } }
            public ADCPGAModeEvent(bool value) { myADCPGAMode = value; }
        }
        public delegate void ADCPGAModeEventHandler(object sender, ADCPGAModeEvent e);

        /// <summary>
        /// Carries the on/off flag; the matching numeric setting travels separately in
        /// SpectrumSmoothingValueEvent.
        /// </summary>
        public class SpectrumSmoothingEvent : EventArgs
        {
            private bool _SpectrumSmoothing = true;
            public bool SpectrumSmoothing { get { return _SpectrumSmoothing; } }
            public SpectrumSmoothingEvent(bool value) { _SpectrumSmoothing = value; }
        }
        public delegate void SpectrumSmoothingEventHandler(object sender, SpectrumSmoothingEvent e);

        /// <summary>
        /// Carries the float setting that accompanies SpectrumSmoothingEvent; it defaults to 0f
        /// only until the constructor runs.
        /// </summary>
        public class SpectrumSmoothingValueEvent : EventArgs
        {
            private float _SpectrumSmoothingValue;
            public float SpectrumSmoothingValue { get { return _SpectrumSmoothingValue; } }
            public SpectrumSmoothingValueEvent(float value) { _SpectrumSmoothingValue = value; }
        }
        public delegate void SpectrumSmoothingValueEventHandler(object sender, SpectrumSmoothingValueEvent e);

        /// <summary>
        /// The left and right volumes are separate events, so changing both means raising two
        /// events. The float is not clamped here.
        /// </summary>
        public class MainVolumeLeftEvent : EventArgs
        {
            private float _MainVolumeLeft = 0.1f;
            public float MainVolumeLeft { get { return _MainVolumeLeft; } }
            public MainVolumeLeftEvent(float value) { _MainVolumeLeft = value; }
        }
        public delegate void MainVolumeLeftEventHandler(object sender, MainVolumeLeftEvent e);

        /// <summary>
        /// Right-channel twin of MainVolumeLeftEvent; the value is taken as given.
        /// </summary>
        public class MainVolumeRightEvent : EventArgs
        {
            private float _MainVolumeRight = 0.1f;
            public float MainVolumeRight { get { return _MainVolumeRight; } }
            public MainVolumeRightEvent(float value) { _MainVolumeRight = value; }
        }
        public delegate void MainVolumeRightEventHandler(object sender, MainVolumeRightEvent e);

        /// <summary>
        /// Carries an int for ColourScale; the value is not bounded here.
        /// </summary>
        public class ColourScaleEvent : EventArgs
        {
            private int _ColourScale = 1;
            public int ColourScale { get { return _ColourScale; } }
            public ColourScaleEvent(int value) { _ColourScale = value; }
        }
        public delegate void ColourScaleEventHandler(object sender, ColourScaleEvent e);

        /// <summary>
        /// Carries a float for Zoom. Zero or negative values are not rejected here, so receivers
        /// dividing by it must check.
        /// </summary>
        public class ZoomEvent : EventArgs
        {
            private float _Zoom = 1f;
            public float Zoom { get { return _Zoom; } }
            public ZoomEvent(float value) { _Zoom = value; }
        }
        public delegate void ZoomEventHandler(object sender, ZoomEvent e);

        /// <summary>
        /// Carries an int index for WheelTuneIndex. It is not checked against any table of steps;
        /// bounding it is left to the receiver.
        /// </summary>
        public class WheelTuneIndexEvent : EventArgs
        {
            private int myWheelTuneIndex = 5;
            public int WheelTuneIndex { get { return myWheelTuneIndex; } }
            public WheelTuneIndexEvent(int value) { myWheelTuneIndex = value; }
        }
        public delegate void WheelTuneIndexEventHandler(object sender, WheelTuneIndexEvent e);

        /// <summary>
        /// The high and low waterfall thresholds are separate events with no cross-check, so a
        /// receiver cannot assume high exceeds low from these classes alone.
        /// </summary>
        public class WaterfallThresholdHighEvent : EventArgs
        {
            private int _WaterfallThresholdHigh = -20;
            public int WaterfallThresholdHigh { get { return _WaterfallThresholdHigh; } }
            public WaterfallThresholdHighEvent(int value) { _WaterfallThresholdHigh = value; }
        }
        public delegate void WaterfallThresholdHighEventHandler(object sender, WaterfallThresholdHighEvent e);

        /// <summary>
        /// Low-threshold twin of WaterfallThresholdHighEvent; its int passes through unchanged.
        /// </summary>
        public class WaterfallThresholdLowEvent : EventArgs
        {
            private int _WaterfallThresholdLow = -120;
            public int WaterfallThresholdLow { get { return _WaterfallThresholdLow; } }
            public WaterfallThresholdLowEvent(int value) { _WaterfallThresholdLow = value; }
        }
        public delegate void WaterfallThresholdLowEventHandler(object sender, WaterfallThresholdLowEvent e);

        /// <summary>
        /// Grid minimum, maximum and step size travel as three independent ints; nothing here keeps
        /// minimum below maximum or the step above zero.
        /// </summary>
        public class SpectrumGridMinimumEvent : EventArgs
        {
            private int _SpectrumGridMinimum = -130;
            public int SpectrumGridMinimum { get { return _SpectrumGridMinimum; } }
            public SpectrumGridMinimumEvent(int value) { _SpectrumGridMinimum = value; }
        }
        public delegate void SpectrumGridMinimumEventHandler(object sender, SpectrumGridMinimumEvent e);

        /// <summary>
        /// Carries the grid maximum as an int; the -20 initializer is overwritten.
        /// </summary>
        public class SpectrumGridMaximumEvent : EventArgs
        {
            private int _SpectrumGridMaximum = -20;
            public int SpectrumGridMaximum { get { return _SpectrumGridMaximum; } }
            public SpectrumGridMaximumEvent(int value) { _SpectrumGridMaximum = value; }
        }
        public delegate void SpectrumGridMaximumEventHandler(object sender, SpectrumGridMaximumEvent e);

        /// <summary>
        /// Carries the grid step as an int; a zero value is passed through as is.
        /// </summary>
        public class SpectrumGridStepSizeEvent : EventArgs
        {
            private int _SpectrumGridStepSize = 10;
            public int SpectrumGridStepSize { get { return _SpectrumGridStepSize; } }
            public SpectrumGridStepSizeEvent(int value) { _SpectrumGridStepSize = value; }
        }
        public delegate void SpectrumGridStepSizeEventHandler(object sender, SpectrumGridStepSizeEvent e);

        /// <summary>
        /// Carries the address as a string. It is not parsed or validated here, so malformed text
        /// reaches receivers unchanged.
        /// </summary>
        public class ServerIPAddressEvent : EventArgs
        {
            private string myServerIPAddress = "127.0.0.1";
            public string ServerIPAddress { get { return myServerIPAddress; } }
            public ServerIPAddressEvent(string value) { myServerIPAddress = value; }
        }
        public delegate void ServerIPAddressEventHandler(object sender, ServerIPAddressEvent e);

        /// <summary>
        /// Carries an int port number; the initializer is replaced by the constructor and no range
        /// check is made.
        /// </summary>
        public class ServerControlPortEvent : EventArgs
        {
            private int myControlPort = 55667;
            public int ServerControlPort { get { return myControlPort; } }
            public ServerControlPortEvent(int value) { myControlPort = value; }
        }
        public delegate void ServerControlPortEventHandler(object sender, ServerControlPortEvent e);

        /// <summary>
        /// Carries the local address as an unparsed string, like ServerIPAddressEvent.
        /// </summary>
        public class LocalIPAddressEvent : EventArgs
        {
            private string _LocalIPAddress = "127.0.0.1";
            public string LocalIPAddress { get { return _LocalIPAddress; } }
            public LocalIPAddressEvent(string value) { _LocalIPAddress = value; }
        }
        public delegate void LocalIPAddressEventHandler(object sender, LocalIPAddressEvent e);

        /// <summary>
        /// Carries a file name string as given. Whether the file exists is not checked here.
        /// </summary>
        public class FirmwareFilenameEvent : EventArgs
        {
            private string myFirmwareFilename = "";
            public string FirmwareFilename { get { return myFirmwareFilename; } }
            public FirmwareFilenameEvent(string value) { myFirmwareFilename = value; }
        }
        public delegate void FirmwareFilenameEventHandler(object sender, FirmwareFilenameEvent e);

        /// <summary>
        /// Same string pattern as FirmwareFilenameEvent, for FPGAFilename.
        /// </summary>
        public class FPGAFilenameEvent : EventArgs
        {
            private string myFPGAFilename = "";
            public string FPGAFilename { get { return myFPGAFilename; } }
            public FPGAFilenameEvent(string value) { myFPGAFilename = value; }
        }
        public delegate void FPGAFilenameEventHandler(object sender, FPGAFilenameEvent e);

        /// <summary>
        /// Carries one bool for ShadedBackGround, fixed at construction.
        /// </summary>
        public class ShadedBackGroundEvent : EventArgs
        {
            private bool _ShadedBackGround;
            public bool ShadedBackGround { get { return _ShadedBackGround; } }
            public ShadedBackGroundEvent(bool value) { _ShadedBackGround = value; }
        }
        public delegate void ShadedBackGroundEventHandler(object sender, ShadedBackGroundEvent e);

        /// <summary>
        /// Carries the on/off flag; the hold duration travels separately in PeakHoldTimeEvent.
        /// </summary>
        public class PeakHoldEvent : EventArgs
        {
            private bool myPeakHold;
            public bool PeakHold { get { return myPeakHold; } }
            public PeakHoldEvent(bool value) { myPeakHold = value; }
        }
        public delegate void PeakHoldEventHandler(object sender, PeakHoldEvent e);

        /// <summary>
        /// Carries the hold duration as an int; the 10 initializer is overwritten by the
        /// constructor.
        /// </summary>
        public class PeakHoldTimeEvent : EventArgs
        {
            private int _PeakHoldTime = 10;
            public int PeakHoldTime { get { return _PeakHoldTime; } }
            public PeakHoldTimeEvent(int value) { _PeakHoldTime = value; }
        }
        public delegate void PeakHoldTimeEventHandler(object sender, PeakHoldTimeEvent e);

        /// <summary>
        /// Carries a bool whose true initializer gives way to the constructor argument.
        /// </summary>
        public class AutoScrollInertiaOnEvent : EventArgs
        {
            private bool myAutoScrollInertiaOn = true;
            public bool AutoScrollInertiaOn { get { return myAutoScrollInertiaOn; } }
            public AutoScrollInertiaOnEvent(bool value) { myAutoScrollInertiaOn = value; }
        }
        public delegate void AutoScrollInertiaOnEventHandler(object sender, AutoScrollInertiaOnEvent e);

        /// <summary>
        /// Same bool pattern for VariTuneOn.
        /// </summary>
        public class VariTuneOnEvent : EventArgs
        {
            private bool myVariTuneOn = true;
            public bool VariTuneOn { get { return myVariTuneOn; } }
            public VariTuneOnEvent(bool value) { myVariTuneOn = value; }
        }
        public delegate void VariTuneOnEventHandler(object sender, VariTuneOnEvent e);

        /// <summary>
        /// Same bool pattern for AutoThresholdOn.
        /// </summary>
        public class AutoThresholdOnEvent : EventArgs
        {
            private bool myAutoThresholdOn = true;
            public bool AutoThresholdOn { get { return myAutoThresholdOn; } }
            public AutoThresholdOnEvent(bool value) { myAutoThresholdOn = value; }
        }
        public delegate void AutoThresholdOnEventHandler(object sender, AutoThresholdOnEvent e);

        /// <summary>
        /// Carries one bool for NoiseFloorFilter.
        /// </summary>
        public class NoiseFloorFilterEvent : EventArgs
        {
            private bool myNoiseFloorFilter;
            public bool NoiseFloorFilter { get { return myNoiseFloorFilter; } }
            public NoiseFloorFilterEvent(bool value) { myNoiseFloorFilter = value; }
        }
        public delegate void NoiseFloorFilterEventHandler(object sender, NoiseFloorFilterEvent e);

        /// <summary>
        /// The squelch on/off flag and the squelch level are separate events, so enabling squelch
        /// does not by itself send a level.
        /// </summary>
        public class SquelchEnabledEvent : EventArgs
        {
            private bool _SquelchEnabled;
            public bool SquelchEnabled { get { return _SquelchEnabled; } }
            public SquelchEnabledEvent(bool value) { _SquelchEnabled = value; }
        }
        public delegate void SquelchEnabledEventHandler(object sender, SquelchEnabledEvent e);

        /// <summary>
        /// Carries the squelch level as a float; the -100f initializer is replaced by the
        /// constructor argument.
        /// </summary>
        public class SquelchLevelEvent : EventArgs
        {
            private float _SquelchLevel = -100f;
            public float SquelchLevel { get { return _SquelchLevel; } }
            public SquelchLevelEvent(float value) { _SquelchLevel = value; }
        }
        public delegate void SquelchLevelEventHandler(object sender, SquelchLevelEvent e);

        /// <summary>
        /// Carries an int average count for the spectrum; nothing here requires it to be at least
        /// 1.
        /// </summary>
        public class SpectrumAverageCountEvent : EventArgs
        {
            private int _SpectrumAverageCount = 4;
            public int SpectrumAverageCount { get { return _SpectrumAverageCount; } }
            public SpectrumAverageCountEvent(int value) { _SpectrumAverageCount = value; }
        }
        public delegate void SpectrumAverageCountEventHandler(object sender, SpectrumAverageCountEvent e);

        /// <summary>
        /// Waterfall counterpart of SpectrumAverageCountEvent; the int is taken as given.
        /// </summary>
        public class WaterfallAverageCountEvent : EventArgs
        {
            private int _WaterfallAverageCount = 1;
            public int WaterfallAverageCount { get { return _WaterfallAverageCount; } }
            public WaterfallAverageCountEvent(int value) { _WaterfallAverageCount = value; }
        }
        public delegate void WaterfallAverageCountEventHandler(object sender, WaterfallAverageCountEvent e);

        /// <summary>
        /// Carries an int rate. UpdateSMeter advances its decay once per call, so how often it is
        /// called sets how fast the holds and bar bins decay.
        /// </summary>
        public class MeterUpdateRateEvent : EventArgs
        {
            private int _MeterUpdateRate;
            public int MeterUpdateRate { get { return _MeterUpdateRate; } }
            public MeterUpdateRateEvent(int value) { _MeterUpdateRate = value; }
        }
        public delegate void MeterUpdateRateEventHandler(object sender, MeterUpdateRateEvent e);

        /// <summary>
        /// Carries an int count. UpdateSMeter averages the needle only when the form's
        /// _MeterAverageCount exceeds 1, and it resets its window whenever that count differs from
        /// the last one seen.
        /// </summary>
        public class MeterAverageCountEvent : EventArgs
        {
            private int _MeterAverageCount;
            public int MeterAverageCount { get { return _MeterAverageCount; } }
            public MeterAverageCountEvent(int value) { _MeterAverageCount = value; }
        }
        public delegate void MeterAverageCountEventHandler(object sender, MeterAverageCountEvent e);

        /// <summary>
        /// Carries an int rate for the spectrum, fixed at construction.
        /// </summary>
        public class SpectrumUpdateRateEvent : EventArgs
        {
            private int _SpectrumUpdateRate;
            public int SpectrumUpdateRate { get { return _SpectrumUpdateRate; } }
            public SpectrumUpdateRateEvent(int value) { _SpectrumUpdateRate = value; }
        }
        public delegate void SpectrumUpdateRateEventHandler(object sender, SpectrumUpdateRateEvent e);

        /// <summary>
        /// Carries an int threshold for NB1; NB2ThresholdEvent below is the separate second one.
        /// </summary>
        public class NB1ThresholdEvent : EventArgs
        {
            private int _NB1Threshold;
            public int NB1Threshold { get { return _NB1Threshold; } }
            public NB1ThresholdEvent(int value) { _NB1Threshold = value; }
        }
        public delegate void NB1ThresholdEventHandler(object sender, NB1ThresholdEvent e);

        /// <summary>
        /// Carries an int threshold for NB2, taken as given.
        /// </summary>
        public class NB2ThresholdEvent : EventArgs
        {
            private int _NB2Threshold;
            public int NB2Threshold { get { return _NB2Threshold; } }
            public NB2ThresholdEvent(int value) { _NB2Threshold = value; }
        }
        public delegate void NB2ThresholdEventHandler(object sender, NB2ThresholdEvent e);

        /// <summary>
        /// Carries a double for BaseFrequency with no range check.
        /// </summary>
        public class BaseFrequencyEvent : EventArgs
        {
            private double _BaseFrequency;
            public double BaseFrequency { get { return _BaseFrequency; } }
            public BaseFrequencyEvent(double value) { _BaseFrequency = value; }
        }
        public delegate void BaseFrequencyEventHandler(object sender, BaseFrequencyEvent e);

        /// <summary>
        /// Carries one bool for Auto_AM_SAM.
        /// </summary>
        public class Auto_AM_SAM_Event : EventArgs
        {
            private bool _Auto_AM_SAM;
            public bool Auto_AM_SAM { get { return _Auto_AM_SAM; } }
            public Auto_AM_SAM_Event(bool value) { _Auto_AM_SAM = value; }
        }
        public delegate void Auto_AM_SAM_EventHandler(object sender, Auto_AM_SAM_Event e);

        /// <summary>
        /// Waterfall brightness and contrast are separate float events and can be raised
        /// independently.
        /// </summary>
        public class WaterfallAutoBrightnessEvent : EventArgs
        {
            private float _WaterfallAutoBrightness;
            public float WaterfallAutoBrightness { get { return _WaterfallAutoBrightness; } }
            public WaterfallAutoBrightnessEvent(float value) { _WaterfallAutoBrightness = value; }
        }
        public delegate void WaterfallAutoBrightnessEventHandler(object sender, WaterfallAutoBrightnessEvent e);

        /// <summary>
        /// Carries a float for WaterfallAutoContrast, fixed at construction.
        /// </summary>
        public class WaterfallAutoContrastEvent : EventArgs
        {
            private float _WaterfallAutoContrast;
            public float WaterfallAutoContrast { get { return _WaterfallAutoContrast; } }
            public WaterfallAutoContrastEvent(float value) { _WaterfallAutoContrast = value; }
        }
        public delegate void WaterfallAutoContrastEventHandler(object sender, WaterfallAutoContrastEvent e);

        /// <summary>
        /// Carries one bool for ShowBandMarkers.
        /// </summary>
        public class ShowBandMarkersEvent : EventArgs
        {
            private bool _ShowBandMarkers;
            public bool ShowBandMarkers { get { return _ShowBandMarkers; } }
            public ShowBandMarkersEvent(bool value) { _ShowBandMarkers = value; }
        }
        public delegate void ShowBandMarkersEventHandler(object sender, ShowBandMarkersEvent e);

        /// <summary>
        /// Carries one bool for ShowOtherRxs.
        /// </summary>
        public class ShowOtherRxsEvent : EventArgs
        {
            private bool _ShowOtherRxs;
            public bool ShowOtherRxs { get { return _ShowOtherRxs; } }
            public ShowOtherRxsEvent(bool value) { _ShowOtherRxs = value; }
        }
        public delegate void ShowOtherRxsEventHandler(object sender, ShowOtherRxsEvent e);

        /// <summary>
        /// Carries an SMeterMode. UpdateSMeter draws only for dB_V and dB_S and returns early for
        /// any other value.
        /// </summary>
        public class SMeterModeEvent : EventArgs
        {
            private SMeterMode _SMeterMode;
            public SMeterMode SMeterMode { get { return _SMeterMode; } }
            public SMeterModeEvent(SMeterMode value) { _SMeterMode = value; }
        }
        public delegate void SMeterModeEventHandler(object sender, SMeterModeEvent e);

        /// <summary>
        /// Carries an SMeterColourMode. UpdateSMeter builds drawing objects for six named modes and
        /// leaves them null for any other value.
        /// </summary>
        public class SMeterColourModeEvent : EventArgs
        {
            private SMeterColourMode _SMeterColourMode;
            public SMeterColourMode SMeterColourMode { get { return _SMeterColourMode; } }
            public SMeterColourModeEvent(SMeterColourMode value) { _SMeterColourMode = value; }
        }
        public delegate void SMeterColourModeEventHandler(object sender, SMeterColourModeEvent e);

        /// <summary>
        /// Carries one bool for SpecAntiAlias.
        /// </summary>
        public class SpecAntiAliasEvent : EventArgs
        {
            private bool _SpecAntiAlias;
            public bool SpecAntiAlias { get { return _SpecAntiAlias; } }
            public SpecAntiAliasEvent(bool value) { _SpecAntiAlias = value; }
        }
        public delegate void SpecAntiAliasEventHandler(object sender, SpecAntiAliasEvent e);

        /// <summary>
        /// Carries one bool for VFOLock.
        /// </summary>
        public class VFOLockEvent : EventArgs
        {
            private bool _VFOLock;
            public bool VFOLock { get { return _VFOLock; } }
            public VFOLockEvent(bool value) { _VFOLock = value; }
        }
        public delegate void VFOLockEventHandler(object sender, VFOLockEvent e);

        /// <summary>
        /// Carries one bool for ServCmdWindowScroll.
        /// </summary>
        public class ServCmdWindowScrollEvent : EventArgs
        {
            private bool _ServCmdWindowScroll;
            public bool ServCmdWindowScroll { get { return _ServCmdWindowScroll; } }
            public ServCmdWindowScrollEvent(bool value) { _ServCmdWindowScroll = value; }
        }
        public delegate void ServCmdWindowScrollEventHandler(object sender, ServCmdWindowScrollEvent e);

        /// <summary>
        /// Carries a MouseWheelMode enum value, passed through unchecked.
        /// </summary>
        public class MouseWheel_ModeEvent : EventArgs
        {
            private MouseWheelMode _MouseWheel_Mode;
            public MouseWheelMode MouseWheel_Mode { get { return _MouseWheel_Mode; } }
            public MouseWheel_ModeEvent(MouseWheelMode value) { _MouseWheel_Mode = value; }
        }
        public delegate void MouseWheel_ModeEventHandler(object sender, MouseWheel_ModeEvent e);

        /// <summary>
        /// Carries an int for PanaGridContrast; the value is not bounded here.
        /// </summary>
        public class PanaGridContrastEvent : EventArgs
        {
            private int _PanaGridContrast;
            public int PanaGridContrast { get { return _PanaGridContrast; } }
            public PanaGridContrastEvent(int value) { _PanaGridContrast = value; }
        }
        public delegate void PanaGridContrastEventHandler(object sender, PanaGridContrastEvent e);

        /// <summary>
        /// Carries one bool for ShowNoiseFloor.
        /// </summary>
        public class ShowNoiseFloorEvent : EventArgs
        {
            private bool _ShowNoiseFloor;
            public bool ShowNoiseFloor { get { return _ShowNoiseFloor; } }
            public ShowNoiseFloorEvent(bool value) { _ShowNoiseFloor = value; }
        }
        public delegate void ShowNoiseFloorEventHandler(object sender, ShowNoiseFloorEvent e);

        /// <summary>
        /// Carries one bool for VFODragSnap.
        /// </summary>
        public class VFODragSnapEvent : EventArgs
        {
            private bool _VFODragSnap;
            public bool VFODragSnap { get { return _VFODragSnap; } }
            public VFODragSnapEvent(bool value) { _VFODragSnap = value; }
        }
        public delegate void VFODragSnapEventHandler(object sender, VFODragSnapEvent e);

        /// <summary>
        /// Carries one bool for StartLocalServerOnRun; CloseServerOnExitEvent below is its separate
        /// counterpart flag.
        /// </summary>
        public class StartLocalServerOnRunEvent : EventArgs
        {
            private bool _StartLocalServerOnRun;
            public bool StartLocalServerOnRun { get { return _StartLocalServerOnRun; } }
            public StartLocalServerOnRunEvent(bool value) { _StartLocalServerOnRun = value; }
        }
        public delegate void StartLocalServerOnRunEventHandler(object sender, StartLocalServerOnRunEvent e);

        /// <summary>
        /// Carries one bool for CloseServerOnExit.
        /// </summary>
        public class CloseServerOnExitEvent : EventArgs
        {
            private bool _CloseServerOnExit;
            public bool CloseServerOnExit { get { return _CloseServerOnExit; } }
            public CloseServerOnExitEvent(bool value) { _CloseServerOnExit = value; }
        }
        public delegate void CloseServerOnExitEventHandler(object sender, CloseServerOnExitEvent e);

        /// <summary>
        /// Carries one bool for ClickTuneCenter.
        /// </summary>
        public class ClickTuneCenterEvent : EventArgs
        {
            private bool _ClickTuneCenter;
            public bool ClickTuneCenter { get { return _ClickTuneCenter; } }
            public ClickTuneCenterEvent(bool value) { _ClickTuneCenter = value; }
        }
        public delegate void ClickTuneCenterEventHandler(object sender, ClickTuneCenterEvent e);

        /// <summary>
        /// Carries one bool for ShowPanAdapterWidth.
        /// </summary>
        public class ShowPanAdapterWidthEvent : EventArgs
        {
            private bool _ShowPanAdapterWidth;
            public bool ShowPanAdapterWidth { get { return _ShowPanAdapterWidth; } }
            public ShowPanAdapterWidthEvent(bool value) { _ShowPanAdapterWidth = value; }
        }
        public delegate void ShowPanAdapterWidthEventHandler(object sender, ShowPanAdapterWidthEvent e);

        /// <summary>
        /// Carries one bool for ShowMarkers.
        /// </summary>
        public class ShowMarkersEvent : EventArgs
        {
            private bool _ShowMarkers;
            public bool ShowMarkers { get { return _ShowMarkers; } }
            public ShowMarkersEvent(bool value) { _ShowMarkers = value; }
        }
        public delegate void ShowMarkersEventHandler(object sender, ShowMarkersEvent e);

        /// <summary>
        /// Frequency inversion and sideband inversion are separate bool events, so each can change
        /// without the other.
        /// </summary>
        public class FreqInvertEvent : EventArgs
        {
            private bool _FreqInvert;
            public bool FreqInvert { get { return _FreqInvert; } }
            public FreqInvertEvent(bool value) { _FreqInvert = value; }
        }
        public delegate void FreqInvertEventHandler(object sender, FreqInvertEvent e);

        /// <summary>
        /// Carries one bool for SidebandInvert.
        /// </summary>
        public class SidebandInvertEvent : EventArgs
        {
            private bool _SidebandInvert;
            public bool SidebandInvert { get { return _SidebandInvert; } }
            public SidebandInvertEvent(bool value) { _SidebandInvert = value; }
        }
        public delegate void SidebandInvertEventHandler(object sender, SidebandInvertEvent e);

        /// <summary>
        /// Carries one bool for GammaBoost.
        /// </summary>
        public class GammaBoostEvent : EventArgs
        {
            private bool _GammaBoost;
            public bool GammaBoost { get { return _GammaBoost; } }
            public GammaBoostEvent(bool value) { _GammaBoost = value; }
        }
        public delegate void GammaBoostEventHandler(object sender, GammaBoostEvent e);

        /// <summary>
        /// Carries one bool for UTCDateTime; WaterfallDateTimeScaleEvent below is a separate flag.
        /// </summary>
        public class UTCDateTimeEvent : EventArgs
        {
            private bool _UTCDateTime;
            public bool UTCDateTime { get { return _UTCDateTime; } }
            public UTCDateTimeEvent(bool value) { _UTCDateTime = value; }
        }
        public delegate void UTCDateTimeEventHandler(object sender, UTCDateTimeEvent e);

        /// <summary>
        /// Carries one bool for WaterfallDateTimeScale.
        /// </summary>
        public class WaterfallDateTimeScaleEvent : EventArgs
        {
            private bool _WaterfallDateTimeScale;
            public bool WaterfallDateTimeScale { get { return _WaterfallDateTimeScale; } }
            public WaterfallDateTimeScaleEvent(bool value) { _WaterfallDateTimeScale = value; }
        }
        public delegate void WaterfallDateTimeScaleEventHandler(object sender, WaterfallDateTimeScaleEvent e);

        /// <summary>
        /// System.Drawing.Color is a struct, so the stored colour is a copy. Unlike the array in
        /// ServerSpecBandwidthsEvent, it cannot be changed by a handler through the property.
        /// </summary>
        public class SpectrumLineColourEvent : EventArgs
        {
            private System.Drawing.Color _SpectrumLineColour;
            public System.Drawing.Color SpectrumLineColour { get { return _SpectrumLineColour; } }
            public SpectrumLineColourEvent(System.Drawing.Color value) { _SpectrumLineColour = value; }
        }
        public delegate void SpectrumLineColourEventHandler(object sender, SpectrumLineColourEvent e);
    }
}
