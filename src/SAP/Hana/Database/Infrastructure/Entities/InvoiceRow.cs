/*
 * Maps rows of table INV1 to Entity Framework entities, with Id, Item and Total read from the
 * DocEntry, ItemCode and LineTotal columns; the nullable properties read a database null as null.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Bradatia.SAP.Hana.Database.Infrastructure.Entities
{
    [Table("INV1")]
    public class InvoiceRow
    {
        /// <summary>
        /// DocEntry and LineNum together are the key, so each row of one document is its own entity.
        /// </summary>
        [Key]
        [Column("DocEntry", Order = 0)]
        public int Id { get; set; }

        /// <summary>
        /// Order 1 puts LineNum second in the composite key; Entity Framework needs these orders
        /// when a key spanning two properties is declared by attributes.
        /// </summary>
        [Key]
        [Column("LineNum", Order = 1)]
        public int LineNum { get; set; }

        [Column("BaseType")]
        public int? BaseType { get; set; }

        [Column("BaseEntry")]
        public int? BaseEntry { get; set; }

        [Column("ItemCode")]
        public string? Item { get; set; }

        [Column("LineTotal")]
        public double? Total { get; set; }

        [Column("Quantity")]
        public int? Quantity { get; set; }

        [Column("Price")]
        public double? Price { get; set; }

        [Column("AcctCode")]
        public string? AcctCode { get; set; }

    }
}
