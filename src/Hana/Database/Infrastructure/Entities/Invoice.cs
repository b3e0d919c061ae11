/*
 * Maps OINV header rows to invoice objects keyed by DocEntry, with partner, branch, dates, status,
 * references, currency and totals, plus custom U_ columns for credit, order and card code.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Bradatia.Hana.Database.Infrastructure.Entities
{
    [Table("OINV")]
    public class Invoice
    {
        [Key]
        [Column("DocEntry")] public int Id { get; set; }
        [Column("DocNum")] public int? Number { get; set; }
        [Column("CardCode")] public string? Partner { get; set; }
        [Column("BPLId")] public int? Branch { get; set; }
        [Column("DocDate")] public DateTime DocDate { get; set; }
        [Column("DocDueDate")] public DateTime DocDueDate { get; set; }
        [Column("TaxDate")] public DateTime TaxDate { get; set; }
        [Column("DocStatus")] public string? Status { get; set; }
        [Column("GroupNum")] public int? GroupNumber { get; set; }
        /// <summary>
        /// Canceled and Status come back as raw strings; no mapping to flags or enums is done here.
        /// </summary>
        [Column("CANCELED")] public string? Canceled { get; set; }
        [Column("NumAtCard")] public string? ExternalID { get; set; }
        [Column("Ref1")] public string? Reference { get; set; }
        [Column("PeyMethod")] public string? PaymentMethod { get; set; }
        [Column("Ref2")] public string? Reference2 { get; set; }
        [Column("Comments")] public string? Comments { get; set; }
        [Column("DocCur")] public string? DocumentCurrency { get; set; }
        /// <summary>
        /// DocTotal and DocTotalFC are separate columns, so the class keeps both totals rather than
        /// deriving one from the other with DocRate.
        /// </summary>
        [Column("DocRate")] public double? DocumentRate { get; set; }
        [Column("DocTotal")] public double? Total { get; set; }
        [Column("DocTotalFC")] public double? TotalFC { get; set; }
        [Column("U_IdCredito")] public string? CreditID { get; set; }
        [Column("U_id_pedido")] public string? OrderId { get; set; }
        [Column("U_CreditCardCode")] public string? U_CreditCardCode { get; set; }
    }
}
