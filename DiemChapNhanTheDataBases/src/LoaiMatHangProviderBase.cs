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
	/// This class is the base class for any <see cref="LoaiMatHangProviderBase"/> implementation.
	/// It exposes methods to retrieve items from the LoaiMatHang table using
	/// any combination of the parameters in the selection.
	///</summary>
	abstract public class LoaiMatHangProviderBaseCore : EntityProviderBase<DiemChapNhanThe.Entities.LoaiMatHang, DiemChapNhanThe.Entities.LoaiMatHangKey>
	{
		#region Delete Methods

		///<summary>
		///	Deletes a row from the LoaiMatHang table.
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="_id">. Primary Key.</param>
		///<returns>Returns true if operation is successful.</returns>
		public abstract bool Delete(TransactionManager transactionManager, System.Int32 _id);
		
		/// <summary>
		/// 	Deletes a row from the LoaiMatHang table.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to delete.</param>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Delete(TransactionManager transactionManager, DiemChapNhanThe.Entities.LoaiMatHangKey key)
		{
			// Unwraps the composite key object into the Id column, the only part of the key that
			// is used.
			return Delete(transactionManager, key.Id);
		}
		
		/// <summary>
		/// 	Deletes a row from the LoaiMatHang table.
		/// </summary>
		/// <param name="_id"></param>
		/// <returns>Returns true if operation is successful.</returns>
		public bool Delete(System.Int32 _id)
		{
			// A null transaction manager means the delete runs outside any caller-supplied
			// transaction.
			return Delete(null, _id);
		}
		#endregion Delete Methods
		#region Get By Index Methods
		
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key PK_LoaiMatHang index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_id"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of DiemChapNhanThe.Entities.LoaiMatHang objects.</returns>
		public abstract DiemChapNhanThe.Entities.LoaiMatHang GetById(TransactionManager transactionManager, System.Int32 _id, int start, int pageLength, out int count);

		/// <summary>
		/// 	Gets rows from the datasource based on the primary key PK_LoaiMatHang index.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="key">The unique identifier of the row to retrieve.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public override DiemChapNhanThe.Entities.LoaiMatHang Get(TransactionManager transactionManager, DiemChapNhanThe.Entities.LoaiMatHangKey key, int start, int pageLength)
		{
			// This overload does not return the total count.
			return GetById(transactionManager, key.Id, start, pageLength);
		}
						
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key PK_LoaiMatHang index.
		/// </summary>
		/// <param name="_id"></param>
		/// <returns>Returns a typed collection of DiemChapNhanThe.Entities.LoaiMatHang objects.</returns>
		public DiemChapNhanThe.Entities.LoaiMatHang GetById(System.Int32 _id)
		{
			// The -1 is only a placeholder, because the out parameter is overwritten by the call.
			// Start 0 with int.MaxValue reads the whole result.
			int count = -1;
			return GetById(null,_id, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key PK_LoaiMatHang index.
		/// </summary>
		/// <param name="_id"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of DiemChapNhanThe.Entities.LoaiMatHang objects.</returns>
		public DiemChapNhanThe.Entities.LoaiMatHang GetById(System.Int32 _id, int start, int pageLength)
		{
			int count = -1;
			return GetById(null, _id, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key PK_LoaiMatHang index.
		/// </summary>
		/// <param name="_id"></param>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <returns>Returns a typed collection of DiemChapNhanThe.Entities.LoaiMatHang objects.</returns>
		public DiemChapNhanThe.Entities.LoaiMatHang GetById(TransactionManager transactionManager, System.Int32 _id)
		{
			int count = -1;
			return GetById(transactionManager, _id, 0, int.MaxValue, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key PK_LoaiMatHang index.
		/// </summary>
		/// <param name="_id"></param>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <returns>Returns a typed collection of DiemChapNhanThe.Entities.LoaiMatHang objects.</returns>
		public DiemChapNhanThe.Entities.LoaiMatHang GetById(TransactionManager transactionManager, System.Int32 _id, int start, int pageLength)
		{
			int count = -1;
			return GetById(transactionManager, _id, start, pageLength, out count);
		}
		
		/// <summary>
		/// 	Gets rows from the datasource based on the primary key PK_LoaiMatHang index.
		/// </summary>
		/// <param name="_id"></param>
		/// <param name="start">Row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="count">out parameter to get total records for query</param>
		/// <returns>Returns a typed collection of DiemChapNhanThe.Entities.LoaiMatHang objects.</returns>
		public DiemChapNhanThe.Entities.LoaiMatHang GetById(System.Int32 _id, int start, int pageLength, out int count)
		{
			return GetById(null, _id, start, pageLength, out count);
		}
		
		#endregion Get By Index Methods
		
		#region Fill By Methods
		
		/// <summary>
		/// Fill a TList&lt;LoaiMatHang&gt; 
		/// from a given datareader.
		/// </summary>
		/// <remarks>
		/// If a TList&lt;T&gt; has already been populated with this data set, the rows in the
		/// DataReader will be used to update the corresponding rows in the TList.
		/// If rows exist in the TList that don't exist in the reader,
		/// those rows are not removed/deleted from the TList.
		/// </remarks>
		/// <param name="reader">An <see cref="IDataReader"/> object that contains the results of a selected operation.</param>
		/// <param name="rows">A TList&lt;LoaiMatHang&gt; object to fill.</param>
		/// <param name="start">Start index.</param>
		/// <param name="pageLength">Page length.</param>
		public static TList<LoaiMatHang> Fill(IDataReader reader, TList<LoaiMatHang> rows, int start, int pageLength)
		{
			// create the instance of the NetTiersProvider
			NetTiersProvider DataRepositoryProvider = DataRepository.Provider;
			
			// advance to the starting row
			for (int i = 0; i < start; i++)
			{
				// Skips the first start rows. If the reader runs out first, rows comes back
				// unchanged and nothing is added, so a page past the end gives an empty result
				// rather than an error.
				if (!reader.Read())
				{
					return rows; // not enough rows, just return
				}
			}
			// Reads at most pageLength rows after the skipped ones. The GetById overloads pass
			// int.MaxValue, so for them this reads to the end of the reader.
			for (int i = 0; i < pageLength; i++)
			{
				if (!reader.Read())
				{
					break; // we are done
				}

				
				string key = null;
				LoaiMatHang c = null;
				// The tracking key is built only when the entity factory is used. Otherwise key
				// stays null, and the entity written below gets a null EntityTrackingKey.
				if (DataRepositoryProvider.UseEntityFactory)
				{
					// LoaiMatHangColumn values are one higher than the reader ordinals, so
					// subtracting 1 gives the column position. With an Id of 42 the key is
					// "LoaiMatHang|42", and that string is what EntityManager matches on to return
					// an instance it already tracks.
					key = new System.Text.StringBuilder("LoaiMatHang")
					.Append("|").Append((System.Int32)reader[((int)LoaiMatHangColumn.Id - 1)]).ToString();
					c = EntityManager.LocateOrCreate<LoaiMatHang>(
					key.ToString(), // EntityTrackingKey
					"LoaiMatHang",  //Creational Type
					DataRepositoryProvider.EntityCreationalFactoryType, // Factory used to create entity
					DataRepositoryProvider.EnableEntityTracking); // Track this entity?
				}
				else
				{
					c = new LoaiMatHang();
				}
				// Decides whether the reader values overwrite the instance. They do when tracking
				// is off, when the instance is newly created (Added), when PreserveChanges is set
				// and the instance has no pending edits, or when DiscardChanges is set and it has
				// edits. In every other case a tracked instance keeps its in-memory values, but it
				// is still added to rows below.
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
					// Entity events are suppressed while the columns are assigned, so loading from
					// the database is not reported as a user edit. They are switched back on only
					// after AcceptChanges.
					c.SuppressEntityEvents = true;
					// These are direct casts, so a DBNull or a column of another type in the
					// result set throws InvalidCastException here.
					c.Id = (System.Int32)reader[((int)LoaiMatHangColumn.Id - 1)];
					c.TenMatHang = (System.String)reader[((int)LoaiMatHangColumn.TenMatHang - 1)];
					c.TrangThai = (System.Boolean)reader[((int)LoaiMatHangColumn.TrangThai - 1)];
					c.EntityTrackingKey = key;
					// Marks the freshly loaded values as the unchanged baseline. Without this the
					// entity would look modified and a later Save would write it back.
					c.AcceptChanges();
					c.SuppressEntityEvents = false;
				}
				// rows is appended to and never cleared. Filling the same list twice, or getting
				// the same tracked instance twice, can leave duplicate references in it.
				rows.Add(c);
			}
			return rows;
		}
		#endregion

		#region Refill
		
		/// <summary>
		/// Refill the <see cref="LoaiMatHang"/> object from the given datareader.
		/// </summary>
		/// <param name="reader">An <see cref="IDataReader"/> object that contains the results of a selected operation.</parm>
		/// <param name="entity">A <see cref="LoaiMatHang"/> object.</param>
		public static void RefreshEntity(IDataReader reader, LoaiMatHang entity)
		{
			// If there is no row, the entity is left exactly as it was and no error is raised.
			if (!reader.Read())
				return;

			entity.Id = (System.Int32)reader[((int)LoaiMatHangColumn.Id - 1)];
			entity.TenMatHang = (System.String)reader[((int)LoaiMatHangColumn.TenMatHang - 1)];
			entity.TrangThai = (System.Boolean)reader[((int)LoaiMatHangColumn.TrangThai - 1)];
			entity.AcceptChanges();
		}

		/// <summary>
		/// Refill the <see cref="LoaiMatHang"/> object from the given DataSet.
		/// </summary>
		/// <param name="dataSet">A <see cref="DataSet"/> object that contains the results of a selected operation.</parm>
		/// <param name="entity">A <see cref="LoaiMatHang"/> object.</param>
		public static void RefreshEntity(DataSet dataSet, LoaiMatHang entity)
		{
			// Only the first row of the first table is read. An empty result set throws here
			// instead of returning.
			DataRow dataRow = dataSet.Tables[0].Rows[0];

			// Columns are read by name here, unlike the reader overload, which reads by ordinal.
			entity.Id = (System.Int32)dataRow["Id"];
			entity.TenMatHang = (System.String)dataRow["TenMatHang"];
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
		/// <param name="entity">A <see cref="DiemChapNhanThe.Entities.LoaiMatHang"/> object.</param>
		/// <param name="deep">Indicates whether to deep load child collections.</param>
		/// <param name="deepLoadType">Type used to deep load.</param>
		/// <param name="childTypes">The types of the child collections to deep load.</param>
		/// <param name="innerList">A collection of child types for easy access.</param>
		/// <seealso cref="DeepLoadType"/>
		public override void DeepLoad(TransactionManager transactionManager, DiemChapNhanThe.Entities.LoaiMatHang entity, bool deep, DeepLoadType deepLoadType, System.Type[] childTypes, DeepSession innerList)
		{
			if (entity == null)
				return;

			// Child loads are queued in this dictionary and run only after every child collection
			// on this entity has been assigned. The keys are the collection names, so adding the
			// same name twice would throw.
			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();

			#region List<T>
			// Deep load child collections  - PK: SubMatHang_LoaiMatHang_FK1
			if (CanDeepLoad(entity, "List<SubMatHang>|SubMatHangCollection", deepLoadType, innerList))
			{ 
				// The child collection is replaced with what the database holds for this Id. Any
				// children already attached in memory are dropped from the entity.
				entity.SubMatHangCollection = DataRepository.SubMatHangProvider.GetByIdLoaiMatHang(transactionManager, entity.Id);
				// Recursion into the children happens only when deep is set and there is at least
				// one child. An empty collection queues nothing.
				if (deep && entity.SubMatHangCollection.Count > 0)
				{
					deepHandles.Add("SubMatHangCollection",
						new KeyValuePair<Delegate, object>((DeepLoadHandle< SubMatHang >) DataRepository.SubMatHangProvider.DeepLoad,
						new object[] { transactionManager, entity.SubMatHangCollection, deep, deepLoadType, childTypes, innerList }
					));
				}
			}
			
			// Deep load child collections  - PK: PK_MatHang_LoaiMatHang
			if (CanDeepLoad(entity, "List<MatHang>|MatHangCollection", deepLoadType, innerList))
			{ 
				entity.MatHangCollection = DataRepository.MatHangProvider.GetByIdLoaiMatHang(transactionManager, entity.Id);
				if (deep && entity.MatHangCollection.Count > 0)
				{
					deepHandles.Add("MatHangCollection",
						new KeyValuePair<Delegate, object>((DeepLoadHandle< MatHang >) DataRepository.MatHangProvider.DeepLoad,
						new object[] { transactionManager, entity.MatHangCollection, deep, deepLoadType, childTypes, innerList }
					));
				}
			}
			#endregion 
			
			
			// Runs the queued child DeepLoad calls with the argument arrays built above. The order
			// of those arrays must match the DeepLoadHandle signature, or DynamicInvoke fails at
			// run time.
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
		/// Deep Save the entire object graph of the DiemChapNhanThe.Entities.LoaiMatHang object.
		/// </summary>
		/// <Param name="transactionManager">A <see cref="TransactionManager"/> object.</Param>
		/// <param name="entity">A <see cref="DiemChapNhanThe.Entities.LoaiMatHang"/> object.</param>
		/// <param name="deepSaveType">Type used to dee save.</param>
		/// <param name="childTypes">The types of the child collections to deep save.</param>
		/// <param name="innerList">A collection of child types for easy access.</param>
		public override bool DeepSave(TransactionManager transactionManager, DiemChapNhanThe.Entities.LoaiMatHang entity, DeepSaveType deepSaveType, System.Type[] childTypes, DeepSession innerList)
		{
			if (entity == null)
				return false;


			// A parent that is not deleted is saved before its children, so a newly inserted
			// parent has its real Id before that Id is copied into the children below.
			if(!entity.IsDeleted)
				Save(transactionManager, entity);

			Dictionary<string, KeyValuePair<Delegate, object>> deepHandles = new Dictionary<string, KeyValuePair<Delegate, object>>();

			#region List<SubMatHang>
			if (CanDeepSave(entity.SubMatHangCollection, "List<SubMatHang>|SubMatHangCollection", deepSaveType, innerList))
			{
				// update each child parent id with the real parent id (mostly used on insert)
				foreach (DiemChapNhanThe.Entities.SubMatHang child in entity.SubMatHangCollection)
				{
					// A child that points to a source parent object takes that object's Id.
					// Otherwise it takes this entity's Id, which the Save above has just set.
					if(child.IdLoaiMatHangSource != null)
					{
						child.IdLoaiMatHang = child.IdLoaiMatHangSource.Id;
					}
					else
					{
						child.IdLoaiMatHang = entity.Id;
					}
				}
                // The children are saved even when the list is empty but has deleted items, so
                // that removals still reach the database.
                if (entity.SubMatHangCollection.Count > 0 || entity.SubMatHangCollection.DeletedItems.Count > 0)
				{
					deepHandles.Add("SubMatHangCollection",
					new KeyValuePair<Delegate, object>((DeepSaveHandle< SubMatHang >) DataRepository.SubMatHangProvider.DeepSave,
					new object[] { transactionManager, entity.SubMatHangCollection, deepSaveType, childTypes, innerList }
					));
				}
			}
			#endregion 
			
			#region List<MatHang>
			if (CanDeepSave(entity.MatHangCollection, "List<MatHang>|MatHangCollection", deepSaveType, innerList))
			{
				// update each child parent id with the real parent id (mostly used on insert)
				foreach (DiemChapNhanThe.Entities.MatHang child in entity.MatHangCollection)
				{
					if(child.IdLoaiMatHangSource != null)
					{
						child.IdLoaiMatHang = child.IdLoaiMatHangSource.Id;
					}
					else
					{
						child.IdLoaiMatHang = entity.Id;
					}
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
			
	
			// Runs the queued child DeepSave calls. They run after the parent insert or update but
			// before any parent delete.
			System.Collections.Generic.Dictionary<string, KeyValuePair<System.Delegate, System.Object>>.Enumerator enumerator = deepHandles.GetEnumerator();
			while (enumerator.MoveNext())
			{
				KeyValuePair<System.Delegate, System.Object> pair = enumerator.Current.Value;
				
				pair.Key.DynamicInvoke((object[])pair.Value);
			}


			// A deleted parent is saved only after its children have been saved or deleted, so
			// child rows that reference its Id are gone before the parent row is removed.
			if (entity.IsDeleted)
				Save(transactionManager, entity);
				
			deepHandles = null;
			// This returns true for any non-null entity. The results of the Save and child
			// DeepSave calls are not checked.
			return true;
		}
		#endregion
	} // end class
	
	#region LoaiMatHangProviderBase
	
	///<summary>
	/// This class is the base class for any LoaiMatHang provider implementation.
	///</summary>
	public abstract class LoaiMatHangProviderBase : LoaiMatHangProviderBaseCore
	{
	}
	
	#endregion LoaiMatHangProviderBase
	
	#region LoaiMatHangFilterBuilder
	
	/// <summary>
	/// Represents a type used to build the "Where" clause for a SQL query. This type cannot be inherited.
	/// </summary>
	[CLSCompliant(true)]
	public class LoaiMatHangFilterBuilder : SqlFilterBuilder<DiemChapNhanThe.Entities.LoaiMatHangColumn>
	{
		#region Constructors

		///<summary>
		/// Initializes a new instance of the LoaiMatHangFilterBuilder class.
		///</summary>
		public LoaiMatHangFilterBuilder() : base() { }
		
		///<summary>
		/// Initializes a new instance of the LoaiMatHangFilterBuilder class.
		///</summary>
		///<param name="ignoreCase">if set to <c>true</c>, ignores the case for the filter.</param>
		public LoaiMatHangFilterBuilder(bool ignoreCase) : base(ignoreCase) { }
		
		///<summary>
		/// Initializes a new instance of the LoaiMatHangFilterBuilder class.
		///</summary>
		///<param name="ignoreCase">if set to <c>true</c>, ignores the case for the filter.</param>
		///<param name="useAnd">if set to <c>true</c>, uses AND operator instead of OR operator for the filter.</param>
		public LoaiMatHangFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
		
		#endregion Constructors
	}

	#endregion LoaiMatHangFilterBuilder
	
	#region LoaiMatHangParameterBuilder
	
	/// <summary>
	/// Represents a type used to build the "Where" clause for a SQL query using the specified parameters. This type cannot be inherited.
	/// </summary>
	[CLSCompliant(true)]
	public class LoaiMatHangParameterBuilder : ParameterizedSqlFilterBuilder<DiemChapNhanThe.Entities.LoaiMatHangColumn>
	{		
		#region Constructors

		///<summary>
		/// Initializes a new instance of the LoaiMatHangFilterBuilder class.
		///</summary>
		public LoaiMatHangParameterBuilder() : base() { }
		
		///<summary>
		/// Initializes a new instance of the LoaiMatHangFilterBuilder class.
		///</summary>
		///<param name="ignoreCase">if set to <c>true</c>, ignores the case for the filter.</param>
		public LoaiMatHangParameterBuilder(bool ignoreCase) : base(ignoreCase) { }
		
		///<summary>
		/// Initializes a new instance of the LoaiMatHangFilterBuilder class.
		///</summary>
		///<param name="ignoreCase">if set to <c>true</c>, ignores the case for the filter.</param>
		///<param name="useAnd">if set to <c>true</c>, uses AND operator instead of OR operator for the filter.</param>
		public LoaiMatHangParameterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd) { }
		
		#endregion Constructors
	}

	#endregion LoaiMatHangParameterBuilder
	
	#region LoaiMatHangSortBuilder
	
	/// <summary>
	/// Represents a type used to build the "Order By" clause for a SQL query. This type cannot be inherited.
	/// </summary>
	[CLSCompliant(true)]
	public class LoaiMatHangSortBuilder : SqlSortBuilder<DiemChapNhanThe.Entities.LoaiMatHangColumn>
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the LoaiMatHangSortBuilder class.
		/// </summary>
		public LoaiMatHangSortBuilder() : base() { }

		#endregion Constructors

	}
	
	#endregion LoaiMatHangSortBuilder

} // end namespace
