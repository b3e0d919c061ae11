/*
 * Maps ODPI header rows to down-payment objects keyed by DocEntry, holding the partner, dates,
 * currency and rate, status flags and several amount columns.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Bradatia.Hana.Database.Infrastructure.Entities
{
    [Table("ODPI")]
    public class DownPayment
    {
        [Key]
        [Column("DocEntry")]   public int Id { get; set; }
        [Column("CardCode")]   public string? CardCode { get; set; }
        [Column("DocNum")]     public int DocNum { get; set; }
        [Column("DocDate")]    public DateTime DocDate { get; set; }
        [Column("DocDueDate")] public DateTime DocDueDate { get; set; }
        [Column("DocCur")]     public string? DocCur { get; set; }
        /// <summary>
        /// PaidSum, DpmAmnt and DocRate are non-nullable doubles, so a NULL in any of them cannot
        /// be loaded, while PaidToDate, DpmAppl and DocTotal may be null.
        /// </summary>
        [Column("PaidSum")]    public double PaidSum { get; set; }
        [Column("DpmAmnt")]    public double Amount { get; set; }
        [Column("DocRate")]    public double DocRate { get; set; }
        [Column("DocStatus")]  public string? DocStatus { get; set; }
        [Column("PaidToDate")] public double? PaidToDate { get; set; }
        [Column("DpmAppl")]    public double? DpmAppl { get; set; }
        [Column("DocTotal")]   public double? Total { get; set; }
        /// <summary>
        /// OrderId is a string here, though DownPaymentRow reads the same U_id_pedido column as an
        /// int.
        /// </summary>
        [Column("U_id_pedido")] public string? OrderId { get; set; }
        [Column("CANCELED")]    public string? Canceled { get; set; }
        [Column("DpmPrcnt")]   public double? DpmPercentage { get; set; }
        [Column("DiscSum")]    public double? DiscountTotal { get; set; }
    }
}
