namespace SharpDSP2._1
{
	//  AGCType_e
	//  The AGC modes, from off (fixed gain) to fast. r:agcmode returns these names.

	public enum AGCType_e
	{
		agcOff,
		agcLong,
		agcSlow,
		agcMedium,
		agcFast
	}
}
