using System;
using System.Collections;
using System.Collections.Generic;
using DiemChapNhanThe.Entities;
using DiemChapNhanThe.Data.Bases;

namespace DiemChapNhanThe.Data
{
	/// <summary>
	/// One deep load or deep save: the child types it includes or excludes, the relations it has
	/// done, and the event it raises before each relation.
	/// </summary>
	public class DeepSession
	{
		private readonly Type[] childTypes;
		private readonly Dictionary<object, List<string>> done = new Dictionary<object, List<string>>(ReferenceEqualityComparer.Instance);
		private bool skipChildren;
		private bool cancelled;

		/// <summary>
		/// Initializes a new session with no child types.
		/// </summary>
		public DeepSession() : this(null)
		{
		}

		/// <summary>
		/// Initializes a new session with the child types that the deep load or save type includes or excludes.
		/// </summary>
		/// <param name="childTypes">The relation types: <c>typeof(X)</c> for a parent, <c>typeof(TList&lt;X&gt;)</c> for a child collection.</param>
		public DeepSession(Type[] childTypes)
		{
			this.childTypes = childTypes ?? new Type[0];
		}

		/// <summary>
		/// Raised before each relation; a handler's Skip leaves that relation out and Cancel ends the operation.
		/// </summary>
		public event EventHandler<DeepSessionEventArgs> DeepOperation;

		/// <summary>
		/// Gets or sets a value indicating whether child collections are left out.
		/// </summary>
		public bool SkipChildren
		{
			get { return skipChildren; }
			set { skipChildren = value; }
		}

		/// <summary>
		/// Decides whether the relation of the key ("Type|Property" or "List&lt;Type&gt;|Property") is
		/// followed for the object, and remembers it when it is.
		/// </summary>
		internal bool CanDeep(object entity, string key, bool include, System.Enum deepTypeValue)
		{
			string typeName = key.Substring(0, key.IndexOf('|'));
			bool isList = typeName.StartsWith("List<");
			if (cancelled || (isList && skipChildren))
				return false;

			if (isList)
				typeName = typeName.Substring(5, typeName.Length - 6);
			Type type = typeof(IEntity).Assembly.GetType(typeof(IEntity).Namespace + "." + typeName, true);
			if (isList)
				type = typeof(TList<>).MakeGenericType(type);
			if ((Array.IndexOf(childTypes, type) >= 0) != include)
				return false;

			List<string> keys;
			if (!done.TryGetValue(entity, out keys))
			{
				keys = new List<string>();
				done.Add(entity, keys);
			}
			if (keys.Contains(key))
				return false;

			DeepSessionEventArgs e = new DeepSessionEventArgs(this, key, deepTypeValue, entity as IEntity, entity as IList);
			if (DeepOperation != null)
				DeepOperation(this, e);
			if (e.Cancel)
				cancelled = true;
			if (e.Cancel || e.Skip)
				return false;

			keys.Add(key);
			return true;
		}
	}
}
