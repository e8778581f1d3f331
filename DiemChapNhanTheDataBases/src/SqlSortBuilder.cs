using System.Collections.Generic;

namespace DiemChapNhanThe.Data.Bases
{
	/// <summary>
	/// Builds the text of an order by clause on the columns of <typeparamref name="EntityColumn"/>.
	/// </summary>
	public class SqlSortBuilder<EntityColumn>
	{
		private readonly List<string> sorts = new List<string>();

		/// <summary>
		/// Sorts by the column, ascending.
		/// </summary>
		public void AppendASC(EntityColumn column)
		{
			sorts.Add(column + " ASC");
		}

		/// <summary>
		/// Sorts by the column, descending.
		/// </summary>
		public void AppendDESC(EntityColumn column)
		{
			sorts.Add(column + " DESC");
		}

		/// <summary>
		/// Gets the order by clause, such as "TenHoTro ASC, Id DESC".
		/// </summary>
		public override string ToString()
		{
			return string.Join(", ", sorts);
		}
	}
}
