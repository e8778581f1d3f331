// Stand-in for System.Data.SqlClient.SqlBulkCopyColumnMappingCollection (see SqlBulkCopy.cs).
using System.Collections.Generic;

namespace System.Data.SqlClient
{
	/// <summary>
	/// The source-to-destination column pairs of a bulk copy, in the order they were added.
	/// </summary>
	public sealed class SqlBulkCopyColumnMappingCollection : List<KeyValuePair<string, string>>
	{
		/// <summary>
		/// Maps a source column of the DataTable to a destination column of the table.
		/// </summary>
		public void Add(string sourceColumn, string destinationColumn)
		{
			Add(new KeyValuePair<string, string>(sourceColumn, destinationColumn));
		}
	}
}
