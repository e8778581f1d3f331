using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DiemChapNhanThe.Entities
{
	/// <summary>
	/// A typed list of entities that keeps the entities removed from it.
	/// </summary>
	/// <typeparam name="T">The entity type.</typeparam>
	public class TList<T> : Collection<T> where T : IEntity
	{
		private readonly List<T> deletedItems = new List<T>();

		/// <summary>
		/// Gets the entities removed from the list, each marked to be deleted.
		/// </summary>
		public List<T> DeletedItems
		{
			get { return deletedItems; }
		}

		/// <summary>
		/// Removes the entity at the index, marks it deleted and keeps it in <see cref="DeletedItems"/>.
		/// </summary>
		protected override void RemoveItem(int index)
		{
			T item = this[index];
			item.MarkToDelete();
			deletedItems.Add(item);
			base.RemoveItem(index);
		}
	}
}
