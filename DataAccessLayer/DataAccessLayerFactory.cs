namespace DataAccessLayer
{
	/// <summary>
	/// The data providers the data access layer can be made for. The default value, the one that
	/// new DataProviderType() gives, is the OLE DB provider that Shared.ConnectionString names.
	/// </summary>
	public enum DataProviderType
	{
		OleDb = 0
	}

	public class DataAccessLayerFactory
	{
		public static DataAccessLayerBaseClass GetDataAccessLayer(DataProviderType objDataProviderType)
		{
			return new DataAccessLayerBaseClass();
		}
	}
}
