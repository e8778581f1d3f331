#region Using Directives
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Xml.XPath;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

using DiemChapNhanThe.Entities;
using DiemChapNhanThe.Data;
using DiemChapNhanThe.Data.Bases;
#endregion

namespace DiemChapNhanThe.Data.SqlClient
{
	///<summary>
	/// This class is the base class for any <see cref="DiaPhuongProviderBase"/> implementation.
	/// It exposes methods to reach any data store type (Sql, Access, Oracle...).
	///</summary>
	public abstract class SqlDiaPhuongProviderBase : DiaPhuongProviderBase
	{
		#region Private variables

		private string _connectionString;
		private bool _useStoredProcedure;
		private string _providerInvariantName;
				
		#endregion
		
		#region Contructors
	
		///<summary>
		/// Creates a new <see cref="SqlDiaPhuongProviderBase"/> instance.
		///</summary>
		public SqlDiaPhuongProviderBase()
		{
		}
		

		///<summary>
		/// Creates a new <see cref="SqlDiaPhuongProviderBase"/> instance.
		///</summary>
		///<param name="connectionString"></param>
		///<param name="useStoredProcedure"></param>
		///<param name="providerInvariantName"></param>
		public SqlDiaPhuongProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
		}

		#endregion
		
		#region Properties
		
		///<summary>
		/// Gets or sets the ConnectionString value.
		///</summary>
		public string ConnectionString
		{
			get { return _connectionString; }
			set { _connectionString = value; }
		}
		
		///<summary>
		/// Gets or sets the UseStoredProcedure value.
		///</summary>
		public bool UseStoredProcedure
		{
			get { return _useStoredProcedure; }
			set { _useStoredProcedure = value; }
		}
		
		///<summary>
		/// Gets or sets the ProviderInvariantName value.
		///</summary>
		public string ProviderInvariantName
		{
			get { return _providerInvariantName; }
			set { _providerInvariantName = value; }
		}
		#endregion
		
		#region Methods
		
		///<summary>
		/// Deletes a row from the DataSource.
		///</summary>
		///<param name="transactionManager"><see cref="TransactionManager"/> object</param>
		///<param name="_id"> Id. Primary Key.</param>
		///<remarks>Deletes based on primary key(s).</remarks>
		///<returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, int _id)
		{
			Database database = new SqlDatabase(_connectionString);
			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.DiaPhuong_Delete", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@Id", DbType.Int32, _id);
			
			OnDataRequesting(new CommandEventArgs(commandWrapper, "Delete"));
			string Key;
			Int32 returnValue = 0;
			if(transactionManager != null)
			{
				returnValue = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				returnValue = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			// Removes the cached instance so later lookups by this key do not return the deleted
			// entity.
			if(DataRepository.Provider.EnableEntityTracking)
			{
				Key = EntityLocator.ConstructKeyFromPkItems(typeof(DiaPhuong), _id);
				EntityManager.StopTracking(Key);
			}
			OnDataRequested(new CommandEventArgs(commandWrapper, "Delete"));
			
			// Zero affected rows means nothing was deleted, including when the key does not exist.
			if (returnValue == 0)
			{
				return false;
			}
			commandWrapper = null;
			return Convert.ToBoolean(returnValue);
		}
		
		///<summary>
		/// 	Finds rows in the DataSource that satisfy the specified WHERE clause.
		///</summary>
		///<remarks>Operators must be capitalized (OR, AND)</remarks>
		///<param name="transactionManager"><see cref="TransactionManager"/> object</param>
		///<param name="whereClause">The SQL WHERE clause to filter results on.</param>
		///<param name="start">Row number at which to start reading.</param>
		///<param name="pageLength">Number of rows to return.</param>
		///<param name="count">Number of rows matching the search criteria.</param>
		///<returns>Returns a typed collection of DiaPhuong objects.</returns>
		///<exception cref="ArgumentException">SQL injection attempt</exception>
		public override TList<DiaPhuong> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			count = -1;
			// A where clause containing a semicolon yields an empty list with count left at -1, so
			// multi-statement text never reaches the command.
			if(whereClause.IndexOf(";") > -1) return new TList<DiaPhuong>();

			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.DiaPhuong_Find", _useStoredProcedure);

			bool searchUsingOR = false;
			// Only a capitalized " OR " with surrounding spaces switches the procedure to OR
			// matching; lowercase "or" is not split either and falls through to the
			// ArgumentException below.
			if (whereClause.IndexOf(" OR ") > 0) searchUsingOR = true;

			database.AddInParameter(commandWrapper, "@SearchUsingOR", System.Data.DbType.Boolean, searchUsingOR);

			// Every filter parameter starts as DBNull, so columns absent from the where clause are
			// passed as null; a column named twice keeps only its last value.
			database.AddInParameter(commandWrapper, "@Id", System.Data.DbType.Int32, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@TenDiaPhuong", System.Data.DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@TrangThai", System.Data.DbType.Boolean, System.DBNull.Value);
			
			//replace OR in the search condition because we will parse the query	
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			// Splitting happens after AND/OR are replaced but lowercasing happens here, so column
			// names match case-insensitively while operators must be uppercase.
			string[] conditions = whereClause.ToLower().Split('|');

			char[] equals = "=".ToCharArray();
			char[] quote = "'".ToCharArray();
			foreach (string cond in conditions)
			{
				if (cond.Trim().StartsWith("id ") || cond.Trim().StartsWith("id="))
				{
					// Remove(0, 2) drops the "id" prefix; then the leading '=' and surrounding
					// quotes are trimmed, e.g. "id = '5'" becomes "5". Only equality is
					// understood: "id > 5" passes "> 5" as the value.
					database.SetParameterValue(commandWrapper, "@Id", cond.Trim().Remove(0, 2).Trim().TrimStart(equals).Trim().Trim(quote));
					continue;				
				}
				if (cond.Trim().StartsWith("tendiaphuong ") || cond.Trim().StartsWith("tendiaphuong="))
				{
					// 12 is the length of "tendiaphuong"; the value is already lowercased, so the
					// name is matched in lower case.
					database.SetParameterValue(commandWrapper, "@TenDiaPhuong", cond.Trim().Remove(0, 12).Trim().TrimStart(equals).Trim().Trim(quote));
					continue;				
				}
				if (cond.Trim().StartsWith("trangthai ") || cond.Trim().StartsWith("trangthai="))
				{
					// 9 is the length of "trangthai"; the remaining text such as "1" or "true" is
					// passed as a Boolean parameter value.
					database.SetParameterValue(commandWrapper, "@TrangThai", cond.Trim().Remove(0, 9).Trim().TrimStart(equals).Trim().Trim(quote));
					continue;				
				}
				// Any condition not starting with a known column name aborts the whole search
				// before the database is touched.
				throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + cond);
			}//end foreach string

			IDataReader reader = null;
			TList<DiaPhuong> tmpCol = new TList<DiaPhuong>();
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", tmpCol));
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				
				// Paging happens client-side here: Fill skips to start and keeps at most
				// pageLength rows from the first result set.
				DiaPhuongProviderBaseCore.Fill(reader, tmpCol, start, pageLength);
				if (reader.NextResult())
				{
					if(reader.Read())
					{
						// The total comes from an optional second result set; if the procedure
						// returns none, count stays -1.
						count = reader.GetInt32(0);
					}
				}
				OnDataRequested(new CommandEventArgs(commandWrapper, "Find", tmpCol));
			}
			finally
			{
				if (reader != null)	reader.Close();
				commandWrapper = null;
			}
			return tmpCol;
		}
		
		///<summary>
		/// 	Finds rows in the DataSource that satisfy the specified WHERE clause.
		///</summary>
		///<remarks>Operators must be capitalized (OR, AND)</remarks>
		///<param name="transactionManager"><see cref="TransactionManager"/> object</param>
		///<param name="parameters">An <see cref="IFilterParameterCollection"/> containing the parameters.</param>
		///<param name="orderBy">A string that specifies the sort order.</param>
		///<param name="start">Row number at which to start reading.</param>
		///<param name="pageLength">Number of rows to return.</param>
		///<param name="count">out. Number of rows matching the search criteria.</param>
		///<returns>A <see cref="DiemChapNhanThe.Entities.TList&lt;DiaPhuong&gt;"/> class.</returns>
		public override TList<DiaPhuong> Find(TransactionManager transactionManager, IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SqlFilterParameterCollection sqlFilter = null;
			if(parameters == null) 
				sqlFilter = new SqlFilterParameterCollection();
			else
				sqlFilter = parameters.GetParameters();

			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.DiaPhuong_Find_Dynamic", typeof(DiaPhuongColumn), sqlFilter, orderBy, start, pageLength);
			for(int i = 0; i < sqlFilter.Count; i++)
			{
				SqlFilterParameter filter = sqlFilter[i];
				database.AddInParameter(commandWrapper, filter.Name, filter.DbType, filter.GetValue());
			}
			
			TList<DiaPhuong> tmpCol = new TList<DiaPhuong>();
			IDataReader reader = null;
			
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", tmpCol));
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				// The dynamic command is expected to page on the server, so every returned row is
				// kept.
				DiaPhuongProviderBaseCore.Fill(reader, tmpCol, 0, int.MaxValue);
			
				// Defaults to the number of rows read when no second result set carries a total.
				count = tmpCol.Count;
				if (reader.NextResult())
				{
					if(reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				OnDataRequested(new CommandEventArgs(commandWrapper, "Find", tmpCol));
			}
			finally
			{
				if (reader != null)	reader.Close();
				commandWrapper = null;
			}
		
			return tmpCol;
		}

		///<summary>
		/// 	Finds rows in the DataSource that satisfy the specified WHERE clause.
		///</summary>
		///<remarks>Operators must be capitalized (OR, AND)</remarks>
		///<param name="transactionManager"><see cref="TransactionManager"/> object</param>
		///<param name="start">Row number at which to start reading.</param>
		///<param name="pageLength">Number of rows to return.</param>
		///<param name="count">out. Number of rows matching the search criteria.</param>
		///<returns>Returns a typed collection of DiaPhuong objects.</returns>
		public override TList<DiaPhuong> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.DiaPhuong_Get_List", _useStoredProcedure);

			IDataReader reader = null;
			TList<DiaPhuong> tmpCol = new TList<DiaPhuong>();
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetAll", tmpCol));
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				
				DiaPhuongProviderBaseCore.Fill(reader, tmpCol, start, pageLength);

				count = -1;
				if (reader.NextResult())
				{
					if(reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetAll", tmpCol));
			}
			finally
			{
				if (reader != null)	reader.Close();
				commandWrapper = null;
			}
			return tmpCol;
		}
		
		///<summary>
		/// 	Returns rows meeting the whereclause condition from the DataSource.
		///</summary>
		///<param name="transactionManager"><see cref="TransactionManager"/> object</param>
		///<param name="whereClause">The SQL WHERE clause to filter results on.</param>
		///<param name="start">Optional. Row number, at which to start reading.</param>
		///<param name="pageLength">Optional. Number of rows to return.</param>
		///<param name="orderBy">Optional. SQL ORDER BY clause, e.g. "Age ASC, Name DESC, ID".</param>
		///<param name="count">The total number of records in the database that match the whereClause.</param>
		///<returns>Returns a typed collection of DiaPhuong objects.</returns>
		public override TList<DiaPhuong> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.DiaPhuong_GetPaged", _useStoredProcedure);
			
			if(commandWrapper.CommandType == System.Data.CommandType.Text && commandWrapper.CommandText != null)
			{
				//PagingStart can be an expression. We need to find it and replace it in our query.
				commandWrapper.CommandText = commandWrapper.CommandText.Replace(SqlUtil.PAGE_INDEX, SqlUtil.PAGE_INDEX + Guid.NewGuid().ToString("N").Substring(0,8));
			}
			
			database.AddInParameter(commandWrapper, "@WhereClause", System.Data.DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", System.Data.DbType.String, orderBy);
			// start is sent as a page index, not a row offset, and all paging is done by the
			// procedure, so Fill below keeps every row.
			database.AddInParameter(commandWrapper, "@PageIndex", System.Data.DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", System.Data.DbType.Int32, pageLength);
			
			IDataReader reader = null;
			TList<DiaPhuong> tmpCol =  new TList<DiaPhuong>();
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetPaged", tmpCol));
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				
				DiaPhuongProviderBaseCore.Fill(reader, tmpCol, 0, int.MaxValue);
				
				count = tmpCol.Count;
				if (reader.NextResult())
				{
					if(reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetPaged", tmpCol));
			}
			catch(Exception)
			{
				throw;
			}
			finally
			{
				if (reader != null)	reader.Close();
				commandWrapper = null;
			}
			return tmpCol;
		}

		///<summary>
		/// 	Gets a row from the DataSource based on its primary key.
		///</summary>
		///<param name="transactionManager"><see cref="TransactionManager"/> object</param>
		///<param name="_id"> Id. Primary Key.</param>
		///<param name="start">Row number at which to start reading.</param>
		///<param name="pageLength">Number of rows to return.</param>
		///<param name="count">out. The number of rows that match the querystring criteria.</param>
		///<returns>Returns an instance of the <see cref="DiemChapNhanThe.Entities.DiaPhuong"/> class.</returns>
		public override DiemChapNhanThe.Entities.DiaPhuong GetById(TransactionManager transactionManager, int _id, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.DiaPhuong_GetById", _useStoredProcedure);
			
			database.AddInParameter(commandWrapper, "@Id", System.Data.DbType.Int32, _id);
			
			IDataReader reader = null;
			TList<DiaPhuong> tmpCol = new TList<DiaPhuong>();

			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetById", tmpCol));
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				
				// Even a primary-key lookup goes through Fill with start and pageLength, so a
				// start past 0 can return null for an existing row.
				DiaPhuongProviderBaseCore.Fill(reader, tmpCol, start, pageLength);
				count = -1;
				if (reader.NextResult())
				{
					if(reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetById", tmpCol));
			}
			finally
			{
				if (reader != null)	reader.Close();
				commandWrapper = null;
			}
			// More than one row for a primary key is treated as data corruption rather than
			// returning the first match.
			if (tmpCol.Count == 1)
			{
				return tmpCol[0];
			}
			else if (tmpCol.Count == 0)
			{
				return null;
			}
			else
			{
				throw new DataException("Cannot find the unique instance of the class.");
			}
		}
		
		
		///<summary>
		/// Provides direct access to the DataSource. Inserts multiple rows.
		///</summary>
		///<param name="transactionManager"><see cref="TransactionManager"/> object</param>
		///<param name="entities">TList&lt;DiaPhuong&gt; instance.</param>
		public override void BulkInsert(TransactionManager transactionManager, TList<DiemChapNhanThe.Entities.DiaPhuong> entities)
		{
			SqlBulkCopy bulkCopy = null;
			
			// get the connection object
			if (transactionManager != null && transactionManager.IsOpen)
			{
				SqlConnection conn = transactionManager.TransactionObject.Connection as SqlConnection;
				SqlTransaction transaction = transactionManager.TransactionObject as SqlTransaction;
				// CheckConstraints makes the server enforce table constraints during the copy,
				// which SqlBulkCopy skips by default.
				bulkCopy = new SqlBulkCopy(conn, SqlBulkCopyOptions.CheckConstraints, transaction);
			}
			else
			{
				bulkCopy = new SqlBulkCopy(_connectionString, SqlBulkCopyOptions.CheckConstraints);
			}
			
			// set the destination table name
			bulkCopy.BulkCopyTimeout = 360;
			bulkCopy.DestinationTableName = "DiaPhuong";
			
			DataTable table = new DataTable();
			DataColumn c = null;

			// Create Column Schema for the DataTable
			c = table.Columns.Add("Id", System.Type.GetType("System.Int32"));
			c.AllowDBNull = false;
			c = table.Columns.Add("TenDiaPhuong", System.Type.GetType("System.String"));
			c.AllowDBNull = false;
			c = table.Columns.Add("TrangThai", System.Type.GetType("System.Boolean"));
			c.AllowDBNull = false;
	
			// Create Column Mapping
			bulkCopy.ColumnMappings.Add("Id","Id");
			bulkCopy.ColumnMappings.Add("TenDiaPhuong","TenDiaPhuong");
			bulkCopy.ColumnMappings.Add("TrangThai","TrangThai");
			
			// fill the datatable

			foreach(DiaPhuong entity in entities)
			{
				// Only entities in the Added state are copied; modified or deleted ones are
				// ignored, not updated.
				if (entity.EntityState != DiemChapNhanThe.Entities.EntityState.Added)
				{
					continue;
				}
				DataRow row = table.NewRow();

				// Id is written explicitly; without KeepIdentity an identity column on the server
				// would assign its own values instead.
				row["Id"] = entity.Id;
				row["TenDiaPhuong"] = entity.TenDiaPhuong;
				row["TrangThai"] = entity.TrangThai;
				table.Rows.Add(row);
			}

			try
			{
				bulkCopy.WriteToServer(table);
			}
			finally
			{
				bulkCopy.Close();
			}
			// States are reset only after WriteToServer returns, so a failed copy leaves every
			// entity still marked Added for retry.
			foreach(DiaPhuong entity in entities)
			{
				if (entity.EntityState != DiemChapNhanThe.Entities.EntityState.Added)
				{
					continue;
				}
				entity.AcceptChanges();
			}
		}
		
		///<summary>
		/// 	Inserts a DiaPhuong object into the database using a stored procedure.
		///</summary>
		///<param name="transactionManager"><see cref="TransactionManager"/> object</param>
		///<param name="entity">DiaPhuong object.</param>
		///<returns>Returns a flag indicating if the operation succeeded.</returns>
		public override bool Insert(TransactionManager transactionManager, DiemChapNhanThe.Entities.DiaPhuong entity)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.DiaPhuong_Insert", _useStoredProcedure);
			
			// Id is an output parameter: the database assigns the key and it is copied back to the
			// entity after execution.
			database.AddOutParameter(commandWrapper, "@Id", DbType.Int32, 4);
			database.AddInParameter(commandWrapper, "@TenDiaPhuong", DbType.String, entity.TenDiaPhuong);
			database.AddInParameter(commandWrapper, "@TrangThai", DbType.Boolean, entity.TrangThai);
			int results = 0;
			OnDataRequesting(new CommandEventArgs(commandWrapper, "Insert", entity));
			if(transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
				object paramValue = database.GetParameterValue(commandWrapper, "@Id");
				// The cast throws if the procedure leaves @Id as DBNull, which happens before
				// AcceptChanges, so the entity stays marked as new.
				entity.Id = (int) paramValue;
			entity.AcceptChanges();
			OnDataRequested(new CommandEventArgs(commandWrapper, "Insert", entity));
			// Success means at least one row affected; a procedure running with NOCOUNT ON would
			// report false even after inserting.
			return Convert.ToBoolean(results);
		}
		
		///<summary>
		/// 	Updates a DiemChapNhanThe.Entities.DiaPhuong object using a stored procedure.
		///</summary>
		///<param name="transactionManager"><see cref="TransactionManager"/> object</param>
		///<param name="entity">DiemChapNhanThe.Entities.DiaPhuong object to update.</param>
		///<remarks>Based on primary key(s).</remarks>
		///<returns>Returns a flag indicating if the operation succeeded.</returns>
		public override bool Update(TransactionManager transactionManager, DiemChapNhanThe.Entities.DiaPhuong entity)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.DiaPhuong_Update", _useStoredProcedure);
			
			database.AddInParameter(commandWrapper, "@Id", DbType.Int32, entity.Id);
			database.AddInParameter(commandWrapper, "@TenDiaPhuong", DbType.String, entity.TenDiaPhuong);
			database.AddInParameter(commandWrapper, "@TrangThai", DbType.Boolean, entity.TrangThai);
			int results = 0;
			OnDataRequesting(new CommandEventArgs(commandWrapper, "Update", entity));
			if(transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
	
			if(DataRepository.Provider.EnableEntityTracking)
			{
				// Stops tracking so the next read reloads the row instead of handing back this
				// cached instance.
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}

			// Called regardless of the row count, so an update that matched no row still clears
			// the entity's dirty state.
			entity.AcceptChanges();
			OnDataRequested(new CommandEventArgs(commandWrapper, "Update", entity));
			return Convert.ToBoolean(results);
		}
	
		#endregion
		
	} // end class
} // end namespace
