using System;

namespace DiemChapNhanThe.Entities
{
	/// <summary>
	/// A row of the MatHang table.
	/// </summary>
	public class MatHang : EntityBase
	{
		#region Fields

		private int id;
		private int idLoaiMatHang;
		private int idLoaiCongTy;
		private int idDiaPhuong;
		private int idSubMatHang;
		private string tieuDe;
		private DateTime ngayBatDau;
		private DateTime ngayKetThuc;
		private int? phanTram;
		private string diemNoiBat;
		private string dieuKienSuDung;
		private string anhDaiDien;
		private string tomTat;
		private string noiDung;
		private DateTime ngayCapNhat;
		private bool trangThai;
		private DiaPhuong idDiaPhuongSource;
		private LoaiCongTy idLoaiCongTySource;
		private LoaiMatHang idLoaiMatHangSource;
		private SubMatHang idSubMatHangSource;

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
		/// Gets or sets the IdLoaiCongTy column.
		/// </summary>
		public int IdLoaiCongTy
		{
			get { return idLoaiCongTy; }
			set { SetColumn(ref idLoaiCongTy, value); }
		}

		/// <summary>
		/// Gets or sets the IdDiaPhuong column.
		/// </summary>
		public int IdDiaPhuong
		{
			get { return idDiaPhuong; }
			set { SetColumn(ref idDiaPhuong, value); }
		}

		/// <summary>
		/// Gets or sets the IdSubMatHang column.
		/// </summary>
		public int IdSubMatHang
		{
			get { return idSubMatHang; }
			set { SetColumn(ref idSubMatHang, value); }
		}

		/// <summary>
		/// Gets or sets the TieuDe column.
		/// </summary>
		public string TieuDe
		{
			get { return tieuDe; }
			set { SetColumn(ref tieuDe, value); }
		}

		/// <summary>
		/// Gets or sets the NgayBatDau column.
		/// </summary>
		public DateTime NgayBatDau
		{
			get { return ngayBatDau; }
			set { SetColumn(ref ngayBatDau, value); }
		}

		/// <summary>
		/// Gets or sets the NgayKetThuc column.
		/// </summary>
		public DateTime NgayKetThuc
		{
			get { return ngayKetThuc; }
			set { SetColumn(ref ngayKetThuc, value); }
		}

		/// <summary>
		/// Gets or sets the PhanTram column (may be null).
		/// </summary>
		public int? PhanTram
		{
			get { return phanTram; }
			set { SetColumn(ref phanTram, value); }
		}

		/// <summary>
		/// Gets or sets the DiemNoiBat column (may be null).
		/// </summary>
		public string DiemNoiBat
		{
			get { return diemNoiBat; }
			set { SetColumn(ref diemNoiBat, value); }
		}

		/// <summary>
		/// Gets or sets the DieuKienSuDung column (may be null).
		/// </summary>
		public string DieuKienSuDung
		{
			get { return dieuKienSuDung; }
			set { SetColumn(ref dieuKienSuDung, value); }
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
		/// Gets or sets the TomTat column.
		/// </summary>
		public string TomTat
		{
			get { return tomTat; }
			set { SetColumn(ref tomTat, value); }
		}

		/// <summary>
		/// Gets or sets the NoiDung column.
		/// </summary>
		public string NoiDung
		{
			get { return noiDung; }
			set { SetColumn(ref noiDung, value); }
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

		#region Relations

		/// <summary>
		/// Gets or sets the <see cref="DiaPhuong"/> that IdDiaPhuong points to, once loaded or to be saved with this row.
		/// </summary>
		public DiaPhuong IdDiaPhuongSource
		{
			get { return idDiaPhuongSource; }
			set { idDiaPhuongSource = value; }
		}

		/// <summary>
		/// Gets or sets the <see cref="LoaiCongTy"/> that IdLoaiCongTy points to, once loaded or to be saved with this row.
		/// </summary>
		public LoaiCongTy IdLoaiCongTySource
		{
			get { return idLoaiCongTySource; }
			set { idLoaiCongTySource = value; }
		}

		/// <summary>
		/// Gets or sets the <see cref="LoaiMatHang"/> that IdLoaiMatHang points to, once loaded or to be saved with this row.
		/// </summary>
		public LoaiMatHang IdLoaiMatHangSource
		{
			get { return idLoaiMatHangSource; }
			set { idLoaiMatHangSource = value; }
		}

		/// <summary>
		/// Gets or sets the <see cref="SubMatHang"/> that IdSubMatHang points to, once loaded or to be saved with this row.
		/// </summary>
		public SubMatHang IdSubMatHangSource
		{
			get { return idSubMatHangSource; }
			set { idSubMatHangSource = value; }
		}

		#endregion
	}
}
