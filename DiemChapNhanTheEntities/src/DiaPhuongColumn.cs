namespace DiemChapNhanThe.Entities
{
	/// <summary>
	/// The columns of the DiaPhuong table, numbered from 1 in the order a row is read.
	/// </summary>
	public enum DiaPhuongColumn
	{
		/// <summary>Id</summary>
		Id = 1,
		/// <summary>TenDiaPhuong</summary>
		TenDiaPhuong = 2,
		/// <summary>TrangThai</summary>
		TrangThai = 3
	}
}
