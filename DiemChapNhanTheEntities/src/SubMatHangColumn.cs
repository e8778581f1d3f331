namespace DiemChapNhanThe.Entities
{
	/// <summary>
	/// The columns of the SubMatHang table, numbered from 1 in the order a row is read.
	/// </summary>
	public enum SubMatHangColumn
	{
		/// <summary>Id</summary>
		Id = 1,
		/// <summary>IdLoaiMatHang</summary>
		IdLoaiMatHang = 2,
		/// <summary>TenSubMatHang</summary>
		TenSubMatHang = 3,
		/// <summary>TrangThai</summary>
		TrangThai = 4
	}
}
