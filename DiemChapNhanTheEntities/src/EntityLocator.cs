using System;

namespace DiemChapNhanThe.Entities
{
	/// <summary>
	/// Builds the keys under which entities are tracked.
	/// </summary>
	public static class EntityLocator
	{
		/// <summary>
		/// Builds the key of an entity from its type and primary key values, such as "MatHang|42".
		/// </summary>
		/// <param name="type">The entity type.</param>
		/// <param name="pkItems">The primary key values, in key order.</param>
		public static string ConstructKeyFromPkItems(Type type, params object[] pkItems)
		{
			return type.Name + "|" + string.Join("|", pkItems);
		}
	}
}
