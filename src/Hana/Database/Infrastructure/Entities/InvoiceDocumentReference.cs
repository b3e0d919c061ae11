using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Bradatia.Hana.Database.Infrastructure.Entities
{
    [Table("INV21")]
    public class InvoiceDocumentReference
    {
        [Key]
        [Column("DocEntry")] public int Id { get; set; }
        [Column("RefDocEntr")] public int? BaseEntry { get; set; }
        [Column("RefDocNum")] public int? BaseNum { get; set; }
        [Column("RefObjType")] public string? BaseType { get; set; }
    }
}
