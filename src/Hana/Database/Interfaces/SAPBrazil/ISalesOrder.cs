using Bradatia.Hana.Database.Infrastructure.Entities;

namespace Bradatia.Hana.Database.Interfaces.SAPBrazil;

/// <summary>
/// Reads sales orders (ORDR) by condition or by DocEntry.
/// </summary>
public interface ISalesOrder : IFirstable<SalesOrder>, IReadable<SalesOrder>, IReadableById<SalesOrder>
{
}
