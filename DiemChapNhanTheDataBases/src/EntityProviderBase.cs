using System;
using DiemChapNhanThe.Entities;

namespace DiemChapNhanThe.Data.Bases
{
	/// <summary>
	/// The base of every entity provider: the data operations a provider implements, saving by
	/// entity state, deep load and deep save of lists, and the data request events.
	/// </summary>
	/// <typeparam name="TEntity">The entity type.</typeparam>
	/// <typeparam name="TKey">The primary key type of the entity.</typeparam>
	public abstract class EntityProviderBase<TEntity, TKey> where TEntity : IEntity
	{
		#region Events

		/// <summary>
		/// Raised before a command runs.
		/// </summary>
		public event EventHandler<CommandEventArgs> DataRequesting;

		/// <summary>
		/// Raised after a command has run.
		/// </summary>
		public event EventHandler<CommandEventArgs> DataRequested;

		/// <summary>
		/// Raises <see cref="DataRequesting"/>.
		/// </summary>
		protected void OnDataRequesting(CommandEventArgs e)
		{
			if (DataRequesting != null)
				DataRequesting(this, e);
		}

		/// <summary>
		/// Raises <see cref="DataRequested"/>.
		/// </summary>
		protected void OnDataRequested(CommandEventArgs e)
		{
			if (DataRequested != null)
				DataRequested(this, e);
		}

		#endregion

		#region Data operations

		/// <summary>
		/// Deletes the row of the key.
		/// </summary>
		public abstract bool Delete(TransactionManager transactionManager, TKey key);

		/// <summary>
		/// Gets the row of the key.
		/// </summary>
		public abstract TEntity Get(TransactionManager transactionManager, TKey key, int start, int pageLength);

		/// <summary>
		/// Finds the rows that match a where clause of column = value pairs joined by AND or OR.
		/// </summary>
		public abstract TList<TEntity> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count);

		/// <summary>
		/// Finds the rows that match the parameters, in the given order, skipping start rows and taking at most pageLength.
		/// </summary>
		public abstract TList<TEntity> Find(TransactionManager transactionManager, IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count);

		/// <summary>
		/// Gets all the rows.
		/// </summary>
		public abstract TList<TEntity> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count);

		/// <summary>
		/// Gets one page of the rows that match the where clause, in the given order.
		/// </summary>
		public abstract TList<TEntity> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count);

		/// <summary>
		/// Inserts the entity and gives it its new key.
		/// </summary>
		public abstract bool Insert(TransactionManager transactionManager, TEntity entity);

		/// <summary>
		/// Updates the row of the entity.
		/// </summary>
		public abstract bool Update(TransactionManager transactionManager, TEntity entity);

		/// <summary>
		/// Inserts the added entities of the list in one bulk copy.
		/// </summary>
		public abstract void BulkInsert(TransactionManager transactionManager, TList<TEntity> entities);

		/// <summary>
		/// Saves the entity by its state: an added one is inserted, a changed one updated, a deleted one deleted.
		/// </summary>
		public TEntity Save(TransactionManager transactionManager, TEntity entity)
		{
			switch (entity.EntityState)
			{
				case EntityState.Added:
					Insert(transactionManager, entity);
					break;
				case EntityState.Changed:
					Update(transactionManager, entity);
					break;
				case EntityState.Deleted:
					Delete(transactionManager, (TKey)Activator.CreateInstance(typeof(TKey), entity));
					break;
			}
			return entity;
		}

		#endregion

		#region Deep load and deep save

		/// <summary>
		/// Deep loads the relations of the entity.
		/// </summary>
		public abstract void DeepLoad(TransactionManager transactionManager, TEntity entity, bool deep, DeepLoadType deepLoadType, Type[] childTypes, DeepSession innerList);

		/// <summary>
		/// Deep loads the entity in a new session with the child types to include or exclude.
		/// </summary>
		public void DeepLoad(TransactionManager transactionManager, TEntity entity, bool deep, DeepLoadType deepLoadType, params Type[] childTypes)
		{
			DeepLoad(transactionManager, entity, deep, deepLoadType, childTypes, new DeepSession(childTypes));
		}

		/// <summary>
		/// Deep loads every entity of the list.
		/// </summary>
		public void DeepLoad(TransactionManager transactionManager, TList<TEntity> entities, bool deep, DeepLoadType deepLoadType, Type[] childTypes, DeepSession innerList)
		{
			foreach (TEntity entity in entities)
				DeepLoad(transactionManager, entity, deep, deepLoadType, childTypes, innerList);
		}

		/// <summary>
		/// Saves the entity and its relations.
		/// </summary>
		public abstract bool DeepSave(TransactionManager transactionManager, TEntity entity, DeepSaveType deepSaveType, Type[] childTypes, DeepSession innerList);

		/// <summary>
		/// Deep saves the entity in a new session with the child types to include or exclude.
		/// </summary>
		public bool DeepSave(TransactionManager transactionManager, TEntity entity, DeepSaveType deepSaveType, params Type[] childTypes)
		{
			return DeepSave(transactionManager, entity, deepSaveType, childTypes, new DeepSession(childTypes));
		}

		/// <summary>
		/// Deep saves every entity of the list and the entities removed from it, then empties its deleted items.
		/// </summary>
		public bool DeepSave(TransactionManager transactionManager, TList<TEntity> entities, DeepSaveType deepSaveType, Type[] childTypes, DeepSession innerList)
		{
			foreach (TEntity entity in entities)
				DeepSave(transactionManager, entity, deepSaveType, childTypes, innerList);
			foreach (TEntity entity in entities.DeletedItems)
				DeepSave(transactionManager, entity, deepSaveType, childTypes, innerList);
			entities.DeletedItems.Clear();
			return true;
		}

		/// <summary>
		/// Decides whether a deep load follows the relation of the key ("Type|Property" or "List&lt;Type&gt;|Property").
		/// </summary>
		protected bool CanDeepLoad(TEntity entity, string key, DeepLoadType deepLoadType, DeepSession innerList)
		{
			return innerList.CanDeep(entity, key, deepLoadType == DeepLoadType.IncludeChildren, deepLoadType);
		}

		/// <summary>
		/// Decides whether a deep save follows the relation of the key for the entity or child list.
		/// </summary>
		protected bool CanDeepSave(object o, string key, DeepSaveType deepSaveType, DeepSession innerList)
		{
			return innerList.CanDeep(o, key, deepSaveType == DeepSaveType.IncludeChildren, deepSaveType);
		}

		#endregion
	}
}
