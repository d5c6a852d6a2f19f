/*
 * Draws the frequency scale and receiver passbands on the center bar, exposes server-reported
 * settings as properties, receives a UDP audio stream on a background thread, and tells single
 * clicks from double clicks with a timer. Every property setter stores its value and then raises a
 * static event with a null sender; the spectrum sample-rate setter also recomputes
 * rx_display_low_limit and rx_display_high_limit, which DrawCenterBarGrid uses as its frequency
 * window. The audio path is a loop: a background loop polls a UdpClient and starts an asynchronous
 * receive. A callback copies the packet into new_audio_stream_data and signals an AutoResetEvent,
 * and the loop then decodes that buffer. InitSingleDoubleClickTimer must run before the start and
 * stop helpers, because they use SingleDoubleClickTimer without a null check.
 */
using Microsoft.Win32;
using System;
using System.Drawing;
using System.IO;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Security.Cryptography;
using System.Security.Permissions;
using System.Security.Principal;
using System.Threading;
using System.Windows.Forms;

namespace SDRMAXII;

public partial class FormMain : Form
{
	/// <summary>
	/// Draws the grid for a W by H bar. Frequencies are offsets from SpecCenterFreq within
	/// rx_display_low_limit to rx_display_high_limit, and rx_idx picks the receiver whose passband
	/// is drawn at full height. A null Receiver array or an out-of-range rx_idx draws nothing.
	/// </summary>
	private void DrawCenterBarGrid(Graphics g, int W, int H, int rx_idx)
	{
		if (Receiver == null)
		{
			return;
		}
		if (rx_idx < 0 || rx_idx >= Receiver.Length)
		{
			return;
		}
		// Pixel positions for every receiver are computed up front, so the other receivers'
		// passbands can be painted after the grid.
		int[] rxVfoX = new int[Receiver.Length];
		int[] rxFilterLoX = new int[Receiver.Length];
		int[] rxFilterHiX = new int[Receiver.Length];
		double specCenterFreq = SpecCenterFreq;
		int lowLimit = rx_display_low_limit;
		int highLimit = rx_display_high_limit;
		int span = checked(highLimit - lowLimit);
		// A zero span would divide by zero in the step search and in the pixel mapping, so nothing
		// is drawn.
		if (span == 0)
		{
			return;
		}
		SizeF textSize = g.MeasureString("Hg", center_bar_font);
		int[] stepBases = [10, 20, 50];
		int exponent = 1;
		int stepIndex = 0;
		int gridStep = 10;
		int minorDivisions = 10;
		int maxGridLines = 15;
		// DisplayMode 1 allows at most 5 major lines instead of 15.
		if (DisplayMode == 1)
		{
			maxGridLines = 5;
		}
		// Widens gridStep until no more than maxGridLines major steps fit in the span. Bases cycle
		// 10, 20, 50 times autoscroll_stop_threshold raised to exponent, and the exponent grows
		// after each 50. minorDivisions follows the base: 10 gives 1, replaced by 10; 20 gives 2;
		// 50 gives 5.
		while (span / gridStep > maxGridLines)
		{
			minorDivisions = stepBases[stepIndex] / 10;
			if (minorDivisions == 1)
			{
				minorDivisions = 10;
			}
			gridStep = checked(stepBases[stepIndex] * (int)Math.Round(Math.Pow(autoscroll_stop_threshold, exponent)));
			stepIndex = checked(stepIndex + 1) % stepBases.Length;
			if (stepIndex == 0)
			{
				exponent = checked(exponent + 1);
			}
		}
		for (int rx = 0; rx < Receiver.Length; rx = checked(rx + 1))
		{
			double vfo = Receiver[rx].rx_vfo;
			double filterLo = vfo + Receiver[rx].filter_lo;
			double filterHi = vfo + Receiver[rx].filter_hi;
			vfo -= specCenterFreq;
			filterLo -= specCenterFreq;
			filterHi -= specCenterFreq;
			// Maps an offset to a pixel column. Example: lowLimit -1000, span 2000, W 400 and an
			// offset of 0 give (0 + 1000) / 2000 * 400 = 200. Values outside the window fall below
			// 0 or past W.
			rxVfoX[rx] = checked((int)Math.Round((vfo - lowLimit) / span * W));
			rxFilterLoX[rx] = checked((int)Math.Round((filterLo - lowLimit) / span * W));
			rxFilterHiX[rx] = checked((int)Math.Round((filterHi - lowLimit) / span * W));
		}
		// Truncates the center frequency to a multiple of gridStep; centerOffset is the remainder.
		// Example: center 7012345 with step 1000 gives alignedCenter 7012000 and centerOffset 345.
		// Shifting every line left by that remainder puts grid lines on whole multiples of
		// gridStep in absolute frequency.
		long alignedCenter = checked((long)(specCenterFreq / gridStep) * gridStep);
		long centerOffset = checked((long)(specCenterFreq - alignedCenter));
		int gridCount = checked(span / gridStep + 1);
		// Centers the text vertically using the height of "Hg", then moves it 2 px down.
		int textY = checked((int)Math.Round((float)(((float)H - textSize.Height) / 2f)) + 2);
		string mhzLabel = "MHz";
		SizeF mhzLabelSize = g.MeasureString(mhzLabel, center_bar_font);
		g.DrawString(mhzLabel, center_bar_font, center_bar_grid_text_brush, checked((float)(W - 10) - mhzLabelSize.Width), textY);
		checked
		{
			for (int gridIdx = 0; gridIdx <= gridCount; gridIdx++)
			{
				// Integer division truncates toward zero, so the first line starts at lowLimit
				// rounded toward zero to a gridStep multiple. For example, -1500 with step 1000
				// starts at -1000. The loop runs gridCount + 1 times so the last partial step is
				// still covered.
				int gridFreq = gridIdx * gridStep + lowLimit / gridStep * gridStep;
				int gridX = (int)((float)(gridFreq - centerOffset - lowLimit) / (float)(highLimit - lowLimit) * W);
				int nextGridFreq = (gridIdx + 1) * gridStep + lowLimit / gridStep * gridStep;
				int nextGridX = (int)((float)(nextGridFreq - centerOffset - lowLimit) / (float)(highLimit - lowLimit) * W);
				// Minor ticks split the gap between this major line and the next into
				// minorDivisions equal parts.
				float minorSpacing = (float)(nextGridX - gridX) / (float)minorDivisions;
				for (int i = 1; i < minorDivisions; i++)
				{
					float minorX = (float)gridX + (float)i * minorSpacing;
					g.DrawLine(center_bar_grid2_pen, minorX, 1f, minorX, 2f);
				}
				g.DrawLine(center_bar_grid_pen, gridX, 1, gridX, 4);
				// The label is the absolute frequency: base frequency plus aligned center plus the
				// grid offset.
				string freqText = FreqToStr1(_BaseFrequency + alignedCenter + gridFreq, true, true, false, true);
				SizeF freqTextSize = g.MeasureString(freqText, center_bar_font);
				int textX = gridX - (int)Math.Round((float)(freqTextSize.Width / 2f));
				// A label is drawn only if it starts right of the CenterUpDownButton, converted to
				// pbCenter coordinates, and ends at least 5 px before the MHz label.
				if (textX > CenterUpDownButton.Left - pbCenter.Left + CenterUpDownButton.Width && textX < (float)W - 10f - mhzLabelSize.Width - 5f - freqTextSize.Width)
				{
					g.DrawString(freqText, center_bar_font, center_bar_grid_text_brush, textX, textY);
				}
			}
			// Other receivers are drawn inset, 4 px from the top and bottom, and only when one of
			// their filter edges lies inside the bar.
			if (ShowOtherRxs)
			{
				for (int rx = 0; rx < Receiver.Length; rx++)
				{
					if (rx != rx_idx && (rxFilterLoX[rx] >= 0 && rxFilterLoX[rx] < W || rxFilterHiX[rx] >= 0 && rxFilterHiX[rx] < W))
					{
						g.FillRectangle(center_bar_rx_filter_brush, rxFilterLoX[rx], 4, rxFilterHiX[rx] - rxFilterLoX[rx], H - 8);
					}
				}
			}
			// The selected receiver is drawn last at full height, whether or not it is on screen.
			g.FillRectangle(center_bar_rx_filter_brush, rxFilterLoX[rx_idx], 0, checked(rxFilterHiX[rx_idx] - rxFilterLoX[rx_idx]), H);
		}
	}

	/// <summary>
	/// Setting the same value again still raises the event. Because each event is static, a
	/// subscriber hears changes from any FormMain instance and gets no sender.
	/// </summary>
	public static event ServerVersionEventHandler? _ServerVersionEvent;

	public string ServerVersion
	{
		get
		{
			return _ServerVersion;
		}
		set
		{
			_ServerVersion = value;
			_ServerVersionEvent?.Invoke(null, new ServerVersionEvent(_ServerVersion));
		}
	}

	public static event ServerOSVersionEventHandler? _ServerOSVersionEvent;

	public string ServerOSVersion
	{
		get
		{
			return _ServerOSVersion;
		}
		set
		{
			_ServerOSVersion = value;
			_ServerOSVersionEvent?.Invoke(null, new ServerOSVersionEvent(_ServerOSVersion));
		}
	}

	public static event ServerHostAPIEventHandler? _ServerHostAPIEvent;

	public string ServerHostAPI
	{
		get
		{
			return _ServerHostAPI;
		}
		set
		{
			_ServerHostAPI = value;
			_ServerHostAPIEvent?.Invoke(null, new ServerHostAPIEvent(_ServerHostAPI));
		}
	}

	public static event QS1REncodeClockFrequencyEventHandler? QS1REncodeClockFrequency_Event;

	public double QS1REncodeClockFrequency
	{
		get
		{
			return _QS1REncodeClockFrequency;
		}
		set
		{
			_QS1REncodeClockFrequency = value;
			QS1REncodeClockFrequency_Event?.Invoke(null, new QS1REncodeClockFrequencyEvent(_QS1REncodeClockFrequency));
		}
	}

	public static event ServerMeterPortEventHandler? _ServerMeterPortEvent;

	public int ServerMeterPort
	{
		get
		{
			return _ServerMeterPort;
		}
		set
		{
			_ServerMeterPort = value;
			_ServerMeterPortEvent?.Invoke(null, new ServerMeterPortEvent(_ServerMeterPort));
		}
	}

	public static event ServerSpecPortEventHandler? _ServerSpecPortEvent;

	public int ServerSpecPort
	{
		get
		{
			return _ServerSpecPort;
		}
		set
		{
			_ServerSpecPort = value;
			_ServerSpecPortEvent?.Invoke(null, new ServerSpecPortEvent(_ServerSpecPort));
		}
	}

	public static event ServerAudioPortEventHandler? ServerAudioPort_Event;

	public int ServerAudioPort
	{
		get
		{
			return _ServerAudioPort;
		}
		set
		{
			_ServerAudioPort = value;
			ServerAudioPort_Event?.Invoke(null, new ServerAudioPortEvent(_ServerAudioPort));
		}
	}

	public static event ServerRunModeEventHandler? _ServerRunModeEvent;

	public bool ServerRunMode
	{
		get
		{
			return _ServerRunMode;
		}
		set
		{
			_ServerRunMode = value;
			_ServerRunModeEvent?.Invoke(null, new ServerRunModeEvent(_ServerRunMode));
		}
	}

	public static event ServerModulationModeEventHandler? _ServerModulationModeEvent;

	public ModulationMode ServerModulationMode
	{
		get
		{
			return _ServerModulationMode;
		}
		set
		{
			_ServerModulationMode = value;
			_ServerModulationModeEvent?.Invoke(null, new ServerModulationModeEvent(_ServerModulationMode));
		}
	}

	public static event ServerSpecSampleRateEventHandler? _ServerSpecSampleRateEvent;

	public float ServerSpecSampleRate
	{
		get
		{
			return _ServerSpecSampleRate;
		}
		set
		{
			// Only positive and negative infinity are rejected. A rejected value leaves the field,
			// the display limits and the event untouched.
			if (!(value < float.MinValue) && !(value > float.MaxValue))
			{
				_ServerSpecSampleRate = value;
				// The half-span is 80% of the Nyquist frequency divided by _Zoom. Example: 192000
				// at zoom 1 gives ±76800, and at zoom 2 gives ±38400. A zero _Zoom or a huge rate
				// makes the checked cast throw OverflowException.
				int displayHalfSpan = (rx_display_high_limit = checked((int)((double)(_ServerSpecSampleRate / 2f) * 0.8 / (double)_Zoom)));
				rx_display_low_limit = checked(0 - displayHalfSpan);
				_ServerSpecSampleRateEvent?.Invoke(null, new ServerSpecSampleRateEvent(_ServerSpecSampleRate));
			}
		}
	}

	public static event ServerAudioSampleRateEventHandler? _ServerAudioSampleRateEvent;

	public float ServerAudioSampleRate
	{
		get
		{
			return _ServerAudioSampleRate;
		}
		set
		{
			_ServerAudioSampleRate = value;
			_ServerAudioSampleRateEvent?.Invoke(null, new ServerAudioSampleRateEvent(_ServerAudioSampleRate));
		}
	}

	public static event ServerSpecBlockSizeEventHandler? _ServerSpecBlockSizeEvent;

	public int ServerSpecBlockSize
	{
		get
		{
			return _ServerSpecBlockSize;
		}
		set
		{
			_ServerSpecBlockSize = value;
			_ServerSpecBlockSizeEvent?.Invoke(null, new ServerSpecBlockSizeEvent(_ServerSpecBlockSize));
		}
	}

	public static event ServerSpecBandwidthsEventHandler? _ServerSpecBandwidthsEvent;

	public float[] ServerSpecBandwidths
	{
		get
		{
			return _ServerSpecBandwidths;
		}
		set
		{
			_ServerSpecBandwidths = value;
			_ServerSpecBandwidthsEvent?.Invoke(null, new ServerSpecBandwidthsEvent(_ServerSpecBandwidths));
		}
	}

	public static event ServerSpecBandwidthIndexEventHandler? _ServerSpecBandwidthIndexEvent;

	public int ServerSpecBandwidthIndex
	{
		get
		{
			return _ServerSpecBandwidthIndex;
		}
		set
		{
			// The index is clamped to the range of _ServerSpecBandwidths, and forced to 0 when
			// there is no array.
			if (value < 0)
			{
				value = 0;
			}
			if (_ServerSpecBandwidths != null)
			{
				if (value > _ServerSpecBandwidths.Length - 1)
				{
					value = _ServerSpecBandwidths.Length - 1;
				}
			}
			else
			{
				value = 0;
			}
			_ServerSpecBandwidthIndex = value;
			// While Loading or ChangingReceiver, only the index is stored and the event raised.
			// Otherwise the chosen bandwidth is also copied into the current receiver.
			if (!Loading && !ChangingReceiver && _ServerSpecBandwidths != null)
			{
				Receiver[ReceiverIndex].spec_bandwidth = _ServerSpecBandwidths[_ServerSpecBandwidthIndex];
			}
			_ServerSpecBandwidthIndexEvent?.Invoke(null, new ServerSpecBandwidthIndexEvent(_ServerSpecBandwidthIndex));
		}
	}

	public static event ServerAutoDCCorCh0_EventHandler? _ServerAutoDCCorCh0_Event;

	public float ServerAutoDCCorCh0
	{
		get
		{
			return _ServerAutoDCCorCh0;
		}
		set
		{
			_ServerAutoDCCorCh0 = value;
			_ServerAutoDCCorCh0_Event?.Invoke(null, new ServerAutoDCCorCh0_Event(_ServerAutoDCCorCh0));
		}
	}

	public static event ServerAutoDCCorCh1_EventHandler? _ServerAutoDCCorCh1_Event;

	public float ServerAutoDCCorCh1
	{
		get
		{
			return _ServerAutoDCCorCh1;
		}
		set
		{
			_ServerAutoDCCorCh1 = value;
			_ServerAutoDCCorCh1_Event?.Invoke(null, new ServerAutoDCCorCh1_Event(_ServerAutoDCCorCh1));
		}
	}

	public static event Server_VFO_Ch0_EventHandler? _Server_VFO_Ch0_Event;

	public double Server_VFO_Ch0
	{
		get
		{
			return _Server_VFO_Ch0;
		}
		set
		{
			_Server_VFO_Ch0 = value;
			_Server_VFO_Ch0_Event?.Invoke(null, new Server_VFO_Ch0_Event(_Server_VFO_Ch0));
		}
	}

	public static event Server_VFO_Ch1_EventHandler? _Server_VFO_Ch1_Event;

	public double Server_VFO_Ch1
	{
		get
		{
			return _Server_VFO_Ch1;
		}
		set
		{
			_Server_VFO_Ch1 = value;
			_Server_VFO_Ch1_Event?.Invoke(null, new Server_VFO_Ch1_Event(_Server_VFO_Ch1));
		}
	}

	public static event Server_VFO_Ch2_EventHandler? _Server_VFO_Ch2_Event;

	public double Server_VFO_Ch2
	{
		get
		{
			return _Server_VFO_Ch2;
		}
		set
		{
			_Server_VFO_Ch2 = value;
			_Server_VFO_Ch2_Event?.Invoke(null, new Server_VFO_Ch2_Event(_Server_VFO_Ch2));
		}
	}

	public static event Server_VFO_Ch3_EventHandler? _Server_VFO_Ch3_Event;

	public double Server_VFO_Ch3
	{
		get
		{
			return _Server_VFO_Ch3;
		}
		set
		{
			_Server_VFO_Ch3 = value;
			_Server_VFO_Ch3_Event?.Invoke(null, new Server_VFO_Ch3_Event(_Server_VFO_Ch3));
		}
	}

	public static event ServerAGCModeEventHandler? ServerAGCMode_Event;

	public AGCType ServerAGCMode
	{
		get
		{
			return _ServerAGCMode;
		}
		set
		{
			_ServerAGCMode = value;
			ServerAGCMode_Event?.Invoke(null, new ServerAGCModeEvent(_ServerAGCMode));
		}
	}

	public static event ServerAGCMaxGainEventHandler? ServerAGCMaxGain_Event;

	public int ServerAGCMaxGain
	{
		get
		{
			return _ServerAGCMaxGain;
		}
		set
		{
			// Out-of-range values are clamped, not rejected, so the event always reports the
			// stored value, 30 to 120.
			if (value < 30)
			{
				value = 30;
			}
			if (value > 120)
			{
				value = 120;
			}
			_ServerAGCMaxGain = value;
			ServerAGCMaxGain_Event?.Invoke(null, new ServerAGCMaxGainEvent(_ServerAGCMaxGain));
		}
	}

	public static event ServerAGCFixedGainEventHandler? ServerAGCFixedGain_Event;

	public int ServerAGCFixedGain
	{
		get
		{
			return _ServerAGCFixedGain;
		}
		set
		{
			// The value is clamped to 10 through 100 before storing.
			if (value < 10)
			{
				value = 10;
			}
			if (value > 100)
			{
				value = 100;
			}
			_ServerAGCFixedGain = value;
			ServerAGCFixedGain_Event?.Invoke(null, new ServerAGCFixedGainEvent(_ServerAGCFixedGain));
		}
	}

	public static event ServerAGCHangTimeEventHandler? ServerAGCHangTime_Event;

	public float ServerAGCHangTime
	{
		get
		{
			return _ServerAGCHangTime;
		}
		set
		{
			// The hang time is clamped to 0.05 through 1.
			if (value < 0.05f)
			{
				value = 0.05f;
			}
			if (value > 1f)
			{
				value = 1f;
			}
			_ServerAGCHangTime = value;
			ServerAGCHangTime_Event?.Invoke(null, new ServerAGCHangTimeEvent(_ServerAGCHangTime));
		}
	}

	public static event ServerAGCSlopeEventHandler? ServerAGCSlope_Event;

	public float ServerAGCSlope
	{
		get
		{
			return _ServerAGCSlope;
		}
		set
		{
			// The slope is clamped to 0.1 through 3.
			if (value < 0.1f)
			{
				value = 0.1f;
			}
			if (value > 3f)
			{
				value = 3f;
			}
			_ServerAGCSlope = value;
			ServerAGCSlope_Event?.Invoke(null, new ServerAGCSlopeEvent(_ServerAGCSlope));
		}
	}

	/// <summary>
	/// Creates a fresh ADPCM decoder and sets the run flag before starting the loop, so the loop's
	/// first check passes. The background flag stops the thread from keeping the process alive, and
	/// the method returns the flag as it stands after start.
	/// </summary>
	private bool StartAudioStreamThread()
	{
		adpcm = new ADPCM();
		audio_stream_thread_go = true;
		audio_stream_Thread = new Thread(AudioStreamUpdateProcess);
		audio_stream_Thread.Name = "Audio Stream Thread";
		audio_stream_Thread.Priority = ThreadPriority.Highest;
		audio_stream_Thread.IsBackground = true;
		audio_stream_Thread.Start();
		return audio_stream_thread_go;
	}

	/// <summary>
	/// Decodes the latest packet stored by the receive callback. A negative receiver number means
	/// nothing has arrived yet.
	/// </summary>
	private void AudioStreamProcess()
	{
		if (adpcm == null)
		{
			return;
		}
		if (new_audio_stream_data == null)
		{
			return;
		}
		if (new_audio_stream_data_rx_num < 0)
		{
			return;
		}
		adpcm.DecompressSampleRate(new_audio_stream_data);
		// The sample count read from the packet sizes both channel buffers. Decompress then
		// returns the count it actually wrote, and samples are forwarded only while the
		// oscilloscope form is visible.
		int sampleCount = adpcm.DecompressSampleCount(new_audio_stream_data);
		if (sampleCount <= 0)
		{
			return;
		}
		float[] channel1 = new float[sampleCount];
		float[] channel2 = new float[sampleCount];
		sampleCount = adpcm.Decompress(new_audio_stream_data, ref channel1, ref channel2);
		if (sampleCount > 0)
		{
			if (AudioOscilloForm != null && AudioOscilloForm.Visible)
			{
				AudioOscilloForm.NewAudioData(channel1, channel2);
			}
			channel2 = null;
			channel1 = null;
		}
	}

	/// <summary>
	/// Runs when a receive finishes. Every exit sets audio_stream_are_rx, so the waiting loop is
	/// released even after a failed receive.
	/// </summary>
	private void RcvAudioStreamThreadCallback(IAsyncResult ar)
	{
		byte[] received = null;
		try
		{
			received = ((UdpClient)ar.AsyncState).EndReceive(ar, ref asep);
		}
		catch (Exception)
		{
			audio_stream_are_rx.Set();
			return;
		}
		if (received == null)
		{
			audio_stream_are_rx.Set();
			return;
		}
		checked
		{
			// The packet is copied into a new array and tagged with the receiver selected when it
			// arrived. Its length is added to the per-second byte counter.
			audio_stream_bytes_per_sec_tmp += received.Length;
			audio_stream_packets_rxed++;
			new_audio_stream_data = new byte[received.Length];
			Array.Copy(received, new_audio_stream_data, received.Length);
			new_audio_stream_data_rx_num = ReceiverIndex;
			audio_stream_are_rx.Set();
		}
	}

	/// <summary>
	/// Binds to ServerAudioPort on any local address. If binding fails, the subscriber stays null
	/// and the loop only sleeps, counts and watches for a port change.
	/// </summary>
	private void AudioStreamUpdateProcess()
	{
		try
		{
			audio_stream_subscriber_current_port = ServerAudioPort;
			audio_stream_subscriber = new UdpClient(audio_stream_subscriber_current_port);
		}
		catch (Exception ex)
		{
			Console.WriteLine("Audio stream thread: " + ex.Message);
		}
		audio_stream_are_rx = new AutoResetEvent(initialState: false);
		if (!audio_stream_stopwatch.IsRunning)
		{
			audio_stream_stopwatch.Start();
		}
		while (audio_stream_thread_go)
		{
			// Roughly once a second, the byte count collected so far is published as
			// audio_stream_bytes_per_sec and the counter restarts.
			if (audio_stream_stopwatch != null && audio_stream_stopwatch.ElapsedMilliseconds >= 1000)
			{
				audio_stream_stopwatch.Reset();
				audio_stream_stopwatch.Start();
				audio_stream_bytes_per_sec = audio_stream_bytes_per_sec_tmp;
				audio_stream_bytes_per_sec_tmp = 0;
			}
			// A change to _ServerAudioPort closes the old socket and binds a new one on the next
			// pass.
			if (audio_stream_subscriber_current_port != _ServerAudioPort)
			{
				try
				{
					audio_stream_subscriber_current_port = ServerAudioPort;
					if (audio_stream_subscriber != null) audio_stream_subscriber.Close();
					audio_stream_subscriber = null;
					audio_stream_subscriber = new UdpClient(audio_stream_subscriber_current_port);
				}
				catch (Exception ex2)
				{
					Console.WriteLine("Audio stream thread: " + ex2.Message);
				}
			}
			// Polling Available means a receive is started only when data is waiting, so the loop
			// never blocks on an idle socket.
			if (audio_stream_subscriber != null && audio_stream_subscriber.Available > 0)
			{
				try
				{
					audio_stream_are_rx.Reset();
					audio_stream_subscriber.BeginReceive(RcvAudioStreamThreadCallback, audio_stream_subscriber);
				}
				catch (Exception)
				{
					// A failure to start a receive ends the thread entirely.
					return;
				}
				// Decoding happens only if the callback signals within 10 ms and the program is
				// running and not loading. Otherwise the packet is counted but not decoded in this
				// pass.
				if (audio_stream_are_rx.WaitOne(10, exitContext: false) && !Loading && RunMode)
				{
					AudioStreamProcess();
				}
				Thread.Sleep(0);
			}
			else
			{
				Thread.Sleep(1);
			}
		}
	}

	/// <summary>
	/// Disposes any earlier timer and creates a stopped one ticking every 50 ms.
	/// </summary>
	private void InitSingleDoubleClickTimer()
	{
		DeinitSingleDoubleClickTimer();
		SingleDoubleClickTimerMS = 0;
		SingleDoubleClickTimer = new System.Windows.Forms.Timer();
		SingleDoubleClickTimer.Interval = 50;
		SingleDoubleClickTimer.Tick += SingleDoubleClickTimerTick;
		SingleDoubleClickTimer.Stop();
		SingleDoubleClickTimerMS = 0;
	}

	private void DeinitSingleDoubleClickTimer()
	{
		if (SingleDoubleClickTimer != null)
		{
			SingleDoubleClickTimer.Stop();
			SingleDoubleClickTimer.Dispose();
			SingleDoubleClickTimer = null;
		}
	}

	private void SingleDoubleClickTimerTick(object? sender, EventArgs e)
	{
		// Each tick adds the interval. Once half the system double-click time passes without the
		// timer being stopped, the pending click counts as a single click. Example: with a 500 ms
		// double-click time, the fifth tick reaches 250 ms and fires.
		SingleDoubleClickTimerMS = checked(SingleDoubleClickTimerMS + SingleDoubleClickTimer.Interval);
		if (SingleDoubleClickTimerMS >= SystemInformation.DoubleClickTime / 2)
		{
			// The control is read before StopSingleDoubleClickTimer, because that call clears
			// clicked_control.
			Control? control = clicked_control;
			StopSingleDoubleClickTimer();
			if (control != null)
			{
				if (control == NB1CheckBox)
				{
					NB1Mode = !NB1Mode;
				}
				else if (control == NB2CheckBox)
				{
					NB2Mode = !NB2Mode;
				}
				else if (control == NRCheckBox)
				{
					NRMode = !NRMode;
				}
				else if (control == ANFCheckBox)
				{
					ANFMode = !ANFMode;
				}
				else if (control == MemoriesListBox)
				{
					// With no memories, no selection, or the editor already open, the editor is
					// hidden and the edited memory index reset to -1.
					if (Memory == null || MemoriesListBox.SelectedIndex < 0 || MemoryEditTextBox.Visible)
					{
						MemoryEditTextBox.Visible = false;
						MemoriesListBoxCurrentSelectedIndexMemIdx = -1;
					}
					else
					{
						MemoryEditTextBox.Font = MemoriesListBox.Font;
						// Places the editor over the selected row: the list top, plus half the
						// border thickness, plus ItemHeight times SelectedIndex. Example: a 4 px
						// border difference, ItemHeight 15 and index 3 give Top + 2 + 45.
						MemoryEditTextBox.Top = checked(MemoriesListBox.Top + (MemoriesListBox.Height - MemoriesListBox.ClientSize.Height) / 2 + MemoriesListBox.ItemHeight * MemoriesListBox.SelectedIndex);
						MemoryEditTextBox.Left = checked(MemoriesListBox.Left + (MemoriesListBox.Width - MemoriesListBox.ClientSize.Width) / 2);
						MemoryEditTextBox.Height = MemoriesListBox.ItemHeight;
						MemoryEditTextBox.Width = MemoriesListBox.ClientSize.Width;
						MemoryEditTextBox.BringToFront();
						MemoryEditTextBox.Visible = true;
						MemoryEditTextBox.Focus();
					}
				}
			}
		}
	}

	/// <summary>
	/// A null control cancels any pending click. Otherwise the count restarts for the new control.
	/// </summary>
	private void StartSingleDoubleClickTimer(Control? control)
	{
		if (control == null)
		{
			StopSingleDoubleClickTimer();
			return;
		}
		clicked_control = control;
		SingleDoubleClickTimerMS = 0;
		SingleDoubleClickTimer.Start();
	}

	private void StopSingleDoubleClickTimer()
	{
		clicked_control = null;
		SingleDoubleClickTimer.Stop();
		SingleDoubleClickTimerMS = 0;
	}
}
