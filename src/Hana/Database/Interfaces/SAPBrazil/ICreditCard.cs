using Bradatia.Hana.Database.Infrastructure.Entities;

namespace Bradatia.Hana.Database.Interfaces.SAPBrazil;

/// <summary>
/// Reads credit cards (OCRC) by condition or by CreditCard.
/// </summary>
public interface ICreditCard : IFirstable<CreditCard>, IReadable<CreditCard>, IReadableById<CreditCard>
{
}
