using Bradatia.Hana.Database.Infrastructure.Entities;

namespace Bradatia.Hana.Database.Interfaces.SAPBrazil;

/// <summary>
/// Reads credit note references (RIN21) by condition or by RefDocEntr.
/// </summary>
public interface ICreditNoteReference : IFirstable<CreditNoteReference>, IReadable<CreditNoteReference>, IReadableById<CreditNoteReference>
{
}
