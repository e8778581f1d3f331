using System;
using System.Collections.Generic;
using System.Data;
using DiemChapNhanThe.Entities;

namespace DiemChapNhanThe.Data.Bases
{
	///<summary>
	/// This class is the base class for any <see cref="QuangCaoProviderBase"/> implementation.
	/// It exposes methods to retrieve items from the QuangCao table.
	///</summary>
	public abstract class QuangCaoProviderBaseCore : EntityProviderBase<DiemChapNhanThe.Entities.QuangCao, DiemChapNhanThe.Entities.QuangCaoKey>
	{
		#region Delete Methods

		///<summary>
		///	Deletes a row from the QuangCao table.
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="_id">. Primary Key.</param>
		///<returns>Returns true if operation is successful.</returns>
		public abstract bool Delete(TransactionManager transactionManager, int _id);

		/// <summary>
		/// 	Deletes a row from the QuangCao table.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Delete(TransactionManager transactionManager, DiemChapNhanThe.Entities.QuangCaoKey key)
		{
			return Delete(transactionManager, key.Id);
		}

		/// <summary>
		/// 	Deletes a row from the QuangCao table.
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
		/// 	Gets rows from the datasource based on the primary key PK_QuangCao index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_id"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns an instance of the DiemChapNhanThe.Entities.QuangCao class, or null.</returns>
		public abstract DiemChapNhanThe.Entities.QuangCao GetById(TransactionManager transactionManager, int _id, int start, int pageLength, out int count);

		/// <summary>
		/// 	Gets rows from the datasource based on the primary key PK_QuangCao index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to retrieve.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public override DiemChapNhanThe.Entities.QuangCao Get(TransactionManager transactionManager, DiemChapNhanThe.Entities.QuangCaoKey key, int start, int pageLength)
		{
			int count = -1;
			return GetById(transactionManager, key.Id, start, pageLength, out count);
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the primary key PK_QuangCao index.
		/// </summary>
		/// <param name="_id"></param>
		/// <returns>Returns an instance of the DiemChapNhanThe.Entities.QuangCao class, or null.</returns>
		public DiemChapNhanThe.Entities.QuangCao GetById(int _id)
		{
			int count = -1;
			return GetById(null, _id, 0, int.MaxValue, out count);
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the primary key PK_QuangCao index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_id"></param>
		/// <returns>Returns an instance of the DiemChapNhanThe.Entities.QuangCao class, or null.</returns>
		public DiemChapNhanThe.Entities.QuangCao GetById(TransactionManager transactionManager, int _id)
		{
			int count = -1;
			return GetById(transactionManager, _id, 0, int.MaxValue, out count);
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the index IX_QuangCao_IdLoaiQuangCao index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_idLoaiQuangCao"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of DiemChapNhanThe.Entities.QuangCao objects.</returns>
		public abstract TList<QuangCao> GetByIdLoaiQuangCao(TransactionManager transactionManager, int _idLoaiQuangCao, int start, int pageLength, out int count);

		/// <summary>
		/// 	Gets rows from the datasource based on the index IX_QuangCao_IdLoaiQuangCao index.
		/// </summary>
		/// <param name="_idLoaiQuangCao"></param>
		/// <returns>Returns a typed collection of DiemChapNhanThe.Entities.QuangCao objects.</returns>
		public TList<QuangCao> GetByIdLoaiQuangCao(int _idLoaiQuangCao)
		{
			int count = -1;
			return GetByIdLoaiQuangCao(null, _idLoaiQuangCao, 0, int.MaxValue, out count);
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the index IX_QuangCao_IdLoaiQuangCao index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_idLoaiQuangCao"></param>
		/// <returns>Returns a typed collection of DiemChapNhanThe.Entities.QuangCao objects.</returns>
		public TList<QuangCao> GetByIdLoaiQuangCao(TransactionManager transactionManager, int _idLoaiQuangCao)
		{
			int count = -1;
			return GetByIdLoaiQuangCao(transactionManager, _idLoaiQuangCao, 0, int.MaxValue, out count);
		}

		#endregion Get By Index Methods

		#region Fill By Methods

		/// <summary>
		/// Fill a TList&lt;QuangCao&gt; from a given datareader.
		/// </summary>
		/// <param name="reader">An <see cref="IDataReader"/> object that contains the results of a selected operation.</param>
		/// <param name="rows">A TList&lt;QuangCao&gt; object to fill.</param>
		/// <param name="start">Start index.</param>
		/// <param name="pageLength">Page length.</param>
		public static TList<QuangCao> Fill(IDataReader reader, TList<QuangCao> rows, int start, int pageLength)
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
				QuangCao c = null;
				if (useEntityFactory)
				{
					key = new System.Text.StringBuilder("QuangCao")
						.Append("|").Append((System.Int32)reader[((int)QuangCaoColumn.Id - 1)]).ToString();
					c = EntityManager.LocateOrCreate<QuangCao>(
					key.ToString(), // EntityTrackingKey
					"QuangCao",  //Creational Type
					entityCreationFactoryType, // Factory used to create entity
					enableEntityTracking); // Track this entity?
				}
				else
				{
					c = new QuangCao();
				}
				if (!enableEntityTracking || c.EntityState == EntityState.Added
					|| (enableEntityTracking && ((currentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged)
						|| (currentLoadPolicy == LoadPolicy.DiscardChanges && c.EntityState != EntityState.Unchanged))))
				{
					c.SuppressEntityEvents = true;
					c.Id = (System.Int32)reader[((int)QuangCaoColumn.Id - 1)];
					c.IdLoaiQuangCao = (System.Int32)reader[((int)QuangCaoColumn.IdLoaiQuangCao - 1)];
					c.TenQuangCao = (System.String)reader[((int)QuangCaoColumn.TenQuangCao - 1)];
					c.AnhDaiDien = (reader.IsDBNull(((int)QuangCaoColumn.AnhDaiDien - 1)))?null:(System.String)reader[((int)QuangCaoColumn.AnhDaiDien - 1)];
					c.ChuThich = (System.String)reader[((int)QuangCaoColumn.ChuThich - 1)];
					c.DuongDan = (System.String)reader[((int)QuangCaoColumn.DuongDan - 1)];
					c.NgayCapNhat = (System.DateTime)reader[((int)QuangCaoColumn.NgayCapNhat - 1)];
					c.TrangThai = (System.Boolean)reader[((int)QuangCaoColumn.TrangThai - 1)];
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
		/// <param name="entity">A <see cref="DiemChapNhanThe.Entities.QuangCao"/> object.</param>
		/// <param name="deep">Indicates whether to deep load child collections.</param>
		/// <param name="deepLoadType">Type used to deep load.</param>
		/// <param name="childTypes">The types of the relations to include or exclude.</param>
		/// <param name="innerList">The session of this deep load.</param>
		public override void DeepLoad(TransactionManager transactionManager, DiemChapNhanThe.Entities.QuangCao entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{
			if (entity == null)
				return;
		}
		#endregion

		#region DeepSave Methods
		/// <summary>
		/// Deep Save the entire object graph of the DiemChapNhanThe.Entities.QuangCao object.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">A <see cref="DiemChapNhanThe.Entities.QuangCao"/> object.</param>
		/// <param name="deepSaveType">Type used to deep save.</param>
		/// <param name="childTypes">The types of the relations to include or exclude.</param>
		/// <param name="innerList">The session of this deep save.</param>
		public override bool DeepSave(TransactionManager transactionManager, DiemChapNhanThe.Entities.QuangCao entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			if (entity == null)
				return false;

			// The row is saved after its parents and before its children; a deleted one goes last.
			if (!entity.IsDeleted)
				Save(transactionManager, entity);

			if (entity.IsDeleted)
				Save(transactionManager, entity);
			return true;
		}
		#endregion
	} // end class
} // end namespace
