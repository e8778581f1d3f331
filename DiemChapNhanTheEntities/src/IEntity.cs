namespace DiemChapNhanThe.Entities
{
	/// <summary>
	/// The common surface of the entities: their state and how it moves.
	/// </summary>
	public interface IEntity
	{
		/// <summary>
		/// Gets the state of the entity.
		/// </summary>
		EntityState EntityState { get; }

		/// <summary>
		/// Gets a value indicating whether the entity is marked to be deleted.
		/// </summary>
		bool IsDeleted { get; }

		/// <summary>
		/// Makes the current values the accepted ones: the entity becomes Unchanged.
		/// </summary>
		void AcceptChanges();

		/// <summary>
		/// Marks the entity to be deleted by the next save.
		/// </summary>
		void MarkToDelete();
	}
}
