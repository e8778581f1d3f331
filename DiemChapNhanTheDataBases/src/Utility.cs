using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace DiemChapNhanThe.Data
{
	/// <summary>
	/// Runs provider commands on a database or inside a caller's transaction.
	/// </summary>
	public static class Utility
	{
		/// <summary>
		/// Runs the command inside the transaction of the manager; returns the rows affected.
		/// </summary>
		public static int ExecuteNonQuery(TransactionManager transactionManager, DbCommand command)
		{
			return transactionManager.Database.ExecuteNonQuery(command, transactionManager.TransactionObject);
		}

		/// <summary>
		/// Runs the command on a connection of its own; returns the rows affected.
		/// </summary>
		public static int ExecuteNonQuery(Database database, DbCommand command)
		{
			return database.ExecuteNonQuery(command);
		}

		/// <summary>
		/// Runs the command inside the transaction of the manager and returns its reader.
		/// </summary>
		public static IDataReader ExecuteReader(TransactionManager transactionManager, DbCommand command)
		{
			return transactionManager.Database.ExecuteReader(command, transactionManager.TransactionObject);
		}

		/// <summary>
		/// Runs the command on a connection of its own, closed with the reader, and returns the reader.
		/// </summary>
		public static IDataReader ExecuteReader(Database database, DbCommand command)
		{
			return database.ExecuteReader(command);
		}
	}
}
