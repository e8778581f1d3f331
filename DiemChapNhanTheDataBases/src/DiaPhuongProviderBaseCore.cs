using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Text;
using DiemChapNhanThe.Entities;
using DiemChapNhanThe.Data;
using DiemChapNhanThe.Data.Bases;

namespace DiemChapNhanThe.Data.Bases
{		
	/// <summary>
	///	This class is the base class for any <see cref="DiaPhuongProviderBase"/> implementation.
	///
	///	This class provides base implementation
	///	for the  .Find() abstract methods or any custom production methods that may be added to the core file.
	/// </summary>
	public abstract class DiaPhuongProviderBaseCore : EntityProviderBase<DiemChapNhanThe.Entities.DiaPhuong, DiemChapNhanThe.Entities.DiaPhuongKey>
	{
		#region Delete Methods
		
		///<summary>
		/// Deletes a row from the DataSource.
		///</summary> 
		/// <returns>Returns true if operation suceeded.</returns>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> instance providing the transaction.</param>		
		/// <param name="_id">. Primary Key.</param>
		public abstract bool Delete(TransactionManager transactionManager, int _id);
		
		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <returns>Returns true if operation suceeded.</returns>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> instance providing the transaction.</param>
		public override bool Delete(TransactionManager transactionManager, DiemChapNhanThe.Entities.DiaPhuongKey key)
		{
			// Only the Id part of the key is used, and a null key throws before any delete is
			// attempted.
			return Delete(transactionManager, key.Id);
		}

		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <returns>Returns true if operation suceeded.</returns>		
		/// <param name="_id">Primary Key.</param>
		public bool Delete(int _id)
		{
			return Delete(null, _id);
		}
		#endregion
		
		#region Get By Key Functions
		
		/// <summary>
		/// Gets a single row from the DataSource by its key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The key of the row to get.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the DiaPhuong class.</returns>
		public override DiemChapNhanThe.Entities.DiaPhuong Get(TransactionManager transactionManager, DiemChapNhanThe.Entities.DiaPhuongKey key, int start, int pageLength)
		{
			// The paging arguments are passed through, but the result is always a single
			// DiaPhuong.
			return GetById(transactionManager, key.Id, start, pageLength);
		}
		
		#endregion
		
		#region Get By Index Functions
		
		/// <summary>
		/// 	Gets rows from the datasource based on the unique index FK_MatHang_DiaPhuong index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_id"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows matching the criteria.</param>
		/// <returns>Returns a typed collection of DiaPhuong class.</returns>
		public abstract DiemChapNhanThe.Entities.DiaPhuong GetById(TransactionManager transactionManager, int _id, int start, int pageLength, out int count);
		
		/// <summary>
		/// 	Gets rows from the datasource based on the unique index FK_MatHang_DiaPhuong index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_id"></param>
		/// <returns>Returns a typed collection of DiaPhuong class.</returns>
		public DiemChapNhanThe.Entities.DiaPhuong GetById(TransactionManager transactionManager, int _id)
		{
			// Always overwritten by the out argument; the total is discarded here.
			int count = -1;
			// Start 0 with a length of int.MaxValue means the full result is read, with no paging.
			return GetById(transactionManager, _id, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the unique index FK_MatHang_DiaPhuong index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_id"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of DiaPhuong class.</returns>
		public DiemChapNhanThe.Entities.DiaPhuong GetById(TransactionManager transactionManager, int _id, int start, int pageLength)
		{
			int count = -1;
			return GetById(transactionManager, _id, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the unique index FK_MatHang_DiaPhuong index.
		/// </summary>
		/// <param name="_id"></param>
		/// <returns>Returns a typed collection of DiaPhuong class.</returns>
		public DiemChapNhanThe.Entities.DiaPhuong GetById(int _id)
		{
			int count = -1;
			return GetById(null, _id, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the unique index FK_MatHang_DiaPhuong index.
		/// </summary>
		/// <param name="_id"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of DiaPhuong class.</returns>
		public DiemChapNhanThe.Entities.DiaPhuong GetById(int _id, int start, int pageLength)
		{
			int count = -1;
			return GetById(null, _id, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the unique index FK_MatHang_DiaPhuong index.
		/// </summary>
		/// <param name="_id"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of DiaPhuong class.</returns>
		public DiemChapNhanThe.Entities.DiaPhuong GetById(int _id, int start, int pageLength, out int count)
		{
			return GetById(null, _id, start, pageLength, out count);
		}
		
		
		#endregion
		
		#region Fill Methods		
		/// <summary>
		/// Fill a TList&lt;DiaPhuong&gt; From a DataReader.
		/// </summary>
		/// <typeparam name="TEntity"></typeparam>
		/// <param name="reader">An open <see cref="System.Data.IDataReader"/> instance containing the data</param>
		/// <param name="rows">TList to fill</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>A populated <see cref="DiemChapNhanThe.Entities.TList&lt;DiaPhuong&gt;"/> class.</returns>
		public static DiemChapNhanThe.Entities.TList<DiaPhuong> Fill(IDataReader reader, TList<DiaPhuong> rows, int start, int pageLength)
		{
			// get a type specific implementation
			NetTiersProvider impl = DataRepository.Provider;
			// Read once before the loop, so all rows in one call share the same settings.
			bool useEntityFactory = impl.UseEntityFactory;
			bool enableEntityTracking = impl.EnableEntityTracking;
			LoadPolicy currentLoadPolicy = impl.CurrentLoadPolicy;
			Type entityCreationFactoryType = impl.EntityCreationalFactoryType;

			// advance to the starting row
			for ( int i = 0; i < start; i++ )
			{
				// Zero-based skip: start = 10 discards rows 0 to 9. A reader with fewer rows
				// returns the list unchanged.
				if ( !reader.Read() )
					return rows;  // not enough rows, just return
			}
			// A non-positive pageLength adds nothing. int.MaxValue reads to the end.
			for ( int i = 0; i < pageLength; i++ )
			{
				if ( !reader.Read() )
					break; // we are done

				// Stays null without the entity factory, which leaves EntityTrackingKey null.
				string key = null;
				
				DiaPhuong c = null;
				if ( useEntityFactory )
				{
					// The key is the type name plus the Id, e.g. "DiaPhuong|7" for Id 7.
					key = new System.Text.StringBuilder("DiaPhuong")
						.Append("|").Append((System.Int32)reader[((int)DiaPhuongColumn.Id - 1)]).ToString();
					c = EntityManager.LocateOrCreate<DiaPhuong>(
					key.ToString(), // EntityTrackingKey
					"DiaPhuong",  //Creational Type
					entityCreationFactoryType, // Factory used to create entity
					enableEntityTracking); // Track this entity?
				}
				else
					c = new DiaPhuong();
				
                // Overwrites fields when tracking is off, when the entity is Added, under
                // PreserveChanges when it is Unchanged, or under DiscardChanges when it has
                // pending changes.
                if (!enableEntityTracking ||
		             (c.EntityState == EntityState.Added) || 	             
	                 (enableEntityTracking &&
		             (currentLoadPolicy == LoadPolicy.PreserveChanges &&
		               (c.EntityState == EntityState.Unchanged)) ||
		             (currentLoadPolicy == LoadPolicy.DiscardChanges && c.EntityState != EntityState.Unchanged)
	                 )
                )
                {
					// Entity events are off only while the fields are copied and accepted.
					c.SuppressEntityEvents = true;
					// The enum-to-ordinal offset is 1, hence the -1. A DBNull value makes the cast
					// throw.
					c.Id = (System.Int32)reader[((int)DiaPhuongColumn.Id - 1)];
					c.TenDiaPhuong = (System.String)reader[((int)DiaPhuongColumn.TenDiaPhuong - 1)];
					c.TrangThai = (System.Boolean)reader[((int)DiaPhuongColumn.TrangThai - 1)];
					c.EntityTrackingKey = key;
					// The values just read become the entity's accepted state.
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
				}
				// Added even when the condition above kept the in-memory values.
				rows.Add(c);
			} // while
			
			return rows; 
		}//end method
		
				/// <summary>
		/// Refreshes the <see cref="DiemChapNhanThe.Entities.DiaPhuong"/> object from the <see cref="System.Data.IDataReader"/>.
		/// </summary>
		/// <param name="reader">An open <see cref="System.Data.IDataReader"/> instance containing the data.</param>
		/// <param name="entity">A <see cref="DiemChapNhanThe.Entities.DiaPhuong"/> object to fill.</param>
		public static void RefreshEntity(IDataReader reader, DiaPhuong entity)
		{
			// Only one row is read; an empty reader leaves the entity as it was.
			if ( !reader.Read() )
				return;
			
			entity.Id = (System.Int32)reader[((int)DiaPhuongColumn.Id - 1)];
			entity.TenDiaPhuong = (System.String)reader[((int)DiaPhuongColumn.TenDiaPhuong - 1)];
			entity.TrangThai = (System.Boolean)reader[((int)DiaPhuongColumn.TrangThai - 1)];
			entity.AcceptChanges();
		}
		
		/// <summary>
		/// Refreshes the <see cref="DiaPhuong"/> object from the <see cref="DataSet"/>.
		/// </summary>
		/// <param name="dataSet">a <see cref="DataSet"/> instance containing the data.</param>
		/// <param name="entity">A <see cref="DiaPhuong"/> object.</param>
		public static void RefreshEntity(DataSet dataSet, DiemChapNhanThe.Entities.DiaPhuong entity)
		{
			// Only the first row of the first table is used; an empty dataset throws
			// IndexOutOfRangeException.
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			
			entity.Id = (System.Int32)dataRow["Id"];
			entity.TenDiaPhuong = (System.String)dataRow["TenDiaPhuong"];
			entity.TrangThai = (System.Boolean)dataRow["TrangThai"];
			entity.AcceptChanges();
		}
		#endregion
		
		#region DeepLoad Methods
		/// <summary>
		/// Deep Loads the <see cref="IEntity"/> object with criteria based of the child 
		/// property collections only N Levels Deep based on the <see cref="DeepLoadType"/>.
		/// </summary>
		/// <remarks>
		/// Use this method to load the properties slected in the DeepLoadCollection, skipping all the rest.
		/// Deep loads the <see cref="IEntity"/> object.
		/// Deep Loaded Properties for DiaPhuongCollection are
		/// 
		///		- "MatHangCollection"
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">DiaPhuong instance</param>
		/// <param name="deep">Boolean. True if we are deep saving, false if we are not.</param>
		/// <param name="deepLoadType">DeepLoad Type for using DeepLoadProperyCollection or Excluding properties</param>
		/// <param name="childTypes">DiaPhuong Property Collection Type Array To Include or Exclude from Load</param>
		/// <param name="innerList">A <see cref="DbCommand"/> object that is the collectio of all objects sent to this method previously to avoid cyclic loading.</param>
		/// <returns>Returns a typed DiaPhuong object.</returns>
		public override void DeepLoad(TransactionManager transactionManager, DiemChapNhanThe.Entities.DiaPhuong entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity is ignored, and nothing is loaded.
			if (entity == null)
				return;

			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();
			
			#region MatHangCollection
			// Must match the key used in DeepSave below.
			if (CanDeepLoad(entity, "List<MatHang>|MatHangCollection", deepLoadType, innerList))
			{
				// Replaces the entity's collection rather than merging into it.
				entity.MatHangCollection = DataRepository.MatHangProvider.GetByIdDiaPhuong(transactionManager, entity.Id);
				
				// Recursion happens only when deep is true and children exist. innerList travels
				// down to prevent cycles.
				if (deep && entity.MatHangCollection.Count > 0)
				{
					deepHandles.Add("MatHangCollection",
					new KeyValuePair<Delegate, object>((DeepLoadHandle< MatHang >) DataRepository.MatHangProvider.DeepLoad,
					new object[] { transactionManager, entity.MatHangCollection, deep, deepLoadType, childTypes, innerList }
					));
				}
			}
			#endregion 
			
			// Exceptions from a child load arrive wrapped in a TargetInvocationException.
			foreach (KeyValuePair<Delegate, object> pair in deepHandles.Values)
			{
				// Execute all the deep load delegates
				pair.Key.DynamicInvoke(pair.Value as object[]);
			}
			deepHandles = null;
		}//end method
		#endregion
			
		#region DeepSave Methods
		/// <summary>
		/// Deep Save the <see cref="IEntity"/> object.
		/// </summary>
		/// <remarks>
		/// Use this method to load the properties slected in the DeepLoadCollection, skipping all the rest.
		/// Deep load the <see cref="IEntity"/> object.
		/// Deep Load Properties for DiaPhuongCollection are
		/// - "MatHangCollection"
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object</param>	
		/// <param name="deepSaveType">DeepSave Type for Including properties</param>
		/// <param name="childTypes">DiaPhuong Property Collection Type Array To Include or Exclude from Save</param>
		/// <param name="innerList">A <see cref="DbCommand"/> object that is the collection of all objects sent to this method previously to avoid cyclic saving.</param>
		/// <returns>Returns a typed DiaPhuong object.</returns>
		public override bool DeepSave(TransactionManager transactionManager, DiemChapNhanThe.Entities.DiaPhuong entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			// The only path that returns false.
			if (entity == null)
				return false;
			
			// A parent that is not deleted is saved first, so the children take entity.Id as it
			// stands after that save.
			if (!entity.IsDeleted)
				Save(transactionManager, entity);

			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();
			
			#region List<MatHang>
				if (CanDeepSave(entity.MatHangCollection, "List<MatHang>|MatHangCollection", deepSaveType, innerList))
				{


					// Children with their own IdDiaPhuongSource keep that link; the others get
					// this parent's Id.
					foreach(MatHang item in entity.MatHangCollection)
					{
						if(item.IdDiaPhuongSource != null)
						{
							item.IdDiaPhuong = item.IdDiaPhuongSource.Id;
						}
						else
						{
							item.IdDiaPhuong = entity.Id;
						}
												
					}

					// Also runs for an empty collection that has deleted items, so removals are
					// persisted.
					if (entity.MatHangCollection.Count > 0 || entity.MatHangCollection.DeletedItems.Count > 0)
					{
						deepHandles.Add("MatHangCollection",
						new KeyValuePair<Delegate, object>((DeepSaveHandle< MatHang >) DataRepository.MatHangProvider.DeepSave,
						new object[] { transactionManager, entity.MatHangCollection, deepSaveType, childTypes, innerList }
						));
					}
				}
			#endregion 

			
			// Exceptions from a child save arrive wrapped in a TargetInvocationException.
			foreach (KeyValuePair<Delegate, object> pair in deepHandles.Values)
			{
				// Execute all the pre save delegates
				pair.Key.DynamicInvoke(pair.Value as object[]);
			}

			// A deleted parent is saved after its children, so its own row is handled last.
			if (entity.IsDeleted)
				Save(transactionManager, entity);

			deepHandles = null;
			return true;
		}//end method
		#endregion
	} // end class
	} // end namespace
