using System;

namespace DiemChapNhanThe.Entities
{
	/// <summary>
	/// Creates entities by type name; the type a provider's entityFactoryType setting names.
	/// </summary>
	public class EntityFactory
	{
		/// <summary>
		/// Creates a new entity of the named type of this namespace, such as "MatHang".
		/// </summary>
		/// <param name="typeName">The simple name of the entity type.</param>
		public virtual object CreateEntity(string typeName)
		{
			Type type = typeof(EntityFactory).Assembly.GetType(typeof(EntityFactory).Namespace + "." + typeName, true);
			return Activator.CreateInstance(type);
		}
	}
}
