#region Using Directives

using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;

using DiemChapNhanThe.Entities;
using DiemChapNhanThe.Data;
using DiemChapNhanThe.Data.Bases;

#endregion

namespace DiemChapNhanThe.Data.Bases
{		
	///<summary>
	/// This class is the base class for any <see cref="LoaiHoTroProviderBase"/> implementation.
	/// It exposes methods to retrieve items from the LoaiHoTro table using
	/// any combination of the parameters in the selection.
	///</summary>
	abstract public class LoaiHoTroProviderBaseCore : EntityProviderBase<DiemChapNhanThe.Entities.LoaiHoTro, DiemChapNhanThe.Entities.LoaiHoTroKey>
	{
		#region Delete Methods

		///<summary>
		///	Deletes a row from the LoaiHoTro table.
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="_id">. Primary Key.</param>
		///<returns>Returns true if operation is successful.</returns>
		public abstract bool Delete(TransactionManager transactionManager, System.Int32 _id);
		
		/// <summary>
		/// 	Deletes a row from the LoaiHoTro table.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Delete(TransactionManager transactionManager, DiemChapNhanThe.Entities.LoaiHoTroKey key)
		{
			return Delete(transactionManager, key.Id);
		}
		
		/// <summary>
		/// 	Deletes a row from the LoaiHoTro table.
		/// </summary>
		/// <param name="_id"></param>
		/// <returns>Returns true if operation is successful.</returns>
		public bool Delete(System.Int32 _id)
		{
			return Delete(null, _id);
		}
		#endregion Delete Methods
		#region Get By Index Methods
		
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key PK_LoaiHoTro index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_id"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of DiemChapNhanThe.Entities.LoaiHoTro objects.</returns>
		public abstract DiemChapNhanThe.Entities.LoaiHoTro GetById(TransactionManager transactionManager, System.Int32 _id, int start, int pageLength, out int count);

		/// <summary>
		/// 	Gets rows from the datasource based on the primary key PK_LoaiHoTro index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to retrieve.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public override DiemChapNhanThe.Entities.LoaiHoTro Get(TransactionManager transactionManager, DiemChapNhanThe.Entities.LoaiHoTroKey key, int start, int pageLength)
		{
			return GetById(transactionManager, key.Id, start, pageLength);
		}
						
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key PK_LoaiHoTro index.
		/// </summary>
		/// <param name="_id"></param>
		/// <returns>Returns a typed collection of DiemChapNhanThe.Entities.LoaiHoTro objects.</returns>
		public DiemChapNhanThe.Entities.LoaiHoTro GetById(System.Int32 _id)
		{
			int count = -1;
			return GetById(null,_id, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key PK_LoaiHoTro index.
		/// </summary>
		/// <param name="_id"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of DiemChapNhanThe.Entities.LoaiHoTro objects.</returns>
		public DiemChapNhanThe.Entities.LoaiHoTro GetById(System.Int32 _id, int start, int pageLength)
		{
			int count = -1;
			return GetById(null, _id, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key PK_LoaiHoTro index.
		/// </summary>
		/// <param name="_id"></param>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <returns>Returns a typed collection of DiemChapNhanThe.Entities.LoaiHoTro objects.</returns>
		public DiemChapNhanThe.Entities.LoaiHoTro GetById(TransactionManager transactionManager, System.Int32 _id)
		{
			int count = -1;
			return GetById(transactionManager, _id, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key PK_LoaiHoTro index.
		/// </summary>
		/// <param name="_id"></param>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of DiemChapNhanThe.Entities.LoaiHoTro objects.</returns>
		public DiemChapNhanThe.Entities.LoaiHoTro GetById(TransactionManager transactionManager, System.Int32 _id, int start, int pageLength)
		{
			int count = -1;
			return GetById(transactionManager, _id, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key PK_LoaiHoTro index.
		/// </summary>
		/// <param name="_id"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of DiemChapNhanThe.Entities.LoaiHoTro objects.</returns>
		public DiemChapNhanThe.Entities.LoaiHoTro GetById(System.Int32 _id, int start, int pageLength, out int count)
		{
			return GetById(null, _id, start, pageLength, out count);
		}
		
		#endregion Get By Index Methods
		
		#region Fill By Methods
		
		/// <summary>
		/// Fill a TList&lt;LoaiHoTro&gt; 
		/// from a given datareader.
		/// </summary>
		/// <remarks>
		/// If a TList&lt;T&gt; has already been populated with this data set, the rows in the
		/// DataReader will be used to update the corresponding rows in the TList.
		/// If rows exist in the TList that don't exist in the reader,
		/// those rows are not removed/deleted from the TList.
		/// </remarks>
		/// <param name="reader">An <see cref="IDataReader"/> object that contains the results of a selected operation.</param>
		/// <param name="rows">A TList&lt;LoaiHoTro&gt; object to fill.</param>
		/// <param name="start">Start index.</param>
		/// <param name="pageLength">Page length.</param>
		public static TList<LoaiHoTro> Fill(IDataReader reader, TList<LoaiHoTro> rows, int start, int pageLength)
		{
			// create the instance of the NetTiersProvider
			NetTiersProvider DataRepositoryProvider = DataRepository.Provider;
			
			// advance to the starting row
			for (int i = 0; i < start; i++)
			{
				// Skips the first start rows and returns rows unchanged if the reader runs out
				// first.
				if (!reader.Read())
				{
					return rows; // not enough rows, just return
				}
			}
			// Reads at most pageLength rows. With int.MaxValue this reads to the end of the
			// reader.
			for (int i = 0; i < pageLength; i++)
			{
				if (!reader.Read())
				{
					break; // we are done
				}

				
				string key = null;
				LoaiHoTro c = null;
				if (DataRepositoryProvider.UseEntityFactory)
				{
					// Ordinals are the enum values minus 1. An Id of 7 gives the tracking key
					// "LoaiHoTro|7". The key stays null when the entity factory is not used.
					key = new System.Text.StringBuilder("LoaiHoTro")
					.Append("|").Append((System.Int32)reader[((int)LoaiHoTroColumn.Id - 1)]).ToString();
					c = EntityManager.LocateOrCreate<LoaiHoTro>(
					key.ToString(), // EntityTrackingKey
					"LoaiHoTro",  //Creational Type
					DataRepositoryProvider.EntityCreationalFactoryType, // Factory used to create entity
					DataRepositoryProvider.EnableEntityTracking); // Track this entity?
				}
				else
				{
					c = new LoaiHoTro();
				}
				// Same overwrite rule as LoaiMatHang. Tracked instances with edits under
				// PreserveChanges, or without edits under DiscardChanges, keep their current
				// values but are still added.
				if ( !DataRepositoryProvider.EnableEntityTracking || 
					( DataRepositoryProvider.EnableEntityTracking && c.EntityState == EntityState.Added ) || 
					( 
						DataRepositoryProvider.EnableEntityTracking && 
						(
							(DataRepositoryProvider.CurrentLoadPolicy == LoadPolicy.PreserveChanges && c.EntityState == EntityState.Unchanged) ||
							(DataRepositoryProvider.CurrentLoadPolicy == LoadPolicy.DiscardChanges && c.EntityState != EntityState.Unchanged)
						)
					)
				)
				{
					// Events are suppressed while loading, so the assignments are not treated as
					// edits.
					c.SuppressEntityEvents = true;
					c.Id = (System.Int32)reader[((int)LoaiHoTroColumn.Id - 1)];
					c.TenLoaiHoTro = (System.String)reader[((int)LoaiHoTroColumn.TenLoaiHoTro - 1)];
					c.TrangThai = (System.Boolean)reader[((int)LoaiHoTroColumn.TrangThai - 1)];
					c.EntityTrackingKey = key;
					// AcceptChanges makes the loaded values the unchanged state, so they are not
					// saved back.
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
				}
				// rows is never cleared, and repeated fills can add the same instance again.
				rows.Add(c);
			}
			return rows;
		}
		#endregion

		#region Refill
		
		/// <summary>
		/// Refill the <see cref="LoaiHoTro"/> object from the given datareader.
		/// </summary>
		/// <param name="reader">An <see cref="IDataReader"/> object that contains the results of a selected operation.</parm>
		/// <param name="entity">A <see cref="LoaiHoTro"/> object.</param>
		public static void RefreshEntity(IDataReader reader, LoaiHoTro entity)
		{
			// When there is no row, the entity is left untouched.
			if (!reader.Read())
				return;

			entity.Id = (System.Int32)reader[((int)LoaiHoTroColumn.Id - 1)];
			entity.TenLoaiHoTro = (System.String)reader[((int)LoaiHoTroColumn.TenLoaiHoTro - 1)];
			entity.TrangThai = (System.Boolean)reader[((int)LoaiHoTroColumn.TrangThai - 1)];
			entity.AcceptChanges();
		}

		/// <summary>
		/// Refill the <see cref="LoaiHoTro"/> object from the given DataSet.
		/// </summary>
		/// <param name="dataSet">A <see cref="DataSet"/> object that contains the results of a selected operation.</parm>
		/// <param name="entity">A <see cref="LoaiHoTro"/> object.</param>
		public static void RefreshEntity(DataSet dataSet, LoaiHoTro entity)
		{
			// Reads only the first row of the first table. An empty result set throws here.
			DataRow dataRow = dataSet.Tables[0].Rows[0];

			entity.Id = (System.Int32)dataRow["Id"];
			entity.TenLoaiHoTro = (System.String)dataRow["TenLoaiHoTro"];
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
		/// Use this method to load the child <see cref="IEntity"/> objects in one pass. However, 
		/// if the reference to the child object is null, the <see cref="IEntity"/> will not be retrieved.
		/// This method should be overriden in the inherited class to retrieve the entities any number of levels deeper.
		/// The actual amount of data loaded is controled by the <code>deep</code> property in the top level object.
		/// <code>true</code> to deep save the child collection; <code>false</code> to only save the top level entity.
		/// It's possible to exert additional control over which child collection properties get 
		/// saved by setting properties on the child list to <code>true</code> or <code>false</code>. 
		/// For instance, in instances where you load the child collection within an object, you may
		/// want to preserve those child objects when performing a save. Conversely, in instances where
		/// you have deep loaded the object, you may want to discard any child childs that may potentially 
		/// exist on a child object when that object is deep saved.
		/// </remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">A <see cref="DiemChapNhanThe.Entities.LoaiHoTro"/> object.</param>
		/// <param name="deep">Indicates whether to deep load child collections.</param>
		/// <param name="deepLoadType">Type used to deep load.</param>
		/// <param name="childTypes">The types of the child collections to deep load.</param>
		/// <param name="innerList">A collection of child types for easy access.</param>
		/// <seealso cref="DeepLoadType"/>
		public override void DeepLoad(TransactionManager transactionManager, DiemChapNhanThe.Entities.LoaiHoTro entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{
			if (entity == null)
				return;

			// Child loads are queued and run after assignment. Keys are collection names and must
			// be unique.
			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();

			#region List<T>
			// Deep load child collections  - PK: FK_HoTro_LoaiHoTro
			if (CanDeepLoad(entity, "List<HoTro>|HoTroCollection", deepLoadType, innerList))
			{ 
				// Replaces any in-memory HoTroCollection with the rows stored for this Id.
				entity.HoTroCollection = DataRepository.HoTroProvider.GetByIdLoaiHoTro(transactionManager, entity.Id);
				// Recursion into the children happens only for deep loads with at least one child.
				if (deep && entity.HoTroCollection.Count > 0)
				{
					deepHandles.Add("HoTroCollection",
						new KeyValuePair<Delegate, object>((DeepLoadHandle< HoTro >) DataRepository.HoTroProvider.DeepLoad,
						new object[] { transactionManager, entity.HoTroCollection, deep, deepLoadType, childTypes, innerList }
					));
				}
			}
			#endregion 
			
			
			System.Collections.Generic.Dictionary<string, KeyValuePair<System.Delegate, System.Object>>.Enumerator enumerator = deepHandles.GetEnumerator();
			while (enumerator.MoveNext())
			{
				KeyValuePair<System.Delegate, System.Object> pair = enumerator.Current.Value;
				
				pair.Key.DynamicInvoke((object[])pair.Value);
			}
			
			deepHandles = null;
			
		}
		#endregion
		
		#region DeepSave Methods
			
		/// <summary>
		/// Deep Save the entire object graph of the DiemChapNhanThe.Entities.LoaiHoTro object.
		/// </summary>
		/// <Param name="transactionManager">A <see cref="TransactionManager"/> object.</Param>
		/// <param name="entity">A <see cref="DiemChapNhanThe.Entities.LoaiHoTro"/> object.</param>
		/// <param name="deepSaveType">Type used to dee save.</param>
		/// <param name="childTypes">The types of the child collections to deep save.</param>
		/// <param name="innerList">A collection of child types for easy access.</param>
		public override bool DeepSave(TransactionManager transactionManager, DiemChapNhanThe.Entities.LoaiHoTro entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			if (entity == null)
				return false;


			// The parent is saved first when it is not being deleted, so the children receive a
			// valid parent Id.
			if(!entity.IsDeleted)
				Save(transactionManager, entity);

			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();

			#region List<HoTro>
			if (CanDeepSave(entity.HoTroCollection, "List<HoTro>|HoTroCollection", deepSaveType, innerList))
			{
				// update each child parent id with the real parent id (mostly used on insert)
				foreach (DiemChapNhanThe.Entities.HoTro child in entity.HoTroCollection)
				{
					// A child's own IdLoaiHoTroSource wins over this entity's Id.
					if(child.IdLoaiHoTroSource != null)
					{
						child.IdLoaiHoTro = child.IdLoaiHoTroSource.Id;
					}
					else
					{
						child.IdLoaiHoTro = entity.Id;
					}
				}
                // An empty list with pending deletions is still passed on, so the removals reach
                // the database.
                if (entity.HoTroCollection.Count > 0 || entity.HoTroCollection.DeletedItems.Count > 0)
				{
					deepHandles.Add("HoTroCollection",
					new KeyValuePair<Delegate, object>((DeepSaveHandle< HoTro >) DataRepository.HoTroProvider.DeepSave,
					new object[] { transactionManager, entity.HoTroCollection, deepSaveType, childTypes, innerList }
					));
				}
			}
			#endregion 
			
	
			System.Collections.Generic.Dictionary<string, KeyValuePair<System.Delegate, System.Object>>.Enumerator enumerator = deepHandles.GetEnumerator();
			while (enumerator.MoveNext())
			{
				KeyValuePair<System.Delegate, System.Object> pair = enumerator.Current.Value;
				
				pair.Key.DynamicInvoke((object[])pair.Value);
			}


			// A deleted parent row is removed last, after its child rows have been processed.
			if (entity.IsDeleted)
				Save(transactionManager, entity);
				
			deepHandles = null;
			return true;
		}
		#endregion
	} // end class
	
	#region LoaiHoTroProviderBase
	
	///<summary>
	/// This class is the base class for any LoaiHoTro provider implementation.
	///</summary>
	public abstract class LoaiHoTroProviderBase : LoaiHoTroProviderBaseCore
	{
	}
	
	#endregion LoaiHoTroProviderBase
	
	#region LoaiHoTroFilterBuilder
	
	/// <summary>
	/// Represents a type used to build the "Where" clause for a SQL query. This type cannot be inherited.
	/// </summary>
	[CLSCompliant(true)]
	public class LoaiHoTroFilterBuilder : SqlFilterBuilder<DiemChapNhanThe.Entities.LoaiHoTroColumn>
	{
		#region Constructors

		///<summary>
		/// Initializes a new instance of the LoaiHoTroFilterBuilder class.
		///</summary>
		public LoaiHoTroFilterBuilder() : base() { }
		
		///<summary>
		/// Initializes a new instance of the LoaiHoTroFilterBuilder class.
		///</summary>
		///<param name="ignoreCase">if set to <c>true</c>, ignores the case for the filter.</param>
		public LoaiHoTroFilterBuilder(bool ignoreCase) : base(ignoreCase) { }
		
		///<summary>
		/// Initializes a new instance of the LoaiHoTroFilterBuilder class.
		///</summary>
		///<param name="ignoreCase">if set to <c>true</c>, ignores the case for the filter.</param>
		///<param name="useAnd">if set to <c>true</c>, uses AND operator instead of OR operator for the filter.</param>
		public LoaiHoTroFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
		
		#endregion Constructors
	}

	#endregion LoaiHoTroFilterBuilder
	
	#region LoaiHoTroParameterBuilder
	
	/// <summary>
	/// Represents a type used to build the "Where" clause for a SQL query using the specified parameters. This type cannot be inherited.
	/// </summary>
	[CLSCompliant(true)]
	public class LoaiHoTroParameterBuilder : ParameterizedSqlFilterBuilder<DiemChapNhanThe.Entities.LoaiHoTroColumn>
	{		
		#region Constructors

		///<summary>
		/// Initializes a new instance of the LoaiHoTroFilterBuilder class.
		///</summary>
		public LoaiHoTroParameterBuilder() : base() { }
		
		///<summary>
		/// Initializes a new instance of the LoaiHoTroFilterBuilder class.
		///</summary>
		///<param name="ignoreCase">if set to <c>true</c>, ignores the case for the filter.</param>
		public LoaiHoTroParameterBuilder(bool ignoreCase) : base(ignoreCase) { }
		
		///<summary>
		/// Initializes a new instance of the LoaiHoTroFilterBuilder class.
		///</summary>
		///<param name="ignoreCase">if set to <c>true</c>, ignores the case for the filter.</param>
		///<param name="useAnd">if set to <c>true</c>, uses AND operator instead of OR operator for the filter.</param>
		public LoaiHoTroParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
		
		#endregion Constructors
	}

	#endregion LoaiHoTroParameterBuilder
	
	#region LoaiHoTroSortBuilder
	
	/// <summary>
	/// Represents a type used to build the "Order By" clause for a SQL query. This type cannot be inherited.
	/// </summary>
	[CLSCompliant(true)]
	public class LoaiHoTroSortBuilder : SqlSortBuilder<DiemChapNhanThe.Entities.LoaiHoTroColumn>
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the LoaiHoTroSortBuilder class.
		/// </summary>
		public LoaiHoTroSortBuilder() : base() { }

		#endregion Constructors

	}
	
	#endregion LoaiHoTroSortBuilder

} // end namespace
