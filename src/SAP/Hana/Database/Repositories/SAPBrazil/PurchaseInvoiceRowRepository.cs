/*
 * Serves read-only queries over PurchaseInvoiceRow entities, with each method opening and
 * disposing its own SAPBrazilContext. First returns null when nothing matches. Get returns an
 * already loaded list, empty when nothing matches, that callers can enumerate after the context is
 * gone.
 */
using Bradatia.Hana.Database.Infrastructure.Data;
using Bradatia.Hana.Database.Infrastructure.Validators;
using Bradatia.Hana.Database.Interfaces;
using Bradatia.Hana.Database.Interfaces.SAPBrazil;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;

namespace Bradatia.SAP.Hana.Database.Repositories.SAPBrazil
{
    public class PurchaseInvoiceRowRepository : IPurchaseInvoiceRow
    {
        public PurchaseInvoiceRowRepository()
        {
            // Disables the Entity Framework database initializer for SAPBrazilContext, so opening
            // a context leaves the schema untouched.
            System.Data.Entity.Database.SetInitializer<SAPBrazilContext>(null);
        }

        public Bradatia.Hana.Database.Infrastructure.Entities.PurchaseInvoiceRow First(System.Linq.Expressions.Expression<System.Func<Bradatia.Hana.Database.Infrastructure.Entities.PurchaseInvoiceRow, bool>> condition)
        {
            using (var context = new SAPBrazilContext())
            {
                // AsNoTracking keeps the context from recording the returned entity, which is why
                // edits to it never reach the database through this repository.
                return context.PurchaseInvoiceRows.AsNoTracking().FirstOrDefault(condition.NotNull());
            }
        }

        public IEnumerable<Bradatia.Hana.Database.Infrastructure.Entities.PurchaseInvoiceRow> Get(System.Linq.Expressions.Expression<System.Func<Bradatia.Hana.Database.Infrastructure.Entities.PurchaseInvoiceRow, bool>> condition)
        {
            using (var context = new SAPBrazilContext())
            {
                // The predicate runs as part of the SQL query, and ToList loads every matching row
                // before the context is disposed.
                return context.PurchaseInvoiceRows.AsNoTracking().Where(condition.NotNull()).ToList();
            }
        }

        public Bradatia.Hana.Database.Infrastructure.Entities.PurchaseInvoiceRow GetById(int id)
        {
            using (var context = new SAPBrazilContext())
            {
                // Matches on Id, the DocEntry part of the key; when several lines share it, only the
                // first one found is returned.
                return context.PurchaseInvoiceRows.AsNoTracking().FirstOrDefault(x => x.Id == id).NoValidIdProvided();
            }
        }
    }
}
