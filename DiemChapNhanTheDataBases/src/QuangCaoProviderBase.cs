namespace DiemChapNhanThe.Data.Bases
{
	///<summary>
	/// This class is the base class for any QuangCao provider implementation.
	///</summary>
	public abstract class QuangCaoProviderBase : QuangCaoProviderBaseCore
	{
	}
}
