using Bradatia.Hana.Database.Infrastructure.Entities;

namespace Bradatia.Hana.Database.Interfaces.SAPBrazil;

/// <summary>
/// Reads business partners (OCRD) by condition or by CardCode.
/// </summary>
public interface IBusinessPartner : IFirstable<BusinessPartner>, IReadable<BusinessPartner>, IReadableByCodeId<BusinessPartner>
{
}
