namespace DiemChapNhanThe.Entities
{
	/// <summary>
	/// A row of the LoaiHoTro table.
	/// </summary>
	public class LoaiHoTro : EntityBase
	{
		#region Fields

		private int id;
		private string tenLoaiHoTro;
		private bool trangThai;
		private TList<HoTro> hoTroCollection = new TList<HoTro>();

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
		/// Gets or sets the TenLoaiHoTro column.
		/// </summary>
		public string TenLoaiHoTro
		{
			get { return tenLoaiHoTro; }
			set { SetColumn(ref tenLoaiHoTro, value); }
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
		/// Gets or sets the <see cref="HoTro"/> rows whose IdLoaiHoTro points to this row.
		/// </summary>
		public TList<HoTro> HoTroCollection
		{
			get { return hoTroCollection; }
			set { hoTroCollection = value; }
		}

		#endregion
	}
}
