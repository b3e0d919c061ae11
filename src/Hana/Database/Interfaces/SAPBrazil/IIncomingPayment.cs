using Bradatia.Hana.Database.Infrastructure.Entities;

namespace Bradatia.Hana.Database.Interfaces.SAPBrazil;

/// <summary>
/// Reads incoming payments (ORCT) by condition or by DocEntry.
/// </summary>
public interface IIncomingPayment : IFirstable<IncomingPayment>, IReadable<IncomingPayment>, IReadableById<IncomingPayment>
{
}
