using Bradatia.Hana.Database.Infrastructure.Entities;

namespace Bradatia.Hana.Database.Interfaces.SAPBrazil;

/// <summary>
/// Reads business partner rows (CRD7) by condition or by CardCode.
/// </summary>
public interface IBusinessPartnerRow : IFirstable<BusinessPartnerRow>, IReadable<BusinessPartnerRow>, IReadableByCodeId<BusinessPartnerRow>
{
}
