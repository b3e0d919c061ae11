using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Bradatia.Hana.Database.Infrastructure.Entities
{
    [Table("CRD7")]
    public class BusinessPartnerRow
    {
        /// <summary>
        /// CardCode is mapped as the only key, so if several CRD7 rows share one CardCode, Entity
        /// Framework treats them as one identity.
        /// </summary>
        [Key]
        [Column("CardCode")] public string? Id { get; set; }
        [Column("Address")] public string? Address { get; set; }
        [Column("TaxId4")] public string? TaxId4 { get; set; }
    }
}
