/*
 * Maps one header row of ORDR to a sales order, renaming columns to properties the same way as the
 * purchase invoice. It adds user-defined U_ columns for payment method, installments and status.
 * SalesOrderRow holds the order's DocEntry in its Id.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Bradatia.Hana.Database.Infrastructure.Entities;

[Table("ORDR")]
public class SalesOrder
{
    [Key]
    [Column("DocEntry")]
    public int Id { get; set; }
    
    [Column("DocNum")]
    public int? Number { get; set; }
    
    [Column("CardCode")]
    public string Partner { get; set; }
    
    [Column("BPLId")]
    public int? Branch { get; set; }
    
    /// <summary>
    /// These three dates are non-nullable, so a NULL in any of their columns makes EF throw during
    /// materialization.
    /// </summary>
    [Column("DocDate")]
    public DateTime DocDate { get; set; }
    
    [Column("DocDueDate")]
    public DateTime DocDueDate { get; set; }

    [Column("TaxDate")]
    public DateTime TaxDate { get; set; }
    
    [Column("DocStatus")]
    public string Status { get; set; }
    
    [Column("GroupNum")]
    public int? GroupNumber { get; set; }

    [Column("CANCELED")]
    public string Canceled { get; set; }

    [Column("NumAtCard")]
    public string ExternalID { get; set; }
    
    [Column("Ref1")]
    public string Reference { get; set; }
    
    [Column("PeyMethod")]
    public string PaymentMethod { get; set; }
    
    [Column("Ref2")]
    public string Reference2 { get; set; }

    [Column("Comments")]
    public string Comments { get; set; }
    
    [Column("DocCur")]
    public string DocumentCurrency { get; set; }
    
    [Column("DocRate")]
    public double? DocumentRate { get; set; }
    
    [Column("DocTotal")]
    public double? Total { get; set; }
    
    [Column("DocTotalFC")]
    public double? TotalFC { get; set; }

    /// <summary>
    /// Kept as a string, while SalesOrderRow maps the same column name as int?, so matching a
    /// header to its rows by this value needs a conversion.
    /// </summary>
    [Column("U_id_pedido")]
    public string U_OrderId { get; set; }

    [Column("U_CreditCardCode")]
    public string U_CreditCardCode{ get; set; }
    
    [Column("U_PaymentMethod")]
    public string U_PaymentMethod { get; set; }

    [Column("U_Installments")]
    public int? U_Installments { get; set; }
    
    [Column("U_status")]
    public string U_Status { get; set; }
}
