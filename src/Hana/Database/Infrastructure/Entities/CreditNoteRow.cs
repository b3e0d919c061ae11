using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Bradatia.Hana.Database.Infrastructure.Entities
{
    [Table("RIN1")]
    public class CreditNoteRow
    {
        /// <summary>
        /// DocEntry and LineNum together are the key, as RIN1 holds several lines per document.
        /// </summary>
        [Key]
        [Column("DocEntry", Order = 0)] public int Id { get; set; }
        [Key]
        [Column("LineNum", Order = 1)] public int LineNum { get; set; }
        [Column("U_id_pedido_item")] public int? U_OrderItemId { get; set; }
        [Column("U_id_pedido")] public int? U_OrderId { get; set; }
        [Column("LineTotal")] public double? Total { get; set; }
        [Column("ItemCode")] public string? Item { get; set; }
    }
}
