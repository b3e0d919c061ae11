using System.Data.Common;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Runtime.CompilerServices;
using Sap.Data.Hana;

namespace Bradatia.Hana.Database.Infrastructure.Data;

/// <summary>
/// Registers the HANA provider with Entity Framework under the invariant name "Sap.Data.Hana", and
/// makes every context's connection from its connection string through SAPFactory.GetProvider().
/// </summary>
public class SAPBrazilConfiguration : DbConfiguration
{
    public SAPBrazilConfiguration()
    {
        SetProviderFactory("Sap.Data.Hana", HanaFactory.Instance);
        SetProviderServices("Sap.Data.Hana", HanaProviderServices.Instance);
        SetDefaultConnectionFactory(new HanaConnectionFactory());
    }

    /// <summary>
    /// Runs when the library's assembly loads, so the configuration is in force before Entity
    /// Framework is first used, even when SAPFactory.GetProvider() is called before any context.
    /// </summary>
    [ModuleInitializer]
    internal static void Register() => SetConfiguration(new SAPBrazilConfiguration());

    /// <summary>
    /// SAPFactory.GetProvider() is called here, when a connection is made, because it cannot run
    /// while Entity Framework is still building its configuration.
    /// </summary>
    private class HanaConnectionFactory : IDbConnectionFactory
    {
        public DbConnection CreateConnection(string nameOrConnectionString)
        {
            DbConnection connection = SAPFactory.GetProvider().CreateConnection()!;
            connection.ConnectionString = nameOrConnectionString;
            return connection;
        }
    }
}
