// Stand-in for SAP's Entity Framework 6 provider services for HANA: System.Data.SQLite.EF6 writes
// each command's SQL and parameters, and the command runs on a HanaConnection. Nothing here opens
// a System.Data.SQLite connection or loads its native code.
using System.Data.Common;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.SQLite.EF6;

namespace Sap.Data.Hana;

/// <summary>
/// Entity Framework's provider services for HanaConnection.
/// </summary>
public sealed class HanaProviderServices : DbProviderServices
{
    public static readonly HanaProviderServices Instance = new();

    private static readonly DbProviderServices SQLite =
        (DbProviderServices)((IServiceProvider)SQLiteProviderFactory.Instance).GetService(typeof(DbProviderServices))!;

    protected override string GetDbProviderManifestToken(DbConnection connection) =>
        SQLite.GetProviderManifestToken(connection);

    protected override DbProviderManifest GetDbProviderManifest(string manifestToken) =>
        SQLite.GetProviderManifest(manifestToken);

    /// <summary>
    /// Copies the SQL text and parameters of SQLite's command into a HanaCommand prototype.
    /// </summary>
    protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
    {
        DbCommand source = SQLite.CreateCommandDefinition(providerManifest, commandTree).CreateCommand();
        return CreateCommandDefinition(HanaCommand.CopyOf(source));
    }
}
