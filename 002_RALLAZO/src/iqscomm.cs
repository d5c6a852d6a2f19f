/*
 * Declares the radio settings and decimation values that qscomm forwards its tuning, volume and
 * filter properties to.
 */
namespace RALLAZO {
	public interface IQSComm {
		float FrequencyCH0 { get; set; }
		float FrequencyCH1 { get; set; }
		float MainVolume { get; set; }
		int FilterCH0High { get; set; }
		int FilterCH0Low { get; set; }
		float SpectrumBandwidth { get; set; }
		int DecimationCH0 { get; }
		int DecimationCH1 { get; }
	}
}
