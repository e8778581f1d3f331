using System;

using DiemChapNhanThe.Entities;

namespace DiemChapNhanThe.Data.Bases
{
	/// <summary>
	/// This attribute declares child Entity type.
	/// </summary>
	[Serializable]
	[CLSCompliant(true)]
	public class ChildEntityTypeAttribute : Attribute
	{
		/// <summary>
		/// Readonly, so it is fixed once the attribute is built.
		/// </summary>
		private readonly Type entityType;

		/// <summary>
		/// Initializes a new instance of this Attribute class.
		/// </summary>
		/// <param name="entityType">Entity TypeOf of the child Entity.</param>
		public ChildEntityTypeAttribute(Type entityType)
		{
			this.entityType = entityType;
		}

		/// <summary>
		/// Gets the list of entity type associated with the <c>DeepLoadType</c>.
		/// </summary>
		/// <value>A <see cref="System.Type"/> Class Name.</value>
		public Type EntityType
		{
			get {return entityType;}
		}

		/// <summary>
		/// Gets the child entity type.
		/// </summary>
		public static Type GetType(System.Enum e)
		{
			// Returns null when the enum value carries no ChildEntityTypeAttribute, and callers
			// must handle that case.
			ChildEntityTypeAttribute attribute = EntityHelper.GetAttribute<ChildEntityTypeAttribute>(e);
			Type t = null;
			if (attribute != null)
			{
				t = attribute.EntityType;
			}
			return t;
		}
	}
}
