using System;

#region DiemChapNhanThe Using Directives

using DiemChapNhanThe.Entities;
using DiemChapNhanThe.Data;

#endregion

namespace DiemChapNhanThe.Data.SqlClient
{
	/// <summary>
	/// This class is the Sql Server implementation of the QuangCaoProviderBase class, which is a DiemChapNhanThe OOP (Object-Oriented Programming) implementation.
	/// </summary>
	[System.ComponentModel.DataObject]
	[CLSCompliant(true)] 
	public class SqlQuangCaoProvider : SqlQuangCaoProviderBase
	{
		#region Constructors
		/// <summary>
		/// Creates new instance of the SqlClient <see cref="SqlQuangCaoProvider"/> class.
		/// </summary>
		/// <param name="connectionString">The database connection string to use.</param>
		/// <param name="useStoredProcedure">A boolean value indicating whether to use stored procedures or inline sql.</param>
		/// <param name="providerInvariantName">Name of the database provider</param>
		public SqlQuangCaoProvider(string connectionString, bool useStoredProcedure, string providerInvariantName) 
			: base(connectionString, useStoredProcedure , providerInvariantName)
		{}
		#endregion
	}
}
