namespace DiemChapNhanThe.Entities
{
	/// <summary>
	/// The primary key of a <see cref="DiaPhuong"/> row.
	/// </summary>
	public class DiaPhuongKey
	{
		private readonly int id;

		/// <summary>
		/// Initializes a new instance with the key of the given row.
		/// </summary>
		/// <param name="entity">The row whose key this is.</param>
		public DiaPhuongKey(DiaPhuong entity)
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
