// Stand-in for SAP's HANA ADO.NET provider factory (Sap.Data.Hana): makes the SQLite-backed
// HanaConnection of this folder.
using System.Data.Common;

namespace Sap.Data.Hana;

/// <summary>
/// The provider factory that a HanaConnection reports, so that Entity Framework and
/// DbProviderFactories can resolve the provider from a connection.
/// </summary>
public sealed class HanaFactory : DbProviderFactory
{
    public static readonly HanaFactory Instance = new();

    public override DbConnection CreateConnection() => new HanaConnection();
}
