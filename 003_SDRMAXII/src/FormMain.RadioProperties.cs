using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace SDRMAXII
{
	public partial class FormMain : Form
	{
		/// <summary>
		/// Pushes the flag to the device when connected and copies it into the current receiver
		/// slot unless a receiver switch is in progress. The event is raised in every case,
		/// including while disconnected.
		/// </summary>
		public bool BinauralMode
		{
			get
			{
				return _BinauralMode;
			}
			set
			{
				_BinauralMode = value;
				if (Connected)
				{
					SendBIN(_BinauralMode);
				}
				if (!ChangingReceiver && Receiver != null)
				{
					Receiver[ReceiverIndex].binaural_mode = _BinauralMode;
				}
				if (binauralModeChanged != null)
				{
					binauralModeChanged(null, new BinauralModeEvent(_BinauralMode));
				}
			}
		}

		/// <summary>
		/// The add and remove accessors are marked Synchronized, and on a static member that locks
		/// on the type. Concurrent subscriptions therefore cannot lose a handler when the delegate
		/// is combined. The same pattern is repeated for every event in this file.
		/// </summary>
		public static event MuteEventHandler _MuteEvent
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				muteChanged += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				muteChanged -= value;
			}
		}

		/// <summary>
		/// Mute is kept only on the form and never copied into a receiver slot. Its event fires
		/// whether or not a device is connected.
		/// </summary>
		public bool Mute
		{
			get
			{
				return _Mute;
			}
			set
			{
				_Mute = value;
				if (Connected)
				{
					// Unmuting is done by re-sending the current left main volume, not by sending
					// a mute-off command. Only muting uses SendMute.
					if (!_Mute)
					{
						SendMainVolume(MainVolumeLeft, false);
					}
					else
					{
						SendMute(_Mute, false);
					}
				}
				if (muteChanged != null)
				{
					muteChanged(null, new MuteEvent(_Mute));
				}
			}
		}

		public int Filter_Hi_AM
		{
			get
			{
				return _Filter_Hi_AM;
			}
			set
			{
				_Filter_Hi_AM = value;
			}
		}

		public int Filter_Lo_AM
		{
			get
			{
				return _Filter_Lo_AM;
			}
			set
			{
				_Filter_Lo_AM = value;
			}
		}

		public int Filter_Hi_SAM
		{
			get
			{
				return _Filter_Hi_SAM;
			}
			set
			{
				_Filter_Hi_SAM = value;
			}
		}

		public int Filter_Lo_SAM
		{
			get
			{
				return _Filter_Lo_SAM;
			}
			set
			{
				_Filter_Lo_SAM = value;
			}
		}

		public int Filter_Hi_FMN
		{
			get
			{
				return _Filter_Hi_FMN;
			}
			set
			{
				_Filter_Hi_FMN = value;
			}
		}

		public int Filter_Lo_FMN
		{
			get
			{
				return _Filter_Lo_FMN;
			}
			set
			{
				_Filter_Lo_FMN = value;
			}
		}

		public int Filter_Hi_DSB
		{
			get
			{
				return _Filter_Hi_DSB;
			}
			set
			{
				_Filter_Hi_DSB = value;
			}
		}

		public int Filter_Lo_DSB
		{
			get
			{
				return _Filter_Lo_DSB;
			}
			set
			{
				_Filter_Lo_DSB = value;
			}
		}

		public int Filter_Hi_USB
		{
			get
			{
				return _Filter_Hi_USB;
			}
			set
			{
				_Filter_Hi_USB = value;
			}
		}

		public int Filter_Lo_USB
		{
			get
			{
				return _Filter_Lo_USB;
			}
			set
			{
				_Filter_Lo_USB = value;
			}
		}

		public int Filter_Hi_LSB
		{
			get
			{
				return _Filter_Hi_LSB;
			}
			set
			{
				_Filter_Hi_LSB = value;
			}
		}

		public int Filter_Lo_LSB
		{
			get
			{
				return _Filter_Lo_LSB;
			}
			set
			{
				_Filter_Lo_LSB = value;
			}
		}

		public int Filter_Hi_CW
		{
			get
			{
				return _Filter_Hi_CW;
			}
			set
			{
				_Filter_Hi_CW = value;
			}
		}

		public int Filter_Lo_CW
		{
			get
			{
				return _Filter_Lo_CW;
			}
			set
			{
				_Filter_Lo_CW = value;
			}
		}

		public int Filter_Hi_DIGU
		{
			get
			{
				return _Filter_Hi_DIGU;
			}
			set
			{
				_Filter_Hi_DIGU = value;
			}
		}

		public int Filter_Lo_DIGU
		{
			get
			{
				return _Filter_Lo_DIGU;
			}
			set
			{
				_Filter_Lo_DIGU = value;
			}
		}

		public int Filter_Hi_DIGL
		{
			get
			{
				return _Filter_Hi_DIGL;
			}
			set
			{
				_Filter_Hi_DIGL = value;
			}
		}

		public int Filter_Lo_DIGL
		{
			get
			{
				return _Filter_Lo_DIGL;
			}
			set
			{
				_Filter_Lo_DIGL = value;
			}
		}

		public int Filter_Hi_DRM
		{
			get
			{
				return _Filter_Hi_DRM;
			}
			set
			{
				_Filter_Hi_DRM = value;
			}
		}

		public int Filter_Lo_DRM
		{
			get
			{
				return _Filter_Lo_DRM;
			}
			set
			{
				_Filter_Lo_DRM = value;
			}
		}

		public int Filter_Hi_DRM12K
		{
			get
			{
				return _Filter_Hi_DRM12K;
			}
			set
			{
				_Filter_Hi_DRM12K = value;
			}
		}

		public int Filter_Lo_DRM12K
		{
			get
			{
				return _Filter_Lo_DRM12K;
			}
			set
			{
				_Filter_Lo_DRM12K = value;
			}
		}

		public int Filter_Hi_SPEC
		{
			get
			{
				return _Filter_Hi_SPEC;
			}
			set
			{
				_Filter_Hi_SPEC = value;
			}
		}

		public int Filter_Lo_SPEC
		{
			get
			{
				return _Filter_Lo_SPEC;
			}
			set
			{
				_Filter_Lo_SPEC = value;
			}
		}

		public static event FilterEventHandler Filter_Event
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				filterChanged += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				filterChanged -= value;
			}
		}

		/// <summary>
		/// The setter clamps the upper filter edge by sideband, stores it, remembers it per mode,
		/// sends it with the mode's offset, then raises the filter event carrying both edges.
		/// </summary>
		public int MainRxFilterHigh
		{
			get
			{
				return _MainRxFilterHigh;
			}
			set
			{
				// The sideband is -1 for LSB and DIGL, +1 for USB and DIGU, and 0 for every other
				// mode, including AM, CW and DRM12K.
				int sideband = 0;
				if (_ModulationMode == ModulationMode.LSB || _ModulationMode == ModulationMode.DIGL)
				{
					sideband = -1;
				}
				if (_ModulationMode == ModulationMode.USB || _ModulationMode == ModulationMode.DIGU)
				{
					sideband = 1;
				}
				// Inside this checked block an int addition that overflows, such as a huge edge
				// plus 12000, throws OverflowException instead of wrapping.
				checked
				{
					// In lower-sideband modes the high edge may not rise above the carrier. In all
					// other modes it may not fall below it. For example, in USB a value of -200
					// becomes 0, and in LSB a value of 300 becomes 0.
					if (sideband < 0 && value > 0)
					{
						value = 0;
					}
					if (sideband == 0 && value < 0)
					{
						value = 0;
					}
					if (sideband > 0 && value < 0)
					{
						value = 0;
					}
					_MainRxFilterHigh = value;
					// During a receiver switch the value is applied and sent, but it is not
					// written back into the receiver slot or the per-mode memory.
					if (!ChangingReceiver)
					{
						if (Receiver != null)
						{
							Receiver[ReceiverIndex].filter_hi = value;
						}
						// Loading skips the per-mode save, so values applied from stored settings
						// do not overwrite the remembered widths.
						if (!Loading)
						{
							switch (_ModulationMode)
							{
								case ModulationMode.AM:
									Filter_Hi_AM = value;
									break;
								case ModulationMode.SAM:
									Filter_Hi_SAM = value;
									break;
								case ModulationMode.FMN:
									Filter_Hi_FMN = value;
									break;
								case ModulationMode.DSB:
									Filter_Hi_DSB = value;
									break;
								case ModulationMode.USB:
									Filter_Hi_USB = value;
									break;
								case ModulationMode.LSB:
									Filter_Hi_LSB = value;
									break;
								case ModulationMode.CWL:
								case ModulationMode.CWU:
									Filter_Hi_CW = value;
									break;
								case ModulationMode.DIGU:
									Filter_Hi_DIGU = value;
									break;
								case ModulationMode.DIGL:
									Filter_Hi_DIGL = value;
									break;
								case ModulationMode.DRM:
									Filter_Hi_DRM = value;
									break;
								case ModulationMode.DRM12K:
									Filter_Hi_DRM12K = value;
									break;
								case ModulationMode.SPEC:
									Filter_Hi_SPEC = value;
									break;
							}
						}
					}
					// The device receives an edge shifted by the mode's offset. In DRM12K an edge
					// of 3000 is sent as 15000, and in CW with CWFreq 600 it is sent as 3600. The
					// stored value stays unshifted.
					if (Connected)
					{
						// The ChangingReceiver flag is passed to SendFilterHigh as its second
						// argument.
						bool currentlyChangingReceivers = ChangingReceiver;
						if (_ModulationMode == ModulationMode.DRM12K)
						{
							SendFilterHigh(_MainRxFilterHigh + 12000, currentlyChangingReceivers);
						}
						else if (_ModulationMode == ModulationMode.CWL || _ModulationMode == ModulationMode.CWU)
						{
							SendFilterHigh(_MainRxFilterHigh + _CWFreq, currentlyChangingReceivers);
						}
						else
						{
							SendFilterHigh(_MainRxFilterHigh, currentlyChangingReceivers);
						}
					}
					// The event carries both edges, so a listener sees the current low edge too.
					// The ModulationMode setter assigns high and then low, so this event fires
					// twice per mode change.
					if (filterChanged != null)
					{
						filterChanged(null, new FilterEvent(_MainRxFilterHigh, _MainRxFilterLow));
					}
				}
			}
		}

		/// <summary>
		/// This mirrors MainRxFilterHigh for the lower edge, with the same offsets, gating and
		/// event. Only the clamping rules differ.
		/// </summary>
		public int MainRxFilterLow
		{
			get
			{
				return _MainRxFilterLow;
			}
			set
			{
				int sideband = 0;
				if (_ModulationMode == ModulationMode.LSB || _ModulationMode == ModulationMode.DIGL)
				{
					sideband = -1;
				}
				if (_ModulationMode == ModulationMode.USB || _ModulationMode == ModulationMode.DIGU)
				{
					sideband = 1;
				}
				// In double-sided modes and in lower-sideband modes the low edge may not rise
				// above the carrier. In USB and DIGU it may not fall below it. For example, in AM
				// a low edge of 3000 becomes 0.
				if (sideband < 0 && value > 0)
				{
					value = 0;
				}
				if (sideband == 0 && value > 0)
				{
					value = 0;
				}
				if (sideband > 0 && value < 0)
				{
					value = 0;
				}
				// Here the field is stored before the checked block begins. The high setter stores
				// it inside its checked block.
				_MainRxFilterLow = value;
				checked
				{
					if (!ChangingReceiver)
					{
						if (Receiver != null)
						{
							Receiver[ReceiverIndex].filter_lo = value;
						}
						if (!Loading)
						{
							switch (_ModulationMode)
							{
								case ModulationMode.AM:
									Filter_Lo_AM = value;
									break;
								case ModulationMode.SAM:
									Filter_Lo_SAM = value;
									break;
								case ModulationMode.FMN:
									Filter_Lo_FMN = value;
									break;
								case ModulationMode.DSB:
									Filter_Lo_DSB = value;
									break;
								case ModulationMode.USB:
									Filter_Lo_USB = value;
									break;
								case ModulationMode.LSB:
									Filter_Lo_LSB = value;
									break;
								case ModulationMode.CWL:
								case ModulationMode.CWU:
									Filter_Lo_CW = value;
									break;
								case ModulationMode.DIGU:
									Filter_Lo_DIGU = value;
									break;
								case ModulationMode.DIGL:
									Filter_Lo_DIGL = value;
									break;
								case ModulationMode.DRM:
									Filter_Lo_DRM = value;
									break;
								case ModulationMode.DRM12K:
									Filter_Lo_DRM12K = value;
									break;
								case ModulationMode.SPEC:
									Filter_Lo_SPEC = value;
									break;
							}
						}
					}
					// The offsets added here are the same as for the high edge: +12000 for DRM12K
					// and +CWFreq for CWL and CWU.
					if (Connected)
					{
						bool currentlyChangingReceivers = ChangingReceiver;
						if (_ModulationMode == ModulationMode.DRM12K)
						{
							SendFilterLow(_MainRxFilterLow + 12000, currentlyChangingReceivers);
						}
						else if (_ModulationMode == ModulationMode.CWL || _ModulationMode == ModulationMode.CWU)
						{
							SendFilterLow(_MainRxFilterLow + _CWFreq, currentlyChangingReceivers);
						}
						else
						{
							SendFilterLow(_MainRxFilterLow, currentlyChangingReceivers);
						}
					}
					if (filterChanged != null)
					{
						filterChanged(null, new FilterEvent(_MainRxFilterHigh, _MainRxFilterLow));
					}
				}
			}
		}

		public static event CWFreqEventHandler CWFreq_Event
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				cwFreqChanged += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				cwFreqChanged -= value;
			}
		}

		/// <summary>
		/// The CW tone offset is clamped to 300..1500, so 200 becomes 300 and 2000 becomes 1500. It
		/// is not stored per receiver, and its event fires even when the mode is not CW.
		/// </summary>
		public int CWFreq
		{
			get
			{
				return _CWFreq;
			}
			set
			{
				if (value < 300)
				{
					value = 300;
				}
				if (value > 1500)
				{
					value = 1500;
				}
				checked
				{
					_CWFreq = value;
					// Only in CW does the new offset reach the device at once. In other modes it
					// takes effect the next time a CW mode is selected.
					if (_ModulationMode == ModulationMode.CWL || _ModulationMode == ModulationMode.CWU)
					{
						if (Connected)
						{
							// Both filter edges are re-sent with the new offset. For example,
							// edges of 100 and -100 with CWFreq 700 are sent as 800 and 600.
							SendFilter(_MainRxFilterHigh + _CWFreq, _MainRxFilterLow + _CWFreq, false);
							// _VFOLock is saved, cleared for the RxVFO re-assignment, then
							// restored. The frequency is re-sent with the new CW offset
							// subtracted, and the lock state afterward is unchanged.
							bool vFOLock = _VFOLock;
							_VFOLock = false;
							RxVFO = _RxVFO;
							_VFOLock = vFOLock;
						}
					}
					if (cwFreqChanged != null)
					{
						cwFreqChanged(null, new CWFreqEvent(_CWFreq));
					}
				}
			}
		}

		public static event ModulationModeEventHandler ModulationMode_Event
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				modulationModeChanged += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				modulationModeChanged -= value;
			}
		}

		/// <summary>
		/// This setter switches the demodulator and, unless ChangingReceiver or Loading is set,
		/// restores that mode's stored filter edges and realigns the sent frequency.
		/// </summary>
		public ModulationMode ModulationMode
		{
			get
			{
				return _ModulationMode;
			}
			set
			{
				// The previous mode is kept so the block further down can tell whether the CW or
				// DRM12K offset changed.
				ModulationMode modulationMode = _ModulationMode;
				_ModulationMode = value;
				if (Connected)
				{
					// The device has no DRM12K mode and is sent USB instead. The 12000 shifts
					// applied in RxVFO and the filter setters make up the difference.
					if (_ModulationMode == ModulationMode.DRM12K)
					{
						SendMode(ModulationMode.USB.ToString());
					}
					else
					{
						SendMode(_ModulationMode.ToString());
					}
				}
				// _ModulationMode is already the new mode before the filter setters below run.
				// Their sideband clamping, offsets and per-mode saves therefore use the new mode.
				if (!ChangingReceiver)
				{
					if (Receiver != null)
					{
						Receiver[ReceiverIndex].modulation_mode = _ModulationMode;
					}
					if (!Loading)
					{
						// Restoring goes through the filter properties rather than the fields.
						// Each edge is clamped, saved back to the same per-mode slot, sent, and
						// announced.
						switch (_ModulationMode)
						{
							case ModulationMode.AM:
								MainRxFilterHigh = Filter_Hi_AM;
								MainRxFilterLow = Filter_Lo_AM;
								break;
							case ModulationMode.SAM:
								MainRxFilterHigh = Filter_Hi_SAM;
								MainRxFilterLow = Filter_Lo_SAM;
								break;
							case ModulationMode.FMN:
								MainRxFilterHigh = Filter_Hi_FMN;
								MainRxFilterLow = Filter_Lo_FMN;
								break;
							case ModulationMode.DSB:
								MainRxFilterHigh = Filter_Hi_DSB;
								MainRxFilterLow = Filter_Lo_DSB;
								break;
							case ModulationMode.USB:
								MainRxFilterHigh = Filter_Hi_USB;
								MainRxFilterLow = Filter_Lo_USB;
								break;
							case ModulationMode.LSB:
								MainRxFilterHigh = Filter_Hi_LSB;
								MainRxFilterLow = Filter_Lo_LSB;
								break;
							case ModulationMode.CWL:
							case ModulationMode.CWU:
								MainRxFilterHigh = Filter_Hi_CW;
								MainRxFilterLow = Filter_Lo_CW;
								break;
							case ModulationMode.DIGU:
								MainRxFilterHigh = Filter_Hi_DIGU;
								MainRxFilterLow = Filter_Lo_DIGU;
								break;
							case ModulationMode.DIGL:
								MainRxFilterHigh = Filter_Hi_DIGL;
								MainRxFilterLow = Filter_Lo_DIGL;
								break;
							case ModulationMode.DRM:
								MainRxFilterHigh = Filter_Hi_DRM;
								MainRxFilterLow = Filter_Lo_DRM;
								break;
							case ModulationMode.DRM12K:
								MainRxFilterHigh = Filter_Hi_DRM12K;
								MainRxFilterLow = Filter_Lo_DRM12K;
								break;
							case ModulationMode.SPEC:
								MainRxFilterHigh = Filter_Hi_SPEC;
								MainRxFilterLow = Filter_Lo_SPEC;
								break;
						}
						// Leaving or entering CW or DRM12K means the offset subtracted from the sent
						// frequency must change. Re-assigning RxVFO re-sends it under the new
						// mode with that mode's offset. CWFreq is re-assigned with its current value;
						// outside CW that only raises its event. Under VFOLock the
						// frequency is not re-sent.
						if (_ModulationMode != modulationMode && (modulationMode == ModulationMode.CWL || modulationMode == ModulationMode.CWU || modulationMode == ModulationMode.DRM12K || _ModulationMode == ModulationMode.CWL || _ModulationMode == ModulationMode.CWU || _ModulationMode == ModulationMode.DRM12K))
						{
							CWFreq = _CWFreq;
							RxVFO = _RxVFO;
						}
					}
				}
				// The mode event fires last, after the filter events raised above, and it fires
				// even during loading or a receiver switch.
				if (modulationModeChanged != null)
				{
					modulationModeChanged(null, new ModulationModeEvent(_ModulationMode));
				}
			}
		}

		public static event SpecCenterFreqEventHandler _SpecCenterFreqEvent
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				specCenterFreqChanged += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				specCenterFreqChanged -= value;
			}
		}

		/// <summary>
		/// The spectrum centre frequency is clamped inside the display limits and sent inverted as
		/// configured. The second argument of SendFrequency is 1 here, where RxVFO passes 0.
		/// </summary>
		public double SpecCenterFreq
		{
			get
			{
				return _SpecCenterFreq;
			}
			set
			{
				// The lower bound is |rx_display_low_limit|. The upper bound is half the encode
				// clock minus |rx_display_high_limit|. The upper clamp runs second, so it wins if
				// the two bounds cross.
				if (value < Math.Abs(rx_display_low_limit))
				{
					value = Math.Abs(rx_display_low_limit);
				}
				// The negated less-than also catches NaN and a value exactly at the bound. Both
				// end up at the bound.
				if (!(value < (double)_QS1REncodeClockFrequency / 2.0 - Math.Abs(rx_display_high_limit)))
				{
					value = (double)_QS1REncodeClockFrequency / 2.0 - Math.Abs(rx_display_high_limit);
				}
				_SpecCenterFreq = value;
				if (Connected)
				{
					bool currentlyChangingReceivers = ChangingReceiver;
					// Only the sent copy d is transformed. _SpecCenterFreq keeps the untransformed
					// value.
					double d = _SpecCenterFreq;
					// Frequency inversion mirrors the value about half the clock and makes it
					// negative. Sideband inversion then flips the sign. For example, with a
					// half-clock of 50,000,000 and d of 10,000,000, inversion gives -40,000,000,
					// and adding sideband inversion gives 40,000,000.
					if (_FreqInvert)
					{
						d = (double)_QS1REncodeClockFrequency / 2.0 - Math.Abs(d);
						d = 0.0 - Math.Abs(d);
					}
					if (_SidebandInvert)
					{
						d *= -1.0;
					}
					SendFrequency(d, 1, currentlyChangingReceivers);
				}
				// As with BinauralMode, the receiver slot is left alone while a receiver switch is
				// in progress.
				if (!ChangingReceiver && Receiver != null)
				{
					Receiver[ReceiverIndex].spec_center_freq = _SpecCenterFreq;
				}
				if (specCenterFreqChanged != null)
				{
					specCenterFreqChanged(null, new SpecCenterFreqEvent(_SpecCenterFreq));
				}
			}
		}

		public static event RxVFOEventHandler _RxVFOEvent
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				rxVFOChanged += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				rxVFOChanged -= value;
			}
		}

		/// <summary>
		/// The setter tunes the receive VFO. Whenever VFOLock is set, it returns before storing,
		/// sending or raising any event.
		/// </summary>
		public double RxVFO
		{
			get
			{
				return _RxVFO;
			}
			set
			{
				if (VFOLock)
				{
					return;
				}
				// The value is clamped to 0..half the encode clock. A value at or above half the
				// clock, or NaN, becomes exactly half the clock.
				if (value < 0.0)
				{
					value = 0.0;
				}
				else if (!(value < (double)_QS1REncodeClockFrequency / 2.0))
				{
					value = (double)_QS1REncodeClockFrequency / 2.0;
				}
				_RxVFO = value;
				if (Connected)
				{
					bool currentlyChangingReceivers = ChangingReceiver;
					double d = _RxVFO;
					// This is the same inversion as SpecCenterFreq. It is applied before the mode
					// offset is subtracted, so with FreqInvert set the sent value becomes more
					// negative by that offset.
					if (_FreqInvert)
					{
						d = (double)_QS1REncodeClockFrequency / 2.0 - Math.Abs(d);
						d = 0.0 - Math.Abs(d);
					}
					if (_SidebandInvert)
					{
						d *= -1.0;
					}
					// The offset is subtracted here, where the filter setters add it. In DRM12K,
					// 6,000,000 is sent as 5,988,000. In CW with CWFreq 600, 7,000,000 is sent as
					// 6,999,400.
					if (_ModulationMode == ModulationMode.DRM12K)
					{
						SendFrequency(d - 12000.0, 0, currentlyChangingReceivers);
					}
					else if (_ModulationMode == ModulationMode.CWL || _ModulationMode == ModulationMode.CWU)
					{
						SendFrequency(d - (double)_CWFreq, 0, currentlyChangingReceivers);
					}
					else
					{
						SendFrequency(d, 0, currentlyChangingReceivers);
					}
				}
				if (!ChangingReceiver && Receiver != null)
				{
					Receiver[ReceiverIndex].rx_vfo = _RxVFO;
				}
				if (rxVFOChanged != null)
				{
					rxVFOChanged(null, new RxVFOEvent(_RxVFO));
				}
			}
		}

		public static event NoiseChangedEventHandler noise_event
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				noiseChanged += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				noiseChanged -= value;
			}
		}

		/// <summary>
		/// A single event type serves all four noise toggles, and the string tag tells listeners
		/// which toggle changed.
		/// </summary>
		public bool NB1Mode
		{
			get
			{
				return _NB1Mode;
			}
			set
			{
				_NB1Mode = value;
				if (Connected)
				{
					SendNB1(_NB1Mode);
				}
				// NB1Mode skips the receiver slot while ChangingReceiver is set.
				if (!ChangingReceiver && Receiver != null)
				{
					Receiver[ReceiverIndex].nb1_mode = _NB1Mode;
				}
				if (noiseChanged != null)
				{
					noiseChanged(null, new NoiseEvent("nb1", _NB1Mode));
				}
			}
		}

		/// <summary>
		/// Unlike NB1Mode, this value is written into the receiver slot even while ChangingReceiver
		/// is set. NRMode and ANFMode behave the same way.
		/// </summary>
		public bool NB2Mode
		{
			get
			{
				return _NB2Mode;
			}
			set
			{
				_NB2Mode = value;
				if (Connected)
				{
					SendNB2(_NB2Mode);
				}
				if (Receiver != null)
				{
					Receiver[ReceiverIndex].nb2_mode = _NB2Mode;
				}
				if (noiseChanged != null)
				{
					noiseChanged(null, new NoiseEvent("nb2", _NB2Mode));
				}
			}
		}

		public bool NRMode
		{
			get
			{
				return _NRMode;
			}
			set
			{
				_NRMode = value;
				if (Connected)
				{
					SendNR(_NRMode);
				}
				if (Receiver != null)
				{
					Receiver[ReceiverIndex].nr_mode = _NRMode;
				}
				if (noiseChanged != null)
				{
					noiseChanged(null, new NoiseEvent("nr", _NRMode));
				}
			}
		}

		public bool ANFMode
		{
			get
			{
				return _ANFMode;
			}
			set
			{
				_ANFMode = value;
				if (Connected)
				{
					SendANF(_ANFMode);
				}
				if (Receiver != null)
				{
					Receiver[ReceiverIndex].anf_mode = _ANFMode;
				}
				if (noiseChanged != null)
				{
					noiseChanged(null, new NoiseEvent("anf", _ANFMode));
				}
			}
		}

		public static event NRDelayEventHandler _NRDelayEvent
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				nrDelayChanged += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				nrDelayChanged -= value;
			}
		}

		/// <summary>
		/// The NR and ANF tuning values (delay, taps, gain, leak) are kept only on the form, never
		/// in a receiver slot. Each is clamped, sent when connected, and announced.
		/// </summary>
		public int NRDelay
		{
			get
			{
				return _NRDelay;
			}
			set
			{
				// The delay is clamped to 1..512, so 0 becomes 1 and 600 becomes 512. NRTaps,
				// ANFDelay and ANFTaps use the same range.
				if (value < 1)
				{
					value = 1;
				}
				else if (value > 512)
				{
					value = 512;
				}
				_NRDelay = value;
				if (Connected)
				{
					SendNRDelay(_NRDelay);
				}
				if (nrDelayChanged != null)
				{
					nrDelayChanged(null, new NRDelayEvent(_NRDelay));
				}
			}
		}

		public static event NRTapsEventHandler _NRTapsEvent
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				nrTapsChanged += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				nrTapsChanged -= value;
			}
		}

		public int NRTaps
		{
			get
			{
				return _NRTaps;
			}
			set
			{
				if (value < 1)
				{
					value = 1;
				}
				else if (value > 512)
				{
					value = 512;
				}
				_NRTaps = value;
				if (Connected)
				{
					SendNRTaps(_NRTaps);
				}
				if (nrTapsChanged != null)
				{
					nrTapsChanged(null, new NRTapsEvent(_NRTaps));
				}
			}
		}

		public static event NRGainEventHandler _NRGainEvent
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				nrGainChanged += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				nrGainChanged -= value;
			}
		}

		public float NRGain
		{
			get
			{
				return _NRGain;
			}
			set
			{
				// Gain is clamped to 1e-6..1, so zero or a negative value becomes 1e-6 and 1.5
				// becomes 1. NRLeak, ANFGain and ANFLeak use the same range.
				if (value < 1E-06f)
				{
					value = 1E-06f;
				}
				else if (value > 1f)
				{
					value = 1f;
				}
				_NRGain = value;
				if (Connected)
				{
					SendNRGain(_NRGain);
				}
				if (nrGainChanged != null)
				{
					nrGainChanged(null, new NRGainEvent(_NRGain));
				}
			}
		}

		public static event NRLeakEventHandler _NRLeakEvent
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				nrLeakChanged += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				nrLeakChanged -= value;
			}
		}

		public float NRLeak
		{
			get
			{
				return _NRLeak;
			}
			set
			{
				if (value < 1E-06f)
				{
					value = 1E-06f;
				}
				else if (value > 1f)
				{
					value = 1f;
				}
				_NRLeak = value;
				if (Connected)
				{
					SendNRLeak(_NRLeak);
				}
				if (nrLeakChanged != null)
				{
					nrLeakChanged(null, new NRLeakEvent(_NRLeak));
				}
			}
		}

		public static event ANFDelayEventHandler _ANFDelayEvent
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				anfDelayChanged += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				anfDelayChanged -= value;
			}
		}

		/// <summary>
		/// ANFDelay uses two separate ifs where NRDelay uses else-if. The outcome is identical
		/// because the two bounds cannot both apply.
		/// </summary>
		public int ANFDelay
		{
			get
			{
				return _ANFDelay;
			}
			set
			{
				if (value < 1)
				{
					value = 1;
				}
				if (value > 512)
				{
					value = 512;
				}
				_ANFDelay = value;
				if (Connected)
				{
					SendANFDelay(_ANFDelay);
				}
				if (anfDelayChanged != null)
				{
					anfDelayChanged(null, new ANFDelayEvent(_ANFDelay));
				}
			}
		}

		public static event ANFTapsEventHandler _ANFTapsEvent
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				anfTapsChanged += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				anfTapsChanged -= value;
			}
		}

		public int ANFTaps
		{
			get
			{
				return _ANFTaps;
			}
			set
			{
				if (value < 1)
				{
					value = 1;
				}
				if (value > 512)
				{
					value = 512;
				}
				_ANFTaps = value;
				if (Connected)
				{
					SendANFTaps(_ANFTaps);
				}
				if (anfTapsChanged != null)
				{
					anfTapsChanged(null, new ANFTapsEvent(_ANFTaps));
				}
			}
		}

		public static event ANFGainEventHandler _ANFGainEvent
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				anfGainChanged += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				anfGainChanged -= value;
			}
		}

		public float ANFGain
		{
			get
			{
				return _ANFGain;
			}
			set
			{
				if (value < 1E-06f)
				{
					value = 1E-06f;
				}
				if (value > 1f)
				{
					value = 1f;
				}
				_ANFGain = value;
				if (Connected)
				{
					SendANFGain(_ANFGain);
				}
				if (anfGainChanged != null)
				{
					anfGainChanged(null, new ANFGainEvent(_ANFGain));
				}
			}
		}

		public static event ANFLeakEventHandler _ANFLeakEvent
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				anfLeakChanged += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				anfLeakChanged -= value;
			}
		}

		public float ANFLeak
		{
			get
			{
				return _ANFLeak;
			}
			set
			{
				if (value < 1E-06f)
				{
					value = 1E-06f;
				}
				if (value > 1f)
				{
					value = 1f;
				}
				_ANFLeak = value;
				if (Connected)
				{
					SendANFLeak(_ANFLeak);
				}
				if (anfLeakChanged != null)
				{
					anfLeakChanged(null, new ANFLeakEvent(_ANFLeak));
				}
			}
		}

		public static event AGCModeEventHandler AGCMode_Event
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				agcModeChanged += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				agcModeChanged -= value;
			}
		}

		/// <summary>
		/// The AGC type is sent by its enum name and mirrored into the receiver slot unless a
		/// receiver switch is in progress.
		/// </summary>
		public AGCType AGCMode
		{
			get
			{
				return _AGCMode;
			}
			set
			{
				_AGCMode = value;
				if (Connected)
				{
					SendAGCMode(_AGCMode.ToString());
					// After each AGC mode is sent, GetAGCSettings is called immediately, but only
					// while connected.
					GetAGCSettings();
				}
				if (!ChangingReceiver && Receiver != null)
				{
					Receiver[ReceiverIndex].agc_mode = _AGCMode;
				}
				if (agcModeChanged != null)
				{
					agcModeChanged(null, new AGCModeEvent(_AGCMode));
				}
			}
		}

		public static event AGCMaxGainEventHandler AGCMaxGain_Event
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				agcMaxGainChanged += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				agcMaxGainChanged -= value;
			}
		}

		/// <summary>
		/// The maximum gain is clamped to 30..120, so 10 becomes 30. It is not stored per receiver.
		/// </summary>
		public int AGCMaxGain
		{
			get
			{
				return _AGCMaxGain;
			}
			set
			{
				if (value < 30)
				{
					value = 30;
				}
				if (value > 120)
				{
					value = 120;
				}
				_AGCMaxGain = value;
				if (Connected)
				{
					SendAGCMaxGain(_AGCMaxGain);
				}
				if (agcMaxGainChanged != null)
				{
					agcMaxGainChanged(null, new AGCMaxGainEvent(_AGCMaxGain));
				}
			}
		}

		public static event AGCFixedGainEventHandler AGCFixedGain_Event
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				agcFixedGainChanged += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				agcFixedGainChanged -= value;
			}
		}

		/// <summary>
		/// The fixed gain is clamped to 10..100, so 150 becomes 100. Like the maximum gain, it
		/// lives only on the form.
		/// </summary>
		public int AGCFixedGain
		{
			get
			{
				return _AGCFixedGain;
			}
			set
			{
				if (value < 10)
				{
					value = 10;
				}
				if (value > 100)
				{
					value = 100;
				}
				_AGCFixedGain = value;
				if (Connected)
				{
					SendAGCFixedGain(_AGCFixedGain);
				}
				if (agcFixedGainChanged != null)
				{
					agcFixedGainChanged(null, new AGCFixedGainEvent(_AGCFixedGain));
				}
			}
		}
	}
}
