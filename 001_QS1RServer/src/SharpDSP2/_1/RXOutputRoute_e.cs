namespace SharpDSP2._1
{
	//  RXOutputRoute_e
	//  The audio channels the receiver output goes to.

	public enum RXOutputRoute_e
	{
		Both,
		Left,
		Right
	}
}
