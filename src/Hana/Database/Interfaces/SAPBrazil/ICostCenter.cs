using Bradatia.Hana.Database.Infrastructure.Entities;

namespace Bradatia.Hana.Database.Interfaces.SAPBrazil;

/// <summary>
/// Reads cost centers (OPRC) by condition or by PrcCode.
/// </summary>
public interface ICostCenter : IFirstable<CostCenter>, IReadable<CostCenter>, IReadableByCodeId<CostCenter>
{
}
