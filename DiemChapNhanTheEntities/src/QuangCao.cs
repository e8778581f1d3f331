using System;

namespace DiemChapNhanThe.Entities
{
	/// <summary>
	/// A row of the QuangCao table.
	/// </summary>
	public class QuangCao : EntityBase
	{
		#region Fields

		private int id;
		private int idLoaiQuangCao;
		private string tenQuangCao;
		private string anhDaiDien;
		private string chuThich;
		private string duongDan;
		private DateTime ngayCapNhat;
		private bool trangThai;

		#endregion

		#region Columns

		/// <summary>
		/// Gets or sets the Id column.
		/// </summary>
		public int Id
		{
			get { return id; }
			set { SetColumn(ref id, value); }
		}

		/// <summary>
		/// Gets or sets the IdLoaiQuangCao column.
		/// </summary>
		public int IdLoaiQuangCao
		{
			get { return idLoaiQuangCao; }
			set { SetColumn(ref idLoaiQuangCao, value); }
		}

		/// <summary>
		/// Gets or sets the TenQuangCao column.
		/// </summary>
		public string TenQuangCao
		{
			get { return tenQuangCao; }
			set { SetColumn(ref tenQuangCao, value); }
		}

		/// <summary>
		/// Gets or sets the AnhDaiDien column (may be null).
		/// </summary>
		public string AnhDaiDien
		{
			get { return anhDaiDien; }
			set { SetColumn(ref anhDaiDien, value); }
		}

		/// <summary>
		/// Gets or sets the ChuThich column.
		/// </summary>
		public string ChuThich
		{
			get { return chuThich; }
			set { SetColumn(ref chuThich, value); }
		}

		/// <summary>
		/// Gets or sets the DuongDan column.
		/// </summary>
		public string DuongDan
		{
			get { return duongDan; }
			set { SetColumn(ref duongDan, value); }
		}

		/// <summary>
		/// Gets or sets the NgayCapNhat column.
		/// </summary>
		public DateTime NgayCapNhat
		{
			get { return ngayCapNhat; }
			set { SetColumn(ref ngayCapNhat, value); }
		}

		/// <summary>
		/// Gets or sets the TrangThai column.
		/// </summary>
		public bool TrangThai
		{
			get { return trangThai; }
			set { SetColumn(ref trangThai, value); }
		}

		#endregion
	}
}
