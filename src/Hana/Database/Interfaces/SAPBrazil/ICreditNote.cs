using Bradatia.Hana.Database.Infrastructure.Entities;

namespace Bradatia.Hana.Database.Interfaces.SAPBrazil;

/// <summary>
/// Reads credit notes (ORIN) by condition or by DocEntry.
/// </summary>
public interface ICreditNote : IFirstable<CreditNote>, IReadable<CreditNote>, IReadableById<CreditNote>
{
}
