/*
 * Maps ORCT header rows keyed by DocEntry, carrying the due date, transfer account and the
 * transfer and credit sums; both sums are non-nullable doubles, so NULL values cannot load.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Bradatia.Hana.Database.Infrastructure.Entities
{
    [Table("ORCT")]
    public class IncomingPayment
    {
        [Key]
        [Column("DocEntry")] public int Id { get; set; }
        [Column("DocDueDate")] public DateTime DocDueDate { get; set; }
        [Column("TrsfrAcct")] public string? TransferAccount { get; set; }
        [Column("TrsfrSum")] public double TransferSum { get; set; }
        [Column("CreditSum")] public double CreditSum { get; set; }
    }
}
