namespace DiemChapNhanThe.Data.Bases
{
	///<summary>
	/// This class is the base class for any DiaPhuong provider implementation.
	///</summary>
	public abstract class DiaPhuongProviderBase : DiaPhuongProviderBaseCore
	{
	}
}
