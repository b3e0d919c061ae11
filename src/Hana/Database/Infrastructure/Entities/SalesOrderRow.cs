/*
 * Maps one line of RDR1 to an entity keyed by DocEntry and LineNum. Each line carries its item,
 * quantity, price, discount and totals, a link to a target document, and up to four distribution
 * rule codes.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Bradatia.Hana.Database.Infrastructure.Entities;

/// <summary>
/// DocEntry and LineNum together are the key, so each line of an order is its own entity.
/// </summary>
[Table("RDR1")]
public class SalesOrderRow
{
    /// <summary>
    /// Column Order sets the order of the composite key, so DbSet.Find takes the DocEntry value
    /// first and the line number second.
    /// </summary>
    [Key]
    [Column("DocEntry", Order = 0)]
    public int Id { get; set; }
    
    [Key]
    [Column("LineNum", Order = 1)]
    public int? Line { get; set; }
    
    /// <summary>
    /// Column spellings such as TrgetEntry and CogsOcrCo2 must match the table exactly, because EF
    /// puts them into the SQL as written.
    /// </summary>
    [Column("TargetType")]
    public int? TargetType { get; set; }
    
    [Column("TrgetEntry")]
    public int? TargetID { get; set; }
    
    [Column("BaseRef")]
    public string BaseReference { get; set; }
    
    [Column("ItemCode")]
    public string Item { get; set; }
    
    [Column("Quantity")]
    public int? Quantity { get; set; }

    [Column("Price")]
    public double? Price { get; set; }
    
    [Column("Rate")]
    public double? Rate { get; set; }
    
    [Column("Usage")]
    public int? Usage { get; set; }
    
    [Column("DiscPrcnt")]
    public double? DiscountPercent { get; set; }
    
    [Column("LineTotal")]
    public double? Total { get; set; }
    
    [Column("PriceAfVAT")]
    public double? GrossPrice { get; set; }
    
    [Column("U_DiscountValue")]
    public double? U_DiscountValue { get; set; }
    
    [Column("U_id_pedido_item")]
    public int? U_OrderItemId { get; set; }
    
    [Column("U_id_pedido")]
    public int? U_OrderId { get; set; }
    
    [Column("U_InterestValue")]
    public double? U_InterestValue { get; set; }
    
    /// <summary>
    /// These are four separate columns rather than a collection, so each rule is read and written
    /// through its own property.
    /// </summary>
    [Column("CogsOcrCod")]
    public string DistributionRule { get; set; }
    
    [Column("CogsOcrCo2")]
    public string DistributionRule2 { get; set; }
    
    [Column("CogsOcrCo3")]
    public string DistributionRule3 { get; set; }
    
    [Column("CogsOcrCo4")]
    public string DistributionRule4 { get; set; }
}
