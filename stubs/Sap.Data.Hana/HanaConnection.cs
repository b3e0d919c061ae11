// Stand-in for SAP's HANA ADO.NET connection (Sap.Data.Hana), which no registry serves: the
// "HANA server" is the SQLite database that the connection string names (Data Source=<file>),
// opened through Microsoft.Data.Sqlite.
using System.Data;
using System.Data.Common;
using Microsoft.Data.Sqlite;

namespace Sap.Data.Hana;

/// <summary>
/// A connection to the SQLite file that stands in for a HANA database. It raises StateChange as
/// the SQLite connection opens and closes, as Entity Framework expects of a wrapping connection.
/// </summary>
public class HanaConnection : DbConnection
{
    internal readonly SqliteConnection Inner;

    public HanaConnection() : this(string.Empty)
    {
    }

    public HanaConnection(string connectionString)
    {
        Inner = new SqliteConnection(connectionString);
        Inner.StateChange += (_, e) => OnStateChange(e);
    }

    [System.Diagnostics.CodeAnalysis.AllowNull]
    public override string ConnectionString
    {
        get => Inner.ConnectionString;
        set => Inner.ConnectionString = value;
    }

    public override string Database => Inner.Database;

    public override string DataSource => Inner.DataSource;

    public override string ServerVersion => Inner.ServerVersion;

    public override ConnectionState State => Inner.State;

    protected override DbProviderFactory DbProviderFactory => HanaFactory.Instance;

    public override void ChangeDatabase(string databaseName) => Inner.ChangeDatabase(databaseName);

    public override void Open() => Inner.Open();

    public override void Close() => Inner.Close();

    protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) =>
        Inner.BeginTransaction(isolationLevel);

    protected override DbCommand CreateDbCommand() => new HanaCommand { Connection = this };

    protected override void Dispose(bool disposing)
    {
        if (disposing) Inner.Dispose();
        base.Dispose(disposing);
    }
}
