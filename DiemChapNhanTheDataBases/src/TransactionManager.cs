using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;

namespace DiemChapNhanThe.Data
{
	/// <summary>
	/// A transaction on one connection that provider calls share: begin it, pass it to the calls,
	/// then commit or roll back.
	/// </summary>
	public class TransactionManager
	{
		private readonly Database database;
		private DbConnection connection;
		private DbTransaction transaction;

		/// <summary>
		/// Initializes a new instance for the database of the connection string.
		/// </summary>
		/// <param name="connectionString">The connection string of the database.</param>
		public TransactionManager(string connectionString)
		{
			database = new SqlDatabase(connectionString);
		}

		/// <summary>
		/// Gets the database the transaction runs on.
		/// </summary>
		public Database Database
		{
			get { return database; }
		}

		/// <summary>
		/// Gets a value indicating whether a transaction has begun and not yet ended.
		/// </summary>
		public bool IsOpen
		{
			get { return transaction != null; }
		}

		/// <summary>
		/// Gets the open transaction.
		/// </summary>
		public DbTransaction TransactionObject
		{
			get { return transaction; }
		}

		/// <summary>
		/// Opens a connection and begins a transaction on it.
		/// </summary>
		public void BeginTransaction()
		{
			connection = database.CreateConnection();
			connection.Open();
			transaction = connection.BeginTransaction(IsolationLevel.ReadCommitted);
		}

		/// <summary>
		/// Commits the transaction and closes its connection.
		/// </summary>
		public void Commit()
		{
			transaction.Commit();
			End();
		}

		/// <summary>
		/// Rolls the transaction back and closes its connection.
		/// </summary>
		public void Rollback()
		{
			transaction.Rollback();
			End();
		}

		private void End()
		{
			transaction.Dispose();
			transaction = null;
			connection.Close();
			connection = null;
		}
	}
}
