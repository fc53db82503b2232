/*
 * Holds one OLE DB connection, opened the first time a command needs it, and at most one open
 * transaction. Every Execute method builds its command through CreateCommand, which attaches the
 * current transaction, or none. ConnectionString must be set before the first command.
 * CommitTransaction and RollbackTransaction need an earlier BeginTransaction.
 */
using System.Data;
using System.Data.OleDb;

namespace DataAccessLayer
{
	/// <summary>
	/// The door to the job database over OLE DB. The connection is opened on first use and stays
	/// open until CloseDatabase; commands run inside the transaction while one is open.
	/// </summary>
	public class DataAccessLayerBaseClass
	{
		private string strConnectionString = "";
		private OleDbConnection objConnection = null;
		private OleDbTransaction objTransaction = null;

		public string ConnectionString
		{
			get { return strConnectionString; }
			set { strConnectionString = value; }
		}

		private OleDbConnection GetConnection()
		{
			if (objConnection == null)
			{
				OleDbConnection objNewConnection = new OleDbConnection(strConnectionString);
				objNewConnection.Open();
				// The field is set only after Open succeeds, so a failed open leaves it null and
				// the next call tries again.
				objConnection = objNewConnection;
			}
			return objConnection;
		}

		private OleDbCommand CreateCommand(string strQuery, IDataParameter[] objIDataParameter)
		{
			OleDbCommand objCommand = new OleDbCommand(strQuery, GetConnection());
			// Between transactions this is null, so the command runs on its own.
			objCommand.Transaction = objTransaction;
			if (objIDataParameter != null)
			{
				foreach (IDataParameter objParameter in objIDataParameter)
					objCommand.Parameters.Add(objParameter);
			}
			return objCommand;
		}

		public void BeginTransaction()
		{
			objTransaction = GetConnection().BeginTransaction();
		}

		public void CommitTransaction()
		{
			objTransaction.Commit();
			// Clearing the transaction lets the next command run outside it. A second commit then
			// finds no transaction.
			objTransaction = null;
		}

		public void RollbackTransaction()
		{
			objTransaction.Rollback();
			objTransaction = null;
		}

		public object ExecuteScalar(string strQuery)
		{
			return CreateCommand(strQuery, null).ExecuteScalar();
		}

		public IDataReader ExecuteDataReader(string strQuery)
		{
			return ExecuteDataReader(strQuery, null);
		}

		public IDataReader ExecuteDataReader(string strQuery, IDataParameter[] objIDataParameter)
		{
			// The reader is returned open and the caller must close it. The connection stays open
			// for later calls.
			return CreateCommand(strQuery, objIDataParameter).ExecuteReader();
		}

		public int ExecuteQuery(string strQuery, IDataParameter[] objIDataParameter)
		{
			return CreateCommand(strQuery, objIDataParameter).ExecuteNonQuery();
		}

		public void CloseDatabase()
		{
			if (objConnection != null)
			{
				objConnection.Close();
				objConnection = null;
			}
			// The transaction is dropped together with the connection it belonged to.
			objTransaction = null;
		}
	}
}
