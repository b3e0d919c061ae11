/*
 * Maps rows of the OCRD table to partner objects; each property is bound by its Column attribute
 * to a differently named column, and CardCode alone is the key, so two rows cannot share it in the
 * model.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Bradatia.Hana.Database.Infrastructure.Entities
{
    [Table("OCRD")]
    public class BusinessPartner
    {
        [Key]
        [Column("CardCode")] public string? Id { get; set; }
        [Column("CardType")] public string? Type { get; set; }
        [Column("CardName")] public string? Name { get; set; }
        [Column("GroupCode")] public short? Group { get; set; }
        [Column("E_Mail")] public string? Email { get; set; }
        [Column("DebPayAcct")] public string? DebPayAccount { get; set; }
        [Column("U_IDAdmin")] public int? AdminId { get; set; }
        [Column("Balance")] public double? Balance { get; set; }
    }
}
