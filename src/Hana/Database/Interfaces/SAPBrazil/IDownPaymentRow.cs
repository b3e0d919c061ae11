using Bradatia.Hana.Database.Infrastructure.Entities;

namespace Bradatia.Hana.Database.Interfaces.SAPBrazil;

/// <summary>
/// Reads down payment rows (DPI1) by condition or by DocEntry.
/// </summary>
public interface IDownPaymentRow : IFirstable<DownPaymentRow>, IReadable<DownPaymentRow>, IReadableById<DownPaymentRow>
{
}
