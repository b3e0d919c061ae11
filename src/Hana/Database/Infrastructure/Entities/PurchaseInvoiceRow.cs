using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Bradatia.Hana.Database.Infrastructure.Entities;

/// <summary>
/// Only DocEntry is the key, so several lines of the same document share one key and would be
/// treated as one entity.
/// </summary>
[Table("PCH1")]
public class PurchaseInvoiceRow
{
    [Key]
    [Column("DocEntry")]
    public int Id { get; set; }
    
    [Column("U_id_pedido_item")]
    public int? U_OrderItemId { get; set; }
    
    /// <summary>
    /// Here this is an int, while the header's U_id_pedido is a string, so joins need a conversion.
    /// </summary>
    [Column("U_id_pedido")]
    public int? U_OrderId { get; set; }

    [Column("LineTotal")]
    public double? Total { get; set; }
}
