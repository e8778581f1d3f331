// Stand-in for Enterprise Library Data's SqlDatabase: a Database on a connection string, run on
// MariaDB (see Database.cs).
namespace Microsoft.Practices.EnterpriseLibrary.Data.Sql
{
	/// <summary>
	/// A SQL Server database, here served by MariaDB.
	/// </summary>
	public class SqlDatabase : Database
	{
		/// <summary>
		/// Initializes a new instance for the given connection string.
		/// </summary>
		public SqlDatabase(string connectionString) : base(connectionString)
		{
		}
	}
}
