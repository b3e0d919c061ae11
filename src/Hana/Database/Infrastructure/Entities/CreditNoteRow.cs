using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Bradatia.Hana.Database.Infrastructure.Entities
{
    [Table("RIN1")]
    public class CreditNoteRow
    {
        /// <summary>
        /// DocEntry alone is the key although RIN1 holds several lines per document; with tracking
        /// off, each row still comes back, but identity by Id is not unique.
        /// </summary>
        [Key]
        [Column("DocEntry")] public int Id { get; set; }
        [Column("U_id_pedido_item")] public int? U_OrderItemId { get; set; }
        [Column("U_id_pedido")] public int? U_OrderId { get; set; }
        [Column("LineTotal")] public double? Total { get; set; }
        [Column("ItemCode")] public string? Item { get; set; }
    }
}
