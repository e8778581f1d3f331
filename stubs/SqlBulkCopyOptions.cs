// Stand-in for System.Data.SqlClient.SqlBulkCopyOptions (see SqlBulkCopy.cs).
namespace System.Data.SqlClient
{
	/// <summary>
	/// Options of a bulk copy.
	/// </summary>
	[Flags]
	public enum SqlBulkCopyOptions
	{
		/// <summary>Default behaviour.</summary>
		Default = 0,
		/// <summary>The server checks the table's constraints on the copied rows.</summary>
		CheckConstraints = 2
	}
}
