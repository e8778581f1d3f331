namespace DiemChapNhanThe.Entities
{
	/// <summary>
	/// A row of the SubMatHang table.
	/// </summary>
	public class SubMatHang : EntityBase
	{
		#region Fields

		private int id;
		private int idLoaiMatHang;
		private string tenSubMatHang;
		private bool trangThai;
		private LoaiMatHang idLoaiMatHangSource;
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
		/// Gets or sets the IdLoaiMatHang column.
		/// </summary>
		public int IdLoaiMatHang
		{
			get { return idLoaiMatHang; }
			set { SetColumn(ref idLoaiMatHang, value); }
		}

		/// <summary>
		/// Gets or sets the TenSubMatHang column.
		/// </summary>
		public string TenSubMatHang
		{
			get { return tenSubMatHang; }
			set { SetColumn(ref tenSubMatHang, value); }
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
		/// Gets or sets the <see cref="LoaiMatHang"/> that IdLoaiMatHang points to, once loaded or to be saved with this row.
		/// </summary>
		public LoaiMatHang IdLoaiMatHangSource
		{
			get { return idLoaiMatHangSource; }
			set { idLoaiMatHangSource = value; }
		}

		/// <summary>
		/// Gets or sets the <see cref="MatHang"/> rows whose IdSubMatHang points to this row.
		/// </summary>
		public TList<MatHang> MatHangCollection
		{
			get { return matHangCollection; }
			set { matHangCollection = value; }
		}

		#endregion
	}
}
