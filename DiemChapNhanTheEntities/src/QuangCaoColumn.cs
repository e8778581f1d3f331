namespace DiemChapNhanThe.Entities
{
	/// <summary>
	/// The columns of the QuangCao table, numbered from 1 in the order a row is read.
	/// </summary>
	public enum QuangCaoColumn
	{
		/// <summary>Id</summary>
		Id = 1,
		/// <summary>IdLoaiQuangCao</summary>
		IdLoaiQuangCao = 2,
		/// <summary>TenQuangCao</summary>
		TenQuangCao = 3,
		/// <summary>AnhDaiDien</summary>
		AnhDaiDien = 4,
		/// <summary>ChuThich</summary>
		ChuThich = 5,
		/// <summary>DuongDan</summary>
		DuongDan = 6,
		/// <summary>NgayCapNhat</summary>
		NgayCapNhat = 7,
		/// <summary>TrangThai</summary>
		TrangThai = 8
	}
}
