/*
 * Maps INV9 lines keyed by DocEntry plus LineNum, each pairing an invoice with a base document by
 * BaseAbs and BaseDocNum and the DrawnSum taken from it.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Bradatia.Hana.Database.Infrastructure.Entities
{
    [Table("INV9")]
    public class InvoiceDrawnDownPayment
    {
        [Key]
        [Column("DocEntry", Order = 0)] public int Id { get; set; }
        [Key]
        [Column("LineNum", Order = 1)] public int LineNum { get; set; }
        [Column("BaseAbs")] public int BaseEntry { get; set; }
        [Column("BaseDocNum")] public int BaseDocNum { get; set; }
        [Column("BaseLine")] public int? BaseLine { get; set; }
        [Column("ObjType")] public string? BaseType { get; set; }
        /// <summary>
        /// DrawnSum is non-nullable, so a NULL there cannot load.
        /// </summary>
        [Column("DrawnSum")] public double DrawnSum { get; set; }
    }
}
