// Stand-in for SAP's HANA ADO.NET command (Sap.Data.Hana): runs its SQL on the SQLite database of
// its HanaConnection through Microsoft.Data.Sqlite.
using System.Data;
using System.Data.Common;
using Microsoft.Data.Sqlite;

namespace Sap.Data.Hana;

/// <summary>
/// A command on a HanaConnection. Entity Framework clones a command definition's prototype
/// through ICloneable, so the command copies its text and parameters into a new one.
/// </summary>
public class HanaCommand : DbCommand, ICloneable
{
    private readonly SqliteCommand _inner = new();
    private HanaConnection? _connection;

    [System.Diagnostics.CodeAnalysis.AllowNull]
    public override string CommandText
    {
        get => _inner.CommandText;
        set => _inner.CommandText = value;
    }

    public override int CommandTimeout
    {
        get => _inner.CommandTimeout;
        set => _inner.CommandTimeout = value;
    }

    public override CommandType CommandType
    {
        get => _inner.CommandType;
        set => _inner.CommandType = value;
    }

    public override bool DesignTimeVisible { get; set; }

    public override UpdateRowSource UpdatedRowSource { get; set; }

    protected override DbConnection? DbConnection
    {
        get => _connection;
        set
        {
            _connection = (HanaConnection?)value;
            _inner.Connection = _connection?.Inner;
        }
    }

    protected override DbParameterCollection DbParameterCollection => _inner.Parameters;

    protected override DbTransaction? DbTransaction
    {
        get => _inner.Transaction;
        set => _inner.Transaction = (SqliteTransaction?)value;
    }

    public override void Cancel() => _inner.Cancel();

    protected override DbParameter CreateDbParameter() => _inner.CreateParameter();

    protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) => _inner.ExecuteReader(behavior);

    public override int ExecuteNonQuery() => _inner.ExecuteNonQuery();

    public override object? ExecuteScalar() => _inner.ExecuteScalar();

    public override void Prepare() => _inner.Prepare();

    public object Clone()
    {
        HanaCommand clone = CopyOf(this);
        clone.Connection = Connection;
        return clone;
    }

    /// <summary>
    /// A new command with the text and a copy of each parameter of the given command.
    /// </summary>
    internal static HanaCommand CopyOf(DbCommand source)
    {
        var copy = new HanaCommand { CommandText = source.CommandText, CommandType = source.CommandType };
        foreach (DbParameter parameter in source.Parameters)
        {
            // Size stays unset: SQLite's size 0 would cut every string value to nothing.
            copy._inner.Parameters.Add(new SqliteParameter(parameter.ParameterName, parameter.Value) { DbType = parameter.DbType });
        }
        return copy;
    }
}
