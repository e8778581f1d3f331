namespace DiemChapNhanThe.Entities
{
	/// <summary>
	/// The columns of the MatHang table, numbered from 1 in the order a row is read.
	/// </summary>
	public enum MatHangColumn
	{
		/// <summary>Id</summary>
		Id = 1,
		/// <summary>IdLoaiMatHang</summary>
		IdLoaiMatHang = 2,
		/// <summary>IdLoaiCongTy</summary>
		IdLoaiCongTy = 3,
		/// <summary>IdDiaPhuong</summary>
		IdDiaPhuong = 4,
		/// <summary>IdSubMatHang</summary>
		IdSubMatHang = 5,
		/// <summary>TieuDe</summary>
		TieuDe = 6,
		/// <summary>NgayBatDau</summary>
		NgayBatDau = 7,
		/// <summary>NgayKetThuc</summary>
		NgayKetThuc = 8,
		/// <summary>PhanTram</summary>
		PhanTram = 9,
		/// <summary>DiemNoiBat</summary>
		DiemNoiBat = 10,
		/// <summary>DieuKienSuDung</summary>
		DieuKienSuDung = 11,
		/// <summary>AnhDaiDien</summary>
		AnhDaiDien = 12,
		/// <summary>TomTat</summary>
		TomTat = 13,
		/// <summary>NoiDung</summary>
		NoiDung = 14,
		/// <summary>NgayCapNhat</summary>
		NgayCapNhat = 15,
		/// <summary>TrangThai</summary>
		TrangThai = 16
	}
}
