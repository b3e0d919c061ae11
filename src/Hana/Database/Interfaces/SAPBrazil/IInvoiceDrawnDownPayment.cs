using Bradatia.Hana.Database.Infrastructure.Entities;

namespace Bradatia.Hana.Database.Interfaces.SAPBrazil;

/// <summary>
/// Reads down payments drawn on invoices (INV9) by condition or by DocEntry.
/// </summary>
public interface IInvoiceDrawnDownPayment : IFirstable<InvoiceDrawnDownPayment>, IReadable<InvoiceDrawnDownPayment>, IReadableById<InvoiceDrawnDownPayment>
{
}
