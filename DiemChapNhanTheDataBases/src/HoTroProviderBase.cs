namespace DiemChapNhanThe.Data.Bases
{
	///<summary>
	/// This class is the base class for any HoTro provider implementation.
	///</summary>
	public abstract class HoTroProviderBase : HoTroProviderBaseCore
	{
	}
}
