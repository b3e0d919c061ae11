using Bradatia.Hana.Database.Infrastructure.Entities;

namespace Bradatia.Hana.Database.Interfaces.SAPBrazil;

/// <summary>
/// Reads incoming payment rows (RCT2) by condition or by DocNum.
/// </summary>
public interface IIncomingPaymentRow : IFirstable<IncomingPaymentRow>, IReadable<IncomingPaymentRow>, IReadableById<IncomingPaymentRow>
{
}
