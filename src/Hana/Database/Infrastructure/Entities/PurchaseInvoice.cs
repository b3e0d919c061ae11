/*
 * Maps one header row of the OPCH table to a purchase invoice, giving the database columns
 * readable property names through Column attributes. PurchaseInvoiceRow holds the same DocEntry
 * value in its own Id.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Bradatia.Hana.Database.Infrastructure.Entities;

[Table("OPCH")]
public class PurchaseInvoice
{
    /// <summary>
    /// DocEntry is the key EF uses for Find and change tracking, and it is separate from the DocNum
    /// value held in Number.
    /// </summary>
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
    /// DocDate, DocDueDate, TaxDate and SerialNumber are non-nullable, so a NULL in any of these
    /// columns makes EF throw while it loads the row.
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
    
    /// <summary>
    /// Nullable numeric properties accept NULL columns and come back as null rather than zero.
    /// </summary>
    [Column("DocRate")]
    public double? DocumentRate { get; set; }
    
    [Column("DocTotal")]
    public double? Total { get; set; }
    
    [Column("DocTotalFC")]
    public double? TotalFC { get; set; }
    
    [Column("U_IdCredito")]
    public string CreditID { get; set; }
    
    [Column("U_id_pedido")]
    public string OrderId { get; set; }
    
    [Column("U_CreditCardCode")]
    public string U_CreditCardCode { get; set; }
    
    [Column("Serial")]
    public int SerialNumber { get; set; }

    [Column("U_TipoPedido")]
    public string OrderType { get; set; }
    
    [Column("U_Integrador")]
    public string Integrator { get; set; }
}
