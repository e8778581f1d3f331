namespace DiemChapNhanThe.Entities
{
	/// <summary>
	/// A row of the DiaPhuong table.
	/// </summary>
	public class DiaPhuong : EntityBase
	{
		#region Fields

		private int id;
		private string tenDiaPhuong;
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
		/// Gets or sets the TenDiaPhuong column.
		/// </summary>
		public string TenDiaPhuong
		{
			get { return tenDiaPhuong; }
			set { SetColumn(ref tenDiaPhuong, value); }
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
		/// Gets or sets the <see cref="MatHang"/> rows whose IdDiaPhuong points to this row.
		/// </summary>
		public TList<MatHang> MatHangCollection
		{
			get { return matHangCollection; }
			set { matHangCollection = value; }
		}

		#endregion
	}
}
