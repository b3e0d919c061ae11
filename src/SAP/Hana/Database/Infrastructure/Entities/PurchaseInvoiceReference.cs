using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Bradatia.SAP.Hana.Database.Infrastructure.Entities
{
    [Table("PCH21")]
    public class PurchaseInvoiceReference
    {
        /// <summary>
        /// DocEntry and LineNum together are the key, even though lookups go by RefDocEntr.
        /// </summary>
        [Key]
        [Column("DocEntry", Order = 0)]
        public int Id { get; set; }

        [Key]
        [Column("LineNum", Order = 1)]
        public int LineNum { get; set; }

        [Column("RefDocEntr")]
        public int RefDocEntr { get; set; }
    }
}
