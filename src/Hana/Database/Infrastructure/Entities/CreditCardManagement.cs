/*
 * Maps OCRH rows by AbsId, exposing the voucher number, the Storno, Canceled and Deposited flags
 * as strings, and the creation date; Deposits maps the same table and columns under another name.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Bradatia.Hana.Database.Infrastructure.Entities
{
    [Table("OCRH")]
    public class CreditCardManagement
    {
        [Key]
        [Column("AbsId")] public int Id { get; set; }
        [Column("VoucherNum")] public string? VoucherNum { get; set; }
        [Column("Storno")] public string? Storno { get; set; }
        [Column("Canceled")] public string? Canceled { get; set; }
        [Column("Deposited")] public string? Deposited { get; set; }
        [Column("CreateDate")] public DateTime CreateDate { get; set; }
    }
}
