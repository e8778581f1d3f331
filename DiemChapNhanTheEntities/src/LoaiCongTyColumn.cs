namespace DiemChapNhanThe.Entities
{
	/// <summary>
	/// The columns of the LoaiCongTy table, numbered from 1 in the order a row is read.
	/// </summary>
	public enum LoaiCongTyColumn
	{
		/// <summary>Id</summary>
		Id = 1,
		/// <summary>TenLoaiCongTy</summary>
		TenLoaiCongTy = 2,
		/// <summary>TrangThai</summary>
		TrangThai = 3
	}
}
