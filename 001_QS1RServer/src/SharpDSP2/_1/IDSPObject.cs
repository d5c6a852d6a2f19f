namespace SharpDSP2._1
{
	//  IDSPObject
	//  A stage that works in place on its DSPBufferNew.

	public interface IDSPObject
	{
		void Process();
	}
}
