namespace DiemChapNhanThe.Entities
{
	/// <summary>
	/// A row of the LoaiMatHang table.
	/// </summary>
	public class LoaiMatHang : EntityBase
	{
		#region Fields

		private int id;
		private string tenMatHang;
		private bool trangThai;
		private TList<SubMatHang> subMatHangCollection = new TList<SubMatHang>();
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
		/// Gets or sets the TenMatHang column.
		/// </summary>
		public string TenMatHang
		{
			get { return tenMatHang; }
			set { SetColumn(ref tenMatHang, value); }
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
		/// Gets or sets the <see cref="SubMatHang"/> rows whose IdLoaiMatHang points to this row.
		/// </summary>
		public TList<SubMatHang> SubMatHangCollection
		{
			get { return subMatHangCollection; }
			set { subMatHangCollection = value; }
		}

		/// <summary>
		/// Gets or sets the <see cref="MatHang"/> rows whose IdLoaiMatHang points to this row.
		/// </summary>
		public TList<MatHang> MatHangCollection
		{
			get { return matHangCollection; }
			set { matHangCollection = value; }
		}

		#endregion
	}
}
