using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Bradatia.Hana.Database.Infrastructure.Entities
{
    /// <summary>
    /// DocEntry alone is the key, so a credit note with several references can collapse into one
    /// entity.
    /// </summary>
    [Table("RIN21")]
    public class CreditNoteReference
    {
        [Key]
        [Column("DocEntry")] public int Id { get; set; }
        [Column("RefDocEntr")] public int RefDocEntr { get; set; }
    }
}
