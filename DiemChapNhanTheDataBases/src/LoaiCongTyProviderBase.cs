namespace DiemChapNhanThe.Data.Bases
{
	///<summary>
	/// This class is the base class for any LoaiCongTy provider implementation.
	///</summary>
	public abstract class LoaiCongTyProviderBase : LoaiCongTyProviderBaseCore
	{
	}
}
