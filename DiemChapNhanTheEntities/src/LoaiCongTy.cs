namespace DiemChapNhanThe.Entities
{
	/// <summary>
	/// A row of the LoaiCongTy table.
	/// </summary>
	public class LoaiCongTy : EntityBase
	{
		#region Fields

		private int id;
		private string tenLoaiCongTy;
		private bool trangThai;
		private TList<MatHang> matHangCollection = new TList<MatHang>();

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
		/// Gets or sets the TenLoaiCongTy column.
		/// </summary>
		public string TenLoaiCongTy
		{
			get { return tenLoaiCongTy; }
			set { SetColumn(ref tenLoaiCongTy, value); }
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

		#region Relations

		/// <summary>
		/// Gets or sets the <see cref="MatHang"/> rows whose IdLoaiCongTy points to this row.
		/// </summary>
		public TList<MatHang> MatHangCollection
		{
			get { return matHangCollection; }
			set { matHangCollection = value; }
		}

		#endregion
	}
}
