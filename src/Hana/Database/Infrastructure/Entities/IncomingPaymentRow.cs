using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Bradatia.Hana.Database.Infrastructure.Entities
{
    [Table("RCT2")]
    public class IncomingPaymentRow
    {
        [Key]
        [Column("DocNum", Order = 0)] public int Id { get; set; }
        /// <summary>
        /// InvoiceId is the row's line number within the payment, not the id of an invoice.
        /// </summary>
        [Key]
        [Column("InvoiceId", Order = 1)] public int LineNum { get; set; }
        /// <summary>
        /// Together with InvType and DocLine, identifies which document line the payment was
        /// applied to.
        /// </summary>
        [Column("DocEntry")] public int DocumentReferencId { get; set; }
        [Column("InvType")] public string? Type { get; set; }
        [Column("DocRate")] public double Rate { get; set; }
        [Column("DocLine")] public int DocumentReferencLine { get; set; }
    }
}
