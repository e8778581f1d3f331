using System;
using DiemChapNhanThe.Entities;

namespace DiemChapNhanThe.Data.Bases
{
	/// <summary>
	/// A deep save of a list of entities, queued by a deep save of their parent.
	/// </summary>
	public delegate bool DeepSaveHandle<T>(TransactionManager transactionManager, TList<T> entities, DeepSaveType deepSaveType, Type[] childTypes, DeepSession innerList) where T : IEntity;
}
