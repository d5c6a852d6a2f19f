/*
 * Exchanges radio data between a writer and a reader through an object that derives from
 * MarshalByRefObject, so it can be used across application domains. Spectrum data, two meter
 * readings, a command and a response each pass from setter to getter: the setter stores the value
 * and signals its own event, and the getter blocks until that signal arrives. The remaining
 * properties hold no state here and forward to the object assigned through CommandProcessorObject.
 */
using System;

namespace RALLAZO {
	public class qscomm : MarshalByRefObject {
		/// <summary>
		/// Each event starts unsignaled and releases one waiting getter per Set, then resets. Two
		/// Sets before a Get leave one signal, so the reader gets only the later value.
		/// </summary>
		private System.Threading.AutoResetEvent spec_are     = new System.Threading.AutoResetEvent(false);
		private System.Threading.AutoResetEvent mi_are       = new System.Threading.AutoResetEvent(false);
		private System.Threading.AutoResetEvent ma_are       = new System.Threading.AutoResetEvent(false);
		private System.Threading.AutoResetEvent cmd_are      = new System.Threading.AutoResetEvent(false);
		private System.Threading.AutoResetEvent resp_are     = new System.Threading.AutoResetEvent(false);

		private float [] spectrum_buffer;
		private float meter_inst;
		private float meter_ave;
		private string command;
		private string response;
		private IQSComm iqscommobj;

		public qscomm() {

		}

		/// <summary>
		/// Sizes the buffer up front; the parameterless constructor leaves it null until
		/// SpectrumBuffer is set.
		/// </summary>
		public qscomm(int spec_sz) {
			spectrum_buffer = new float[spec_sz];
		}

		public IQSComm CommandProcessorObject {
			get	{
				return iqscommobj;
			}
			set	{
				iqscommobj = value;
			}
		}

		public float [] SpectrumBuffer {
			get	{
				// Waits with no timeout, so a second read with no new write blocks until the next
				// Set.
				spec_are.WaitOne();
				return spectrum_buffer;
			}
			set	{
				spectrum_buffer = value;
				spec_are.Set();
			}
		}				

		public float SMeterInstantaneous {
			get	{
				mi_are.WaitOne();
				return meter_inst;
			}
			set	{
				meter_inst = value;
				mi_are.Set();
			}
		}			

		public float SMeterAverage {
			get	{
				ma_are.WaitOne();
				return meter_ave;
			}
			set	{
				meter_ave = value;
				ma_are.Set();
			}
		}

		public string Command {
			get	{
				cmd_are.WaitOne();
				return command;
			}
			set	{
				command = value;
				cmd_are.Set();
			}
		}

		public string Response {
			get	{
				resp_are.WaitOne();
				return response;
			}
			set	{
				response = value;
				resp_are.Set();
			}
		}
		
                /// <summary>
                /// CommandProcessorObject must be assigned first, because iqscommobj is used here
                /// without a null check.
                /// </summary>
                public float FrequencyCH0 {
			get	{return iqscommobj.FrequencyCH0;}
			set	{iqscommobj.FrequencyCH0 = value;}
		}

                public float FrequencyCH1 {
			get	{return iqscommobj.FrequencyCH1;}
			set	{iqscommobj.FrequencyCH1 = value;}
		}
		
                public float MainVolume {
			get	{return iqscommobj.MainVolume;}
			set	{iqscommobj.MainVolume = value;}
		}
		
                public int FilterCH0High {
			get	{return iqscommobj.FilterCH0High;}
			set	{iqscommobj.FilterCH0High = value;}
		}

                public int FilterCH0Low {
			get	{return iqscommobj.FilterCH0Low;}
			set	{iqscommobj.FilterCH0Low = value;}
		}

                public float SpectrumBandwidth {
			get	{return iqscommobj.SpectrumBandwidth;}
			set	{iqscommobj.SpectrumBandwidth = value;}
		}
		
                public int DecimationCH0 {
			get	{return iqscommobj.DecimationCH0;}
		}
                public int DecimationCH1 {
			get	{return iqscommobj.DecimationCH1;}
		}
	}
}
