using System.Collections.Generic;

namespace DiemChapNhanThe.Data.Bases
{
	/// <summary>
	/// Builds the text of a where clause from equality conditions on the columns of
	/// <typeparamref name="EntityColumn"/>.
	/// </summary>
	public class SqlFilterBuilder<EntityColumn>
	{
		private readonly bool ignoreCase;
		private readonly bool useAnd;
		private readonly List<string> conditions = new List<string>();

		/// <summary>
		/// Initializes a new builder that compares case as the database does and joins with AND.
		/// </summary>
		public SqlFilterBuilder() : this(false, true)
		{
		}

		/// <summary>
		/// Initializes a new builder that joins with AND.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c>, compares ignoring case.</param>
		public SqlFilterBuilder(bool ignoreCase) : this(ignoreCase, true)
		{
		}

		/// <summary>
		/// Initializes a new builder.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c>, compares ignoring case.</param>
		/// <param name="useAnd">if set to <c>true</c>, joins with AND, otherwise with OR.</param>
		public SqlFilterBuilder(bool ignoreCase, bool useAnd)
		{
			this.ignoreCase = ignoreCase;
			this.useAnd = useAnd;
		}

		/// <summary>
		/// Adds the condition that the column equals the value.
		/// </summary>
		public void Append(EntityColumn column, string value)
		{
			string literal = "'" + value.Replace("'", "''") + "'";
			if (ignoreCase)
				conditions.Add("UPPER(" + column + ") = UPPER(" + literal + ")");
			else
				conditions.Add(column + " = " + literal);
		}

		/// <summary>
		/// Gets the where clause, such as "TenHoTro = 'An' AND TrangThai = '1'".
		/// </summary>
		public override string ToString()
		{
			return string.Join(useAnd ? " AND " : " OR ", conditions);
		}
	}
}
