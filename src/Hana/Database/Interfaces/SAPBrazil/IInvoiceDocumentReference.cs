using Bradatia.Hana.Database.Infrastructure.Entities;

namespace Bradatia.Hana.Database.Interfaces.SAPBrazil;

/// <summary>
/// Reads invoice document references (INV21) by condition or by DocEntry.
/// </summary>
public interface IInvoiceDocumentReference : IFirstable<InvoiceDocumentReference>, IReadable<InvoiceDocumentReference>, IReadableById<InvoiceDocumentReference>
{
}
