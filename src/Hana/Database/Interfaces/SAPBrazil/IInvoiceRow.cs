using Bradatia.SAP.Hana.Database.Infrastructure.Entities;

namespace Bradatia.Hana.Database.Interfaces.SAPBrazil;

/// <summary>
/// Reads invoice rows (INV1) by condition or by DocEntry.
/// </summary>
public interface IInvoiceRow : IFirstable<InvoiceRow>, IReadable<InvoiceRow>, IReadableById<InvoiceRow>
{
}
