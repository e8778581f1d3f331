// Stand-in for System.Data.SqlClient.SqlTransaction: a thin DbTransaction around MySqlConnector's
// transaction, tied to the SqlConnection stand-in.
using System.Data;
using System.Data.Common;
using MySqlConnector;

namespace System.Data.SqlClient
{
	/// <summary>
	/// A transaction on a <see cref="SqlConnection"/>.
	/// </summary>
	public sealed class SqlTransaction : DbTransaction
	{
		private readonly SqlConnection connection;
		private readonly MySqlTransaction inner;

		internal SqlTransaction(SqlConnection connection, MySqlTransaction inner)
		{
			this.connection = connection;
			this.inner = inner;
		}

		internal MySqlTransaction Inner
		{
			get { return inner; }
		}

		/// <inheritdoc />
		protected override DbConnection DbConnection
		{
			get { return connection; }
		}

		/// <inheritdoc />
		public override IsolationLevel IsolationLevel
		{
			get { return inner.IsolationLevel; }
		}

		/// <inheritdoc />
		public override void Commit()
		{
			inner.Commit();
		}

		/// <inheritdoc />
		public override void Rollback()
		{
			inner.Rollback();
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
