/*
 * Keeps one shared data-access object for a job file and routes queries, inserts and transactions
 * through it. setFilePath must first run with a non-blank path, which builds the connection from
 * the shared prefix plus that path. Until then the other methods find a null object and fail.
 */
namespace BusinessLogic
{
    using DataAccessLayer;
    using Globals;
    using System;
    using System.Data;
    using System.Data.OleDb;

    public class CDALOperator
    {
        private static DataAccessLayerBaseClass dataAccess = null;
        /// <summary>
        /// Default-constructed provider type, passed to the factory whenever a connection is
        /// rebuilt.
        /// </summary>
        private static DataAccessLayer.DataProviderType objDataProviderType = new DataAccessLayer.DataProviderType();
        /// <summary>
        /// Last path setFilePath accepted, compared case-insensitively to avoid reconnecting.
        /// </summary>
        private static string strJobFilePath = "";

        public static void BeginTransaction()
        {
            GetDataAccess().BeginTransaction();
        }

        public static void CommitTransaction()
        {
            GetDataAccess().CommitTransaction();
        }

        public static int ExecuteScalar(string strQuery)
        {
            // The cast needs a boxed int result; any other type throws InvalidCastException.
            return (int) dataAccess.ExecuteScalar(strQuery);
        }

        public static DataAccessLayerBaseClass GetDataAccess()
        {
            return dataAccess;
        }

        public static OleDbDataReader GetDBData(string strQuery)
        {
            try
            {
                return (OleDbDataReader) dataAccess.ExecuteDataReader(strQuery);
            }
            catch (Exception)
            {
                // A failed first attempt is retried once with the same query; a second exception
                // reaches the caller.
                return (OleDbDataReader) dataAccess.ExecuteDataReader(strQuery);
            }
        }

        public static OleDbDataReader GetDBData(string strQuery, IDataParameter[] objIDataParameter)
        {
            try
            {
                return (OleDbDataReader) dataAccess.ExecuteDataReader(strQuery, objIDataParameter);
            }
            catch (Exception)
            {
                return (OleDbDataReader) dataAccess.ExecuteDataReader(strQuery, objIDataParameter);
            }
        }

        public static int InsertData(string strQuery, IDataParameter[] objIDataParameter)
        {
            return dataAccess.ExecuteQuery(strQuery, objIDataParameter);
        }

        public static void RollBackTransaction()
        {
            GetDataAccess().RollbackTransaction();
        }

        public static void setFilePath(string strFilePath)
        {
            if (strJobFilePath == null)
            {
                strJobFilePath = "";
            }
            // Rebuild only when the path differs or no usable connection exists; e.g. "a.MDB"
            // after "A.mdb" with a connection string set does nothing.
            if (!strJobFilePath.Equals(strFilePath, StringComparison.OrdinalIgnoreCase) || ((dataAccess == null) || (dataAccess.ConnectionString.Trim() == "")))
            {
                // A null path leaves the current state untouched.
                if (strFilePath != null)
                {
                    strJobFilePath = strFilePath;
                    if (dataAccess != null)
                    {
                        dataAccess.CloseDatabase();
                        dataAccess = null;
                    }
                    // A blank path closes the old connection and leaves dataAccess null.
                    if (strFilePath.Trim().Length > 0)
                    {
                        dataAccess = DataAccessLayerFactory.GetDataAccessLayer(objDataProviderType);
                        dataAccess.ConnectionString = Shared.ConnectionString + strFilePath;
                    }
                }
            }
        }
    }
}
