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
	///	This class is the base class for any <see cref="LoaiCongTyProviderBase"/> implementation.
	///
	///	This class provides base implementation
	///	for the  .Find() abstract methods or any custom production methods that may be added to the core file.
	/// </summary>
	public abstract class LoaiCongTyProviderBaseCore : EntityProviderBase<DiemChapNhanThe.Entities.LoaiCongTy, DiemChapNhanThe.Entities.LoaiCongTyKey>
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
		public override bool Delete(TransactionManager transactionManager, DiemChapNhanThe.Entities.LoaiCongTyKey key)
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
		/// <returns>Returns an instance of the LoaiCongTy class.</returns>
		public override DiemChapNhanThe.Entities.LoaiCongTy Get(TransactionManager transactionManager, DiemChapNhanThe.Entities.LoaiCongTyKey key, int start, int pageLength)
		{
			// The paging arguments are passed through unchanged, yet the result is always one
			// entity, not a page.
			return GetById(transactionManager, key.Id, start, pageLength);
		}
		
		#endregion
		
		#region Get By Index Functions
		
		/// <summary>
		/// 	Gets rows from the datasource based on the unique index FK_MatHang_LoaiCongTy index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_id"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">Number of rows matching the criteria.</param>
		/// <returns>Returns a typed collection of LoaiCongTy class.</returns>
		public abstract DiemChapNhanThe.Entities.LoaiCongTy GetById(TransactionManager transactionManager, int _id, int start, int pageLength, out int count);
		
		/// <summary>
		/// 	Gets rows from the datasource based on the unique index FK_MatHang_LoaiCongTy index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_id"></param>
		/// <returns>Returns a typed collection of LoaiCongTy class.</returns>
		public DiemChapNhanThe.Entities.LoaiCongTy GetById(TransactionManager transactionManager, int _id)
		{
			// The -1 is always overwritten by the out argument, and the total is then thrown away.
			int count = -1;
			// Start 0 with a length of int.MaxValue means no paging: every matching row may be
			// read.
			return GetById(transactionManager, _id, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the unique index FK_MatHang_LoaiCongTy index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_id"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of LoaiCongTy class.</returns>
		public DiemChapNhanThe.Entities.LoaiCongTy GetById(TransactionManager transactionManager, int _id, int start, int pageLength)
		{
			int count = -1;
			return GetById(transactionManager, _id, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the unique index FK_MatHang_LoaiCongTy index.
		/// </summary>
		/// <param name="_id"></param>
		/// <returns>Returns a typed collection of LoaiCongTy class.</returns>
		public DiemChapNhanThe.Entities.LoaiCongTy GetById(int _id)
		{
			int count = -1;
			return GetById(null, _id, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the unique index FK_MatHang_LoaiCongTy index.
		/// </summary>
		/// <param name="_id"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of LoaiCongTy class.</returns>
		public DiemChapNhanThe.Entities.LoaiCongTy GetById(int _id, int start, int pageLength)
		{
			int count = -1;
			return GetById(null, _id, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the unique index FK_MatHang_LoaiCongTy index.
		/// </summary>
		/// <param name="_id"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of LoaiCongTy class.</returns>
		public DiemChapNhanThe.Entities.LoaiCongTy GetById(int _id, int start, int pageLength, out int count)
		{
			return GetById(null, _id, start, pageLength, out count);
		}
		
		
		#endregion
		
		#region Fill Methods		
		/// <summary>
		/// Fill a TList&lt;LoaiCongTy&gt; From a DataReader.
		/// </summary>
		/// <typeparam name="TEntity"></typeparam>
		/// <param name="reader">An open <see cref="System.Data.IDataReader"/> instance containing the data</param>
		/// <param name="rows">TList to fill</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>A populated <see cref="DiemChapNhanThe.Entities.TList&lt;LoaiCongTy&gt;"/> class.</returns>
		public static DiemChapNhanThe.Entities.TList<LoaiCongTy> Fill(IDataReader reader, TList<LoaiCongTy> rows, int start, int pageLength)
		{
			// get a type specific implementation
			NetTiersProvider impl = DataRepository.Provider;
			// Settings are read once before the loop, so every row in one call is handled the same
			// way even if the provider changes them meanwhile.
			bool useEntityFactory = impl.UseEntityFactory;
			bool enableEntityTracking = impl.EnableEntityTracking;
			LoadPolicy currentLoadPolicy = impl.CurrentLoadPolicy;
			Type entityCreationFactoryType = impl.EntityCreationalFactoryType;

			// advance to the starting row
			for ( int i = 0; i < start; i++ )
			{
				// Start is zero-based, so start = 20 discards rows 0 to 19. If the reader runs out
				// first, rows comes back exactly as it was passed in.
				if ( !reader.Read() )
					return rows;  // not enough rows, just return
			}
			// A pageLength of zero or less adds nothing. int.MaxValue reads until the reader is
			// exhausted.
			for ( int i = 0; i < pageLength; i++ )
			{
				if ( !reader.Read() )
					break; // we are done

				// Stays null when the entity factory is off, so EntityTrackingKey ends up null for
				// such entities.
				string key = null;
				
				LoaiCongTy c = null;
				if ( useEntityFactory )
				{
					// The key joins the type name and the Id, e.g. "LoaiCongTy|5" for Id 5. Two
					// rows with the same Id therefore share a key.
					key = new System.Text.StringBuilder("LoaiCongTy")
						.Append("|").Append((System.Int32)reader[((int)LoaiCongTyColumn.Id - 1)]).ToString();
					c = EntityManager.LocateOrCreate<LoaiCongTy>(
					key.ToString(), // EntityTrackingKey
					"LoaiCongTy",  //Creational Type
					entityCreationFactoryType, // Factory used to create entity
					enableEntityTracking); // Track this entity?
				}
				else
					c = new LoaiCongTy();
				
                // Fields are overwritten when tracking is off, when the entity is in the Added
                // state, when PreserveChanges applies and the entity is Unchanged, or when
                // DiscardChanges applies and the entity has pending changes. Otherwise the entity
                // keeps its in-memory values.
                if (!enableEntityTracking ||
		             (c.EntityState == EntityState.Added) || 	             
	                 (enableEntityTracking &&
		             (currentLoadPolicy == LoadPolicy.PreserveChanges &&
		               (c.EntityState == EntityState.Unchanged)) ||
		             (currentLoadPolicy == LoadPolicy.DiscardChanges && c.EntityState != EntityState.Unchanged)
	                 )
                )
                {
					// Entity events are switched off only for the copy and AcceptChanges, and are
					// switched back on before the entity is added.
					c.SuppressEntityEvents = true;
					// The column enum is offset by one from the reader's zero-based ordinals,
					// hence the -1 on each index. A DBNull in any column makes its cast throw.
					c.Id = (System.Int32)reader[((int)LoaiCongTyColumn.Id - 1)];
					c.TenLoaiCongTy = (System.String)reader[((int)LoaiCongTyColumn.TenLoaiCongTy - 1)];
					c.TrangThai = (System.Boolean)reader[((int)LoaiCongTyColumn.TrangThai - 1)];
					// Null when no entity factory is in use, because the key is only built in that
					// branch.
					c.EntityTrackingKey = key;
					// Marks the values just read as the entity's accepted state.
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
				}
				// Added whether or not its fields were overwritten above, so rows may hold
				// entities with in-memory values.
				rows.Add(c);
			} // while
			
			// The same list that was passed in, with the new rows appended after any it already
			// held.
			return rows; 
		}//end method
		
				/// <summary>
		/// Refreshes the <see cref="DiemChapNhanThe.Entities.LoaiCongTy"/> object from the <see cref="System.Data.IDataReader"/>.
		/// </summary>
		/// <param name="reader">An open <see cref="System.Data.IDataReader"/> instance containing the data.</param>
		/// <param name="entity">A <see cref="DiemChapNhanThe.Entities.LoaiCongTy"/> object to fill.</param>
		public static void RefreshEntity(IDataReader reader, LoaiCongTy entity)
		{
			// Only the first row is used. An empty reader leaves the entity untouched and
			// AcceptChanges is not called.
			if ( !reader.Read() )
				return;
			
			// Id is overwritten as well, so the entity takes on whatever row the reader returned.
			entity.Id = (System.Int32)reader[((int)LoaiCongTyColumn.Id - 1)];
			entity.TenLoaiCongTy = (System.String)reader[((int)LoaiCongTyColumn.TenLoaiCongTy - 1)];
			entity.TrangThai = (System.Boolean)reader[((int)LoaiCongTyColumn.TrangThai - 1)];
			entity.AcceptChanges();
		}
		
		/// <summary>
		/// Refreshes the <see cref="LoaiCongTy"/> object from the <see cref="DataSet"/>.
		/// </summary>
		/// <param name="dataSet">a <see cref="DataSet"/> instance containing the data.</param>
		/// <param name="entity">A <see cref="LoaiCongTy"/> object.</param>
		public static void RefreshEntity(DataSet dataSet, DiemChapNhanThe.Entities.LoaiCongTy entity)
		{
			// Only the first row of the first table is used; an empty dataset throws
			// IndexOutOfRangeException. Columns are looked up by name, not by ordinal.
			DataRow dataRow = dataSet.Tables[0].Rows[0];
			
			entity.Id = (System.Int32)dataRow["Id"];
			entity.TenLoaiCongTy = (System.String)dataRow["TenLoaiCongTy"];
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
		/// Deep Loaded Properties for LoaiCongTyCollection are
		/// 
		///		- "MatHangCollection"
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">LoaiCongTy instance</param>
		/// <param name="deep">Boolean. True if we are deep saving, false if we are not.</param>
		/// <param name="deepLoadType">DeepLoad Type for using DeepLoadProperyCollection or Excluding properties</param>
		/// <param name="childTypes">LoaiCongTy Property Collection Type Array To Include or Exclude from Load</param>
		/// <param name="innerList">A <see cref="DbCommand"/> object that is the collectio of all objects sent to this method previously to avoid cyclic loading.</param>
		/// <returns>Returns a typed LoaiCongTy object.</returns>
		public override void DeepLoad(TransactionManager transactionManager, DiemChapNhanThe.Entities.LoaiCongTy entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{
			// A null entity is ignored silently, and nothing is loaded.
			if (entity == null)
				return;

			// Child loads are queued here and run only after the collection has been assigned to
			// the entity.
			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();
			
			#region MatHangCollection
			// DeepSave below checks the same key string, so the two must be kept in step.
			if (CanDeepLoad(entity, "List<MatHang>|MatHangCollection", deepLoadType, innerList))
			{
				// The collection is replaced, not merged, so any items the entity held before are
				// dropped from it.
				entity.MatHangCollection = DataRepository.MatHangProvider.GetByIdLoaiCongTy(transactionManager, entity.Id);
				
				// Children are loaded further only when deep is true and at least one exists.
				// innerList is passed down so that entities already visited are not loaded again.
				if (deep && entity.MatHangCollection.Count > 0)
				{
					deepHandles.Add("MatHangCollection",
					new KeyValuePair<Delegate, object>((DeepLoadHandle< MatHang >) DataRepository.MatHangProvider.DeepLoad,
					new object[] { transactionManager, entity.MatHangCollection, deep, deepLoadType, childTypes, innerList }
					));
				}
			}
			#endregion 
			
			// DynamicInvoke wraps any exception from a child load in a TargetInvocationException.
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
		/// Deep Load Properties for LoaiCongTyCollection are
		/// - "MatHangCollection"
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object</param>	
		/// <param name="deepSaveType">DeepSave Type for Including properties</param>
		/// <param name="childTypes">LoaiCongTy Property Collection Type Array To Include or Exclude from Save</param>
		/// <param name="innerList">A <see cref="DbCommand"/> object that is the collection of all objects sent to this method previously to avoid cyclic saving.</param>
		/// <returns>Returns a typed LoaiCongTy object.</returns>
		public override bool DeepSave(TransactionManager transactionManager, DiemChapNhanThe.Entities.LoaiCongTy entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			// This is the only path that returns false; every non-null entity returns true.
			if (entity == null)
				return false;
			
			// A parent that is not deleted is saved before its children, so the children copy
			// entity.Id as it stands after the save.
			if (!entity.IsDeleted)
				Save(transactionManager, entity);

			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();
			
			#region List<MatHang>
				// Uses the same key as DeepLoad; the check runs against the child collection, not
				// the parent entity.
				if (CanDeepSave(entity.MatHangCollection, "List<MatHang>|MatHangCollection", deepSaveType, innerList))
				{


					// A child that has its own IdLoaiCongTySource keeps that link. Only children
					// without one are pointed at this parent.
					foreach(MatHang item in entity.MatHangCollection)
					{
						if(item.IdLoaiCongTySource != null)
						{
							item.IdLoaiCongTy = item.IdLoaiCongTySource.Id;
						}
						else
						{
							item.IdLoaiCongTy = entity.Id;
						}
												
					}

					// Runs even for an empty collection when it has deleted items, so removals are
					// still written.
					if (entity.MatHangCollection.Count > 0 || entity.MatHangCollection.DeletedItems.Count > 0)
					{
						deepHandles.Add("MatHangCollection",
						new KeyValuePair<Delegate, object>((DeepSaveHandle< MatHang >) DataRepository.MatHangProvider.DeepSave,
						new object[] { transactionManager, entity.MatHangCollection, deepSaveType, childTypes, innerList }
						));
					}
				}
			#endregion 

			
			// DynamicInvoke wraps any exception from a child save in a TargetInvocationException.
			foreach (KeyValuePair<Delegate, object> pair in deepHandles.Values)
			{
				// Execute all the pre save delegates
				pair.Key.DynamicInvoke(pair.Value as object[]);
			}

			// A deleted parent is saved only after its children have been saved or removed, so its
			// row goes last.
			if (entity.IsDeleted)
				Save(transactionManager, entity);

			deepHandles = null;
			// Returns true whether or not anything was actually written.
			return true;
		}//end method
		#endregion
	} // end class
	
	
	#region LoaiCongTyFilterBuilder
	
	/// <summary>
	/// Class to aid in the filtering of LoaiCongTyProviderBase.
	/// </summary>
	[CLSCompliant(true)]
	public class LoaiCongTyFilterBuilder : SqlFilterBuilder<LoaiCongTyColumn>
	{		
		#region Constructors
		
		/// <summary>
		/// Initializes a new instance of the LoaiCongTyFilterBuilder class.
		/// </summary>
		public LoaiCongTyFilterBuilder() : base() 
		{
		}
		
		/// <summary>
		/// Initializes a new instance of the LoaiCongTyFilterBuilder class.
		/// </summary>
		/// <param name="ignoreCase">Ignore Case ?</param>
		public LoaiCongTyFilterBuilder(bool ignoreCase) : base(ignoreCase)
		{
		}
		
		/// <summary>
		/// Initializes a new instance of the LoaiCongTyFilterBuilder class.
		/// </summary>
		/// <param name="ignoreCase">Ignore Case ?</param>
		/// <param name="useAnd">Use AND Operation ?</param>
		public LoaiCongTyFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd)
		{
		}
		
		#endregion
	}
	#endregion
	
	#region LoaiCongTyParameterBuilder
	
	/// <summary>
	/// Define a ParameterizedSqlFilterBuilder vim c method h tr cho vic to parameter SQL vi kiu d liu a vo parameter.
	/// Class to aid in the filtering of LoaiCongTyProviderBase.Use this instead of FilterBuilder when passing filter clauses to a stored procedure.
	/// </summary>
	[CLSCompliant(true)]
	public class LoaiCongTyParameterBuilder : ParameterizedSqlFilterBuilder<LoaiCongTyColumn>
	{		
		#region Constructors
		
		/// <summary>
		/// Initializes a new instance of the LoaiCongTyParameterBuilder class.
		/// </summary>
		public LoaiCongTyParameterBuilder() : base() 
		{
		}
		
		/// <summary>
		/// Initializes a new instance of the LoaiCongTyParameterBuilder class.
		/// </summary>
		/// <param name="ignoreCase">Ignore Case ?</param>
		public LoaiCongTyParameterBuilder(bool ignoreCase) : base(ignoreCase)
		{
		}
		
		/// <summary>
		/// Initializes a new instance of the LoaiCongTyParameterBuilder class.
		/// </summary>
		/// <param name="ignoreCase">Ignore Case ?</param>
		/// <param name="useAnd">Use AND Operation.</param>
		public LoaiCongTyParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd)
		{
		}
		
		#endregion
	}
	#endregion
	
	#region LoaiCongTySortBuilder
	
	/// <summary>
	/// Define a SqlSortBuilder for type specific sort by clause helper.
	/// Class to aid in building the sort string in a type-safe manner.
	/// </summary>
	[CLSCompliant(true)]
	public class LoaiCongTySortBuilder : SqlSortBuilder<LoaiCongTyColumn>
	{
	#region Constructors
		
		/// <summary>
		/// Initializes a new instance of the LoaiCongTySortBuilder class.
		/// </summary>
		public LoaiCongTySortBuilder() : base() 
		{
		}
	
	#endregion
	} // end class
	#endregion
} // end namespace
