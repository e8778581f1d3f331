namespace DiemChapNhanThe.Data.SqlClient
{
	/// <summary>
	/// Names shared by the SqlClient providers and their SQL text.
	/// </summary>
	public static class SqlUtil
	{
		/// <summary>
		/// The token in inline SQL text that names the paging statement and its session variables;
		/// each call gives it a suffix of its own.
		/// </summary>
		public const string PAGE_INDEX = "PagedQuery";
	}
}
