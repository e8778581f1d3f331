// Stand-in for System.Data.SqlClient.SqlBulkCopy: writes the rows of a DataTable into a MariaDB
// table with parameterized INSERTs, on the given connection and transaction or on a connection
// of its own, which stays open until Close or Dispose. As with SQL Server without KeepIdentity,
// an identity value of 0 lets the server assign the key.
using System.Collections.Generic;
using MySqlConnector;

namespace System.Data.SqlClient
{
	/// <summary>
	/// Copies the rows of a DataTable into a table.
	/// </summary>
	public sealed class SqlBulkCopy : IDisposable
	{
		private readonly SqlConnection connection;
		private readonly SqlTransaction transaction;
		private SqlConnection ownConnection;
		private readonly SqlBulkCopyColumnMappingCollection columnMappings = new SqlBulkCopyColumnMappingCollection();

		/// <summary>
		/// Initializes a bulk copy on an open connection and its transaction.
		/// </summary>
		public SqlBulkCopy(SqlConnection connection, SqlBulkCopyOptions copyOptions, SqlTransaction externalTransaction)
		{
			this.connection = connection;
			this.transaction = externalTransaction;
		}

		/// <summary>
		/// Initializes a bulk copy that opens its own connection.
		/// </summary>
		public SqlBulkCopy(string connectionString, SqlBulkCopyOptions copyOptions)
		{
			ownConnection = new SqlConnection(connectionString);
		}

		/// <summary>
		/// Gets or sets the seconds a write may take.
		/// </summary>
		public int BulkCopyTimeout { get; set; }

		/// <summary>
		/// Gets or sets the name of the table the rows go into.
		/// </summary>
		public string DestinationTableName { get; set; }

		/// <summary>
		/// Gets the column mappings.
		/// </summary>
		public SqlBulkCopyColumnMappingCollection ColumnMappings
		{
			get { return columnMappings; }
		}

		/// <summary>
		/// Writes every row of the table.
		/// </summary>
		public void WriteToServer(DataTable table)
		{
			if (connection != null)
			{
				Write(table, connection.Inner, transaction == null ? null : transaction.Inner);
				return;
			}
			if (ownConnection.State != ConnectionState.Open)
				ownConnection.Open();
			using (MySqlTransaction ownTransaction = ownConnection.Inner.BeginTransaction())
			{
				Write(table, ownConnection.Inner, ownTransaction);
				ownTransaction.Commit();
			}
		}

		/// <summary>
		/// Closes the connection the bulk copy opened for itself.
		/// </summary>
		public void Close()
		{
			Dispose();
		}

		/// <summary>
		/// Releases the connection the bulk copy opened for itself.
		/// </summary>
		public void Dispose()
		{
			if (ownConnection != null)
				ownConnection.Dispose();
			ownConnection = null;
		}

		private void Write(DataTable table, MySqlConnection mySqlConnection, MySqlTransaction mySqlTransaction)
		{
			List<string> columns = new List<string>();
			List<string> values = new List<string>();
			for (int i = 0; i < columnMappings.Count; i++)
			{
				columns.Add("`" + columnMappings[i].Value + "`");
				values.Add("@p" + i);
			}
			string sql = "INSERT INTO `" + DestinationTableName + "` (" + string.Join(", ", columns) + ") VALUES (" + string.Join(", ", values) + ")";
			foreach (DataRow row in table.Rows)
			{
				using (MySqlCommand command = new MySqlCommand(sql, mySqlConnection, mySqlTransaction))
				{
					command.CommandTimeout = BulkCopyTimeout;
					for (int i = 0; i < columnMappings.Count; i++)
						command.Parameters.AddWithValue("@p" + i, row[columnMappings[i].Key]);
					command.ExecuteNonQuery();
				}
			}
		}
	}
}
