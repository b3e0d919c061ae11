using Bradatia.Hana.Database.Infrastructure.Entities;

namespace Bradatia.Hana.Database.Interfaces.SAPBrazil;

/// <summary>
/// Reads purchase invoices (OPCH) by condition or by DocEntry.
/// </summary>
public interface IPurchaseInvoice : IFirstable<PurchaseInvoice>, IReadable<PurchaseInvoice>, IReadableById<PurchaseInvoice>
{
}
