namespace DiemChapNhanThe.Entities
{
	/// <summary>
	/// The state of an entity against the row it stands for.
	/// </summary>
	public enum EntityState
	{
		/// <summary>The entity holds the values of its row.</summary>
		Unchanged,
		/// <summary>The entity is new and has no row yet.</summary>
		Added,
		/// <summary>A value has changed since the row was read or saved.</summary>
		Changed,
		/// <summary>The row is to be deleted.</summary>
		Deleted
	}
}
