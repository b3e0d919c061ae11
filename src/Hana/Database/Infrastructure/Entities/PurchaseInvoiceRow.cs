using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Bradatia.Hana.Database.Infrastructure.Entities;

/// <summary>
/// DocEntry and LineNum together are the key, so each line of a document is its own entity.
/// </summary>
[Table("PCH1")]
public class PurchaseInvoiceRow
{
    [Key]
    [Column("DocEntry", Order = 0)]
    public int Id { get; set; }
    
    [Key]
    [Column("LineNum", Order = 1)]
    public int LineNum { get; set; }
    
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
