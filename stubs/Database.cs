// Stand-in for Enterprise Library Data's Database class: SQL Server cannot run here, so the
// commands run on MariaDB through MySqlConnector. Only the members the project calls.
// An output parameter of a text command is read back, after the batch, from the session
// variable of its name, as the batch sets it.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using MySqlConnector;

namespace Microsoft.Practices.EnterpriseLibrary.Data
{
	/// <summary>
	/// A database reached by a connection string; builds, fills and runs commands.
	/// </summary>
	public abstract class Database
	{
		private readonly string connectionString;

		/// <summary>
		/// Initializes a new instance for the given connection string.
		/// </summary>
		protected Database(string connectionString)
		{
			this.connectionString = connectionString;
		}

		/// <summary>
		/// Creates a closed connection to this database.
		/// </summary>
		public DbConnection CreateConnection()
		{
			return new SqlConnection(connectionString);
		}

		/// <summary>
		/// Creates a command that calls the named stored procedure.
		/// </summary>
		public DbCommand GetStoredProcCommand(string storedProcedureName)
		{
			return new MySqlCommand { CommandText = storedProcedureName, CommandType = CommandType.StoredProcedure };
		}

		/// <summary>
		/// Creates a command that runs the given SQL text.
		/// </summary>
		public DbCommand GetSqlStringCommand(string query)
		{
			return new MySqlCommand { CommandText = query, CommandType = CommandType.Text };
		}

		/// <summary>
		/// Adds an input parameter; a null value goes as DBNull.
		/// </summary>
		public void AddInParameter(DbCommand command, string name, DbType dbType, object value)
		{
			DbParameter parameter = command.CreateParameter();
			parameter.ParameterName = name;
			parameter.DbType = dbType;
			parameter.Direction = ParameterDirection.Input;
			parameter.Value = ConvertValue(dbType, value);
			command.Parameters.Add(parameter);
		}

		/// <summary>
		/// Adds an output parameter.
		/// </summary>
		public void AddOutParameter(DbCommand command, string name, DbType dbType, int size)
		{
			DbParameter parameter = command.CreateParameter();
			parameter.ParameterName = name;
			parameter.DbType = dbType;
			parameter.Size = size;
			parameter.Direction = ParameterDirection.Output;
			command.Parameters.Add(parameter);
		}

		/// <summary>
		/// Sets the value of a parameter, converted to its type as SQL Server's client does.
		/// </summary>
		public void SetParameterValue(DbCommand command, string parameterName, object value)
		{
			DbParameter parameter = command.Parameters[parameterName];
			parameter.Value = ConvertValue(parameter.DbType, value);
		}

		/// <summary>
		/// Gets the value of a parameter, such as an output value after the command has run.
		/// </summary>
		public object GetParameterValue(DbCommand command, string name)
		{
			DbParameter parameter = command.Parameters[name];
			return ConvertValue(parameter.DbType, parameter.Value);
		}

		/// <summary>
		/// Runs the command on a connection of its own, which closes with the reader.
		/// </summary>
		public IDataReader ExecuteReader(DbCommand command)
		{
			SqlConnection connection = new SqlConnection(connectionString);
			connection.Open();
			try
			{
				Attach(command, connection, null);
				return command.ExecuteReader(CommandBehavior.CloseConnection);
			}
			catch
			{
				connection.Close();
				throw;
			}
		}

		/// <summary>
		/// Runs the command inside the given transaction.
		/// </summary>
		public IDataReader ExecuteReader(DbCommand command, DbTransaction transaction)
		{
			Attach(command, (SqlConnection)transaction.Connection, (SqlTransaction)transaction);
			return command.ExecuteReader();
		}

		/// <summary>
		/// Runs the command on a connection of its own and returns the rows affected.
		/// </summary>
		public int ExecuteNonQuery(DbCommand command)
		{
			using (SqlConnection connection = new SqlConnection(connectionString))
			{
				connection.Open();
				return ExecuteNonQuery(command, connection, null);
			}
		}

		/// <summary>
		/// Runs the command inside the given transaction and returns the rows affected.
		/// </summary>
		public int ExecuteNonQuery(DbCommand command, DbTransaction transaction)
		{
			return ExecuteNonQuery(command, (SqlConnection)transaction.Connection, (SqlTransaction)transaction);
		}

		private static int ExecuteNonQuery(DbCommand command, SqlConnection connection, SqlTransaction transaction)
		{
			Attach(command, connection, transaction);
			List<DbParameter> outputs = new List<DbParameter>();
			if (command.CommandType == CommandType.Text)
			{
				foreach (DbParameter parameter in command.Parameters)
				{
					if (parameter.Direction == ParameterDirection.Output)
						outputs.Add(parameter);
				}
			}
			foreach (DbParameter parameter in outputs)
				command.Parameters.Remove(parameter);

			int result = command.ExecuteNonQuery();

			foreach (DbParameter parameter in outputs)
			{
				using (MySqlCommand select = new MySqlCommand("SELECT " + parameter.ParameterName, connection.Inner, transaction == null ? null : transaction.Inner))
					parameter.Value = select.ExecuteScalar();
				command.Parameters.Add(parameter);
			}
			return result;
		}

		private static void Attach(DbCommand command, SqlConnection connection, SqlTransaction transaction)
		{
			MySqlCommand mySqlCommand = (MySqlCommand)command;
			mySqlCommand.Connection = connection.Inner;
			mySqlCommand.Transaction = transaction == null ? null : transaction.Inner;
		}

		private static object ConvertValue(DbType dbType, object value)
		{
			if (value == null || value == DBNull.Value)
				return DBNull.Value;
			switch (dbType)
			{
				case DbType.Boolean: return Convert.ToBoolean(value);
				case DbType.Int32: return Convert.ToInt32(value);
				case DbType.DateTime: return Convert.ToDateTime(value);
				default: return value;
			}
		}
	}
}
