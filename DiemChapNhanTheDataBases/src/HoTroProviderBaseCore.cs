using System;
using System.Collections.Generic;
using System.Data;
using DiemChapNhanThe.Entities;

namespace DiemChapNhanThe.Data.Bases
{
	///<summary>
	/// This class is the base class for any <see cref="HoTroProviderBase"/> implementation.
	/// It exposes methods to retrieve items from the HoTro table.
	///</summary>
	public abstract class HoTroProviderBaseCore : EntityProviderBase<DiemChapNhanThe.Entities.HoTro, DiemChapNhanThe.Entities.HoTroKey>
	{
		#region Delete Methods

		///<summary>
		///	Deletes a row from the HoTro table.
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="_id">. Primary Key.</param>
		///<returns>Returns true if operation is successful.</returns>
		public abstract bool Delete(TransactionManager transactionManager, int _id);

		/// <summary>
		/// 	Deletes a row from the HoTro table.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Delete(TransactionManager transactionManager, DiemChapNhanThe.Entities.HoTroKey key)
		{
			return Delete(transactionManager, key.Id);
		}

		/// <summary>
		/// 	Deletes a row from the HoTro table.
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
		/// 	Gets rows from the datasource based on the primary key PK_HoTro index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_id"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns an instance of the DiemChapNhanThe.Entities.HoTro class, or null.</returns>
		public abstract DiemChapNhanThe.Entities.HoTro GetById(TransactionManager transactionManager, int _id, int start, int pageLength, out int count);

		/// <summary>
		/// 	Gets rows from the datasource based on the primary key PK_HoTro index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to retrieve.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public override DiemChapNhanThe.Entities.HoTro Get(TransactionManager transactionManager, DiemChapNhanThe.Entities.HoTroKey key, int start, int pageLength)
		{
			int count = -1;
			return GetById(transactionManager, key.Id, start, pageLength, out count);
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the primary key PK_HoTro index.
		/// </summary>
		/// <param name="_id"></param>
		/// <returns>Returns an instance of the DiemChapNhanThe.Entities.HoTro class, or null.</returns>
		public DiemChapNhanThe.Entities.HoTro GetById(int _id)
		{
			int count = -1;
			return GetById(null, _id, 0, int.MaxValue, out count);
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the primary key PK_HoTro index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_id"></param>
		/// <returns>Returns an instance of the DiemChapNhanThe.Entities.HoTro class, or null.</returns>
		public DiemChapNhanThe.Entities.HoTro GetById(TransactionManager transactionManager, int _id)
		{
			int count = -1;
			return GetById(transactionManager, _id, 0, int.MaxValue, out count);
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the index IX_HoTro_IdLoaiHoTro index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_idLoaiHoTro"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of DiemChapNhanThe.Entities.HoTro objects.</returns>
		public abstract TList<HoTro> GetByIdLoaiHoTro(TransactionManager transactionManager, int _idLoaiHoTro, int start, int pageLength, out int count);

		/// <summary>
		/// 	Gets rows from the datasource based on the index IX_HoTro_IdLoaiHoTro index.
		/// </summary>
		/// <param name="_idLoaiHoTro"></param>
		/// <returns>Returns a typed collection of DiemChapNhanThe.Entities.HoTro objects.</returns>
		public TList<HoTro> GetByIdLoaiHoTro(int _idLoaiHoTro)
		{
			int count = -1;
			return GetByIdLoaiHoTro(null, _idLoaiHoTro, 0, int.MaxValue, out count);
		}

		/// <summary>
		/// 	Gets rows from the datasource based on the index IX_HoTro_IdLoaiHoTro index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_idLoaiHoTro"></param>
		/// <returns>Returns a typed collection of DiemChapNhanThe.Entities.HoTro objects.</returns>
		public TList<HoTro> GetByIdLoaiHoTro(TransactionManager transactionManager, int _idLoaiHoTro)
		{
			int count = -1;
			return GetByIdLoaiHoTro(transactionManager, _idLoaiHoTro, 0, int.MaxValue, out count);
		}

		#endregion Get By Index Methods

		#region Fill By Methods

		/// <summary>
		/// Fill a TList&lt;HoTro&gt; from a given datareader.
		/// </summary>
		/// <param name="reader">An <see cref="IDataReader"/> object that contains the results of a selected operation.</param>
		/// <param name="rows">A TList&lt;HoTro&gt; object to fill.</param>
		/// <param name="start">Start index.</param>
		/// <param name="pageLength">Page length.</param>
		public static TList<HoTro> Fill(IDataReader reader, TList<HoTro> rows, int start, int pageLength)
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
				HoTro c = null;
				if (useEntityFactory)
				{
					key = new System.Text.StringBuilder("HoTro")
						.Append("|").Append((System.Int32)reader[((int)HoTroColumn.Id - 1)]).ToString();
					c = EntityManager.LocateOrCreate<HoTro>(
					key.ToString(), // EntityTrackingKey
					"HoTro",  //Creational Type
					entityCreationFactoryType, // Factory used to create entity
					enableEntityTracking); // Track this entity?
				}
				else
				{
					c = new HoTro();
				}
				if (!enableEntityTracking || c.EntityState == EntityState.Added
					|| (enableEntityTracking && ((currentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged)
						|| (currentLoadPolicy == LoadPolicy.DiscardChanges && c.EntityState != EntityState.Unchanged))))
				{
					c.SuppressEntityEvents = true;
					c.Id = (System.Int32)reader[((int)HoTroColumn.Id - 1)];
					c.IdLoaiHoTro = (System.Int32)reader[((int)HoTroColumn.IdLoaiHoTro - 1)];
					c.TenHoTro = (System.String)reader[((int)HoTroColumn.TenHoTro - 1)];
					c.DienThoai = (System.String)reader[((int)HoTroColumn.DienThoai - 1)];
					c.Yahoo = (reader.IsDBNull(((int)HoTroColumn.Yahoo - 1)))?null:(System.String)reader[((int)HoTroColumn.Yahoo - 1)];
					c.Skype = (reader.IsDBNull(((int)HoTroColumn.Skype - 1)))?null:(System.String)reader[((int)HoTroColumn.Skype - 1)];
					c.TrangThai = (System.Boolean)reader[((int)HoTroColumn.TrangThai - 1)];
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
		/// <param name="entity">A <see cref="DiemChapNhanThe.Entities.HoTro"/> object.</param>
		/// <param name="deep">Indicates whether to deep load child collections.</param>
		/// <param name="deepLoadType">Type used to deep load.</param>
		/// <param name="childTypes">The types of the relations to include or exclude.</param>
		/// <param name="innerList">The session of this deep load.</param>
		public override void DeepLoad(TransactionManager transactionManager, DiemChapNhanThe.Entities.HoTro entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{
			if (entity == null)
				return;

			#region LoaiHoTro
			if (CanDeepLoad(entity, "LoaiHoTro|IdLoaiHoTroSource", deepLoadType, innerList)
				&& entity.IdLoaiHoTroSource == null)
			{
				DiemChapNhanThe.Entities.LoaiHoTro tmpEntity = EntityManager.LocateEntity<DiemChapNhanThe.Entities.LoaiHoTro>(EntityLocator.ConstructKeyFromPkItems(typeof(DiemChapNhanThe.Entities.LoaiHoTro), entity.IdLoaiHoTro), DataRepository.Provider.EnableEntityTracking);
				if (tmpEntity != null)
					entity.IdLoaiHoTroSource = tmpEntity;
				else
					entity.IdLoaiHoTroSource = DataRepository.LoaiHoTroProvider.GetById(transactionManager, entity.IdLoaiHoTro);

				if (deep && entity.IdLoaiHoTroSource != null)
				{
					// This row may itself be a parent being loaded, so the setting is put back as it was.
					bool skipChildren = innerList.SkipChildren;
					innerList.SkipChildren = true; // don't go any deeper
					DataRepository.LoaiHoTroProvider.DeepLoad(transactionManager, entity.IdLoaiHoTroSource, deep, deepLoadType, childTypes, innerList);
					innerList.SkipChildren = skipChildren;
				}
			}
			#endregion LoaiHoTro
		}
		#endregion

		#region DeepSave Methods
		/// <summary>
		/// Deep Save the entire object graph of the DiemChapNhanThe.Entities.HoTro object.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">A <see cref="DiemChapNhanThe.Entities.HoTro"/> object.</param>
		/// <param name="deepSaveType">Type used to deep save.</param>
		/// <param name="childTypes">The types of the relations to include or exclude.</param>
		/// <param name="innerList">The session of this deep save.</param>
		public override bool DeepSave(TransactionManager transactionManager, DiemChapNhanThe.Entities.HoTro entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			if (entity == null)
				return false;

			#region LoaiHoTro
			if (CanDeepSave(entity, "LoaiHoTro|IdLoaiHoTroSource", deepSaveType, innerList)
				&& entity.IdLoaiHoTroSource != null)
			{
				DataRepository.LoaiHoTroProvider.Save(transactionManager, entity.IdLoaiHoTroSource);
				entity.IdLoaiHoTro = entity.IdLoaiHoTroSource.Id;
			}
			#endregion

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
