using System.Collections.Generic;

namespace DiemChapNhanThe.Data.Bases
{
	/// <summary>
	/// The parameters of a filter and the filter expression that uses their placeholders.
	/// </summary>
	public class SqlFilterParameterCollection : List<SqlFilterParameter>
	{
		private string filterExpression = string.Empty;

		/// <summary>
		/// Gets or sets the filter expression, such as "TenHoTro = @Param0"; empty for no filter.
		/// </summary>
		public string FilterExpression
		{
			get { return filterExpression; }
			set { filterExpression = value; }
		}
	}
}
