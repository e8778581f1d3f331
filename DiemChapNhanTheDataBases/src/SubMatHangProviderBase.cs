namespace DiemChapNhanThe.Data.Bases
{
	///<summary>
	/// This class is the base class for any SubMatHang provider implementation.
	///</summary>
	public abstract class SubMatHangProviderBase : SubMatHangProviderBaseCore
	{
	}
}
