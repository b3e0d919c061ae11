/*
 * Maps OCRC rows to credit-card objects keyed by the integer CreditCard column, carrying only the
 * acquirer card code besides.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Bradatia.Hana.Database.Infrastructure.Entities
{
    [Table("OCRC")]
    public class CreditCard
    {
        [Key]
        [Column("CreditCard")] public int Id { get; set; }
        [Column("U_AcquirerCardCode")] public string? AcquirerCardCode { get; set; }
    }
}
