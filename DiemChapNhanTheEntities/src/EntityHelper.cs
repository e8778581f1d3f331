using System;

namespace DiemChapNhanThe.Entities
{
	/// <summary>
	/// Helpers for entity metadata.
	/// </summary>
	public static class EntityHelper
	{
		/// <summary>
		/// Gets the attribute of type <typeparamref name="T"/> set on an enum value, or null.
		/// </summary>
		public static T GetAttribute<T>(System.Enum e) where T : Attribute
		{
			System.Reflection.FieldInfo field = e.GetType().GetField(e.ToString());
			if (field == null)
				return null;
			return (T)Attribute.GetCustomAttribute(field, typeof(T));
		}
	}
}
