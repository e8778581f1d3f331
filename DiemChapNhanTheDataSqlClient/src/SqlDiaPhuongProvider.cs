using System;
using System.ComponentModel;
using System.Data.SqlTypes;
using System.Data.Common;
using System.Data.SqlClient;

using Microsoft.Practices.EnterpriseLibrary.Data;

// Import DiemChapNhanThe namespaces
using DiemChapNhanThe.Entities;
using DiemChapNhanThe.Data;
using DiemChapNhanThe.Data.Bases;

namespace DiemChapNhanThe.Data.SqlClient
{
	/// <summary>
	/// SqlClient implementation of <see cref="SqlDiaPhuongProviderBase"/>
	/// </summary>
	[CLSCompliant(true)]
	[DataObject]
	public class SqlDiaPhuongProvider : SqlDiaPhuongProviderBase
	{
        #region Constructors

        /// <summary>
        /// Public constructor.
        /// </summary>
        /// <param name="connectionString"></param>
        /// <param name="useStoredProcedure"></param>
        /// <param name="providerInvariantName"></param>
        public SqlDiaPhuongProvider(string connectionString, bool useStoredProcedure, string providerInvariantName)
            : base(connectionString, useStoredProcedure, providerInvariantName) { }

        #endregion

        #region Custom Methods

		#endregion
	}
}
