/*
 * Queries SAP Brazil invoice rows through Entity Framework read-only, opening a new
 * SAPBrazilContext inside each method and disposing it once the result is loaded.
 */
using Bradatia.Hana.Database.Interfaces.SAPBrazil;
using Bradatia.Hana.Database.Infrastructure.Data;
using Bradatia.Hana.Database.Infrastructure.Entities;
using Bradatia.Hana.Database.Infrastructure.Validators;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Bradatia.SAP.Hana.Database.Infrastructure.Entities;

namespace Bradatia.Hana.Database.Repositories.SAPBrazil
{
    public class InvoiceRowRepository : IInvoiceRow
    {
        public InvoiceRowRepository()
        {
            // Disables database initialization for SAPBrazilContext so the existing tables are
            // used without schema checks.
            System.Data.Entity.Database.SetInitializer<SAPBrazilContext>(null);
        }

        public InvoiceRow First(Expression<System.Func<InvoiceRow, bool>> condition)
        {
            using (var context = new SAPBrazilContext())
            {
                // Yields null when no invoice row satisfies the condition.
                return context.InvoiceRows.AsNoTracking().FirstOrDefault(condition.NotNull());
            }
        }

        public IEnumerable<InvoiceRow> Get(Expression<System.Func<InvoiceRow, bool>> condition)
        {
            using (var context = new SAPBrazilContext())
            {
                // ToList is needed here: the context is disposed when the using block ends, so the
                // rows must be loaded before returning.
                return context.InvoiceRows.AsNoTracking().Where(condition.NotNull()).ToList();
            }
        }

        public InvoiceRow GetById(int id)
        {
            using (var context = new SAPBrazilContext())
            {
                return context.InvoiceRows.AsNoTracking().FirstOrDefault(x => x.Id == id).NoValidIdProvided();
            }
        }
    }
}
