    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;
    using System.Xml.Serialization;
    using System.Data.SqlClient;

    using DiemChapNhanThe.Data;
    using DiemChapNhanThe.Data.Bases;
    using DiemChapNhanThe.Entities;
    using Microsoft.Practices.EnterpriseLibrary.Data;
    using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
    
    #endregion

namespace DiemChapNhanThe.Data.SqlClient
{	
	///<summary>
	/// SqlClient implementation of <see cref="QuangCaoProviderBase"/>.
	///</summary>
	public abstract class SqlQuangCaoProviderBase : QuangCaoProviderBase
	{
		#region Private Fields

			private string _connectionString;
			private bool _useStoredProcedure;
			private string _providerInvariantName;

		#endregion
		
		#region Constructors

		///<summary>
		/// Initializes a new instance of the <see cref="SqlQuangCaoProviderBase"/> class.
		///</summary>
		public SqlQuangCaoProviderBase()
		{
		}

		///<summary>
		/// Initializes a new instance of the <see cref="SqlQuangCaoProviderBase"/> class.
		///</summary>
		///<param name="connectionString"></param>
		///<param name="useStoredProcedure"></param>
		///<param name="providerInvariantName"></param>
		public SqlQuangCaoProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
		}		
		
		#endregion
		
		#region Properties
		
		/// <summary>
		/// Gets or sets the connection string.
		/// </summary>
		/// <value>The connection string.</value>
		public string ConnectionString 
		{ 
			get{ return _connectionString; }
			set{ _connectionString = value;}
		}
		
		/// <summary>
		/// Gets or sets a value indicating whether the Provider should use stored procedures.
		/// </summary>
		/// <value>A value indicating whether the Provider should use stored procedures.</value>
		public bool UseStoredProcedure 
		{
			get{ return _useStoredProcedure; }
			set{ _useStoredProcedure = value; }
		}
		
		/// <summary>
		/// Gets or sets the name of the provider invariant.
		/// </summary>
		/// <value>The name of the provider invariant.</value>
		public string ProviderInvariantName 
		{
			get
			{
				return _providerInvariantName;
			}
			set
			{
				_providerInvariantName = value;
			}
		}
		
		#endregion
		
		#region Methods
		
		#region Delete Methods
		
		/// <summary>
		///		Deletes a row from the DataSource.
		/// </summary>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_id">Id of <c>Id</c> to Delete.</param>
		/// <returns>Returns a <see cref="bool"/> indicating if the operation succeeded.</returns>
		/// <remarks>	
		/// This method is generated based on stored procedures.
		/// </remarks>
		public override bool Delete(TransactionManager transactionManager, int _id)
		{
			Database database = new SqlDatabase(_connectionString);			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.QuangCao_Delete", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@Id", DbType.Int32, _id);
			
			OnDataRequesting(new CommandEventArgs(commandWrapper, "Delete"));
			
			int results = 0;
			if ( transactionManager != null )
			{
				results = Utility.ExecuteNonQuery( transactionManager,  commandWrapper );
			}
			else
			{
				results = Utility.ExecuteNonQuery( database,  commandWrapper );
			}
			
			// The deleted key is dropped from the tracking cache so a stale entity is not handed
			// back for it, whether or not a row was deleted.
			if ( DataRepository.Provider.EnableEntityTracking )
			{
				Type entityType = typeof(QuangCao);
				string entityKeyValues = EntityLocator.ConstructKeyFromPkItems( entityType, _id);
				EntityManager.StopTracking(entityKeyValues);
			}
			
			OnDataRequested(new CommandEventArgs(commandWrapper, "Delete"));
			
			// Zero affected rows means no row had this key, reported as false rather than an
			// error.
			if (results == 0) 
				return false;
			
			commandWrapper = null;
			
			return Convert.ToBoolean(results);
			
		}//end DeleteByTransaction
						
		#endregion Delete Methods

		#region Find Methods
		
		// begin Find
		/// <summary>
		///		Finds rows in the datasource that satisfy the specified <paramref name="whereClause"/>.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">A <see cref="string"/> specifying the criterias (where clause) to apply that returned record must satisfy.</param>
		/// <param name="start">Row number, from getting the results</param>
		/// <param name="pageLength">Amount of records to grab</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns a typed collection of <see cref="QuangCao"/> objects.</returns>
		/// <remarks>
		///		Operators must be capitalized (AND, OR), and There must be a space between the operators, ampersands and criteria.
		/// </remarks>
		public override TList<QuangCao> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			count = -1;
			// A semicolon anywhere in the clause yields an empty list with count left at -1, so
			// multi-statement input never reaches the database.
			if(whereClause.IndexOf(";") > -1)
				return new TList<QuangCao>();
				
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.QuangCao_Find", _useStoredProcedure);
			bool searchUsingOR = false;
			
			// IndexOf > 0 treats any " OR " after the first character as OR mode; a clause mixing
			// AND and OR is sent as all-OR because one flag covers every condition.
			if(whereClause.IndexOf(" OR ") > 0)
				searchUsingOR = true;
				
			database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, searchUsingOR);
			// Every column parameter starts as DBNull so the procedure can treat an unset column
			// as no filter; a column named twice keeps only its last value.
			database.AddInParameter(commandWrapper, "@Id", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@IdLoaiQuangCao", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@TenQuangCao", DbType.String, DBNull.Value);
			database.AddInParameter(commandWrapper, "@AnhDaiDien", DbType.AnsiString, DBNull.Value);
			database.AddInParameter(commandWrapper, "@ChuThich", DbType.String, DBNull.Value);
			database.AddInParameter(commandWrapper, "@DuongDan", DbType.String, DBNull.Value);
			database.AddInParameter(commandWrapper, "@NgayCapNhat", DbType.DateTime, DBNull.Value);
			database.AddInParameter(commandWrapper, "@TrangThai", DbType.Boolean, DBNull.Value);
			// Only " AND " and " OR " with spaces on both sides split the clause, and the
			// case-sensitive check means lowercase "and"/"or" stays inside one condition and fails
			// the column match below.
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
			// The clause is lowercased before matching, so values passed to the procedure arrive
			// in lowercase too, e.g. "TenQuangCao = 'Sale'" sends "sale".
			foreach (string conditionPair in whereClause.ToLower().Split('|'))
			{
				// Each prefix requires a trailing space or "=", so "id" does not swallow
				// "idloaiquangcao"; the Remove length must equal the column name length (2 for
				// "id", 14 for "idloaiquangcao").
				if (conditionPair.Trim().StartsWith("id ") || conditionPair.Trim().StartsWith("id="))
				{
					// After removing the name, the leading "=", spaces and single quotes are
					// stripped, e.g. "id = '5'" becomes "5"; only equality is supported, so "id >
					// 5" sends "> 5" as the value.
					database.SetParameterValue(commandWrapper, "@Id", conditionPair.Trim().Remove(0, 2).Trim().TrimStart('=').Trim().Trim('\''));
				}
				else if (conditionPair.Trim().StartsWith("idloaiquangcao ") || conditionPair.Trim().StartsWith("idloaiquangcao="))
				{
					database.SetParameterValue(commandWrapper, "@IdLoaiQuangCao", conditionPair.Trim().Remove(0, 14).Trim().TrimStart('=').Trim().Trim('\''));
				}
				else if (conditionPair.Trim().StartsWith("tenquangcao ") || conditionPair.Trim().StartsWith("tenquangcao="))
				{
					database.SetParameterValue(commandWrapper, "@TenQuangCao", conditionPair.Trim().Remove(0, 11).Trim().TrimStart('=').Trim().Trim('\''));
				}
				else if (conditionPair.Trim().StartsWith("anhdaidien ") || conditionPair.Trim().StartsWith("anhdaidien="))
				{
					database.SetParameterValue(commandWrapper, "@AnhDaiDien", conditionPair.Trim().Remove(0, 10).Trim().TrimStart('=').Trim().Trim('\''));
				}
				else if (conditionPair.Trim().StartsWith("chuthich ") || conditionPair.Trim().StartsWith("chuthich="))
				{
					database.SetParameterValue(commandWrapper, "@ChuThich", conditionPair.Trim().Remove(0, 8).Trim().TrimStart('=').Trim().Trim('\''));
				}
				else if (conditionPair.Trim().StartsWith("duongdan ") || conditionPair.Trim().StartsWith("duongdan="))
				{
					database.SetParameterValue(commandWrapper, "@DuongDan", conditionPair.Trim().Remove(0, 8).Trim().TrimStart('=').Trim().Trim('\''));
				}
				else if (conditionPair.Trim().StartsWith("ngaycapnhat ") || conditionPair.Trim().StartsWith("ngaycapnhat="))
				{
					database.SetParameterValue(commandWrapper, "@NgayCapNhat", conditionPair.Trim().Remove(0, 11).Trim().TrimStart('=').Trim().Trim('\''));
				}
				else if (conditionPair.Trim().StartsWith("trangthai ") || conditionPair.Trim().StartsWith("trangthai="))
				{
					database.SetParameterValue(commandWrapper, "@TrangThai", conditionPair.Trim().Remove(0, 9).Trim().TrimStart('=').Trim().Trim('\''));
				}
				else
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + conditionPair);
			}
			
			IDataReader reader = null;
			TList<QuangCao> tmpCollection = new TList<QuangCao>();
			
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", tmpCollection));
				if ( transactionManager != null )
				{
					reader = Utility.ExecuteReader(transactionManager,  commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database,  commandWrapper);
				}				
				
				// Paging here happens client-side in Fill, reading past the first start rows,
				// while the total comes from a second result set when the procedure returns one;
				// otherwise count stays -1.
				QuangCaoProviderBaseCore.Fill(reader, tmpCollection, start, pageLength);
				if(reader.NextResult() && reader.Read())
				{
    				count = reader.GetInt32(0);
				}
				OnDataRequested(new CommandEventArgs(commandWrapper, "Find", tmpCollection));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			
			return tmpCollection;
			
		}//end Find 

		// begin Find
		/// <summary>
		///		Finds rows in the datasource that satisfy the specified SQL expression (filter).
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="parameters">An IFilterParameterCollection object specifying the criterias (where clause) to apply that returned record must satisfy.</param>
		/// <param name="orderBy">An SQL ORDER BY clause to sort the results.</param>
		/// <param name="start">Row number, from getting the results</param>
		/// <param name="pageLength">Amount of records to grab</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns a typed collection of <see cref="QuangCao"/> objects.</returns>
		/// <remarks>
		///		Operators must be capitalized (AND, OR), and There must be a space between the operators, ampersands and criteria.
		/// </remarks>
		public override TList<QuangCao> Find(TransactionManager transactionManager, IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SqlFilterParameterCollection sqlFilterParameters = null;
			if ( parameters != null )
				sqlFilterParameters = parameters.GetParameters();
			else
				sqlFilterParameters = new SqlFilterParameterCollection();
				
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper( database,
			                                                                      "dbo.QuangCao_Find_Dynamic",
			                                                                      typeof(QuangCaoColumn),
			                                                                      sqlFilterParameters,
			                                                                      orderBy,
			                                                                      start,
			                                                                      pageLength);
			
			for (int i = 0; i < sqlFilterParameters.Count; i++)
				database.AddInParameter(commandWrapper, sqlFilterParameters[i].Name, sqlFilterParameters[i].DbType, sqlFilterParameters[i].GetValue());

			TList<QuangCao> tmpCollection = new TList<QuangCao>();
			IDataReader reader = null;
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", tmpCollection));
				if ( transactionManager != null )
				{
					reader = Utility.ExecuteReader(transactionManager,  commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database,  commandWrapper);
				}				
				
				// The dynamic command already applies start and pageLength server-side, so every
				// returned row is kept.
				QuangCaoProviderBaseCore.Fill(reader, tmpCollection, 0, int.MaxValue);
				// Count falls back to the rows returned when no second result set supplies the
				// total.
				count = tmpCollection.Count;
				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}
				OnDataRequested(new CommandEventArgs(commandWrapper, "Find", tmpCollection));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			
			return tmpCollection;
		}
						
		#endregion Find Methods
		
		#region Get Methods
		
			#region GetAll
			
		/// <summary>
		///		Gets All rows from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number, from getting the results</param>
		/// <param name="pageLength">Amount of records to grab</param>
		/// <param name="count">Number of rows in the DataSource.</param>
		/// <returns>Returns a typed collection of <see cref="QuangCao"/> class.</returns> 
		public override TList<QuangCao> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.QuangCao_Get_List", _useStoredProcedure);
			IDataReader reader = null;
			TList<QuangCao> tmpCollection = new TList<QuangCao>();
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetAll", tmpCollection));
				if ( transactionManager != null )
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}				
				QuangCaoProviderBaseCore.Fill(reader, tmpCollection, start , pageLength);
				
				count = -1;
				
				if(reader.NextResult() && reader.Read())
				{
    				count = reader.GetInt32(0);
				}
				
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetAll", tmpCollection));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			return tmpCollection;
		}
								
			#endregion

			#region GetPaged

		/// <summary>
		///		Gets All rows from the DataSource, 
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">A <see cref="string"/> specifying the criterias (where clause) to apply that returned record must satisfy.</param>
		/// <param name="orderBy">A <see cref="string"/> specifying the fields and sort order, ex: "Name ASC, ID DESC".</param>
		/// <param name="start">The index of the first record that will be returned.</param>
		/// <param name="pageLength">The number of records to be returned per page</param>
		/// <param name="count">The total number of records.
		/// If the number is unknown, define this parameter and set it to 0.</param>
		/// <returns>Returns a typed collection of <see cref="QuangCao"/> objects.</returns> 
		public override TList<QuangCao> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);
			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.QuangCao_GetPaged", _useStoredProcedure);
			if (commandWrapper.CommandType == CommandType.Text && commandWrapper.CommandText != null)//if generating direct sql statement
			{
				// In text mode the page-index token gets an 8-character random suffix so the
				// generated SQL names are unique per call.
				commandWrapper.CommandText = commandWrapper.CommandText.Replace(SqlUtil.PAGE_INDEX, SqlUtil.PAGE_INDEX + Guid.NewGuid().ToString("N").Substring(0, 8));
			}
			
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			// Start is passed as the page index, not a row offset, so callers must pass page
			// numbers here.
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);
			
			IDataReader reader = null;
			TList<QuangCao> tmpCollection = new TList<QuangCao>();
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetPaged", tmpCollection));
				if ( transactionManager != null )
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				
				// The procedure already returns one page, so Fill keeps all rows rather than
				// paging again.
				QuangCaoProviderBaseCore.Fill(reader, tmpCollection, 0, int.MaxValue);
				// Without a total result set the count is only the size of this page.
				count = tmpCollection.Count;
				if (reader.NextResult() && reader.Read())
				{
					count = reader.GetInt32(0);
				}
				
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetPaged", tmpCollection));
				
			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			
			return tmpCollection;
			
		}

			#endregion

			#region GetByIdLoaiQuangCao

		/// <summary>
		///		Gets rows from the datasource based on the <c>QuangCao_CK155</c> key.
		///		FK_QuangCao_QuangCao_LoaiQuangCao Description: 
		/// </summary>
        /// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_idLoaiQuangCao">Foreign Key Criteria Member.</param>
		/// <param name="start">Row number, from getting the results</param>
		/// <param name="pageLength">Amount of records to grab</param>
		/// <param name="count">The total number of records.
		/// If the number is unknown, define this parameter and set it to 0.</param>
		/// <returns>Returns a typed collection of <see cref="QuangCao"/> class.</returns> 
		public override TList<QuangCao> GetByIdLoaiQuangCao(TransactionManager transactionManager, int _idLoaiQuangCao, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.QuangCao_GetByIdLoaiQuangCao", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@IdLoaiQuangCao", DbType.Int32, _idLoaiQuangCao);
			IDataReader reader = null;
			TList<QuangCao> tmpCollection = new TList<QuangCao>();
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByIdLoaiQuangCao", tmpCollection));
				if ( transactionManager != null )
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}				
				QuangCaoProviderBaseCore.Fill(reader, tmpCollection, start , pageLength);
				
				count = -1;
				
				if(reader.NextResult() && reader.Read())
				{
    				count = reader.GetInt32(0);
				}
				
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetByIdLoaiQuangCao", tmpCollection));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}
			return tmpCollection;
		}

			#endregion
			
			#region GetById
			
		/// <summary>
		///	Gets rows from the datasource based on the <c>PK_QuangCao</c> primary key.
		///	PK_QuangCao Description: 
		/// </summary>
        /// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_id">Id Criteria Member.</param>
		/// <param name="start">Row number, from getting the results</param>
		/// <param name="pageLength">Amount of records to grab</param>
		/// <param name="count">The total number of records.
		/// If the number is unknown, define this parameter and set it to 0.</param>
		/// <returns>Returns a typed collection of <see cref="QuangCao"/> class.</returns> 
		public override QuangCao GetById(TransactionManager transactionManager, int _id, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.QuangCao_GetById", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@Id", DbType.Int32, _id);
			IDataReader reader = null;
			TList<QuangCao> tmpCollection = new TList<QuangCao>();
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetById", tmpCollection));
				if ( transactionManager != null )
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}				
				QuangCaoProviderBaseCore.Fill(reader, tmpCollection, start , pageLength);
				
				count = -1;
				
				if(reader.NextResult() && reader.Read())
				{
    				count = reader.GetInt32(0);
				}
				
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetById", tmpCollection));
			}
			finally
			{
				if (reader != null) reader.Close();
				commandWrapper = null;
			}

			// The key must match at most one row; zero rows returns null and more than one throws,
			// and start/pageLength can reduce the rows seen before this check.
			if (tmpCollection.Count == 1)
			{
				return tmpCollection[0];
			}
			else if (tmpCollection.Count == 0)
			{
				return null;
			}
			else
			{
				throw new DataException("Cannot find the unique instance of the class."); 
			}
		}
		#endregion
			
		#endregion Get Methods
		
		#region Insert Methods
		
    	/// <summary>
		///		Inserts a <see cref="QuangCao"/> object into the datasource using a transaction.
		/// </summary>
		/// <remarks>
		///		After inserting into the datasource, the <see cref="QuangCao"/> object will be updated 
		///		with any Database generating columns(ie. Identity/AutoGenerated, Timestamps, Computed Columns)
		/// </remarks>
        /// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <returns>This method returns true if the <see cref="QuangCao"/> object is
		///		successfully persisted into the datasource
		///		otherwise returns false</returns>
		/// <remarks>	
		/// This method is generated based on stored procedures.
		/// </remarks>
		public override bool Insert(TransactionManager transactionManager, QuangCao entity)
		{
			Database database = new SqlDatabase(_connectionString);			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.QuangCao_Insert", _useStoredProcedure);
			// Id is an output parameter because the database generates it; the value given on the
			// entity is ignored on insert.
			database.AddOutParameter(commandWrapper, "@Id", DbType.Int32, 4);
			database.AddInParameter(commandWrapper, "@IdLoaiQuangCao", DbType.Int32, entity.IdLoaiQuangCao);
			database.AddInParameter(commandWrapper, "@TenQuangCao", DbType.String, entity.TenQuangCao);
			database.AddInParameter(commandWrapper, "@AnhDaiDien", DbType.AnsiString, entity.AnhDaiDien);
			database.AddInParameter(commandWrapper, "@ChuThich", DbType.String, entity.ChuThich);
			database.AddInParameter(commandWrapper, "@DuongDan", DbType.String, entity.DuongDan);
			database.AddInParameter(commandWrapper, "@NgayCapNhat", DbType.DateTime, entity.NgayCapNhat);
			database.AddInParameter(commandWrapper, "@TrangThai", DbType.Boolean, entity.TrangThai);
			
			int results = 0;
			OnDataRequesting(new CommandEventArgs(commandWrapper, "Insert", entity));
			if ( transactionManager != null )
			{
				results = Utility.ExecuteNonQuery(transactionManager,  commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database,  commandWrapper);
			}
			
			// The generated key is read back after execution; the cast to int throws if the
			// procedure left the output as DBNull.
			object _id = database.GetParameterValue(commandWrapper, "@Id");
				entity.Id = (int)_id;
			// AcceptChanges marks the entity unchanged so a later save does not insert it again.
			entity.AcceptChanges();
			OnDataRequested(new CommandEventArgs(commandWrapper, "Insert", entity));
			
			// Any nonzero affected-row count reads as success; 0 gives false.
			return Convert.ToBoolean(results);
		}//end Inserttransaction
								
		#endregion Insert Methods
		
		#region Update Methods
		
		/// <summary>
		///		Updates a record in this datasource using a transaction.
		/// </summary>
        /// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">Entity of type <c>QuangCao</c> to Update.</param>
		/// <returns>Returns a <see cref="bool"/> indicating if the operation succeeded.</returns>
		/// <remarks>	
		/// This method is generated based on stored procedures.
		/// </remarks>
		public override bool Update(TransactionManager transactionManager, QuangCao entity)
		{
			Database database = new SqlDatabase(_connectionString);			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.QuangCao_Update", _useStoredProcedure);
			database.AddInParameter(commandWrapper, "@Id", DbType.Int32, entity.Id);
			database.AddInParameter(commandWrapper, "@IdLoaiQuangCao", DbType.Int32, entity.IdLoaiQuangCao);
			database.AddInParameter(commandWrapper, "@TenQuangCao", DbType.String, entity.TenQuangCao);
			database.AddInParameter(commandWrapper, "@AnhDaiDien", DbType.AnsiString, entity.AnhDaiDien);
			database.AddInParameter(commandWrapper, "@ChuThich", DbType.String, entity.ChuThich);
			database.AddInParameter(commandWrapper, "@DuongDan", DbType.String, entity.DuongDan);
			database.AddInParameter(commandWrapper, "@NgayCapNhat", DbType.DateTime, entity.NgayCapNhat);
			database.AddInParameter(commandWrapper, "@TrangThai", DbType.Boolean, entity.TrangThai);
			
			int results = 0;
			OnDataRequesting(new CommandEventArgs(commandWrapper, "Update", entity));
			if ( transactionManager != null )
			{
				results = Utility.ExecuteNonQuery( transactionManager,  commandWrapper );
			}
			else
			{
				results = Utility.ExecuteNonQuery( database,  commandWrapper );
			}
			
			// The tracked copy is dropped so the next read reloads the saved values instead of
			// serving a cached entity.
			if ( DataRepository.Provider.EnableEntityTracking )
				EntityManager.StopTracking(entity.EntityTrackingKey);
			
			// The entity is marked unchanged even when no row was updated, so a false return
			// leaves nothing pending to retry.
			entity.AcceptChanges();			
			OnDataRequested(new CommandEventArgs(commandWrapper, "Update", entity));
			
			return Convert.ToBoolean(results);
		}
						
		#endregion Update Methods
	
		#region Custom Methods
        
        #region BulkInsert
        /// <summary>
		///		Inserts a <see cref="QuangCao"/> object into the datasource using a transaction.
		/// </summary>
		/// <remarks>
		///		After BulkInserting into the datasource, the <see cref="QuangCao"/> object will be updated 
		/// </remarks>
        /// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
        /// <param name="entities">List of <c>QuangCao</c> objects to Insert.</param>
		/// <returns>None.</returns>		
		/// <remarks>	
		/// This method is generated based on stored procedures.
		/// </remarks>
	    public override void BulkInsert(TransactionManager transactionManager, TList<QuangCao> entities)
	    {
		    SqlBulkCopy bulkCopy = null;
		    
		    // An open transaction makes the bulk copy share its connection and transaction, so
		    // rolling back undoes the copied rows; otherwise the copy opens its own connection and
		    // commits alone.
		    if (transactionManager != null && transactionManager.IsOpen) 
		    {
		        SqlConnection connection = transactionManager.TransactionObject.Connection as SqlConnection;
		        SqlTransaction transaction = transactionManager.TransactionObject as SqlTransaction;
                // CheckConstraints makes the server enforce table constraints during the copy,
                // which bulk copy skips by default.
                bulkCopy = new SqlBulkCopy(connection, SqlBulkCopyOptions.CheckConstraints, transaction);
	        }
	        else 
	        {
                bulkCopy = new SqlBulkCopy(_connectionString, SqlBulkCopyOptions.CheckConstraints);
	        }

            // Timeout is in seconds, so a copy may run six minutes before it is abandoned.
            bulkCopy.BulkCopyTimeout = 360;
            bulkCopy.DestinationTableName = "QuangCao";
            
            DataTable dataTable = new DataTable();
            
            // int
            DataColumn colId = dataTable.Columns.Add("Id", typeof(int));
            colId.AllowDBNull = false;
            
            // int
            DataColumn colIdLoaiQuangCao = dataTable.Columns.Add("IdLoaiQuangCao", typeof(int));
            colIdLoaiQuangCao.AllowDBNull = false;
            
            // nvarchar(255)
            DataColumn colTenQuangCao = dataTable.Columns.Add("TenQuangCao", typeof(string));
            colTenQuangCao.AllowDBNull = false;
            
            // varchar(255)
            DataColumn colAnhDaiDien = dataTable.Columns.Add("AnhDaiDien", typeof(string));
            // AnhDaiDien is the only nullable column; a null in any other column makes Rows.Add
            // throw before anything is sent.
            colAnhDaiDien.AllowDBNull = true;
            
            // nvarchar(1000)
            DataColumn colChuThich = dataTable.Columns.Add("ChuThich", typeof(string));
            colChuThich.AllowDBNull = false;
            
            // varchar(255)
            DataColumn colDuongDan = dataTable.Columns.Add("DuongDan", typeof(string));
            colDuongDan.AllowDBNull = false;
            
            // datetime
            DataColumn colNgayCapNhat = dataTable.Columns.Add("NgayCapNhat", typeof(DateTime));
            colNgayCapNhat.AllowDBNull = false;
            
            // bool
            DataColumn colTrangThai = dataTable.Columns.Add("TrangThai", typeof(bool));
            colTrangThai.AllowDBNull = false;
            bulkCopy.ColumnMappings.Add("Id", "Id");
            bulkCopy.ColumnMappings.Add("IdLoaiQuangCao", "IdLoaiQuangCao");
            bulkCopy.ColumnMappings.Add("TenQuangCao", "TenQuangCao");
            bulkCopy.ColumnMappings.Add("AnhDaiDien", "AnhDaiDien");
            bulkCopy.ColumnMappings.Add("ChuThich", "ChuThich");
            bulkCopy.ColumnMappings.Add("DuongDan", "DuongDan");
            bulkCopy.ColumnMappings.Add("NgayCapNhat", "NgayCapNhat");
            bulkCopy.ColumnMappings.Add("TrangThai", "TrangThai");
		    
            foreach (QuangCao entity in entities)
            {
	            // Only entities in the Added state are copied; changed or deleted entities in the
	            // list are passed over, not updated.
	            if (entity.EntityState != EntityState.Added) 
	            {
		            continue;
                }
                DataRow row = dataTable.NewRow();
                row["Id"] = entity.Id;
                row["IdLoaiQuangCao"] = entity.IdLoaiQuangCao;
                row["TenQuangCao"] = entity.TenQuangCao;
                row["AnhDaiDien"] = entity.AnhDaiDien;
                row["ChuThich"] = entity.ChuThich;
                row["DuongDan"] = entity.DuongDan;
                row["NgayCapNhat"] = entity.NgayCapNhat;
                row["TrangThai"] = entity.TrangThai;
                dataTable.Rows.Add(row);
            }
		    
            // The whole table goes in one call; a failure leaves the entities' states untouched
            // because AcceptChanges runs only afterwards.
            try
            {
                bulkCopy.WriteToServer(dataTable);
            }
            finally
            {
                bulkCopy.Close();
            }

            foreach (QuangCao entity in entities)
            {
	            if (entity.EntityState != EntityState.Added) 
	            {
		            continue;
                }
	            // Copied entities are marked unchanged so a later save does not insert them a
	            // second time.
	            entity.AcceptChanges();
            }

	    }
	    #endregion
		#endregion
		
		#endregion

	}//end class
}//end namespace
