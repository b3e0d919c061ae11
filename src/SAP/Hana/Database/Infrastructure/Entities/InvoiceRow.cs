using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Bradatia.SAP.Hana.Database.Infrastructure.Entities
{
    [Table("INV1")]
    public class InvoiceRow
    {
        /// <summary>
        /// DocEntry alone is marked as the key, while LineNum is not, so rows of one document all
        /// share the same key value.
        /// </summary>
        [Key]
        [Column("DocEntry")]
        public int Id { get; set; }

        [Column("LineNum")]
        public int LineNum { get; set; }

        [Column("BaseType")]
        public int? BaseType { get; set; }

        [Column("BaseEntry")]
        public int? BaseEntry { get; set; }

        [Column("ItemCode")]
        public string? Item { get; set; }

        [Column("LineTotal")]
        public double? Total { get; set; }

        /// <summary>
        /// Quantity is read as an integer, so the column must hold whole-number values to map.
        /// </summary>
        [Column("Quantity")]
        public int? Quantity { get; set; }

        [Column("Price")]
        public double? Price { get; set; }

        [Column("AcctCode")]
        public string? AcctCode { get; set; }

    }
}
