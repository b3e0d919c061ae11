using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Bradatia.SAP.Hana.Database.Infrastructure.Entities
{
    [Table("PCH21")]
    public class PurchaseInvoiceReference
    {
        /// <summary>
        /// DocEntry is the only key here, even though lookups go by RefDocEntr.
        /// </summary>
        [Key]
        [Column("DocEntry")]
        public int Id { get; set; }

        [Column("RefDocEntr")]
        public int RefDocEntr { get; set; }
    }
}
