namespace DiemChapNhanThe.Entities
{
	/// <summary>
	/// The columns of the LoaiHoTro table, numbered from 1 in the order a row is read.
	/// </summary>
	public enum LoaiHoTroColumn
	{
		/// <summary>Id</summary>
		Id = 1,
		/// <summary>TenLoaiHoTro</summary>
		TenLoaiHoTro = 2,
		/// <summary>TrangThai</summary>
		TrangThai = 3
	}
}
