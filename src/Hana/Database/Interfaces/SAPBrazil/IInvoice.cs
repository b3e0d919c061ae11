using Bradatia.Hana.Database.Infrastructure.Entities;

namespace Bradatia.Hana.Database.Interfaces.SAPBrazil;

/// <summary>
/// Reads invoices (OINV) by condition or by DocEntry.
/// </summary>
public interface IInvoice : IFirstable<Invoice>, IReadable<Invoice>, IReadableById<Invoice>
{
}
