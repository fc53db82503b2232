// Stand-in for the Jet OLE DB provider (outside code that cannot be had here: Mono's
// System.Data.OleDb throws NotImplementedException and the Jet engine is Windows-only).
// OleDbConnection, OleDbTransaction and OleDbException, with only the members the project calls;
// the work is handed to SQLite through Mono.Data.Sqlite, which reads the job file in Jet's place.
using System.Data.Common;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
	public class OleDbConnection
	{
		internal readonly SqliteConnection SqliteConnection;

		public OleDbConnection(string connectionString)
		{
			// Only the file after "Data Source=" is taken from the Jet connection string. A
			// missing file is an error, as with Jet, and no new database is made.
			string strFile = Regex.Match(connectionString, @"Data Source\s*=\s*([^;]*)", RegexOptions.IgnoreCase).Groups[1].Value.Trim();
			SqliteConnection = new SqliteConnection("Data Source=" + strFile + ";FailIfMissing=True");
		}

		public void Open()
		{
			try
			{
				SqliteConnection.Open();
			}
			catch (SqliteException e)
			{
				throw new OleDbException(e);
			}
		}

		public void Close()
		{
			SqliteConnection.Close();
		}

		public OleDbTransaction BeginTransaction()
		{
			return new OleDbTransaction(SqliteConnection.BeginTransaction());
		}
	}

	public class OleDbTransaction
	{
		internal readonly SqliteTransaction SqliteTransaction;

		internal OleDbTransaction(SqliteTransaction objTransaction)
		{
			SqliteTransaction = objTransaction;
		}

		public void Commit()
		{
			SqliteTransaction.Commit();
		}

		public void Rollback()
		{
			SqliteTransaction.Rollback();
		}
	}

	/// <summary>
	/// An error of the database engine, carrying the engine's own exception.
	/// </summary>
	public class OleDbException : DbException
	{
		internal OleDbException(Exception objInner) : base(objInner.Message, objInner)
		{
		}
	}
}
