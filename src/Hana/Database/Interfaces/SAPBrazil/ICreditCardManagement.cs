using Bradatia.Hana.Database.Infrastructure.Entities;

namespace Bradatia.Hana.Database.Interfaces.SAPBrazil;

/// <summary>
/// Reads credit card management rows (OCRH) by condition or by AbsId.
/// </summary>
public interface ICreditCardManagement : IFirstable<CreditCardManagement>, IReadable<CreditCardManagement>, IReadableById<CreditCardManagement>
{
}
