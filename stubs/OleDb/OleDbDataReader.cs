// Stand-in for the Jet OLE DB provider (see OleDbConnection.cs): OleDbDataReader, which hands
// every IDataReader member to the SQLite reader beneath it.
namespace System.Data.OleDb
{
	/// <summary>
	/// Unlike the real OleDbDataReader, which derives from DbDataReader, this stub only implements
	/// IDataReader, so members such as HasRows are missing.
	/// </summary>
	public class OleDbDataReader : IDataReader
	{
		private readonly IDataReader objReader;

		internal OleDbDataReader(IDataReader objSqliteReader)
		{
			objReader = objSqliteReader;
		}

		public object this[string name] { get { return objReader[name]; } }
		public object this[int i] { get { return objReader[i]; } }
		public int Depth { get { return objReader.Depth; } }
		public bool IsClosed { get { return objReader.IsClosed; } }
		public int RecordsAffected { get { return objReader.RecordsAffected; } }
		public int FieldCount { get { return objReader.FieldCount; } }
		public bool Read() { return objReader.Read(); }
		public bool NextResult() { return objReader.NextResult(); }
		public void Close() { objReader.Close(); }
		public void Dispose() { objReader.Dispose(); }
		public DataTable GetSchemaTable() { return objReader.GetSchemaTable(); }
		public bool GetBoolean(int i) { return objReader.GetBoolean(i); }
		public byte GetByte(int i) { return objReader.GetByte(i); }
		public long GetBytes(int i, long fieldOffset, byte[] buffer, int bufferoffset, int length) { return objReader.GetBytes(i, fieldOffset, buffer, bufferoffset, length); }
		public char GetChar(int i) { return objReader.GetChar(i); }
		public long GetChars(int i, long fieldoffset, char[] buffer, int bufferoffset, int length) { return objReader.GetChars(i, fieldoffset, buffer, bufferoffset, length); }
		public IDataReader GetData(int i) { return objReader.GetData(i); }
		public string GetDataTypeName(int i) { return objReader.GetDataTypeName(i); }
		public DateTime GetDateTime(int i) { return objReader.GetDateTime(i); }
		public decimal GetDecimal(int i) { return objReader.GetDecimal(i); }
		public double GetDouble(int i) { return objReader.GetDouble(i); }
		public Type GetFieldType(int i) { return objReader.GetFieldType(i); }
		public float GetFloat(int i) { return objReader.GetFloat(i); }
		public Guid GetGuid(int i) { return objReader.GetGuid(i); }
		public short GetInt16(int i) { return objReader.GetInt16(i); }
		public int GetInt32(int i) { return objReader.GetInt32(i); }
		public long GetInt64(int i) { return objReader.GetInt64(i); }
		public string GetName(int i) { return objReader.GetName(i); }
		public int GetOrdinal(string name) { return objReader.GetOrdinal(name); }
		public string GetString(int i) { return objReader.GetString(i); }
		/// <summary>
		/// Values pass straight from SQLite, so a whole number can arrive as Int64, where Jet gives
		/// Int32; no conversion like the one in ExecuteScalar is done here.
		/// </summary>
		public object GetValue(int i) { return objReader.GetValue(i); }
		public int GetValues(object[] values) { return objReader.GetValues(values); }
		public bool IsDBNull(int i) { return objReader.IsDBNull(i); }
	}
}
