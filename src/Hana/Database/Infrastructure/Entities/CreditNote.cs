/*
 * Maps ORIN header rows to credit-note objects keyed by DocEntry; its properties and column names
 * match those of Invoice, which maps OINV, so code written against one shape can be mirrored for
 * the other.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Bradatia.Hana.Database.Infrastructure.Entities
{
    [Table("ORIN")]
    public class CreditNote
    {
        [Key]
        [Column("DocEntry")] public int Id { get; set; }
        /// <summary>
        /// DocNum is kept apart from the DocEntry key and may be null; Id is the property bound to
        /// DocEntry.
        /// </summary>
        [Column("DocNum")] public int? Number { get; set; }
        [Column("CardCode")] public string? Partner { get; set; }
        [Column("BPLId")] public int? Branch { get; set; }
        /// <summary>
        /// The three dates are non-nullable DateTime, so a NULL in DocDate, DocDueDate or TaxDate
        /// cannot be loaded into this class.
        /// </summary>
        [Column("DocDate")] public DateTime DocDate { get; set; }
        [Column("DocDueDate")] public DateTime DocDueDate { get; set; }
        [Column("TaxDate")] public DateTime TaxDate { get; set; }
        [Column("DocStatus")] public string? Status { get; set; }
        [Column("GroupNum")] public int? GroupNumber { get; set; }
        [Column("CANCELED")] public string? Canceled { get; set; }
        [Column("NumAtCard")] public string? ExternalID { get; set; }
        [Column("Ref1")] public string? Reference { get; set; }
        [Column("PeyMethod")] public string? PaymentMethod { get; set; }
        [Column("Ref2")] public string? Reference2 { get; set; }
        [Column("Comments")] public string? Comments { get; set; }
        [Column("DocCur")] public string? DocumentCurrency { get; set; }
        /// <summary>
        /// DocRate, DocTotal and DocTotalFC are read as double, not decimal, so amounts carry
        /// binary rounding.
        /// </summary>
        [Column("DocRate")] public double? DocumentRate { get; set; }
        [Column("DocTotal")] public double? Total { get; set; }
        [Column("DocTotalFC")] public double? TotalFC { get; set; }
        [Column("U_IdCredito")] public string? CreditID { get; set; }
        [Column("U_id_pedido")] public string? OrderId { get; set; }
        [Column("U_CreditCardCode")] public string? U_CreditCardCode { get; set; }
    }
}
