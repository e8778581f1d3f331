using System;
using System.Data;
using System.Data.Common;
using System.Xml.Serialization;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using DiemChapNhanThe;
using DiemChapNhanThe.Data;
using DiemChapNhanThe.Data.Bases;
using DiemChapNhanThe.Entities;

namespace DiemChapNhanThe.Data.SqlClient
{
	/// <summary>
	/// This class is the SQL Server implementation of the Data Access Logic Component.
	/// It exposes methods which manipulate the underlying data-source for the MatHang entity.
	/// </summary>
	public abstract class SqlMatHangProviderBase : MatHangProviderBase
	{
	  #region Constructors
		
		/// <summary>
		/// Creates a new <see cref="SqlMatHangProviderBase"/> instance.
		/// </summary>
		public SqlMatHangProviderBase()
		{
		}
		
		/// <summary>
		/// Creates a new <see cref="SqlMatHangProviderBase"/> instance.
		/// </summary>
		public SqlMatHangProviderBase(string connectionString, bool useStoredProcedure, string providerInvariantName)
		{
			_connectionString = connectionString;
			_useStoredProcedure = useStoredProcedure;
			_providerInvariantName = providerInvariantName;
		}
	 
	  	#endregion
		
		#region Properties

				
		private string _connectionString = null;
		/// <summary>
		/// Gets or sets the connectionString used to connect to the underlying data source.
		/// </summary>
		public string ConnectionString
		{
			get {return _connectionString; }
			set { _connectionString = value; }
		}

		private bool _useStoredProcedure = false;
		/// <summary>
		/// Gets or sets a boolean value if the underlying data source access is procedure or table based.
		/// </summary>
		public bool UseStoredProcedure
		{
			get {return _useStoredProcedure; }
			set { _useStoredProcedure = value; }
		}

		private string _providerInvariantName = null;
		/// <summary>
		/// Gets or sets the name of the database connection string provider.
		/// </summary>
		public string ProviderInvariantName
		{
			get {return _providerInvariantName; }
			set { _providerInvariantName = value; }
		}
		
		#endregion
		
		#region Delete Methods

		/// <summary>
		///	Deletes a row from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_id">. Primary Key.</param>
		/// <remarks>Deletes based on primary key(s).</remarks>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Delete(TransactionManager transactionManager, int _id)
		{
			// A new SqlDatabase per call; the connection comes from the transaction manager when
			// one is given, otherwise from this connection string.
			SqlDatabase database = new SqlDatabase(_connectionString);
			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.MatHang_Delete", _useStoredProcedure);
			
			database.AddInParameter(commandWrapper, "@Id", DbType.Int32, _id);

			OnDataRequesting(new CommandEventArgs(commandWrapper, "Delete"));

			int results = 0; 
			if ( transactionManager != null )
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			
			// The deleted key is removed from the entity cache so a later lookup cannot return the
			// stale instance; tracking stops even when no row was deleted.
			if ( DataRepository.Provider.EnableEntityTracking )
			{
				// The cache key is built from the type and primary key the same way the tracker
				// stored it, so both must stay in step.
				string keyName = EntityLocator.ConstructKeyFromPkItems(typeof(MatHang), _id);
				EntityManager.StopTracking(keyName);
			}
			
			OnDataRequested(new CommandEventArgs(commandWrapper, "Delete"));
			
			// Zero rows affected means no row had this id, reported as false rather than an
			// exception.
			if (results == 0)
			{
				 return false;
			}
			
			commandWrapper = null;
			
			return Convert.ToBoolean(results);
		}
		
		#endregion

		#region Find Methods
		
		/// <summary>
		/// Gets a TList&lt;MatHang&gt; class from the datasource supplying a where filter to use,
		/// and returning a count of the total number of records the query would usually return.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">A valid SQL WHERE clause. Cannot be null.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="start">Row to start counting from.</param>
		/// <param name="count">Out parameter: the total row count the query would usually return.</param>
		/// <remarks>Operators must be capitalized (OR, AND)</remarks>
		/// <returns>A TList&lt;MatHang&gt; class object.</returns>
		public override TList<MatHang> Find(TransactionManager transactionManager, string whereClause, int start, int pageLength, out int count)
		{
			// -1 means the total is unknown; it stays so on the early return and when no count
			// result set is returned.
			count = -1;
			// A semicolon anywhere in the filter makes the method return an empty list with count
			// left at -1, without touching the database, so a filter value that contains ';' can
			// never match.
			if( whereClause.IndexOf(";") > -1)
				return new TList<MatHang>();
			
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.MatHang_Find", _useStoredProcedure);
			bool searchUsingOR=false;
			// IndexOf must be greater than 0, not -1, so an " OR " at the very start does not
			// count; any OR elsewhere makes the procedure combine every supplied column with OR
			// instead of AND, because the terms are not grouped.
			if(whereClause.IndexOf(" OR ")>0)
				searchUsingOR=true;
	
			database.AddInParameter(commandWrapper, "@SearchUsingOR", DbType.Boolean, searchUsingOR);
	
			// Every column parameter starts as DBNull so the procedure treats a column absent from
			// the filter as unconstrained; the loop below only overwrites the ones named.
			database.AddInParameter(commandWrapper, "@Id", DbType.Int32, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@IdLoaiMatHang", DbType.Int32, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@IdLoaiCongTy", DbType.Int32, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@IdDiaPhuong", DbType.Int32, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@IdSubMatHang", DbType.Int32, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@TieuDe", DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@NgayBatDau", DbType.DateTime, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@NgayKetThuc", DbType.DateTime, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@PhanTram", DbType.Int32, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@DiemNoiBat", DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@DieuKienSuDung", DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@AnhDaiDien", DbType.AnsiString, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@TomTat", DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@NoiDung", DbType.String, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@NgayCapNhat", DbType.DateTime, System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@TrangThai", DbType.Boolean, System.DBNull.Value);
			
			// Each " AND " and " OR " becomes '|' so the filter can be split into single
			// column=value terms; operators must be upper case and space-delimited, so "a=1 and
			// b=2" stays one term and falls through to the ArgumentException below.
			whereClause = whereClause.Replace(" AND ", "|").Replace(" OR ", "|");
	
			// The filter is lower-cased before splitting, so the column prefixes below must stay
			// lower case and every parameter value, text included, is sent in lower case.
			string[] clauses = whereClause.ToLower().Split('|');
			char[] equalsChars = {'='};
			char[] quoteChars = {'\''};
			foreach(string s in clauses) 
			{
				// A prefix must be followed by a space or '=' so that "id" does not capture
				// "idloaimathang" and the like; the prefix length is then removed, followed by
				// spaces, one '=' and the quotes. Example: "tieude = 'abc'" gives the value abc.
				if(s.Trim().StartsWith("id ") || s.Trim().StartsWith("id="))
				{
		  			database.SetParameterValue(commandWrapper, "@Id", s.Trim().Remove(0,2).Trim().TrimStart(equalsChars).Trim().Trim(quoteChars));
		  			continue;
		  		}
		  		// The number passed to Remove must equal the length of the column name (13 here);
		  		// renaming a column means changing both the prefix string and this count.
		  		if(s.Trim().StartsWith("idloaimathang ") || s.Trim().StartsWith("idloaimathang="))
				{
		  			database.SetParameterValue(commandWrapper, "@IdLoaiMatHang", s.Trim().Remove(0,13).Trim().TrimStart(equalsChars).Trim().Trim(quoteChars));
		  			continue;
		  		}
		  		if(s.Trim().StartsWith("idloaicongty ") || s.Trim().StartsWith("idloaicongty="))
				{
		  			database.SetParameterValue(commandWrapper, "@IdLoaiCongTy", s.Trim().Remove(0,12).Trim().TrimStart(equalsChars).Trim().Trim(quoteChars));
		  			continue;
		  		}
		  		if(s.Trim().StartsWith("iddiaphuong ") || s.Trim().StartsWith("iddiaphuong="))
				{
		  			database.SetParameterValue(commandWrapper, "@IdDiaPhuong", s.Trim().Remove(0,11).Trim().TrimStart(equalsChars).Trim().Trim(quoteChars));
		  			continue;
		  		}
		  		if(s.Trim().StartsWith("idsubmathang ") || s.Trim().StartsWith("idsubmathang="))
				{
		  			database.SetParameterValue(commandWrapper, "@IdSubMatHang", s.Trim().Remove(0,12).Trim().TrimStart(equalsChars).Trim().Trim(quoteChars));
		  			continue;
		  		}
		  		if(s.Trim().StartsWith("tieude ") || s.Trim().StartsWith("tieude="))
				{
		  			database.SetParameterValue(commandWrapper, "@TieuDe", s.Trim().Remove(0,6).Trim().TrimStart(equalsChars).Trim().Trim(quoteChars));
		  			continue;
		  		}
		  		if(s.Trim().StartsWith("ngaybatdau ") || s.Trim().StartsWith("ngaybatdau="))
				{
		  			database.SetParameterValue(commandWrapper, "@NgayBatDau", s.Trim().Remove(0,10).Trim().TrimStart(equalsChars).Trim().Trim(quoteChars));
		  			continue;
		  		}
		  		if(s.Trim().StartsWith("ngayketthuc ") || s.Trim().StartsWith("ngayketthuc="))
				{
		  			database.SetParameterValue(commandWrapper, "@NgayKetThuc", s.Trim().Remove(0,11).Trim().TrimStart(equalsChars).Trim().Trim(quoteChars));
		  			continue;
		  		}
		  		if(s.Trim().StartsWith("phantram ") || s.Trim().StartsWith("phantram="))
				{
		  			database.SetParameterValue(commandWrapper, "@PhanTram", s.Trim().Remove(0,8).Trim().TrimStart(equalsChars).Trim().Trim(quoteChars));
		  			continue;
		  		}
		  		if(s.Trim().StartsWith("diemnoibat ") || s.Trim().StartsWith("diemnoibat="))
				{
		  			database.SetParameterValue(commandWrapper, "@DiemNoiBat", s.Trim().Remove(0,10).Trim().TrimStart(equalsChars).Trim().Trim(quoteChars));
		  			continue;
		  		}
		  		if(s.Trim().StartsWith("dieukiensudung ") || s.Trim().StartsWith("dieukiensudung="))
				{
		  			database.SetParameterValue(commandWrapper, "@DieuKienSuDung", s.Trim().Remove(0,14).Trim().TrimStart(equalsChars).Trim().Trim(quoteChars));
		  			continue;
		  		}
		  		if(s.Trim().StartsWith("anhdaidien ") || s.Trim().StartsWith("anhdaidien="))
				{
		  			database.SetParameterValue(commandWrapper, "@AnhDaiDien", s.Trim().Remove(0,10).Trim().TrimStart(equalsChars).Trim().Trim(quoteChars));
		  			continue;
		  		}
		  		if(s.Trim().StartsWith("tomtat ") || s.Trim().StartsWith("tomtat="))
				{
		  			database.SetParameterValue(commandWrapper, "@TomTat", s.Trim().Remove(0,6).Trim().TrimStart(equalsChars).Trim().Trim(quoteChars));
		  			continue;
		  		}
		  		if(s.Trim().StartsWith("noidung ") || s.Trim().StartsWith("noidung="))
				{
		  			database.SetParameterValue(commandWrapper, "@NoiDung", s.Trim().Remove(0,7).Trim().TrimStart(equalsChars).Trim().Trim(quoteChars));
		  			continue;
		  		}
		  		if(s.Trim().StartsWith("ngaycapnhat ") || s.Trim().StartsWith("ngaycapnhat="))
				{
		  			database.SetParameterValue(commandWrapper, "@NgayCapNhat", s.Trim().Remove(0,11).Trim().TrimStart(equalsChars).Trim().Trim(quoteChars));
		  			continue;
		  		}
		  		if(s.Trim().StartsWith("trangthai ") || s.Trim().StartsWith("trangthai="))
				{
		  			database.SetParameterValue(commandWrapper, "@TrangThai", s.Trim().Remove(0,9).Trim().TrimStart(equalsChars).Trim().Trim(quoteChars));
		  			continue;
		  		}
				
				// A term that matches no known column, including one with an operator other than
				// '=', aborts the whole call instead of being ignored.
				throw new ArgumentException("Unable to use this part of the where clause in this version of Find: " + s);
			}
			
			IDataReader reader = null;
			
			TList<MatHang> tmpCollection = new TList<MatHang>();
			
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", tmpCollection));
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}				
				
				// Paging by start and pageLength happens on the client while filling; the
				// procedure returns every matching row.
				Fill(reader, tmpCollection, start, pageLength);
				// The optional second result set carries the total row count; if it is missing,
				// count stays -1.
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				
				OnDataRequested(new CommandEventArgs(commandWrapper, "Find", tmpCollection));
			}
			finally
			{
				if (reader!= null)
					reader.Close();
				
				commandWrapper = null;
			}
			return tmpCollection;
		}
		
		/// <summary>
		/// Gets a TList&lt;MatHang&gt; class from the datasource supplying a where filter to use,
		/// and returning a count of the total number of records the query would usually return.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="parameters">A <see cref="SqlFilterParameterCollection"/> object.</param>
		/// <param name="orderBy">A valid SQL Order By clause. Can be null.</param>
		/// <param name="pageLength">Number of rows to return.</param>
		/// <param name="start">Row to start counting from.</param>
		/// <param name="count">Out parameter: the total row count the query would usually return.</param>
		/// <returns>A TList&lt;MatHang&gt; class object.</returns>
		public override TList<MatHang> Find(TransactionManager transactionManager, IFilterParameterCollection parameters, string orderBy, int start, int pageLength, out int count)
		{
			SqlFilterParameterCollection myFilter = null;
			// A null collection means no filter; otherwise the caller's collection gives the
			// parameters.
			if(parameters == null)
				myFilter = new SqlFilterParameterCollection();
				else
			    	myFilter = parameters.GetParameters();
	
			SqlDatabase database = new SqlDatabase(_connectionString);
			// The command text is built from the filter, order and page, so the server pages; the
			// client fill below therefore reads every row returned.
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.MatHang_Find_Dynamic", 
				typeof(MatHangColumn), myFilter, orderBy, start, pageLength);
			
			// Each filter parameter is bound by name so the values are never spliced into the SQL
			// text.
			for(int i = 0; i < myFilter.Count; i++)
			{
				SqlFilterParameter parm = myFilter[i];
				database.AddInParameter(commandWrapper, parm.Name, parm.DbType, parm.GetValue());
			}
			
			TList<MatHang> tmpCollection = new TList<MatHang>();
			IDataReader reader = null;
			
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "Find", tmpCollection));
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}		
				
				Fill(reader, tmpCollection, 0, int.MaxValue);
				// Falls back to the rows actually read when the procedure returns no count result
				// set.
				count = tmpCollection.Count;
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				OnDataRequested(new CommandEventArgs(commandWrapper, "Find", tmpCollection));
			}
			finally
			{
				if (reader != null)
					reader.Close();  
				
				commandWrapper = null;
			}
			
			return tmpCollection;
		}
		
		#endregion
		
		#region Get by Foreign Key Functions
		
		/// <summary>
		///	Gets a TList&lt;MatHang&gt; class from the datasource using the Business Rule Relationship: MatHang_DiaPhuong back using FK_MatHang_DiaPhuong.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_idDiaPhuong">. Foreign Key Name</param>
		/// <param name="start">Row number at which to start reading. Pass 0 to start reading at the beginning.</param>
		/// <param name="pageLength">Number of rows to read after the start row. If the size of the datasource is smaller than the start row and page length combined, all remaining rows will be returned. Pass Int32.MaxValue to return all rows after start row. A page length of 0 will return no rows.</param>
		/// <param name="count">The total number of records that there would have been in a nonpaged result.</param>
		/// <returns>Returns a typed TList&lt;MatHang&gt; class.</returns>
		public override TList<MatHang> GetByIdDiaPhuong(TransactionManager transactionManager, int _idDiaPhuong, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.MatHang_GetByIdDiaPhuong", _useStoredProcedure);
			
			database.AddInParameter(commandWrapper, "@IdDiaPhuong", DbType.Int32, _idDiaPhuong);
			
			IDataReader reader = null;
			
			TList<MatHang> tmpCollection = new TList<MatHang>();
			
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByIdDiaPhuong", tmpCollection));
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}				
				
				// Rows before start and after start+pageLength are skipped on the client; count is
				// the total from the second result set, or -1 when the procedure sends none.
				Fill(reader, tmpCollection, start, pageLength);
				count = -1;
				
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetByIdDiaPhuong", tmpCollection));
			}
			finally
			{
				if (reader != null)
					reader.Close();
				commandWrapper = null;   
			}
			
			return tmpCollection;
		}
		
		/// <summary>
		///	Gets a TList&lt;MatHang&gt; class from the datasource using the Business Rule Relationship: MatHang_LoaiCongTy back using FK_MatHang_LoaiCongTy.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_idLoaiCongTy">. Foreign Key Name</param>
		/// <param name="start">Row number at which to start reading. Pass 0 to start reading at the beginning.</param>
		/// <param name="pageLength">Number of rows to read after the start row. If the size of the datasource is smaller than the start row and page length combined, all remaining rows will be returned. Pass Int32.MaxValue to return all rows after start row. A page length of 0 will return no rows.</param>
		/// <param name="count">The total number of records that there would have been in a nonpaged result.</param>
		/// <returns>Returns a typed TList&lt;MatHang&gt; class.</returns>
		public override TList<MatHang> GetByIdLoaiCongTy(TransactionManager transactionManager, int _idLoaiCongTy, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.MatHang_GetByIdLoaiCongTy", _useStoredProcedure);
			
			database.AddInParameter(commandWrapper, "@IdLoaiCongTy", DbType.Int32, _idLoaiCongTy);
			
			IDataReader reader = null;
			
			TList<MatHang> tmpCollection = new TList<MatHang>();
			
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByIdLoaiCongTy", tmpCollection));
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}				
				
				Fill(reader, tmpCollection, start, pageLength);
				count = -1;
				
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetByIdLoaiCongTy", tmpCollection));
			}
			finally
			{
				if (reader != null)
					reader.Close();
				commandWrapper = null;   
			}
			
			return tmpCollection;
		}
		
		/// <summary>
		///	Gets a TList&lt;MatHang&gt; class from the datasource using the Business Rule Relationship: MatHang_LoaiMatHang back using FK_MatHang_LoaiMatHang.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_idLoaiMatHang">. Foreign Key Name</param>
		/// <param name="start">Row number at which to start reading. Pass 0 to start reading at the beginning.</param>
		/// <param name="pageLength">Number of rows to read after the start row. If the size of the datasource is smaller than the start row and page length combined, all remaining rows will be returned. Pass Int32.MaxValue to return all rows after start row. A page length of 0 will return no rows.</param>
		/// <param name="count">The total number of records that there would have been in a nonpaged result.</param>
		/// <returns>Returns a typed TList&lt;MatHang&gt; class.</returns>
		public override TList<MatHang> GetByIdLoaiMatHang(TransactionManager transactionManager, int _idLoaiMatHang, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.MatHang_GetByIdLoaiMatHang", _useStoredProcedure);
			
			database.AddInParameter(commandWrapper, "@IdLoaiMatHang", DbType.Int32, _idLoaiMatHang);
			
			IDataReader reader = null;
			
			TList<MatHang> tmpCollection = new TList<MatHang>();
			
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByIdLoaiMatHang", tmpCollection));
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}				
				
				Fill(reader, tmpCollection, start, pageLength);
				count = -1;
				
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetByIdLoaiMatHang", tmpCollection));
			}
			finally
			{
				if (reader != null)
					reader.Close();
				commandWrapper = null;   
			}
			
			return tmpCollection;
		}
		
		/// <summary>
		///	Gets a TList&lt;MatHang&gt; class from the datasource using the Business Rule Relationship: MatHang_SubMatHang back using FK_MatHang_SubMatHang.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_idSubMatHang">. Foreign Key Name</param>
		/// <param name="start">Row number at which to start reading. Pass 0 to start reading at the beginning.</param>
		/// <param name="pageLength">Number of rows to read after the start row. If the size of the datasource is smaller than the start row and page length combined, all remaining rows will be returned. Pass Int32.MaxValue to return all rows after start row. A page length of 0 will return no rows.</param>
		/// <param name="count">The total number of records that there would have been in a nonpaged result.</param>
		/// <returns>Returns a typed TList&lt;MatHang&gt; class.</returns>
		public override TList<MatHang> GetByIdSubMatHang(TransactionManager transactionManager, int _idSubMatHang, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.MatHang_GetByIdSubMatHang", _useStoredProcedure);
			
			database.AddInParameter(commandWrapper, "@IdSubMatHang", DbType.Int32, _idSubMatHang);
			
			IDataReader reader = null;
			
			TList<MatHang> tmpCollection = new TList<MatHang>();
			
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetByIdSubMatHang", tmpCollection));
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}				
				
				Fill(reader, tmpCollection, start, pageLength);
				count = -1;
				
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetByIdSubMatHang", tmpCollection));
			}
			finally
			{
				if (reader != null)
					reader.Close();
				commandWrapper = null;   
			}
			
			return tmpCollection;
		}
		
		#endregion
		
		#region Get Methods
		
		/// <summary>
		///	Gets a row from the DataSource based on its primary key.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="_id">. Primary Key.</param>
		/// <param name="start">Row number at which to start reading. Pass 0 to start reading at the beginning.</param>
		/// <param name="pageLength">Number of rows to read after the start row. If the size of the datasource is smaller than the start row and page length combined, all remaining rows will be returned. Pass Int32.MaxValue to return all rows after start row. A page length of 0 will return no rows.</param>
		/// <param name="count">The total number of records that there would have been in a nonpaged result.</param>
		/// <returns>Returns a typed MatHang class.</returns>
		public override MatHang GetById(TransactionManager transactionManager, int _id, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.MatHang_GetById", _useStoredProcedure);
			
			database.AddInParameter(commandWrapper, "@Id", DbType.Int32, _id);
			
			IDataReader reader = null;
			
			TList<MatHang> tmpCollection = new TList<MatHang>();
			
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetById", tmpCollection));
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
					reader = Utility.ExecuteReader(database, commandWrapper);
				}				
				
				Fill(reader, tmpCollection, start, pageLength);
				count = -1;
				
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetById", tmpCollection));
			}
			finally
			{
				if (reader != null)
					reader.Close();
				commandWrapper = null;   
			}
			
			// An id lookup yields one entity, null when nothing matches, and a DataException if
			// the key matched several rows.
			if(tmpCollection.Count == 1)
			{
			    return tmpCollection[0];
			}
			else if(tmpCollection.Count == 0)
			{
				return null;
			}
			else
			{
				throw new DataException("Cannot find the unique instance of the class.");
			}
		}

		

		
		/// <summary>
		/// Gets all rows from the DataSource, with paging.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="start">Row number at which to start reading. Pass 0 to start reading at the beginning.</param>
		/// <param name="pageLength">Number of rows to read after the start row. If the size of the datasource is smaller than the start row and page length combined, all remaining rows will be returned. Pass Int32.MaxValue to return all rows after start row. A page length of 0 will return no rows.</param>
		/// <param name="count">The total number of records that there would have been in a nonpaged result.</param>
		/// <returns>Returns a typed TList&lt;MatHang&gt; class.</returns>
		public override TList<MatHang> GetAll(TransactionManager transactionManager, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.MatHang_Get_List", _useStoredProcedure);

			IDataReader reader = null;
			
			TList<MatHang> tmpCollection = new TList<MatHang>();
			
			try
			{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetAll", tmpCollection));
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
			 		reader = Utility.ExecuteReader(database, commandWrapper);
				}
			 
				Fill(reader, tmpCollection, start, pageLength);
				count = -1;
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetAll", tmpCollection));
			}
		 	finally
		 	{
			 	if (reader != null)
				 	reader.Close();
				commandWrapper = null;
		 	}
			return tmpCollection;
		}
		#endregion
		
		#region GetPaged Methods
		
		/// <summary>
		/// Gets a page of rows from the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="whereClause">A <see cref="System.String"/> instance that contains the WHERE clause.</param>
		/// <param name="orderBy">A <see cref="System.String"/> instance that contains the ORDER BY clause.</param>
		/// <param name="start">Row number at which to start reading. Pass 0 to start reading at the beginning.</param>
		/// <param name="pageLength">Number of rows to read after the start row. If the size of the datasource is smaller than the start row and page length combined, all remaining rows will be returned. Pass Int32.MaxValue to return all rows after start row. A page length of 0 will return no rows.</param>
		/// <param name="count">The total number of records that there would have been in a nonpaged result.</param>
		/// <returns>Returns a typed TList&lt;MatHang&gt; class.</returns>
		public override TList<MatHang> GetPaged(TransactionManager transactionManager, string whereClause, string orderBy, int start, int pageLength, out int count)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.MatHang_GetPaged", _useStoredProcedure);

			
		 	// replace token in sql command text with a random token name
		 	// allows the procedure to be paged multiple times in the same transaction
		 	if (commandWrapper.CommandType == CommandType.Text && commandWrapper.CommandText != null)
		 	{
			 	// Eight hex characters of a new GUID are appended to the token so two pages read
			 	// in the same transaction use different temporary names. Example: a token name
			 	// followed by a string like "3f2a9c1b".
			 	commandWrapper.CommandText = commandWrapper.CommandText.Replace(SqlUtil.PAGE_INDEX, SqlUtil.PAGE_INDEX + Guid.NewGuid().ToString("N").Substring(0, 8));
		 	}
			
			database.AddInParameter(commandWrapper, "@WhereClause", DbType.String, whereClause);
			database.AddInParameter(commandWrapper, "@OrderBy", DbType.String, orderBy);
			// start is passed as the page index, not a row offset; the server does the paging, so
			// the fill below takes every row it returns.
			database.AddInParameter(commandWrapper, "@PageIndex", DbType.Int32, start);
			database.AddInParameter(commandWrapper, "@PageSize", DbType.Int32, pageLength);
			
			IDataReader reader = null;
			TList<MatHang> tmpCollection = new TList<MatHang>();
			
		 	try
		 	{
				OnDataRequesting(new CommandEventArgs(commandWrapper, "GetPaged", tmpCollection));
				if (transactionManager != null)
				{
					reader = Utility.ExecuteReader(transactionManager, commandWrapper);
				}
				else
				{
				 	reader = Utility.ExecuteReader(database, commandWrapper);
				}
				
				Fill(reader, tmpCollection, 0, int.MaxValue);
				// Falls back to the page size actually read when no total count result set
				// follows.
				count = tmpCollection.Count;
				
				if (reader.NextResult())
				{
					if (reader.Read())
					{
						count = reader.GetInt32(0);
					}
				}
				
				OnDataRequested(new CommandEventArgs(commandWrapper, "GetPaged", tmpCollection));
			}
			catch(Exception)
			{
				throw;
			}
		 	finally
		 	{
				if (reader != null)
					reader.Close();
				commandWrapper = null;   
		 	}
			return tmpCollection;
		}
		
		#endregion GetPaged
		
			
		#region BulkInsert Method
		/// <summary>
		///	Persists a database records to the supplied <see cref="DiemChapNhanThe.Entities.TList&lt;MatHang&gt;"/>.
		///  using a SqlBulkCopy instance.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entities">A <see cref="DiemChapNhanThe.Entities.TList&lt;MatHang&gt;"/> of <see cref="DiemChapNhanThe.Entities.MatHangBase"/> instances.</param>
		public override void BulkInsert(TransactionManager transactionManager, TList<MatHang> entities)
		{
			SqlBulkCopy bulkCopy = null;
			
			// A bulk copy inside an open transaction must reuse its connection and transaction;
			// otherwise it opens its own connection and commits independently.
			if ( transactionManager != null && transactionManager.IsOpen )
			{
				SqlConnection conn = transactionManager.TransactionObject.Connection as SqlConnection;
				SqlTransaction trans = transactionManager.TransactionObject as SqlTransaction;
				// CheckConstraints makes the server enforce the table's check and foreign-key
				// constraints during the copy.
				bulkCopy = new SqlBulkCopy(conn, SqlBulkCopyOptions.CheckConstraints, trans);
			}
			else
			{
				bulkCopy = new SqlBulkCopy(_connectionString, SqlBulkCopyOptions.CheckConstraints);
			}

			// The timeout is in seconds, 360 being six minutes, for large batches.
			bulkCopy.BulkCopyTimeout = 360;
			bulkCopy.DestinationTableName = "MatHang";
		
			DataTable dataTable = new DataTable();

				
			// Column names and types must match the MatHang table and the mappings below; nullable
			// columns here mirror the entity's optional fields.
			DataColumn Id = dataTable.Columns.Add("Id", typeof(System.Int32));
			Id.AllowDBNull = false;
					
			DataColumn IdLoaiMatHang = dataTable.Columns.Add("IdLoaiMatHang", typeof(System.Int32));
			IdLoaiMatHang.AllowDBNull = false;
					
			DataColumn IdLoaiCongTy = dataTable.Columns.Add("IdLoaiCongTy", typeof(System.Int32));
			IdLoaiCongTy.AllowDBNull = false;
					
			DataColumn IdDiaPhuong = dataTable.Columns.Add("IdDiaPhuong", typeof(System.Int32));
			IdDiaPhuong.AllowDBNull = false;
					
			DataColumn IdSubMatHang = dataTable.Columns.Add("IdSubMatHang", typeof(System.Int32));
			IdSubMatHang.AllowDBNull = false;
					
			DataColumn TieuDe = dataTable.Columns.Add("TieuDe", typeof(System.String));
			TieuDe.AllowDBNull = false;
					
			DataColumn NgayBatDau = dataTable.Columns.Add("NgayBatDau", typeof(System.DateTime));
			NgayBatDau.AllowDBNull = false;
					
			DataColumn NgayKetThuc = dataTable.Columns.Add("NgayKetThuc", typeof(System.DateTime));
			NgayKetThuc.AllowDBNull = false;
					
			DataColumn PhanTram = dataTable.Columns.Add("PhanTram", typeof(System.Int32));
			PhanTram.AllowDBNull = true;
					
			DataColumn DiemNoiBat = dataTable.Columns.Add("DiemNoiBat", typeof(System.String));
			DiemNoiBat.AllowDBNull = true;
					
			DataColumn DieuKienSuDung = dataTable.Columns.Add("DieuKienSuDung", typeof(System.String));
			DieuKienSuDung.AllowDBNull = true;
					
			DataColumn AnhDaiDien = dataTable.Columns.Add("AnhDaiDien", typeof(System.String));
			AnhDaiDien.AllowDBNull = true;
					
			DataColumn TomTat = dataTable.Columns.Add("TomTat", typeof(System.String));
			TomTat.AllowDBNull = false;
					
			DataColumn NoiDung = dataTable.Columns.Add("NoiDung", typeof(System.String));
			NoiDung.AllowDBNull = false;
					
			DataColumn NgayCapNhat = dataTable.Columns.Add("NgayCapNhat", typeof(System.DateTime));
			NgayCapNhat.AllowDBNull = false;
					
			DataColumn TrangThai = dataTable.Columns.Add("TrangThai", typeof(System.Boolean));
			TrangThai.AllowDBNull = false;
			
			// Mappings are by name, so the DataTable column order need not match the table order.
			bulkCopy.ColumnMappings.Add("Id", "Id");
			bulkCopy.ColumnMappings.Add("IdLoaiMatHang", "IdLoaiMatHang");
			bulkCopy.ColumnMappings.Add("IdLoaiCongTy", "IdLoaiCongTy");
			bulkCopy.ColumnMappings.Add("IdDiaPhuong", "IdDiaPhuong");
			bulkCopy.ColumnMappings.Add("IdSubMatHang", "IdSubMatHang");
			bulkCopy.ColumnMappings.Add("TieuDe", "TieuDe");
			bulkCopy.ColumnMappings.Add("NgayBatDau", "NgayBatDau");
			bulkCopy.ColumnMappings.Add("NgayKetThuc", "NgayKetThuc");
			bulkCopy.ColumnMappings.Add("PhanTram", "PhanTram");
			bulkCopy.ColumnMappings.Add("DiemNoiBat", "DiemNoiBat");
			bulkCopy.ColumnMappings.Add("DieuKienSuDung", "DieuKienSuDung");
			bulkCopy.ColumnMappings.Add("AnhDaiDien", "AnhDaiDien");
			bulkCopy.ColumnMappings.Add("TomTat", "TomTat");
			bulkCopy.ColumnMappings.Add("NoiDung", "NoiDung");
			bulkCopy.ColumnMappings.Add("NgayCapNhat", "NgayCapNhat");
			bulkCopy.ColumnMappings.Add("TrangThai", "TrangThai");
		

			// Only entities in the Added state are copied; modified or deleted ones are skipped
			// and keep their state.
			foreach ( MatHang entity in entities )
			{
				// Id is copied from the entity, so the caller's Id values are what get written.
				if (entity.EntityState != EntityState.Added)
				{
					continue;
				}

				DataRow row = dataTable.NewRow();
				
				row["Id"] = entity.Id;
				row["IdLoaiMatHang"] = entity.IdLoaiMatHang;
				row["IdLoaiCongTy"] = entity.IdLoaiCongTy;
				row["IdDiaPhuong"] = entity.IdDiaPhuong;
				row["IdSubMatHang"] = entity.IdSubMatHang;
				row["TieuDe"] = entity.TieuDe;
				row["NgayBatDau"] = entity.NgayBatDau;
				row["NgayKetThuc"] = entity.NgayKetThuc;
				// A nullable PhanTram without a value is written as DBNull because a DataRow
				// cannot hold a null Nullable.
				row["PhanTram"] = entity.PhanTram.HasValue ? (object)entity.PhanTram.Value : System.DBNull.Value;
				row["DiemNoiBat"] = entity.DiemNoiBat;
				row["DieuKienSuDung"] = entity.DieuKienSuDung;
				row["AnhDaiDien"] = entity.AnhDaiDien;
				row["TomTat"] = entity.TomTat;
				row["NoiDung"] = entity.NoiDung;
				row["NgayCapNhat"] = entity.NgayCapNhat;
				row["TrangThai"] = entity.TrangThai;
				
				dataTable.Rows.Add(row);
			}

			// All rows go in one WriteToServer call; if it throws, no entity state below is reset.
			try
			{
				bulkCopy.WriteToServer(dataTable);
			}
			finally
			{
				bulkCopy.Close();
			}
			// Reset state to unchanged.
			foreach ( MatHang entity in entities )
			{
				if (entity.EntityState != EntityState.Added)
				{
					continue;
				}
				
				entity.AcceptChanges();
			}
		}
		#endregion 
		
		#region Insert Methods

		/// <summary>
		///	Inserts a MatHang record.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">MatHang entity</param>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Insert(TransactionManager transactionManager, MatHang entity)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);

			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.MatHang_Insert", _useStoredProcedure);

			// Id is an output parameter: the procedure assigns the key, and the value is read back
			// once the command has run.
			database.AddOutParameter(commandWrapper, "@Id", DbType.Int32, 4);
			database.AddInParameter(commandWrapper, "@IdLoaiMatHang", DbType.Int32, entity.IdLoaiMatHang);
			database.AddInParameter(commandWrapper, "@IdLoaiCongTy", DbType.Int32, entity.IdLoaiCongTy);
			database.AddInParameter(commandWrapper, "@IdDiaPhuong", DbType.Int32, entity.IdDiaPhuong);
			database.AddInParameter(commandWrapper, "@IdSubMatHang", DbType.Int32, entity.IdSubMatHang);
			database.AddInParameter(commandWrapper, "@TieuDe", DbType.String, entity.TieuDe);
			database.AddInParameter(commandWrapper, "@NgayBatDau", DbType.DateTime, entity.NgayBatDau);
			database.AddInParameter(commandWrapper, "@NgayKetThuc", DbType.DateTime, entity.NgayKetThuc);
			database.AddInParameter(commandWrapper, "@PhanTram", DbType.Int32, entity.PhanTram.HasValue ? (object)entity.PhanTram.Value : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@DiemNoiBat", DbType.String, entity.DiemNoiBat);
			database.AddInParameter(commandWrapper, "@DieuKienSuDung", DbType.String, entity.DieuKienSuDung);
			// AnhDaiDien is sent as AnsiString, a non-Unicode type, unlike the other text columns.
			database.AddInParameter(commandWrapper, "@AnhDaiDien", DbType.AnsiString, entity.AnhDaiDien);
			database.AddInParameter(commandWrapper, "@TomTat", DbType.String, entity.TomTat);
			database.AddInParameter(commandWrapper, "@NoiDung", DbType.String, entity.NoiDung);
			database.AddInParameter(commandWrapper, "@NgayCapNhat", DbType.DateTime, entity.NgayCapNhat);
			database.AddInParameter(commandWrapper, "@TrangThai", DbType.Boolean, entity.TrangThai);

			int results = 0;
			
			OnDataRequesting(new CommandEventArgs(commandWrapper, "Insert", entity));
			if ( transactionManager != null )
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
		
			object pkVal;
			pkVal = database.GetParameterValue(commandWrapper, "@Id");
				// The unboxing cast throws if the procedure leaves @Id unset.
				entity.Id = (int)pkVal;
	
			// Marks the entity unchanged so a later save does not insert it again.
			entity.AcceptChanges();
			OnDataRequested(new CommandEventArgs(commandWrapper, "Insert", entity));
			
			commandWrapper = null;
			
			// True when the insert affected at least one row.
			return Convert.ToBoolean(results);
		}
			
		#endregion
		
		#region Update Methods
		/// <summary>
		///	Updates a record in the DataSource.
		/// </summary>
		/// <param name="transactionManager">A <see cref="TransactionManager"/> object.</param>
		/// <param name="entity">MatHang entity</param>
		/// <returns>Returns true if operation is successful.</returns>
		public override bool Update(TransactionManager transactionManager, MatHang entity)
		{
			SqlDatabase database = new SqlDatabase(_connectionString);
			
			DbCommand commandWrapper = StoredProcedureProvider.GetCommandWrapper(database, "dbo.MatHang_Update", _useStoredProcedure);
			
			database.AddInParameter(commandWrapper, "@Id", DbType.Int32, entity.Id);
			database.AddInParameter(commandWrapper, "@IdLoaiMatHang", DbType.Int32, entity.IdLoaiMatHang);
			database.AddInParameter(commandWrapper, "@IdLoaiCongTy", DbType.Int32, entity.IdLoaiCongTy);
			database.AddInParameter(commandWrapper, "@IdDiaPhuong", DbType.Int32, entity.IdDiaPhuong);
			database.AddInParameter(commandWrapper, "@IdSubMatHang", DbType.Int32, entity.IdSubMatHang);
			database.AddInParameter(commandWrapper, "@TieuDe", DbType.String, entity.TieuDe);
			database.AddInParameter(commandWrapper, "@NgayBatDau", DbType.DateTime, entity.NgayBatDau);
			database.AddInParameter(commandWrapper, "@NgayKetThuc", DbType.DateTime, entity.NgayKetThuc);
			database.AddInParameter(commandWrapper, "@PhanTram", DbType.Int32, entity.PhanTram.HasValue ? (object)entity.PhanTram.Value : System.DBNull.Value);
			database.AddInParameter(commandWrapper, "@DiemNoiBat", DbType.String, entity.DiemNoiBat);
			database.AddInParameter(commandWrapper, "@DieuKienSuDung", DbType.String, entity.DieuKienSuDung);
			database.AddInParameter(commandWrapper, "@AnhDaiDien", DbType.AnsiString, entity.AnhDaiDien);
			database.AddInParameter(commandWrapper, "@TomTat", DbType.String, entity.TomTat);
			database.AddInParameter(commandWrapper, "@NoiDung", DbType.String, entity.NoiDung);
			database.AddInParameter(commandWrapper, "@NgayCapNhat", DbType.DateTime, entity.NgayCapNhat);
			database.AddInParameter(commandWrapper, "@TrangThai", DbType.Boolean, entity.TrangThai);

			int results = 0;
			
			OnDataRequesting(new CommandEventArgs(commandWrapper, "Update", entity));
			
			if ( transactionManager != null )
			{
				results = Utility.ExecuteNonQuery(transactionManager, commandWrapper);
			}
			else
			{
				results = Utility.ExecuteNonQuery(database, commandWrapper);
			}
			// The tracked instance is dropped from the cache so later reads fetch fresh data
			// instead of the pre-update copy.
			if ( DataRepository.Provider.EnableEntityTracking )
			{
				EntityManager.StopTracking(entity.EntityTrackingKey);
			}
				// The entity is marked unchanged even when zero rows were affected; the return
				// value is the only sign of that.
				entity.AcceptChanges();
			OnDataRequested(new CommandEventArgs(commandWrapper, "Update", entity));
			
			commandWrapper = null;
			
			// Any non-zero affected-row count yields true.
			return Convert.ToBoolean(results);
		}
			
		#endregion
	}
}
