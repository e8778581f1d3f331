using System;
using System.Collections.Generic;
using System.Data;

namespace DiemChapNhanThe.Data.Bases
{
	/// <summary>
	/// Builds a where clause of equality conditions on the columns of
	/// <typeparamref name="EntityColumn"/> whose values go as parameters.
	/// </summary>
	public class ParameterizedSqlFilterBuilder<EntityColumn> : IFilterParameterCollection
	{
		private readonly bool ignoreCase;
		private readonly bool useAnd;
		private readonly List<string> conditions = new List<string>();
		private readonly SqlFilterParameterCollection parameters = new SqlFilterParameterCollection();

		/// <summary>
		/// Initializes a new builder that compares case as the database does and joins with AND.
		/// </summary>
		public ParameterizedSqlFilterBuilder() : this(false, true)
		{
		}

		/// <summary>
		/// Initializes a new builder that joins with AND.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c>, compares ignoring case.</param>
		public ParameterizedSqlFilterBuilder(bool ignoreCase) : this(ignoreCase, true)
		{
		}

		/// <summary>
		/// Initializes a new builder.
		/// </summary>
		/// <param name="ignoreCase">if set to <c>true</c>, compares ignoring case.</param>
		/// <param name="useAnd">if set to <c>true</c>, joins with AND, otherwise with OR.</param>
		public ParameterizedSqlFilterBuilder(bool ignoreCase, bool useAnd)
		{
			this.ignoreCase = ignoreCase;
			this.useAnd = useAnd;
		}

		/// <summary>
		/// Adds the condition that the column equals the value, which goes as the next parameter.
		/// </summary>
		public void Append(EntityColumn column, object value)
		{
			string name = "@Param" + parameters.Count;
			parameters.Add(new SqlFilterParameter(name, GetDbType(value), value));
			if (ignoreCase)
				conditions.Add("UPPER(" + column + ") = UPPER(" + name + ")");
			else
				conditions.Add(column + " = " + name);
		}

		/// <summary>
		/// Gets the where clause, such as "TenHoTro = @Param0 AND TrangThai = @Param1".
		/// </summary>
		public override string ToString()
		{
			return string.Join(useAnd ? " AND " : " OR ", conditions);
		}

		/// <summary>
		/// Gets the parameters, with the where clause that uses them.
		/// </summary>
		public SqlFilterParameterCollection GetParameters()
		{
			parameters.FilterExpression = ToString();
			return parameters;
		}

		private static DbType GetDbType(object value)
		{
			if (value is int)
				return DbType.Int32;
			if (value is bool)
				return DbType.Boolean;
			if (value is DateTime)
				return DbType.DateTime;
			return DbType.String;
		}
	}
}
