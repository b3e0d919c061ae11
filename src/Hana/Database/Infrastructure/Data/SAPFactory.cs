using System.Data.Common;
using System.Data.Entity.Core.Common;
using Sap.Data.Hana;

namespace Bradatia.Hana.Database.Infrastructure.Data;

/// <summary>
/// Need to make this because default SAP-EntityFramework package supports .Net Framework instead of .Net Core and .Net 5.0
/// </summary>
public static class SAPFactory
{
    /// <summary>
    /// This gets the HANA provider factory from a connection instance, because no provider is
    /// registered for this runtime.
    /// </summary>
    public static DbProviderFactory GetProvider()
    {
        // The connection is created only so the factory can be resolved from it, and it is never
        // opened.
        return DbProviderServices.GetProviderFactory(new HanaConnection());
    }
}
