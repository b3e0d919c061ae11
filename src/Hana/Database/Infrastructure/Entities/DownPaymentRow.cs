/*
 * Maps DPI1 line rows, one per document line, each carrying base-document and target-document
 * columns alongside item, quantity, price and totals.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Bradatia.Hana.Database.Infrastructure.Entities
{
    [Table("DPI1")]
    public class DownPaymentRow
    {
        /// <summary>
        /// DocEntry and LineNum form a composite key; the Order values 0 and 1 fix their sequence,
        /// which Entity Framework needs when a key has more than one column.
        /// </summary>
        [Key]
        [Column("DocEntry", Order = 0)] public int Id { get; set; }
        [Key]
        [Column("LineNum", Order = 1)] public int? LineNum { get; set; }
        [Column("TargetType")] public int? TargetType { get; set; }
        [Column("TrgetEntry")] public int? TrgetEntry { get; set; }
        [Column("BaseRef")]    public string? BaseRef { get; set; }
        [Column("BaseType")]   public int? BaseType { get; set; }
        [Column("BaseEntry")]  public int? BaseEntry { get; set; }
        [Column("BaseLine")]   public int? BaseLine { get; set; }
        [Column("ItemCode")]   public string? ItemCode { get; set; }
        /// <summary>
        /// Quantity is an int? while OpenQty is a double?, so fractional quantities are kept only
        /// in OpenQty.
        /// </summary>
        [Column("Quantity")]   public int? Quantity { get; set; }
        [Column("Price")]      public double? Price { get; set; }
        [Column("Rate")]       public double? Rate { get; set; }
        [Column("Usage")]      public int? Usage { get; set; }
        [Column("DiscPrcnt")]  public double? DiscountPercent { get; set; }
        [Column("LineTotal")]  public double? Total { get; set; }
        [Column("AcctCode")]   public string? AcctCode { get; set; }
        [Column("OpenQty")]    public double? OpenQty { get; set; }
        [Column("U_id_pedido_item")] public int? U_OrderItemId { get; set; }
        [Column("U_id_pedido")]      public int? U_OrderId { get; set; }
    }
}
