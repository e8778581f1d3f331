namespace DiemChapNhanThe.Entities
{
	/// <summary>
	/// A row of the HoTro table.
	/// </summary>
	public class HoTro : EntityBase
	{
		#region Fields

		private int id;
		private int idLoaiHoTro;
		private string tenHoTro;
		private string dienThoai;
		private string yahoo;
		private string skype;
		private bool trangThai;
		private LoaiHoTro idLoaiHoTroSource;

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
		/// Gets or sets the IdLoaiHoTro column.
		/// </summary>
		public int IdLoaiHoTro
		{
			get { return idLoaiHoTro; }
			set { SetColumn(ref idLoaiHoTro, value); }
		}

		/// <summary>
		/// Gets or sets the TenHoTro column.
		/// </summary>
		public string TenHoTro
		{
			get { return tenHoTro; }
			set { SetColumn(ref tenHoTro, value); }
		}

		/// <summary>
		/// Gets or sets the DienThoai column.
		/// </summary>
		public string DienThoai
		{
			get { return dienThoai; }
			set { SetColumn(ref dienThoai, value); }
		}

		/// <summary>
		/// Gets or sets the Yahoo column (may be null).
		/// </summary>
		public string Yahoo
		{
			get { return yahoo; }
			set { SetColumn(ref yahoo, value); }
		}

		/// <summary>
		/// Gets or sets the Skype column (may be null).
		/// </summary>
		public string Skype
		{
			get { return skype; }
			set { SetColumn(ref skype, value); }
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
		/// Gets or sets the <see cref="LoaiHoTro"/> that IdLoaiHoTro points to, once loaded or to be saved with this row.
		/// </summary>
		public LoaiHoTro IdLoaiHoTroSource
		{
			get { return idLoaiHoTroSource; }
			set { idLoaiHoTroSource = value; }
		}

		#endregion
	}
}
