/*
 * Maps OCRH rows by AbsId with the same columns as CreditCardManagement, so both classes read
 * identical values from one table; Storno, Canceled and Deposited arrive as strings.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Bradatia.Hana.Database.Infrastructure.Entities
{
    [Table("OCRH")]
    public class Deposits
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
