using Bradatia.SAP.Hana.Database.Infrastructure.Entities;

namespace Bradatia.Hana.Database.Interfaces.SAPBrazil;

/// <summary>
/// Reads purchase invoice references (PCH21) by condition or by RefDocEntr.
/// </summary>
public interface IPurchaseInvoiceReference : IFirstable<PurchaseInvoiceReference>, IReadable<PurchaseInvoiceReference>, IReadableById<PurchaseInvoiceReference>
{
}
