using System;
using System.Collections.Generic;
using System.Data;
using DiemChapNhanThe.Entities;

namespace DiemChapNhanThe.Data.Bases
{
	///<summary>
	/// This class is the base class for any <see cref="SubMatHangProviderBase"/> implementation.
	/// It exposes methods to retrieve items from the SubMatHang table.
	///</summary>
	public abstract class SubMatHangProviderBaseCore : EntityProviderBase<DiemChapNhanThe.Entities.SubMatHang, DiemChapNhanThe.Entities.SubMatHangKey>
	{
		#region Delete Methods

		///<summary>
		///	Deletes a row from the SubMatHang table.
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="_id">. Primary Key.</param>
		///<returns>Returns true if operation is successful.</returns>
		public abstract bool Delete(TransactionManager transactionManager, int _id);

		/// <summary>
		/// 	Deletes a row from the SubMatHang table.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Delete(TransactionManager transactionManager, DiemChapNhanThe.Entities.SubMatHangKey key)
		{
			return Delete(transactionManager, key.Id);
		}

		/// <summary>
		/// 	Deletes a row from the SubMatHang table.
		/// </summary>
		/// <param name="_id">. Primary Key.</param>
		/// <returns>Returns true if operation is successful.</returns>
		public bool Delete(int _id)
		{
			return Delete(null, _id);
		}
		#endregion Delete Methods

		#region Get By Index Methods

		/// <summary>
		/// 	Gets rows from the datasource based on the primary key PK_SubMatHang index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_id"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns an instance of the DiemChapNhanThe.Entities.SubMatHang class, or null.</returns>
		public abstract DiemChapNhanThe.Entities.SubMatHang GetById(TransactionManager transactionManager, int _id, int start, int pageLength, out int count);

		/// <summary>
		/// 	Gets rows from the datasource based on the primary key PK_SubMatHang index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to retrieve.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public override DiemChapNhanThe.Entities.SubMatHang Get(TransactionManager transactionManager, DiemChapNhanThe.Entities.SubMatHangKey key, int start, int pageLength)
		{
			int count = -1;
			return GetById(transactionManager, key.Id, start, pageLength, out count);
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the primary key PK_SubMatHang index.
		/// </summary>
		/// <param name="_id"></param>
		/// <returns>Returns an instance of the DiemChapNhanThe.Entities.SubMatHang class, or null.</returns>
		public DiemChapNhanThe.Entities.SubMatHang GetById(int _id)
		{
			int count = -1;
			return GetById(null, _id, 0, int.MaxValue, out count);
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the primary key PK_SubMatHang index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_id"></param>
		/// <returns>Returns an instance of the DiemChapNhanThe.Entities.SubMatHang class, or null.</returns>
		public DiemChapNhanThe.Entities.SubMatHang GetById(TransactionManager transactionManager, int _id)
		{
			int count = -1;
			return GetById(transactionManager, _id, 0, int.MaxValue, out count);
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the index IX_SubMatHang_IdLoaiMatHang index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_idLoaiMatHang"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of DiemChapNhanThe.Entities.SubMatHang objects.</returns>
		public abstract TList<SubMatHang> GetByIdLoaiMatHang(TransactionManager transactionManager, int _idLoaiMatHang, int start, int pageLength, out int count);

		/// <summary>
		/// 	Gets rows from the datasource based on the index IX_SubMatHang_IdLoaiMatHang index.
		/// </summary>
		/// <param name="_idLoaiMatHang"></param>
		/// <returns>Returns a typed collection of DiemChapNhanThe.Entities.SubMatHang objects.</returns>
		public TList<SubMatHang> GetByIdLoaiMatHang(int _idLoaiMatHang)
		{
			int count = -1;
			return GetByIdLoaiMatHang(null, _idLoaiMatHang, 0, int.MaxValue, out count);
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the index IX_SubMatHang_IdLoaiMatHang index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_idLoaiMatHang"></param>
		/// <returns>Returns a typed collection of DiemChapNhanThe.Entities.SubMatHang objects.</returns>
		public TList<SubMatHang> GetByIdLoaiMatHang(TransactionManager transactionManager, int _idLoaiMatHang)
		{
			int count = -1;
			return GetByIdLoaiMatHang(transactionManager, _idLoaiMatHang, 0, int.MaxValue, out count);
		}

		#endregion Get By Index Methods

		#region Fill By Methods

		/// <summary>
		/// Fill a TList&lt;SubMatHang&gt; from a given datareader.
		/// </summary>
		/// <param name="reader">An <see cref="IDataReader"/> object that contains the results of a selected operation.</param>
		/// <param name="rows">A TList&lt;SubMatHang&gt; object to fill.</param>
		/// <param name="start">Start index.</param>
		/// <param name="pageLength">Page length.</param>
		public static TList<SubMatHang> Fill(IDataReader reader, TList<SubMatHang> rows, int start, int pageLength)
		{
			NetTiersProvider currentProvider = DataRepository.Provider;
			bool useEntityFactory = currentProvider.UseEntityFactory;
			bool enableEntityTracking = currentProvider.EnableEntityTracking;
			LoadPolicy currentLoadPolicy = currentProvider.CurrentLoadPolicy;
			Type entityCreationFactoryType = currentProvider.EntityCreationalFactoryType;

			// advance to the starting row
			for (int i = 0; i < start; i++)
			{
				if (!reader.Read())
					return rows; // not enough rows, just return
			}
			for (int i = 0; i < pageLength; i++)
			{
				if (!reader.Read())
					break; // we are done

				string key = null;
				SubMatHang c = null;
				if (useEntityFactory)
				{
					key = new System.Text.StringBuilder("SubMatHang")
						.Append("|").Append((System.Int32)reader[((int)SubMatHangColumn.Id - 1)]).ToString();
					c = EntityManager.LocateOrCreate<SubMatHang>(
					key.ToString(), // EntityTrackingKey
					"SubMatHang",  //Creational Type
					entityCreationFactoryType, // Factory used to create entity
					enableEntityTracking); // Track this entity?
				}
				else
				{
					c = new SubMatHang();
				}
				if (!enableEntityTracking || c.EntityState == EntityState.Added
					|| (enableEntityTracking && ((currentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged)
						|| (currentLoadPolicy == LoadPolicy.DiscardChanges && c.EntityState != EntityState.Unchanged))))
				{
					c.SuppressEntityEvents = true;
					c.Id = (System.Int32)reader[((int)SubMatHangColumn.Id - 1)];
					c.IdLoaiMatHang = (System.Int32)reader[((int)SubMatHangColumn.IdLoaiMatHang - 1)];
					c.TenSubMatHang = (System.String)reader[((int)SubMatHangColumn.TenSubMatHang - 1)];
					c.TrangThai = (System.Boolean)reader[((int)SubMatHangColumn.TrangThai - 1)];
					c.EntityTrackingKey = key;
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
				}
				rows.Add(c);
			}
			return rows;
		}
		#endregion

		#region DeepLoad Methods
		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">A <see cref="DiemChapNhanThe.Entities.SubMatHang"/> object.</param>
		/// <param name="deep">Indicates whether to deep load child collections.</param>
		/// <param name="deepLoadType">Type used to deep load.</param>
		/// <param name="childTypes">The types of the relations to include or exclude.</param>
		/// <param name="innerList">The session of this deep load.</param>
		public override void DeepLoad(TransactionManager transactionManager, DiemChapNhanThe.Entities.SubMatHang entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{
			if (entity == null)
				return;

			#region LoaiMatHang
			if (CanDeepLoad(entity, "LoaiMatHang|IdLoaiMatHangSource", deepLoadType, innerList)
				&& entity.IdLoaiMatHangSource == null)
			{
				DiemChapNhanThe.Entities.LoaiMatHang tmpEntity = EntityManager.LocateEntity<DiemChapNhanThe.Entities.LoaiMatHang>(EntityLocator.ConstructKeyFromPkItems(typeof(DiemChapNhanThe.Entities.LoaiMatHang), entity.IdLoaiMatHang), DataRepository.Provider.EnableEntityTracking);
				if (tmpEntity != null)
					entity.IdLoaiMatHangSource = tmpEntity;
				else
					entity.IdLoaiMatHangSource = DataRepository.LoaiMatHangProvider.GetById(transactionManager, entity.IdLoaiMatHang);

				if (deep && entity.IdLoaiMatHangSource != null)
				{
					// This row may itself be a parent being loaded, so the setting is put back as it was.
					bool skipChildren = innerList.SkipChildren;
					innerList.SkipChildren = true; // don't go any deeper
					DataRepository.LoaiMatHangProvider.DeepLoad(transactionManager, entity.IdLoaiMatHangSource, deep, deepLoadType, childTypes, innerList);
					innerList.SkipChildren = skipChildren;
				}
			}
			#endregion LoaiMatHang

			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();

			#region MatHangCollection
			if (CanDeepLoad(entity, "List<MatHang>|MatHangCollection", deepLoadType, innerList))
			{
				entity.MatHangCollection = DataRepository.MatHangProvider.GetByIdSubMatHang(transactionManager, entity.Id);
				if (deep && entity.MatHangCollection.Count > 0)
				{
					deepHandles.Add("MatHangCollection",
						new KeyValuePair<Delegate, object>((DeepLoadHandle< MatHang >) DataRepository.MatHangProvider.DeepLoad,
						new object[] { transactionManager, entity.MatHangCollection, deep, deepLoadType, childTypes, innerList }
					));
				}
			}
			#endregion

			foreach (KeyValuePair<Delegate, object> pair in deepHandles.Values)
			{
				pair.Key.DynamicInvoke(pair.Value as object[]);
			}
		}
		#endregion

		#region DeepSave Methods
		/// <summary>
		/// Deep Save the entire object graph of the DiemChapNhanThe.Entities.SubMatHang object.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">A <see cref="DiemChapNhanThe.Entities.SubMatHang"/> object.</param>
		/// <param name="deepSaveType">Type used to deep save.</param>
		/// <param name="childTypes">The types of the relations to include or exclude.</param>
		/// <param name="innerList">The session of this deep save.</param>
		public override bool DeepSave(TransactionManager transactionManager, DiemChapNhanThe.Entities.SubMatHang entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			if (entity == null)
				return false;

			#region LoaiMatHang
			if (CanDeepSave(entity, "LoaiMatHang|IdLoaiMatHangSource", deepSaveType, innerList)
				&& entity.IdLoaiMatHangSource != null)
			{
				DataRepository.LoaiMatHangProvider.Save(transactionManager, entity.IdLoaiMatHangSource);
				entity.IdLoaiMatHang = entity.IdLoaiMatHangSource.Id;
			}
			#endregion

			// The row is saved after its parents and before its children; a deleted one goes last.
			if (!entity.IsDeleted)
				Save(transactionManager, entity);

			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();

			#region List<MatHang>
			if (CanDeepSave(entity.MatHangCollection, "List<MatHang>|MatHangCollection", deepSaveType, innerList))
			{
				// update each child parent id with the real parent id (mostly used on insert)
				foreach (DiemChapNhanThe.Entities.MatHang child in entity.MatHangCollection)
				{
					if (child.IdSubMatHangSource != null)
						child.IdSubMatHang = child.IdSubMatHangSource.Id;
					else
						child.IdSubMatHang = entity.Id;
				}
				if (entity.MatHangCollection.Count > 0 || entity.MatHangCollection.DeletedItems.Count > 0)
				{
					deepHandles.Add("MatHangCollection",
						new KeyValuePair<Delegate, object>((DeepSaveHandle< MatHang >) DataRepository.MatHangProvider.DeepSave,
						new object[] { transactionManager, entity.MatHangCollection, deepSaveType, childTypes, innerList }
					));
				}
			}
			#endregion

			foreach (KeyValuePair<Delegate, object> pair in deepHandles.Values)
			{
				pair.Key.DynamicInvoke(pair.Value as object[]);
			}

			if (entity.IsDeleted)
				Save(transactionManager, entity);
			return true;
		}
		#endregion
	} // end class
} // end namespace
