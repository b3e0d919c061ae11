using Bradatia.Hana.Database.Infrastructure.Entities;

namespace Bradatia.Hana.Database.Interfaces.SAPBrazil;

/// <summary>
/// Reads purchase invoice rows (PCH1) by condition or by DocEntry.
/// </summary>
public interface IPurchaseInvoiceRow : IFirstable<PurchaseInvoiceRow>, IReadable<PurchaseInvoiceRow>, IReadableById<PurchaseInvoiceRow>
{
}
