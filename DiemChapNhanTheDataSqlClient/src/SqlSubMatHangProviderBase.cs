using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

using DiemChapNhanThe.Entities;
using DiemChapNhanThe.Data;
using DiemChapNhanThe.Data.Bases;
	
namespace DiemChapNhanThe.Data.SqlClient
{
	///	<summary>
	///	The SqlSubMatHangProviderBase class is the Sql implementation of the <see cref="SubMatHangProviderBase"/> class.
	///	</summary>
	public abstract class SqlSubMatHangProviderBase : SubMatHangProviderBase
	{
		#region Private Members		
		private string _connectionString;
		private bool _useStoredProcedure;
		private string _providerInvariantName;
		#endregion
		
		#region Constructors
			
		/// <summary>
		/// Initializes a new instance of the SubMatHangProviderBase class.
		/// </summary>
		public SqlSubMatHangProviderBase()
        {
        }

        /// <summary>
        /// Initializes a new instance of the SubMatHangProviderBase class.
        /// </summary>
        public SqlSubMatHangProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
        {
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
		}
		
		#endregion
		
		#region Properties
		
		/// <summary>
		/// Gets or sets the connectionString.
		/// </summary>
		/// <value>The connectionString.</value>
		public string ConnectionString
		{
			get { return _connectionString; }
			set { _connectionString = value; }
		}
		
		/// <summary>
		/// Gets or sets the useStoredProcedure.
		/// </summary>
		/// <value>The useStoredProcedure.</value>
		public bool UseStoredProcedure
		{
			get { return _useStoredProcedure; }
			set { _useStoredProcedure = value; }
		}
		
		/// <summary>
		/// Gets or sets the provider invariant name which will be targeted.
		/// </summary>
		/// <value>The invariant name of the provider.</value>
		public string ProviderInvariantName
		{
			get { return _providerInvariantName; }
			set { _providerInvariantName = value; }
		}
		
		#endregion
	
		#region Delete Method	
	
		///<summary>
		///	Deletes a row from the DataSource.
		///</summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="_id">. Primary Key.</param>
		///<remarks>Deletes based on primary key(s).</remarks>
		///<returns>Returns true if operation is successful.</returns>
		public override bool Delete(TransactionManager transactionManager, int _id)
		{
			// The same arguments describe the command, so OnDataRequesting and OnDataRequested see
			// identical text and parameters.
			Database database = new SqlDatabase(_connectionString);
			System.Data.Common.DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.SubMatHang_Delete", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@Id", DbType.Int32, _id);
			this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Delete"));
			
			int results = 0;
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			#region EntityLocator
			
			// The cached instance is stopped being tracked by the key built from its primary key.
			// This stops the entity locator from handing back a deleted row.
			if (DataRepository.Provider.EnableEntityTracking)
			{
				System.Type entityType = typeof(SubMatHang);
				object[] pkItems = new object[1];
				pkItems[0] = _id;
				string key = EntityLocator.ConstructKeyFromPkItems(entityType, pkItems);
				EntityManager.StopTracking(key);
			}			
			#endregion
			
			this.OnDataRequested(new CommandEventArgs(commandWrapper, "Delete"));
		
			// Zero affected rows means the id did not exist, so this returns false rather than
			// raising an error.
			if (results == 0) 
			{
				return false;
			}
			commandWrapper = null;		
			return Convert.ToBoolean(results);
		}
		
		#endregion Delete Methods
		
		#region Find Methods
		
	#region Find
		
		
		///<summary>
		///	Gets a row from the DataSource based on its primary key.
		///</summary>
		///<remarks>
		/// The Find methods are similar to the "Get" methods, except that if the item is not found, then the behavior of the "Find" methods
		/// is to return a null pointer, whereas a standard "Get" methodology will generate an Exception.
		/// Generally, it is recommended to call "Find" methodology if you are unsure a record exists and want to avoid possible exception.
		///</remarks>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="whereClause">A <see cref="string"/> instance that contains the parameters for filtering the data.</param>
		/// <returns>Returns an instance of the <see cref="SubMatHang"/> class.</returns>
		/// <param name="count">output - The number of rows in table.</param>
		public override TList<SubMatHang> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			#region Declare Parameters
	
			// A count of -1 means the second result set with the total was absent.
			count = -1;
			// A where clause holding any semicolon is never sent to the database; the call returns
			// an empty list and count stays -1.
			if (whereClause.IndexOf(";") > -1) return new TList<SubMatHang>();

			#endregion Declare Parameters

			#region Init Parameters
			
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper; 
			bool searchUsingOR = false;
			// The test is "> 0", not "> -1", so an " OR " at the very start of the clause does not
			// switch the search to OR mode. A single OR switches every criterion to OR, because
			// the procedure takes one flag for all of them.
			if (whereClause.IndexOf(" OR ") > 0)
				searchUsingOR = true;
			
			commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.SubMatHang_Find", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, searchUsingOR);
			database.AddInParameter(commandWrapper, "@Id", DbType.Int32, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@IdLoaiMatHang", DbType.Int32, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@TenSubMatHang", DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@TrangThai", DbType.Boolean, System.DBNull.Value);
			
			// Both " AND " and " OR " must be surrounded by spaces to split the clause. A lone
			// "and" or "or" inside a value would also cut it apart here.
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			
			// Lower-casing the whole clause also lower-cases the values, so a TenSubMatHang match
			// gets the lower-cased text.
			string[] criterions = whereClause.ToLower().Split('|');
			char[] equalSeparator = new char[]{'='};
			char[] singleQuote = new char[]{'\''};
			foreach (string item in criterions)
			{
				#region PK
				if (item.Trim().StartsWith("id ") || item.Trim().StartsWith("id="))
				{
					// Drops the two-character column name, then any spaces, "=" and single quotes,
					// leaving only the value. For "id = '5'" this yields "5", which is set on @Id
					// as a string.
					database.SetParameterValue(commandWrapper, "@Id", item.Trim().Remove(0,2).Trim().TrimStart(equalSeparator).Trim().Trim(singleQuote));
					continue;
				}
				#endregion
				
				#region Columns
				// The prefix test needs the name followed by a space or "=". Without that, "id"
				// would also match "idloaimathang" in the branch above.
				if (item.Trim().StartsWith("idloaimathang ") || item.Trim().StartsWith("idloaimathang="))
				{
					database.SetParameterValue(commandWrapper, "@IdLoaiMatHang", item.Trim().Remove(0,13).Trim().TrimStart(equalSeparator).Trim().Trim(singleQuote));
					continue;
				}

				// 13 is the length of "tensubmathang", the same as "idloaimathang", so both
				// branches remove the same count.
				if (item.Trim().StartsWith("tensubmathang ") || item.Trim().StartsWith("tensubmathang="))
				{
					database.SetParameterValue(commandWrapper, "@TenSubMatHang", item.Trim().Remove(0,13).Trim().TrimStart(equalSeparator).Trim().Trim(singleQuote));
					continue;
				}

				if (item.Trim().StartsWith("trangthai ") || item.Trim().StartsWith("trangthai="))
				{
					database.SetParameterValue(commandWrapper, "@TrangThai", item.Trim().Remove(0,9).Trim().TrimStart(equalSeparator).Trim().Trim(singleQuote));
					continue;
				}

				#endregion
				
				// Any criterion that does not name one of the four known columns stops the whole
				// call, even an empty part left by a trailing " AND ".
				throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + item);
			}

			#endregion
            IDataReader reader = null;

            TList<SubMatHang> tmpEntityList = new TList<SubMatHang>();
			try
			{
			this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", tmpEntityList));

			if (transactionManager != null)
			{
				 // A present transaction manager runs the command on its connection and
				 // transaction, so the read sees that transaction's uncommitted changes.
				 reader = Utility.ExecuteReader(transactionManager, commandWrapper);
			}
			else
			{
				 reader = Utility.ExecuteReader(database, commandWrapper);
	 
			}                
				// fill the DataReader
				SubMatHangProviderBaseCore.Fill(reader, tmpEntityList, start, pageLength);

				// get the resultset count
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						// totalCount
						count = reader.GetInt32(0);                        
					}
				}
				
			this.OnDataRequested(new CommandEventArgs(commandWrapper, "Find", tmpEntityList));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			
			return tmpEntityList;
		}// End Method
		#endregion
		
		#region FindDynamicSql

		/// <summary>
		///	Gets rows from the datasource based on the WHERE clause.
		/// </summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="parameters">A <see cref="IFilterParameterCollection"/> that contains parameters for filtering the data.</param>
		///<param name="orderBy">An expression that contains information for sorting the data.</param>
		///<param name="start">The starting index key for record lookup.</param>
		///<param name="pageLength">The number of  records to display per page.</param>
		/// <param name="count">No of records in the table.</param>
		/// <returns>Returns a typed collection of <see cref="SubMatHang"/> objects.</returns>
		public override TList<SubMatHang> Find(TransactionManager transactionManager, IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SqlFilterParameterCollection filters = null;
			if (parameters != null)
				filters = parameters.GetParameters();
			else
				filters = new SqlFilterParameterCollection();

			Database database = new SqlDatabase(_connectionString);
			// This overload builds its command from the filter collection and the column enum, and
			// does not consult _useStoredProcedure.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.SubMatHang_Find_Dynamic", typeof(SubMatHangColumn), filters, orderBy, start, pageLength);
			
			for (int matchIndex = 0; matchIndex < filters.Count; matchIndex++)
			{
				SqlFilterParameter currentFilter = filters[matchIndex];
				// Each filter's parameter name must match a placeholder the command builder
				// produced from the same collection, so the filters are added in the same order.
				database.AddInParameter(commandWrapper, currentFilter.Name, currentFilter.DbType, currentFilter.GetValue());
			}

			TList<SubMatHang> tmpEntityList = new TList<SubMatHang>();
			IDataReader reader = null;
			
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", tmpEntityList));
				
				if (transactionManager != null)
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				else
					reader = Utility.ExecuteReader(database, commandWrapper);

				// fill the DataReader
				SubMatHangProviderBaseCore.Fill(reader, tmpEntityList, 0, int.MaxValue);
				count = tmpEntityList.Count;
				
				// get the resultset count
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						// totalCount
						count = reader.GetInt32(0);                        
					}
				}
				
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "Find", tmpEntityList));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			
			return tmpEntityList;
		}
		#endregion

		#endregion Find Methods

		#region Get By Foreign Key Functions
		
		/// <summary>
		///	Gets rows from the DataSource based on the index IX_SubMatHang provided that it satisfy the given criteria.
		/// </summary>
		///<remarks>
		/// The Get methods are more efficient than the "Find" functionality simply because the "Get" methods return the specified number of rows only.
		/// </remarks>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="_idLoaiMatHang">. Key field to fetch the items for.</param>
		/// <param name="start">A <see cref="int"/> instance that contains the index start for record lookup.</param>
		/// <param name="pageLength">A <see cref="int"/>  that contains the number of records to display per page.</param>
		/// <param name="count">output - The number of rows in table.</param>
		/// <returns>A <see cref="TList{SubMatHang}"/> instance that contains the results.</returns>
		public override TList<SubMatHang> GetByIdLoaiMatHang(TransactionManager transactionManager, int _idLoaiMatHang, int start, int pageLength, out int count)
		{
			#region Init Parameters
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.SubMatHang_GetByIdLoaiMatHang", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@IdLoaiMatHang", DbType.Int32, _idLoaiMatHang);
			#endregion
            IDataReader reader = null;
            TList<SubMatHang> tmpEntityList = new TList<SubMatHang>();
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByIdLoaiMatHang", tmpEntityList));
				if (transactionManager != null)
				{
					 reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					 reader = Utility.ExecuteReader(database, commandWrapper);
	 
				}
				SubMatHangProviderBaseCore.Fill(reader, tmpEntityList, start, pageLength);
				count = -1;

				// get the resultset count
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						// totalCount
						count = reader.GetInt32(0);                        
					}
				}
																					
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetByIdLoaiMatHang", tmpEntityList));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			
			return tmpEntityList;
		}// End Method
		
		#endregion
		#region Get By Primary Key Functions
		
		/// <summary>
		/// 	Gets a row from the DataSource using the primary key provided.  If not record is found, then a null reference is being returned.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_id">. Primary Key.</param>
		/// <param name="start">A <see cref="int"/> instance that contains the index start for record lookup.</param>
		/// <param name="pageLength">A <see cref="int"/>  that contains the number of records to display per page.</param>
		/// <param name="count">output - The number of rows in table.</param>
		/// <returns>Returns an instance of the <see cref="SubMatHang"/> class.</returns>		
		public override SubMatHang GetById(TransactionManager transactionManager, int _id, int start, int pageLength, out int count)
		{
			#region Init Parameters
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.SubMatHang_GetById", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@Id", DbType.Int32, _id);
			#endregion
			IDataReader reader = null;

			TList<SubMatHang> tmpEntityList = new TList<SubMatHang>();
			
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetById", tmpEntityList));
				if (transactionManager != null)
				{
					 reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					 reader = Utility.ExecuteReader(database, commandWrapper);
	 
				}
				SubMatHangProviderBaseCore.Fill(reader, tmpEntityList, start, pageLength);
				count = -1;
				
				// get the resultset count
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						// totalCount
						count = reader.GetInt32(0);                        
					}
				}
																			
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetById", tmpEntityList));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			// Paging can cut the single row away, for example when start is past 0, and this
			// returns null even though the row exists. Two or more rows for one key are treated as
			// a data error.
			if (tmpEntityList.Count == 1)
			{
				return tmpEntityList[0];
			}
			else if (tmpEntityList.Count == 0)
			{
				return null;
			}
			else
			{
				throw new DataException("Cannot find the unique instance of the class.");
			}
		}// End Method
		
		#endregion
		#region Get All Methods

	 		
		/// <summary>
		///	Gets All rows from the DataSource with paging.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">A <see cref="int"/> instance that contains the index start for record lookup.</param>
		/// <param name="pageLength">A <see cref="int"/>  that contains the number of records to display per page.</param>
		/// <param name="count">output - The number of rows in table.</param>				
		public override TList<SubMatHang> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.SubMatHang_Get_List", _useStoredProcedure);
            IDataReader reader = null;
            TList<SubMatHang> tmpEntityList = new TList<SubMatHang>();
			try
			{
			this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetAll", tmpEntityList));

			if (transactionManager != null)
			{
				 reader = Utility.ExecuteReader(transactionManager, commandWrapper);
			}
			else
			{
				 reader = Utility.ExecuteReader(database, commandWrapper);
	 
			}                
				// fill the TList
				SubMatHangProviderBaseCore.Fill(reader, tmpEntityList, start, pageLength);
                count = -1;
				// get the result set count
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						// totalCount
						count = reader.GetInt32(0);                        
					}
				}
			this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetAll", tmpEntityList));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			
			return tmpEntityList;
		}

		#endregion
		#region GetPaged
		
		/// <summary>
		///	Gets a page of rows from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="whereClause">A <see cref="string"/> instance that contains the parameters for filtering the data.</param>
		///<param name="orderBy">A <see cref="String"/> instance that contains the parameters for sorting the data.</param>
		/// <param name="start">A <see cref="int"/> instance that contains the index start for record lookup.</param>
		/// <param name="pageLength">A <see cref="int"/>  that contains the number of records to display per page.</param>
		/// <param name="count">output - The number of rows in table.</param>
		/// <returns>Returns a collection of <see cref="SubMatHang"/> class.</returns>
		public override TList<SubMatHang> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			#region Init
			Database database = new SqlDatabase(_connectionString);			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.SubMatHang_GetPaged", _useStoredProcedure);
			if (commandWrapper.CommandType == CommandType.Text && commandWrapper.CommandText != null)
			{
			    // A random 8-character suffix is put on the page-index token of inline SQL. This
			    // keeps text commands from different calls from sharing that name.
			    commandWrapper.CommandText = commandWrapper.CommandText.Replace(SqlUtil.PAGE_INDEX, SqlUtil.PAGE_INDEX + Guid.NewGuid().ToString("N").Substring(0, 8));
			}
			
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);
			#endregion
			
            IDataReader reader = null;
			TList<SubMatHang> tmpEntityList = new TList<SubMatHang>();
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetPaged", tmpEntityList));
				if (transactionManager != null)
				{
					 reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					 reader = Utility.ExecuteReader(database, commandWrapper);
	 
				}
				// The GetPaged procedure pages on the server, so no further in-memory paging is
				// applied.
				SubMatHangProviderBaseCore.Fill(reader, tmpEntityList, 0, int.MaxValue);
				count = tmpEntityList.Count;
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						// total count
						count = reader.GetInt32(0);
					}
				}
																			
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetPaged", tmpEntityList));
				
			}
			catch(Exception)
			{
				throw;
			}
			finally
			{
                if (reader != null) reader.Close();
                commandWrapper = null;
			}
			return tmpEntityList;
		}
		#endregion
		#region Insert Methods

		/// <summary>
		///	Inserts a <see cref="SubMatHang"/> object into the datasource using a transaction.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object that represents the transaction to be used while performing this operation.</param>
		///<param name="entity">A <see cref="SubMatHang"/> object.</param>		
		public override bool Insert(TransactionManager transactionManager, SubMatHang entity)
		{
			Database database = new SqlDatabase(_connectionString);			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.SubMatHang_Insert", _useStoredProcedure);
			database.AddOutParameter(commandWrapper, "@Id", DbType.Int32, 4);
			database.AddInParameter(commandWrapper, "@IdLoaiMatHang", DbType.Int32, entity.IdLoaiMatHang);
			database.AddInParameter(commandWrapper, "@TenSubMatHang", DbType.String, entity.TenSubMatHang);
			database.AddInParameter(commandWrapper, "@TrangThai", DbType.Boolean, entity.TrangThai);
			int results = 0;

            this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Insert", entity));
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}

			// The output parameter is only filled once the statement has run. The cast throws if
			// the procedure returns no identity value (DBNull).
			object pkValue = database.GetParameterValue(commandWrapper, "@Id");
			entity.Id = (int) pkValue;
			// This marks the entity unchanged so that a later save does not insert it again.
			entity.AcceptChanges();
			this.OnDataRequested(new CommandEventArgs(commandWrapper, "Insert", entity));
			return Convert.ToBoolean(results);
		}			
		#endregion
		
		#region BulkInsert
		/// <summary>
		///	Inserts a collection of <see cref="SubMatHang"/> objects into the datasource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object that represents the transaction to be used while performing this operation.</param>
		/// <param name="entities">A collection of <see cref="SubMatHang"/> objects.</param>
		public override void BulkInsert(TransactionManager transactionManager, TList<SubMatHang> entities)
		{

			// get the database and connection string
			SqlBulkCopy bulkCopy = null;
			// A bulk copy only joins the caller's transaction when that transaction is open.
			// Otherwise it uses its own connection, and its rows commit apart from the caller's
			// work.
			if (transactionManager != null && transactionManager.IsOpen)
			{
				var conn = transactionManager.TransactionObject.Connection as System.Data.SqlClient.SqlConnection;
				var trans = transactionManager.TransactionObject as System.Data.SqlClient.SqlTransaction;
				// CheckConstraints makes the server enforce table constraints on the copied rows,
				// which bulk copy otherwise skips.
				bulkCopy = new SqlBulkCopy(conn, SqlBulkCopyOptions.CheckConstraints, trans);
			}
			else
			{
				bulkCopy = new SqlBulkCopy(this._connectionString, SqlBulkCopyOptions.CheckConstraints);
			}

			// The timeout is in seconds. A large batch that runs over 6 minutes aborts the copy.
			bulkCopy.BulkCopyTimeout = 360;
			bulkCopy.DestinationTableName = "SubMatHang";
			
			var dataTable = new DataTable();
			var dcId = dataTable.Columns.Add("Id", typeof(int));
			dcId.AllowDBNull = false;
			var dcIdLoaiMatHang = dataTable.Columns.Add("IdLoaiMatHang", typeof(int));
			dcIdLoaiMatHang.AllowDBNull = false;
			var dcTenSubMatHang = dataTable.Columns.Add("TenSubMatHang", typeof(string));
			dcTenSubMatHang.AllowDBNull = false;
			var dcTrangThai = dataTable.Columns.Add("TrangThai", typeof(bool));
			dcTrangThai.AllowDBNull = false;

			// Mapping by name keeps the copy independent of the column order in the destination
			// table.
			bulkCopy.ColumnMappings.Add("Id", "Id");
			bulkCopy.ColumnMappings.Add("IdLoaiMatHang", "IdLoaiMatHang");
			bulkCopy.ColumnMappings.Add("TenSubMatHang", "TenSubMatHang");
			bulkCopy.ColumnMappings.Add("TrangThai", "TrangThai");
			
			foreach (var entity in entities)
			{
	            // Only entities in the Added state are copied; modified or deleted ones are
	            // ignored here.
	            if (entity.EntityState != EntityState.Added) continue;
				var row = dataTable.NewRow();
				// Id is sent as set on the entity. Whether the server keeps it or generates its
				// own depends on SqlBulkCopyOptions.KeepIdentity, which is not set.
				row["Id"] = entity.Id;
				row["IdLoaiMatHang"] = entity.IdLoaiMatHang;
				row["TenSubMatHang"] = entity.TenSubMatHang;
				row["TrangThai"] = entity.TrangThai;
				dataTable.Rows.Add(row);
			}

			// Entities are marked unchanged only after the write succeeds. If it throws, they stay
			// Added and can be retried.
			try
			{
				bulkCopy.WriteToServer(dataTable);
			}
			finally
			{
				bulkCopy.Close();
			}
			foreach (var entity in entities)
			{
	            if (entity.EntityState != EntityState.Added) continue;
				entity.AcceptChanges();
			}
		}
		#endregion
		
		#region Update Methods
   
		/// <summary>
		///	Updates an existing row in the DataSource.
		/// </summary>
		///<param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		///<param name="entity">A <see cref="SubMatHang"/> object.</param>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Update(TransactionManager transactionManager, SubMatHang entity)
		{
			Database database = new SqlDatabase(_connectionString);			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.SubMatHang_Update", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@Id", DbType.Int32, entity.Id);
			database.AddInParameter(commandWrapper, "@IdLoaiMatHang", DbType.Int32, entity.IdLoaiMatHang);
			database.AddInParameter(commandWrapper, "@TenSubMatHang", DbType.String, entity.TenSubMatHang);
			database.AddInParameter(commandWrapper, "@TrangThai", DbType.Boolean, entity.TrangThai);
			int results = 0;

            this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Update", entity));
						
			if (transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			// The entity is dropped from tracking after the write, so the next lookup reads the
			// stored state again.
			if (DataRepository.Provider.EnableEntityTracking) 
				EntityManager.StopTracking(entity.EntityTrackingKey);
		
			// The entity is marked unchanged even when no row matched; check the returned false
			// for that case.
			entity.AcceptChanges();
			this.OnDataRequested(new CommandEventArgs(commandWrapper, "Update", entity));
			return Convert.ToBoolean(results);
		}		
		#endregion
	}
}
