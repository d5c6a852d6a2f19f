namespace SharpDSP2._1
{
	//  Oscillator
	//  The receiver NCO. The receiver holds a field of this type but never builds or runs it.

	public class Oscillator
	{
	}
}
