// Stand-in for the Jet OLE DB provider (see OleDbConnection.cs): OleDbCommand, OleDbParameter and
// OleDbType, with only the members the project calls, run on SQLite through Mono.Data.Sqlite.
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
	public class OleDbCommand
	{
		private readonly string strCommandText;
		private readonly OleDbConnection objConnection;
		private readonly List<IDataParameter> objParameters = new List<IDataParameter>();

		public OleDbCommand(string cmdText, OleDbConnection connection)
		{
			strCommandText = cmdText;
			objConnection = connection;
		}

		public OleDbTransaction Transaction { get; set; }

		public List<IDataParameter> Parameters
		{
			get { return objParameters; }
		}

		public OleDbDataReader ExecuteReader()
		{
			return Run(objCommand => new OleDbDataReader(objCommand.ExecuteReader()));
		}

		public object ExecuteScalar()
		{
			// SQLite returns whole numbers as Int64; Jet returns its Long Integer and COUNT values
			// as Int32.
			object objValue = Run(objCommand => objCommand.ExecuteScalar());
			return objValue is long ? (int)(long)objValue : objValue;
		}

		public int ExecuteNonQuery()
		{
			return Run(objCommand => objCommand.ExecuteNonQuery());
		}

		private T Run<T>(Func<SqliteCommand, T> execute)
		{
			string strSql = strCommandText;
			List<string> strNames = new List<string>();
			if (objParameters.Count != 0)
			{
				// Jet takes a bracketed name that is no column, such as [pNetwork], as a parameter
				// and binds the given parameters by position, in the order the names first appear.
				strSql = Regex.Replace(strSql, @"\[(\w+)\]", objMatch =>
				{
					if (!strNames.Contains(objMatch.Groups[1].Value))
						strNames.Add(objMatch.Groups[1].Value);
					return "@" + objMatch.Groups[1].Value;
				});
			}
			SqliteCommand objSqliteCommand = new SqliteCommand(strSql, objConnection.SqliteConnection);
			if (Transaction != null)
				objSqliteCommand.Transaction = Transaction.SqliteTransaction;
			for (int i = 0; i < strNames.Count && i < objParameters.Count; i++)
				objSqliteCommand.Parameters.AddWithValue("@" + strNames[i], objParameters[i].Value);
			try
			{
				return execute(objSqliteCommand);
			}
			catch (SqliteException e)
			{
				throw new OleDbException(e);
			}
		}
	}

	public class OleDbParameter : IDataParameter
	{
		public OleDbParameter(string name, OleDbType dataType)
		{
			ParameterName = name;
			OleDbType = dataType;
		}

		public OleDbType OleDbType { get; set; }
		public object Value { get; set; }
		public string ParameterName { get; set; }
		public DbType DbType { get; set; }
		public ParameterDirection Direction { get; set; }
		public bool IsNullable { get { return true; } }
		public string SourceColumn { get; set; }
		public DataRowVersion SourceVersion { get; set; }
	}

	public enum OleDbType
	{
		Integer = 3
	}
}
