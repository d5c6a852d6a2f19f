namespace SharpDSP2._1
{
	//  WindowType_e
	//  The windows FilterDesigner can make.

	public enum WindowType_e
	{
		BLACKMANHARRIS_WINDOW
	}
}
