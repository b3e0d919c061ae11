/*
 * Maps rows of OPRC to cost-center objects, renaming each column through its Column attribute,
 * with PrcCode as the single key.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Bradatia.Hana.Database.Infrastructure.Entities
{
    [Table("OPRC")]
    public class CostCenter
    {
        [Key]
        [Column("PrcCode")] public string? Id { get; set; }
        [Column("Locked")] public string? Locked { get; set; }
        [Column("Active")] public string? Active { get; set; }
        /// <summary>
        /// DimCode is the one non-nullable property here, so a row whose DimCode is NULL cannot be
        /// materialized into this class; every other column may come back null.
        /// </summary>
        [Column("DimCode")] public int DimensionId { get; set; }
        [Column("CCTypeCode")] public string? CostCenterTypeCode { get; set; }
        /// <summary>
        /// The three U_PILAR columns map one to one to Cornerstone1, 2 and 3, and nothing in the
        /// class ties them together.
        /// </summary>
        [Column("U_PILAR1")] public string? Cornerstone1 { get; set; }
        [Column("U_PILAR2")] public string? Cornerstone2 { get; set; }
        [Column("U_PILAR3")] public string? Cornerstone3 { get; set; }
        [Column("U_DESC_BRADATIA")] public string? BradatiaDescription { get; set; }
        [Column("U_Pos")] public string? Pos { get; set; }
        [Column("U_Establishment")] public string? Establishment { get; set; }
        [Column("U_City")] public string? City { get; set; }
        [Column("U_State")] public string? State { get; set; }
        [Column("U_Country")] public string? Country { get; set; }
        [Column("U_Product")] public string? Product { get; set; }
        [Column("U_Type")] public string? Type { get; set; }
        [Column("U_Platform")] public string? Platform { get; set; }
    }
}
