using Bradatia.Hana.Database.Infrastructure.Entities;

namespace Bradatia.Hana.Database.Interfaces.SAPBrazil;

/// <summary>
/// Reads sales order rows (RDR1) by condition or by DocEntry.
/// </summary>
public interface ISalesOrderRow : IFirstable<SalesOrderRow>, IReadable<SalesOrderRow>, IReadableById<SalesOrderRow>
{
}
