namespace DiemChapNhanThe.Entities
{
	/// <summary>
	/// The primary key of a <see cref="LoaiMatHang"/> row.
	/// </summary>
	public class LoaiMatHangKey
	{
		private readonly int id;

		/// <summary>
		/// Initializes a new instance with the key of the given row.
		/// </summary>
		/// <param name="entity">The row whose key this is.</param>
		public LoaiMatHangKey(LoaiMatHang entity)
		{
			this.id = entity.Id;
		}

		/// <summary>
		/// Gets the Id column.
		/// </summary>
		public int Id
		{
			get { return id; }
		}
	}
}
