/*
 * Maps INV21 reference lines, keyed by DocEntry plus LineNum, naming each referenced document by
 * entry, number and object type; all three may be null.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Bradatia.Hana.Database.Infrastructure.Entities
{
    [Table("INV21")]
    public class InvoiceDocumentReference
    {
        [Key]
        [Column("DocEntry", Order = 0)] public int Id { get; set; }
        [Key]
        [Column("LineNum", Order = 1)] public int LineNum { get; set; }
        [Column("RefDocEntr")] public int? BaseEntry { get; set; }
        [Column("RefDocNum")] public int? BaseNum { get; set; }
        [Column("RefObjType")] public string? BaseType { get; set; }
    }
}
