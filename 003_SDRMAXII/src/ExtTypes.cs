namespace SDRMAXII
{
	#region Structs
	// ------------------------------------------------------
	// Custom structs
	// ------------------------------------------------------
	public struct TFormPosSize
	{
		/// <summary>
		/// Form bounds in pixels, plus the window state to restore alongside them.
		/// </summary>
		public int Left, Top, Width, Height;
		public System.Windows.Forms.FormWindowState WindowState;
	}

	public struct TColour
	{
		public int red;
		public int grn;
		public int blu;
	}

	/// <summary>
	/// Per-receiver settings record. Frequencies are doubles in Hz, and the filter edges are
	/// offsets relative to rx_vfo.
	/// </summary>
	public struct TReceiver
	{
		public double spec_center_freq;		    // pan center freq in Hz
		public double rx_vfo;				    // freq in Hz
		public bool rx_vfo_lock;                // is vfo locked
		
		public float spec_bandwidth;		    // pan bandwidth in Hz

		public ModulationMode modulation_mode;  // USB, LSB, AM, etc.
		public AGCType agc_mode;			    // off, fast, slow

		/// <summary>
		/// Offsets can be negative, for example for lower sideband, so filter_lo may be below zero.
		/// </summary>
		public int filter_lo;				    // low filter corner (+/- Hz from VFO freq)
		public int filter_hi;				    // hi filter corner (+/- Hz from VFO freq)

		public bool nb1_mode;					// noise blanker
		public bool nb2_mode;					// noise blanker
		public bool nr_mode;					// noise reduction
		public bool anf_mode;					// auto notch
		public bool rx_eq_mode;                 // RX EQ on/off

		public int wf_lo_threshold;			    // waterfall min threshold
		public int wf_hi_threshold;			    // waterfall max threshold
		public int wf_colours;			        // number of colours used in the waterfall
		public bool wf_gamma_boost;             // waterfall uses gamma boost
		public bool wf_auto_threshold;			// are the thresholds auto set or manual

		public float wf_auto_brightness;		// %age scalar (1 - 100)
		public float wf_auto_contrast;		    // %age scalar (1 - 100)
		public float wf_auto_low_threshold;	    // %age scalar (1 - 100)
		public float wf_auto_high_threshold;	// %age scalar (1 - 100)
		public int wf_auto_low_hang_time;       // number of samples to hang (1 - 100)
		public int wf_auto_high_hang_time;      // number of samples to hang (1 - 100)

		public int spec_grid_hi;                // top dB value for Spectrum
		public int spec_grid_lo;                // bottom dB value for Spectrum
		public int spec_grid_step;              // dB step size for Spectrum

		public float zoom;			            // Full + 1, 2, 4, 8 times zoom
        public bool spectrum_smoothing;			// is spectrum smooting enabled
        public float spectrum_smoothing_value;	// amount of smoothing in the spectrum

        public int wheel_tune_index;            // tuning step index to be used for the mouse wheel
        public bool binaural_mode;              // binaural audio yes or not

        public float main_vol_left;			    // main volume control - null...1
        public float main_vol_right;			// main volume control - null...1

		/// <summary>
		/// Float, matching the sample_rate field stored in the ADPCM header.
		/// </summary>
		public float sample_rate;               // audio sample rate from the radio
        public bool adc_pga;                    // ADC programmable gain amplifier (on or off)
        public bool adc_random;                 // ADC random input mode (on or off)

		public bool peak_hold;					// is the peak hold on 
		public int center_div_pos;				// where the center divider is set at

        public bool show_band_markers;			// show the band markers or not
        public bool squelch_enabled;			// is the squelch enabled
        public float squelch_level;				// squelch level (1 - 100)
	}

	/// <summary>
	/// Time stamps of one receiver's waterfall lines, kept in step with its bitmap lines; count
	/// is the number of lines since the last time label.
	/// </summary>
	public struct TWaterfallLineDateTime
	{
		public System.DateTime[] datetime;
		public int count;
	}

	/// <summary>
	/// One receiver's averaged spectrum for the waterfall's automatic thresholds; count is the
	/// number of passes averaged so far.
	/// </summary>
	public struct TWFAutoAdjustData
	{
		public float[] data;
		public float count;
	}
	#endregion

	#region Enums

	/// <summary>
	/// Which edge or corner of the borderless main window is being dragged to resize it.
	/// </summary>
	public enum MainFormMouseMode
	{
		None,
		LeftEdge,
		RightEdge,
		BottomEdge,
		BottomLeftCorner,
		BottomRightCorner
	};

	/// <summary>
	/// Which title bar button the mouse is over, or whether the title bar is being dragged.
	/// </summary>
	public enum TitileBarMouseMode
	{
		None,
		Close,
		Maximize,
		Minimize,
		About,
		Dragging
	};
    public enum AGCType
	{
		/// <summary>
		/// agcOff is explicitly 0, so a zero-initialised TReceiver starts with AGC off.
		/// </summary>
		agcOff = 0,
		agcLong,
		agcSlow,
		agcMedium,
		agcFast
	};

    public enum DisplayLabelAlignment
    {
        /// <summary>
        /// FIRST and LAST are sentinels just outside the real values, for range checks or cycling
        /// through them.
        /// </summary>
        FIRST = -1,

        LEFT = 0,
        CENTER,
        RIGHT,
        AUTO,
        OFF,

        LAST
    };

	public enum MouseWheelMode
	{
		All,
		RxVFO,
		None
	};

	public enum MouseMode
	{
		/// <summary>
		/// None is 0, so a default MouseMode means no drag action is active.
		/// </summary>
		None = 0,
		Spectrum,
		VFO,
		VFOWithSnap,
		OtherVFO,
		Measure,
		ClickTune,
		ClickTuneWithSnap,
		Filt,
		LowFilt,
		HighFilt,
		LowFiltSym,
		HighFiltSym,
		Marker,
		/// <summary>
		/// Normal is the plain pointer with no drag action, the same as None.
		/// </summary>
		Normal = None
	};

	public enum SMeterColourMode
	{
		Yellow,
		Blue,
		Brown,
		Black,
		Green,
		Colourfull_1,
		/// <summary>
		/// Coloured names the coloured meter background, Colourfull_1, whose scale is drawn with a shadow.
		/// </summary>
		Coloured = Colourfull_1
	};

	public enum SMeterMode
	{
		dB_S,
		dB_V
	}

	public enum ModulationMode
	{
		AM,
		SAM,
		FMN,
		DSB,
		USB,
		LSB,
		CWL,
		CWU,
		DIGU,
		DIGL,
		DRM,
		DRM12K,
		SPEC, // Spectrum only
		/// <summary>
		/// none is last, so the values before it keep their numbers as long as new modes are added
		/// ahead of it.
		/// </summary>
		none
	};
	#endregion
}
