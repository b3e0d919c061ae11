using Bradatia.Hana.Database.Infrastructure.Entities;

namespace Bradatia.Hana.Database.Interfaces.SAPBrazil;

/// <summary>
/// Reads credit note rows (RIN1) by condition or by DocEntry.
/// </summary>
public interface ICreditNoteRow : IFirstable<CreditNoteRow>, IReadable<CreditNoteRow>, IReadableById<CreditNoteRow>
{
}
