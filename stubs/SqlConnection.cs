// Stand-in for System.Data.SqlClient.SqlConnection: a thin DbConnection around MySqlConnector's
// connection, so that SQL Server code runs on MariaDB. As in a SQL Server batch, a text command
// may use session variables (@name) that are not parameters.
using System.Data;
using System.Data.Common;
using MySqlConnector;

namespace System.Data.SqlClient
{
	/// <summary>
	/// A connection to the database.
	/// </summary>
	public sealed class SqlConnection : DbConnection
	{
		private readonly MySqlConnection inner;

		/// <summary>
		/// Initializes a new, closed connection for the given connection string.
		/// </summary>
		public SqlConnection(string connectionString)
		{
			MySqlConnectionStringBuilder builder = new MySqlConnectionStringBuilder(connectionString);
			builder.AllowUserVariables = true;
			inner = new MySqlConnection(builder.ConnectionString);
		}

		internal MySqlConnection Inner
		{
			get { return inner; }
		}

		/// <inheritdoc />
		public override string ConnectionString
		{
			get { return inner.ConnectionString; }
			set { inner.ConnectionString = value; }
		}

		/// <inheritdoc />
		public override string Database
		{
			get { return inner.Database; }
		}

		/// <inheritdoc />
		public override string DataSource
		{
			get { return inner.DataSource; }
		}

		/// <inheritdoc />
		public override string ServerVersion
		{
			get { return inner.ServerVersion; }
		}

		/// <inheritdoc />
		public override ConnectionState State
		{
			get { return inner.State; }
		}

		/// <inheritdoc />
		public override void ChangeDatabase(string databaseName)
		{
			inner.ChangeDatabase(databaseName);
		}

		/// <inheritdoc />
		public override void Open()
		{
			inner.Open();
		}

		/// <inheritdoc />
		public override void Close()
		{
			inner.Close();
		}

		/// <inheritdoc />
		protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
		{
			return new SqlTransaction(this, inner.BeginTransaction(isolationLevel));
		}

		/// <inheritdoc />
		protected override DbCommand CreateDbCommand()
		{
			return inner.CreateCommand();
		}

		/// <inheritdoc />
		protected override void Dispose(bool disposing)
		{
			if (disposing)
				inner.Dispose();
			base.Dispose(disposing);
		}
	}
}
