using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Xml.Linq;
using Microsoft.Practices.EnterpriseLibrary.Data;
using DiemChapNhanThe.Data.Bases;

namespace DiemChapNhanThe.Data.SqlClient
{
	/// <summary>
	/// Builds the commands of the SqlClient providers.
	/// </summary>
	public static class StoredProcedureProvider
	{
		private static readonly Dictionary<string, string> inlineSql = LoadInlineSql();

		/// <summary>
		/// Gets the command for a command name such as "dbo.HoTro_Insert".
		/// </summary>
		/// <param name="database">The database the command runs on.</param>
		/// <param name="commandName">The name of the stored procedure.</param>
		/// <param name="useStoredProcedure">Whether the command calls the stored procedure; otherwise it runs the inline SQL of that name.</param>
		public static DbCommand GetCommandWrapper(Database database, string commandName, bool useStoredProcedure)
		{
			if (useStoredProcedure)
				return database.GetStoredProcCommand(commandName);
			return database.GetSqlStringCommand(inlineSql[commandName]);
		}

		private static Dictionary<string, string> LoadInlineSql()
		{
			Dictionary<string, string> commands = new Dictionary<string, string>();
			using (Stream stream = typeof(StoredProcedureProvider).Assembly.GetManifestResourceStream("DiemChapNhanThe.Data.SqlClient.InlineSql.xml"))
			{
				foreach (XElement command in XDocument.Load(stream).Root.Elements("command"))
					commands.Add((string)command.Attribute("name"), command.Value);
			}
			return commands;
		}

		/// <summary>
		/// Gets the command that selects the columns of <paramref name="columnEnum"/> from its table
		/// where the filter holds, in the order given, skipping <paramref name="start"/> rows and taking
		/// at most <paramref name="pageLength"/>, then the total count of matching rows.
		/// </summary>
		/// <param name="database">The database the command runs on.</param>
		/// <param name="commandName">The name of the command, such as "dbo.HoTro_Find_Dynamic".</param>
		/// <param name="columnEnum">The column enum of the table, such as <c>HoTroColumn</c>.</param>
		/// <param name="parameters">The filter; its parameters are added by the caller.</param>
		/// <param name="orderBy">The order by clause; may be empty.</param>
		/// <param name="start">The number of rows to skip.</param>
		/// <param name="pageLength">The greatest number of rows to return.</param>
		public static DbCommand GetCommandWrapper(Database database, string commandName, Type columnEnum, SqlFilterParameterCollection parameters, string orderBy, int start, int pageLength)
		{
			string table = columnEnum.Name.Substring(0, columnEnum.Name.Length - "Column".Length);
			string where = string.IsNullOrEmpty(parameters.FilterExpression) ? string.Empty : " WHERE " + parameters.FilterExpression;
			string order = string.IsNullOrEmpty(orderBy) ? string.Empty : " ORDER BY " + orderBy;
			string query = "SELECT " + string.Join(", ", Enum.GetNames(columnEnum)) + " FROM " + table + where + order
				+ " LIMIT @PageStart, @PageLength; SELECT COUNT(*) FROM " + table + where + ";";

			DbCommand command = database.GetSqlStringCommand(query);
			database.AddInParameter(command, "@PageStart", DbType.Int32, start);
			database.AddInParameter(command, "@PageLength", DbType.Int32, pageLength);
			return command;
		}
	}
}
