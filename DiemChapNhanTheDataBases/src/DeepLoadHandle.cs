using System;
using DiemChapNhanThe.Entities;

namespace DiemChapNhanThe.Data.Bases
{
	/// <summary>
	/// A deep load of a list of entities, queued by a deep load of their parent.
	/// </summary>
	public delegate void DeepLoadHandle<T>(TransactionManager transactionManager, TList<T> entities, bool deep, DeepLoadType deepLoadType, Type[] childTypes, DeepSession innerList) where T : IEntity;
}
