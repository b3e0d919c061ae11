using Bradatia.Hana.Database.Infrastructure.Entities;

namespace Bradatia.Hana.Database.Interfaces.SAPBrazil;

/// <summary>
/// Reads down payments (ODPI) by condition or by DocEntry.
/// </summary>
public interface IDownPayment : IFirstable<DownPayment>, IReadable<DownPayment>, IReadableById<DownPayment>
{
}
