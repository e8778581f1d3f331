using System.Data;

namespace DiemChapNhanThe.Data.Bases
{
	/// <summary>
	/// A named parameter of a filter, with its type and value.
	/// </summary>
	public class SqlFilterParameter
	{
		private readonly string name;
		private readonly DbType dbType;
		private readonly object value;

		/// <summary>
		/// Initializes a new parameter.
		/// </summary>
		/// <param name="name">The placeholder name, such as "@Param0".</param>
		/// <param name="dbType">The type of the value.</param>
		/// <param name="value">The value.</param>
		public SqlFilterParameter(string name, DbType dbType, object value)
		{
			this.name = name;
			this.dbType = dbType;
			this.value = value;
		}

		/// <summary>
		/// Gets the placeholder name.
		/// </summary>
		public string Name
		{
			get { return name; }
		}

		/// <summary>
		/// Gets the type of the value.
		/// </summary>
		public DbType DbType
		{
			get { return dbType; }
		}

		/// <summary>
		/// Gets the value.
		/// </summary>
		public object GetValue()
		{
			return value;
		}
	}
}
