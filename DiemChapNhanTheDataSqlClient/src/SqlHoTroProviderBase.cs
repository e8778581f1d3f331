#region Using Directives
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Collections.Generic;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

using DiemChapNhanThe.Entities;
using DiemChapNhanThe.Data;
using DiemChapNhanThe.Data.Bases;
#endregion

namespace DiemChapNhanThe.Data.SqlClient
{
	/// <summary>
	/// This class is the Sql Server implementation of the generated Bases class.
	/// </summary>
	public abstract class SqlHoTroProviderBase : HoTroProviderBase
	{
		#region Local members
		private string _connectionString;
		private bool _useStoredProcedure;
		private string _providerInvariantName;
		#endregion
		
		/// <summary>
		/// Initializes a new instance of the SqlHoTroProviderBase class.
		/// </summary>
		public SqlHoTroProviderBase() : base()
		{}

		/// <summary>
		/// Initializes a new instance of the SqlHoTroProviderBase class.
		/// </summary>
		/// <param name="connectionString">The db connection string to use.</param>
		/// <param name="useStoredProcedure">Use stored procedure or dynamic sql queries.</param>
		/// <param name="providerInvariantName">The provider invariant name defines for which ADO.NET Provider the connection string is for.</param>
		public SqlHoTroProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName) : base()
		{
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
		}
		
		/// <summary> 
		/// The connection string for the data repository.
		/// </summary>
		public string ConnectionString
		{
			get {return _connectionString;}
			set {_connectionString = value;}
		}
		
		/// <summary>
		/// Indicates if stored procedures are used for the queries.
		/// </summary>
		public bool UseStoredProcedure
		{
			get {return _useStoredProcedure;}
			set {_useStoredProcedure = value;}
		}

		/// <summary>
		/// Indicates the data repository's provider invariant name.
		/// </summary>
		public string ProviderInvariantName
		{
			get {return _providerInvariantName;}
			set {_providerInvariantName = value;}
		}

		#region Delete Methods

		/// <summary>
		/// Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_id">Item Primary Key</param>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <returns>Returns true if operation suceeded.</returns>
		public override bool Delete(TransactionManager transactionManager, int _id)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.HoTro_Delete", this.UseStoredProcedure);
			
			database.AddInParameter(commandWrapper, "@Id", DbType.Int32, _id);
				
			this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Delete"));
			int results = 0;
			// A non-null transaction manager runs the command on its connection and transaction;
			// otherwise the database opens its own connection.
			if(transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			
			// The deleted key is removed from the entity cache so later lookups do not return the
			// removed row.
			if (DataRepository.Provider.EnableEntityTracking) 
			{
				Type entityType = typeof(HoTro);
				string entityKey = EntityLocator.ConstructKeyFromPkItems(entityType, _id);
				EntityManager.StopTracking(entityKey);
			}
			
			this.OnDataRequested(new CommandEventArgs(commandWrapper, "Delete"));
			// Zero affected rows means no row had this key, reported as false rather than an
			// error.
			if(results == 0)
				return false;
			commandWrapper = null;
				
			return Convert.ToBoolean(results);
		}
		#endregion
		
		#region Find Methods

		/// <summary>
		/// 	Finds rows in the DataSource that match the specified criteria.
		/// </summary>
		/// <param name="whereClause">
		/// 	<para>Contains the WHERE clause of the SQL SELECT statement.</para>
		/// 	<para>Can be an empty string or a custom SQL WHERE expression.</para>
		/// </param>
		/// <returns>Returns a collection of type <see cref="HoTro"/>.</returns>
		/// <remarks>Operators must be capitalized (OR, AND)</remarks>
		public override TList<HoTro> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength,  out int count)
		{
			count = -1;
			// Any semicolon anywhere in the clause, including inside a quoted value, returns an
			// empty list with count left at -1 and no query run.
			if (whereClause.IndexOf(";") > -1) //avoid sql injection
				return new TList<HoTro>( );
				
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.HoTro_Find", this.UseStoredProcedure);

			bool searchUsingOR = false;
			// IndexOf must be greater than zero, so a clause that begins with " OR " does not
			// switch the search to OR mode; only one mode applies to the whole clause, so mixing
			// AND and OR is not expressed.
			if (whereClause.IndexOf(" OR ") > 0)
				searchUsingOR = true;
			database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, searchUsingOR);
			
			
			// Every filter parameter starts as DBNull so that columns absent from the clause stay
			// unset for the procedure.
			database.AddInParameter(commandWrapper, "@Id", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@IdLoaiHoTro", DbType.Int32, DBNull.Value);
			database.AddInParameter(commandWrapper, "@TenHoTro", DbType.String, DBNull.Value);
			database.AddInParameter(commandWrapper, "@DienThoai", DbType.AnsiString, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Yahoo", DbType.AnsiString, DBNull.Value);
			database.AddInParameter(commandWrapper, "@Skype", DbType.AnsiString, DBNull.Value);
			database.AddInParameter(commandWrapper, "@TrangThai", DbType.Boolean, DBNull.Value);

			// The clause is split on " AND " and " OR " before lower-casing, so only upper-case
			// operators act as separators; a lower-case "and" stays inside one pair and then fails
			// to match a column prefix. Values are lower-cased too, so a name filter such as
			// TenHoTro = 'ABC' is sent as "abc".
			string[] results = whereClause.Replace(" AND ", "|").Replace(" OR ", "|").ToLower().Split('|');
			char[] tokens = {'='};
			char[] trim = {'\''};
			foreach (string pair in results)
			{
				string currentPair = pair.Trim();
				
				// The trailing space or "=" in each prefix keeps "id" from matching "idloaihotro";
				// the Remove count equals the column name length, for example 11 for
				// "idloaihotro".
				if(currentPair.StartsWith("id ") || currentPair.StartsWith("id=")) 
				{ 
					// For "id = '5'" the chain gives "= '5'", then "'5'", then "5"; the text is
					// assigned to an Int32 parameter and conversion happens when the command runs.
					database.SetParameterValue(commandWrapper, "@Id", currentPair.Trim().Remove(0, 2).Trim().TrimStart(tokens).Trim().Trim(trim));
				}
				else if(currentPair.StartsWith("idloaihotro ") || currentPair.StartsWith("idloaihotro=")) 
				{ 
					database.SetParameterValue(commandWrapper, "@IdLoaiHoTro", currentPair.Trim().Remove(0, 11).Trim().TrimStart(tokens).Trim().Trim(trim));
				}
				else if(currentPair.StartsWith("tenhotro ") || currentPair.StartsWith("tenhotro=")) 
				{ 
					database.SetParameterValue(commandWrapper, "@TenHoTro", currentPair.Trim().Remove(0, 8).Trim().TrimStart(tokens).Trim().Trim(trim));
				}
				else if(currentPair.StartsWith("dienthoai ") || currentPair.StartsWith("dienthoai=")) 
				{ 
					database.SetParameterValue(commandWrapper, "@DienThoai", currentPair.Trim().Remove(0, 9).Trim().TrimStart(tokens).Trim().Trim(trim));
				}
				else if(currentPair.StartsWith("yahoo ") || currentPair.StartsWith("yahoo=")) 
				{ 
					database.SetParameterValue(commandWrapper, "@Yahoo", currentPair.Trim().Remove(0, 5).Trim().TrimStart(tokens).Trim().Trim(trim));
				}
				else if(currentPair.StartsWith("skype ") || currentPair.StartsWith("skype=")) 
				{ 
					database.SetParameterValue(commandWrapper, "@Skype", currentPair.Trim().Remove(0, 5).Trim().TrimStart(tokens).Trim().Trim(trim));
				}
				else if(currentPair.StartsWith("trangthai ") || currentPair.StartsWith("trangthai=")) 
				{ 
					database.SetParameterValue(commandWrapper, "@TrangThai", currentPair.Trim().Remove(0, 9).Trim().TrimStart(tokens).Trim().Trim(trim));
				}
				else {
					// Any pair that is not one of the seven columns, including an empty pair from
					// an empty where clause, throws here before the database is reached.
					throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + pair);
				}
			}
			
			IDataReader reader = null;
			TList<HoTro> collection = new TList<HoTro>();
		
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", collection));
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
			
				// fill the collection
				HoTroProviderBaseCore.Fill(reader, collection, start, pageLength);
				
				// The second result set, when present, carries the total row count; without it
				// count stays -1.
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
								
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "Find", collection));				
			}
			finally
			{
				if (reader != null)
				{
					reader.Close();
				}
				commandWrapper = null;
			}
			
			return collection;
		}
		
		/// <summary>
		/// Finds rows in the DataSource that match the specified criteria.
		/// </summary>
		/// <param name="parameters">The filter parameters to apply.</param>
		/// <returns>Returns a collection of type <see cref="HoTro"/>.</returns>
		/// <remarks>Parameters must be mapped as a collection of <see cref="IGenericParameter"/> objects.</remarks>
		public override TList<HoTro> Find(TransactionManager transactionManager, IFilterParameterCollection parameters, string orderBy, int start, int pageLength,  out int count)
		{
			SqlFilterParameterCollection sqlParams = null;
			if (parameters == null)
				sqlParams = new SqlFilterParameterCollection();
			else
				sqlParams = parameters.GetParameters();
			
			Database database = new SqlDatabase(_connectionString);
			// Paging, ordering and filtering are built into the command itself here, so the reader
			// is filled from row 0 with no limit rather than with start and pageLength.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.HoTro_Find_Dynamic", typeof(HoTroColumn), sqlParams, orderBy, start, pageLength);
			
			for (int i = 0; i < sqlParams.Count; i++)
			{	
				SqlFilterParameter p = sqlParams[i];
				database.AddInParameter(commandWrapper, p.Name, p.DbType, p.GetValue());
			}
			
            TList<HoTro> collection = new TList<HoTro>();
		
			IDataReader reader = null;
		
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", collection));
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
		
				// fill the collection
				HoTroProviderBaseCore.Fill(reader, collection, 0, int.MaxValue);
				// Count defaults to the rows returned and is replaced only if a second result set
				// supplies a total.
				count = collection.Count;
				
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
								
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "Find", collection));				
			}
			finally
			{
				if (reader != null)
				{
					reader.Close();
				}
				commandWrapper = null;
			}
			
			return collection;
		}

		#endregion 
		
		#region Get By Index Methods

		#region GetAll

		/// <summary>
		/// 	<para>Gets All rows from the DataSource.</para>
		/// </summary>
		/// <returns>Returns a typed collection of HoTro objects.</returns>
		public override TList<HoTro> GetAll(TransactionManager transactionManager, int start, int pageLength,  out int count)
		{
			Database database = new SqlDatabase(_connectionString);	
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.HoTro_Get_List", _useStoredProcedure);
						
			IDataReader reader = null;
			TList<HoTro> collection = new TList<HoTro>();
			
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetAll", collection));
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
			
				// fill the collection
				HoTroProviderBaseCore.Fill(reader, collection, start, pageLength);
				count = -1;
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
								
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetAll", collection));				
			}
			finally
			{
				if (reader != null)
				{
					reader.Close();
				}
				commandWrapper = null;
			}
			
			return collection;
		}
		#endregion
		#region GetPaged

        /// <summary>
        /// 	<para>Gets rows from the datasource based on the supplied paging parameters.</para>
        /// </summary>
        /// <param name="whereClause">Specifies conditions to filter the results.</param>
        /// <param name="orderBy">Specifies the sort criteria for the rows in the result set.</param>
        /// <param name="start">Indicates the row number at which to start reading.</param>
        /// <param name="pageLength">Number of rows</param>
        /// <returns>Returns a collection of <see cref="HoTro"/></returns>
		public override TList<HoTro> GetPaged(TransactionManager transactionManager,  string whereClause, string orderBy, int start, int pageLength, out int count)
		{
		
			Database database = new SqlDatabase(_connectionString);	
			DbCommand commandWrapper;
			
			commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.HoTro_GetPaged", this.UseStoredProcedure);
			// For dynamic text queries the page-index placeholder gets a random eight-character
			// suffix so that repeated or concurrent use of this text does not reuse one name.
			if (commandWrapper.CommandType == CommandType.Text && commandWrapper.CommandText != null)
			{
				commandWrapper.CommandText = commandWrapper.CommandText.Replace(SqlUtil.PAGE_INDEX, SqlUtil.PAGE_INDEX + Guid.NewGuid().ToString("N").Substring(0, 8));
			}
			
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);

			IDataReader reader = null;
			TList<HoTro> collection = new TList<HoTro>();
					
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetPaged", collection));
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
			
				// fill the collection
				HoTroProviderBaseCore.Fill(reader, collection, 0, int.MaxValue);
				// Paging is done by the server through @PageIndex and @PageSize, so the local fill
				// reads every row returned.
				count = collection.Count;
				
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
								
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetPaged", collection));
			}
			catch(Exception)
			{
				throw;
			}
			finally
			{
				if (reader != null)
				{
					reader.Close();
				}
				commandWrapper = null;
			}
			
			return collection;
		}
		#endregion
		
		#region GetByIdLoaiHoTro
		
		/// <summary>
		/// 	<para>Gets rows from the datasource based on the IX_HoTro_IdLoaiHoTro index.</para>
		/// </summary>
		/// <param name="_idLoaiHoTro"></param>
		/// <param name="start">Indicates the row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows</param>
		/// <returns>Returns a typed collection of HoTro objects.</returns>
		public override TList<HoTro> GetByIdLoaiHoTro(TransactionManager transactionManager, int _idLoaiHoTro, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);	
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.HoTro_GetByIdLoaiHoTro", _useStoredProcedure);
			
			database.AddInParameter(commandWrapper, "@IdLoaiHoTro", DbType.Int32, _idLoaiHoTro);
			
			IDataReader reader = null;
			TList<HoTro> collection = new TList<HoTro>();
			
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByIdLoaiHoTro", collection));
				
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{	
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
			
				// fill the collection
				HoTroProviderBaseCore.Fill(reader, collection, start, pageLength);
				
				count = -1;
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}				
				
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetByIdLoaiHoTro", collection));
			}
			finally
			{
				if (reader != null)
				{
					reader.Close();
				}
				commandWrapper = null;
			}
			
			return collection;
		}
		
		#endregion _GetByIdLoaiHoTro
		
		#region GetById
		
		/// <summary>
		/// 	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="_id"></param>
		/// <param name="start">Indicates the row number at which to start reading.</param>
		/// <param name="pageLength">Number of rows</param>
		/// <returns>Returns an instance of the Entity class.</returns>
		public override HoTro GetById(TransactionManager transactionManager, int _id, int start, int pageLength, out int count)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.HoTro_GetById", _useStoredProcedure);
			
			database.AddInParameter(commandWrapper, "@Id", DbType.Int32, _id);
				
			IDataReader reader = null;
			TList<HoTro> collection = new TList<HoTro>();
			
			try
			{
				this.OnDataRequesting(new CommandEventArgs(commandWrapper, "GetById", collection));
				
				if(transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{	
					reader = Utility.ExecuteReader(database, commandWrapper);
				}
				
				// fill the collection
				HoTroProviderBaseCore.Fill(reader, collection, start, pageLength);
				
				count = -1;
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}				
				
				this.OnDataRequested(new CommandEventArgs(commandWrapper, "GetById", collection));
			}
			finally
			{
				if (reader != null)
				{
					reader.Close();
				}
				commandWrapper = null;
			}

			// A key lookup must yield at most one row: zero returns null and more than one throws
			// a DataException.
			if (collection.Count == 1)
			{
				return collection[0];
			}
			else if (collection.Count == 0)
			{
				return null;
			}
			else
			{
				throw new DataException("Cannot find the unique instance of the class.");
			}		
		}
		
		#endregion _GetById
		#endregion
	
		#region BulkInsert
		/// <summary>
		/// Bulk inserts a <see cref="TList{HoTro}"/> into the Data Source using SqlBulkCopy.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entities">The <see cref="TList{HoTro}"/> to insert.</param>
		public override void BulkInsert(TransactionManager transactionManager, TList<HoTro> entities)
		{
			SqlBulkCopy bulkCopy;
			// With an open transaction manager the bulk copy enlists in its connection and
			// transaction so it commits or rolls back with the other work; otherwise it opens its
			// own connection.
			if (transactionManager != null && transactionManager.IsOpen)
			{          
				// Get the connection object      
				SqlConnection conn = transactionManager.TransactionObject.Connection as SqlConnection;
				SqlTransaction transaction = transactionManager.TransactionObject as SqlTransaction;
				bulkCopy = new SqlBulkCopy(conn, SqlBulkCopyOptions.CheckConstraints, transaction);
			}
			else
			{
				bulkCopy = new SqlBulkCopy(_connectionString, SqlBulkCopyOptions.CheckConstraints);
			}
			
			// The timeout is in seconds, so 360 allows six minutes for the copy.
			bulkCopy.BulkCopyTimeout = 360;
			bulkCopy.DestinationTableName = "HoTro";
			// Column names and nullability mirror the entity: only Yahoo and Skype may be null,
			// and a null in any other column fails when the row is added.
			DataTable dataTable = new DataTable();
			
			DataColumn c;
			c = dataTable.Columns.Add("Id", typeof(int)); 
			c.AllowDBNull = false;
			c = dataTable.Columns.Add("IdLoaiHoTro", typeof(int)); 
			c.AllowDBNull = false;
			c = dataTable.Columns.Add("TenHoTro", typeof(string)); 
			c.AllowDBNull = false;
			c = dataTable.Columns.Add("DienThoai", typeof(string)); 
			c.AllowDBNull = false;
			c = dataTable.Columns.Add("Yahoo", typeof(string)); 
			c.AllowDBNull = true;
			c = dataTable.Columns.Add("Skype", typeof(string)); 
			c.AllowDBNull = true;
			c = dataTable.Columns.Add("TrangThai", typeof(bool)); 
			c.AllowDBNull = false;
			
			bulkCopy.ColumnMappings.Add("Id", "Id");
			bulkCopy.ColumnMappings.Add("IdLoaiHoTro", "IdLoaiHoTro");
			bulkCopy.ColumnMappings.Add("TenHoTro", "TenHoTro");
			bulkCopy.ColumnMappings.Add("DienThoai", "DienThoai");
			bulkCopy.ColumnMappings.Add("Yahoo", "Yahoo");
			bulkCopy.ColumnMappings.Add("Skype", "Skype");
			bulkCopy.ColumnMappings.Add("TrangThai", "TrangThai");
			
			foreach(HoTro entity in entities)
			{
				// Only entities in the Added state are copied; others are skipped both here and
				// when accepting changes below.
				if (entity.EntityState != EntityState.Added) continue;
				DataRow row = dataTable.NewRow();
				row["Id"] = entity.Id;
				row["IdLoaiHoTro"] = entity.IdLoaiHoTro;
				row["TenHoTro"] = entity.TenHoTro;
				row["DienThoai"] = entity.DienThoai;
				row["Yahoo"] = entity.Yahoo;
				row["Skype"] = entity.Skype;
				row["TrangThai"] = entity.TrangThai;
				dataTable.Rows.Add(row);
			}
			try
			{
				bulkCopy.WriteToServer(dataTable);
			}
			finally
			{
				bulkCopy.Close();
			}
			
			// Changes are accepted only after WriteToServer returns, so a failed copy leaves the
			// entities still marked as Added.
			foreach (HoTro entity in entities)
			{
				if (entity.EntityState != EntityState.Added) continue;
				entity.AcceptChanges();
			}
		}
		#endregion
		

		#region Insert Methods

		#region Generated Insert Method
		/// <summary>
		/// 	Inserts a DiemChapNhanThe.Entities.HoTro object into the data repository.
		/// </summary>
		/// <param name="entity"><see cref="HoTro"/> to insert</param>
		/// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
		/// <returns>true on success, false otherwise</returns>
		public override bool Insert(TransactionManager transactionManager, HoTro entity)
		{
		
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.HoTro_Insert", _useStoredProcedure);
			
			
			// The key is generated by the database and returned through this output parameter; the
			// entity's own Id is not sent.
			database.AddOutParameter(commandWrapper, "@Id", DbType.Int32, 4);
			database.AddInParameter(commandWrapper, "@IdLoaiHoTro", DbType.Int32, entity.IdLoaiHoTro);
			database.AddInParameter(commandWrapper, "@TenHoTro", DbType.String, entity.TenHoTro);
			database.AddInParameter(commandWrapper, "@DienThoai", DbType.AnsiString, entity.DienThoai);
			database.AddInParameter(commandWrapper, "@Yahoo", DbType.AnsiString, entity.Yahoo);
			database.AddInParameter(commandWrapper, "@Skype", DbType.AnsiString, entity.Skype);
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
			
			object paramvalue;
			
			paramvalue = database.GetParameterValue(commandWrapper, "@Id");
			// The cast assumes the procedure always sets @Id; a DBNull value would throw here
			// after the insert has already run.
			entity.Id = (int)paramvalue;
			
			entity.AcceptChanges();
			this.OnDataRequested(new CommandEventArgs(commandWrapper, "Insert", entity));		
			return Convert.ToBoolean(results);
		}
		
		#endregion
		
		#endregion
		
		#region Update Methods
		

		#region Generated Update Method
        /// <summary>
        /// Updates the DiemChapNhanThe.Entities.HoTro object in the database.
        /// </summary>
        /// <param name="entity"><see cref="HoTro"/> entity to update</param>
        /// <param name="transactionManager"><see cref="TransactionManager"/> object</param>
        /// <returns>true on success, false otherwise</returns>
		public override bool Update(TransactionManager transactionManager, HoTro entity)
		{
			Database database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.HoTro_Update", _useStoredProcedure);
			
			database.AddInParameter(commandWrapper, "@Id", DbType.Int32, entity.Id);
			database.AddInParameter(commandWrapper, "@IdLoaiHoTro", DbType.Int32, entity.IdLoaiHoTro);
			database.AddInParameter(commandWrapper, "@TenHoTro", DbType.String, entity.TenHoTro);
			database.AddInParameter(commandWrapper, "@DienThoai", DbType.AnsiString, entity.DienThoai);
			database.AddInParameter(commandWrapper, "@Yahoo", DbType.AnsiString, entity.Yahoo);
			database.AddInParameter(commandWrapper, "@Skype", DbType.AnsiString, entity.Skype);
			database.AddInParameter(commandWrapper, "@TrangThai", DbType.Boolean, entity.TrangThai);
			
			int results = 0;
			
			
			this.OnDataRequesting(new CommandEventArgs(commandWrapper, "Update", entity));
			if(transactionManager != null)
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			
			// The cached copy is dropped before AcceptChanges so later reads load the updated row
			// instead of a stale tracked instance.
			if (DataRepository.Provider.EnableEntityTracking)
				EntityManager.StopTracking(entity.EntityTrackingKey);
			entity.AcceptChanges();

			this.OnDataRequested(new CommandEventArgs(commandWrapper, "Update", entity));
			// Any non-zero affected row count reports success; zero means no row matched the Id.
			return Convert.ToBoolean(results);
		}	
		#endregion		
		#endregion 
} // end class
} // end namespace
