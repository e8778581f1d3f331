using System;
using System.Linq.Expressions;
using DiemChapNhanThe.Entities;
using DiemChapNhanThe.Data;

namespace DiemChapNhanThe.Data.Bases
{	
	/// <summary>
	/// Indicates a Entity Child property.
	/// </summary>
	public class ChildEntityProperty<ChildEntityTypesEnum> : IChildEntityProperty
	{
		private ChildEntityTypesEnum name;
		/// <summary>
		/// Gets or sets the service execution type.
		/// </summary>
		public ChildEntityTypesEnum Name
		{
			get {return name;}
			set {name = value;}
		}

		/// <summary>
		/// Gets the child entity type.
		/// </summary>
		public System.Enum ChildEntityType
		{
			get {
				// The type argument has no enum constraint; for a non-enum type the "as" cast
				// yields null instead of throwing.
				return (Name as System.Enum);
			}
		}
		
	}
}
