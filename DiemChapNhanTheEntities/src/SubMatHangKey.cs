namespace DiemChapNhanThe.Entities
{
	/// <summary>
	/// The primary key of a <see cref="SubMatHang"/> row.
	/// </summary>
	public class SubMatHangKey
	{
		private readonly int id;

		/// <summary>
		/// Initializes a new instance with the key of the given row.
		/// </summary>
		/// <param name="entity">The row whose key this is.</param>
		public SubMatHangKey(SubMatHang entity)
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
