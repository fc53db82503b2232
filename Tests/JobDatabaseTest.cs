using System;
using System.Data;
using System.IO;
using System.Reflection;
using BusinessLogic;
using Globals;
using Mono.Data.Sqlite;

/// <summary>
/// Base of the tests that read a job: a job file made from stubs/JobDatabase.sql in the temporary
/// folder, opened through CDALOperator.setFilePath as the program opens one.
/// </summary>
public abstract class JobDatabaseTest : IDisposable
{
    protected readonly string JobPath = Path.Combine(Path.GetTempPath(), "VerifireTestJob" + Guid.NewGuid().ToString("N") + ".mdb");
    protected string LastStatusMessage;

    protected JobDatabaseTest(string strExtraSql = "")
    {
        string strScript = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "JobDatabase.sql"));
        using (SqliteConnection objConnection = new SqliteConnection("Data Source=" + JobPath))
        {
            objConnection.Open();
            new SqliteCommand(strScript + strExtraSql, objConnection).ExecuteNonQuery();
        }
        // The linking calls report progress through these, as they do to the main window.
        Shared.delegateStatusBarUpdate = delegate { };
        Shared.delegateStatusMessageUpdate = strStatus => LastStatusMessage = strStatus;
        CDALOperator.setFilePath(JobPath);
    }

    /// <summary>
    /// A parameter of the OLE DB provider the program is built with.
    /// </summary>
    protected static IDataParameter IntegerParameter(string strName, int intValue)
    {
        Assembly objProgram = typeof(CDALOperator).Assembly;
        object objType = Enum.Parse(objProgram.GetType("System.Data.OleDb.OleDbType"), "Integer");
        IDataParameter objParameter = (IDataParameter)Activator.CreateInstance(objProgram.GetType("System.Data.OleDb.OleDbParameter"), strName, objType);
        objParameter.Value = intValue;
        return objParameter;
    }

    public virtual void Dispose()
    {
        CDALOperator.setFilePath("");
        File.Delete(JobPath);
    }
}
