using System.Collections.Generic;

namespace DiemChapNhanThe.Entities
{
	/// <summary>
	/// The state keeping that every entity shares.
	/// </summary>
	/// <remarks>
	/// A new entity is Added; setting a column to a new value makes an Unchanged entity Changed,
	/// unless <see cref="SuppressEntityEvents"/> is true.
	/// </remarks>
	public abstract class EntityBase : IEntity
	{
		private EntityState entityState = EntityState.Added;
		private bool suppressEntityEvents;
		private string entityTrackingKey;

		/// <summary>
		/// Gets the state of the entity.
		/// </summary>
		public EntityState EntityState
		{
			get { return entityState; }
		}

		/// <summary>
		/// Gets a value indicating whether the entity is marked to be deleted.
		/// </summary>
		public bool IsDeleted
		{
			get { return entityState == EntityState.Deleted; }
		}

		/// <summary>
		/// Gets or sets a value indicating whether setting a column leaves the state as it is.
		/// </summary>
		public bool SuppressEntityEvents
		{
			get { return suppressEntityEvents; }
			set { suppressEntityEvents = value; }
		}

		/// <summary>
		/// Gets or sets the key under which the entity is tracked, such as "MatHang|42".
		/// </summary>
		public string EntityTrackingKey
		{
			get { return entityTrackingKey; }
			set { entityTrackingKey = value; }
		}

		/// <summary>
		/// Makes the current values the accepted ones: the entity becomes Unchanged.
		/// </summary>
		public void AcceptChanges()
		{
			entityState = EntityState.Unchanged;
		}

		/// <summary>
		/// Marks the entity to be deleted by the next save.
		/// </summary>
		public void MarkToDelete()
		{
			entityState = EntityState.Deleted;
		}

		/// <summary>
		/// Sets a column and makes an Unchanged entity Changed when the value differs.
		/// </summary>
		protected void SetColumn<T>(ref T field, T value)
		{
			if (EqualityComparer<T>.Default.Equals(field, value))
				return;
			field = value;
			if (!suppressEntityEvents && entityState == EntityState.Unchanged)
				entityState = EntityState.Changed;
		}
	}
}
