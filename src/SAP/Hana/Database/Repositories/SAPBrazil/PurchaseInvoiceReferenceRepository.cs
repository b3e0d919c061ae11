/*
 * Reads PurchaseInvoiceReference rows, the PCH21 entries keyed by DocEntry and LineNum, through
 * short-lived SAPBrazilContext instances with tracking turned off. Entity Framework translates the
 * predicates given to First and Get into SQL, so those predicates may only use members it can
 * translate.
 */
using Bradatia.Hana.Database.Infrastructure.Data;
using Bradatia.Hana.Database.Infrastructure.Validators;
using Bradatia.Hana.Database.Interfaces;
using Bradatia.Hana.Database.Interfaces.SAPBrazil;
using Bradatia.SAP.Hana.Database.Infrastructure.Entities;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;

namespace Bradatia.SAP.Hana.Database.Repositories.SAPBrazil
{
    public class PurchaseInvoiceReferenceRepository : IPurchaseInvoiceReference
    {
        public PurchaseInvoiceReferenceRepository()
        {
            System.Data.Entity.Database.SetInitializer<SAPBrazilContext>(null);
        }

        public PurchaseInvoiceReference First(System.Linq.Expressions.Expression<System.Func<PurchaseInvoiceReference, bool>> condition)
        {
            using (var context = new SAPBrazilContext())
            {
                return context.PurchaseInvoiceReferences.AsNoTracking().FirstOrDefault(condition.NotNull());
            }
        }

        public IEnumerable<PurchaseInvoiceReference> Get(System.Linq.Expressions.Expression<System.Func<PurchaseInvoiceReference, bool>> condition)
        {
            using (var context = new SAPBrazilContext())
            {
                return context.PurchaseInvoiceReferences.AsNoTracking().Where(condition.NotNull()).ToList();
            }
        }

        public PurchaseInvoiceReference GetById(int id)
        {
            using (var context = new SAPBrazilContext())
            {
                // Compares id with RefDocEntr, not with the DocEntry key, so one id can match
                // several rows; the one returned is whichever the database yields first.
                return context.PurchaseInvoiceReferences.AsNoTracking().FirstOrDefault(x => x.RefDocEntr == id).NoValidIdProvided();
            }
        }
    }
}
