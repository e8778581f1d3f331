using System;
using System.Collections.Generic;

namespace DiemChapNhanThe.Entities
{
	/// <summary>
	/// Keeps the tracked entities by their key, so that one row gives one instance while
	/// tracking is on.
	/// </summary>
	public static class EntityManager
	{
		private static readonly Dictionary<string, object> trackedEntities = new Dictionary<string, object>();

		/// <summary>
		/// Gets the tracked entity of the key, or creates one (through the entity factory type when
		/// one is given) and, when tracking is on, tracks it.
		/// </summary>
		/// <param name="key">The key of the entity, such as "MatHang|42".</param>
		/// <param name="typeName">The simple name of the entity type.</param>
		/// <param name="entityFactoryType">A type deriving from <see cref="EntityFactory"/>, or null.</param>
		/// <param name="enableTracking">Whether the entity is tracked.</param>
		public static T LocateOrCreate<T>(string key, string typeName, Type entityFactoryType, bool enableTracking) where T : new()
		{
			lock (trackedEntities)
			{
				object entity;
				if (enableTracking && trackedEntities.TryGetValue(key, out entity))
					return (T)entity;

				if (entityFactoryType != null)
					entity = ((EntityFactory)Activator.CreateInstance(entityFactoryType)).CreateEntity(typeName);
				else
					entity = new T();

				if (enableTracking)
					trackedEntities[key] = entity;
				return (T)entity;
			}
		}

		/// <summary>
		/// Gets the tracked entity of the key, or the default when there is none or tracking is off.
		/// </summary>
		public static T LocateEntity<T>(string key, bool enableTracking)
		{
			lock (trackedEntities)
			{
				object entity;
				if (enableTracking && trackedEntities.TryGetValue(key, out entity))
					return (T)entity;
				return default(T);
			}
		}

		/// <summary>
		/// Forgets the entity of the key; returns whether one was tracked.
		/// </summary>
		public static bool StopTracking(string key)
		{
			lock (trackedEntities)
			{
				return key != null && trackedEntities.Remove(key);
			}
		}
	}
}
