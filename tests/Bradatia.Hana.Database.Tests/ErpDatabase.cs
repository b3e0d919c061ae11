using Bradatia.Hana.Database.Infrastructure.Data;
using Sap.Data.Hana;
using Xunit;

// SetDatabase and the database files are shared by every test, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Bradatia.Hana.Database.Tests;

/// <summary>
/// Builds ERP databases from the stand-in's schema file and fills them with parameterized INSERTs.
/// </summary>
internal static class ErpDatabase
{
    /// <summary>
    /// A new, empty database in the given file, and its connection string.
    /// </summary>
    public static string Create(string file)
    {
        File.Delete(file);
        string connectionString = $"Data Source={file};Pooling=False";
        Execute(connectionString, File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "schema.sql")));
        return connectionString;
    }

    /// <summary>
    /// A new database that SAPBrazilContext.SetDatabase points every later context at.
    /// </summary>
    public static string Use(string file)
    {
        string connectionString = Create(file);
        SAPBrazilContext.SetDatabase("SBO", connectionString);
        return connectionString;
    }

    /// <summary>
    /// Inserts one row for each array of values, given in the order of the columns.
    /// </summary>
    public static void Insert(string connectionString, string table, string columns, params object?[][] rows)
    {
        foreach (object?[] row in rows)
        {
            string names = string.Join(", ", row.Select((_, i) => "@p" + i));
            Execute(connectionString, $"INSERT INTO {table} ({columns}) VALUES ({names})", row);
        }
    }

    private static void Execute(string connectionString, string sql, params object?[] values)
    {
        using var connection = new HanaConnection(connectionString);
        connection.Open();
        using var command = connection.CreateCommand();
        command.CommandText = sql;
        for (int i = 0; i < values.Length; i++)
        {
            var parameter = command.CreateParameter();
            parameter.ParameterName = "@p" + i;
            parameter.Value = values[i] ?? DBNull.Value;
            command.Parameters.Add(parameter);
        }
        command.ExecuteNonQuery();
    }
}
