namespace SharpDSP2._1
{
	//  DSPMode_e
	//  The receiver demodulation modes. The names are written into QS1RServerConfig.xml and,
	//  lowercased, are the mode strings of the client.

	public enum DSPMode_e
	{
		AM,
		SAM,
		FMN,
		DSB,
		USB,
		LSB,
		CWU,
		CWL,
		DRM
	}
}
