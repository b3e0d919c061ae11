using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Bradatia.Hana.Database.Infrastructure.Entities
{
    /// <summary>
    /// DocEntry and LineNum together are the key, so each reference of a credit note is its own
    /// entity.
    /// </summary>
    [Table("RIN21")]
    public class CreditNoteReference
    {
        [Key]
        [Column("DocEntry", Order = 0)] public int Id { get; set; }
        [Key]
        [Column("LineNum", Order = 1)] public int LineNum { get; set; }
        [Column("RefDocEntr")] public int RefDocEntr { get; set; }
    }
}
