namespace DiemChapNhanThe.Entities
{
	/// <summary>
	/// The columns of the HoTro table, numbered from 1 in the order a row is read.
	/// </summary>
	public enum HoTroColumn
	{
		/// <summary>Id</summary>
		Id = 1,
		/// <summary>IdLoaiHoTro</summary>
		IdLoaiHoTro = 2,
		/// <summary>TenHoTro</summary>
		TenHoTro = 3,
		/// <summary>DienThoai</summary>
		DienThoai = 4,
		/// <summary>Yahoo</summary>
		Yahoo = 5,
		/// <summary>Skype</summary>
		Skype = 6,
		/// <summary>TrangThai</summary>
		TrangThai = 7
	}
}
