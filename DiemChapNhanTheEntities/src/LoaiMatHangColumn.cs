namespace DiemChapNhanThe.Entities
{
	/// <summary>
	/// The columns of the LoaiMatHang table, numbered from 1 in the order a row is read.
	/// </summary>
	public enum LoaiMatHangColumn
	{
		/// <summary>Id</summary>
		Id = 1,
		/// <summary>TenMatHang</summary>
		TenMatHang = 2,
		/// <summary>TrangThai</summary>
		TrangThai = 3
	}
}
