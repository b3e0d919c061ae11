using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Bradatia.Hana.Database.Infrastructure.Entities
{
    [Table("CRD7")]
    public class BusinessPartnerRow
    {
        /// <summary>
        /// CardCode, Address and AddrType together are the key, so each CRD7 row of one CardCode
        /// is its own identity.
        /// </summary>
        [Key]
        [Column("CardCode", Order = 0)] public string? Id { get; set; }
        [Key]
        [Column("Address", Order = 1)] public string? Address { get; set; }
        [Key]
        [Column("AddrType", Order = 2)] public string? AddressType { get; set; }
        [Column("TaxId4")] public string? TaxId4 { get; set; }
    }
}
