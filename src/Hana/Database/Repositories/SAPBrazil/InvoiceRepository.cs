/*
 * Reads invoices from SAPBrazilContext through three query methods and offers no writes. Each call
 * opens a short-lived context, queries with AsNoTracking and disposes the context on leaving the
 * using block, so the results are detached objects.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using Bradatia.Hana.Database.Infrastructure.Data;
using Bradatia.Hana.Database.Infrastructure.Entities;
using Bradatia.Hana.Database.Infrastructure.Validators;
using Bradatia.Hana.Database.Interfaces.SAPBrazil;

namespace Bradatia.Hana.Database.Repositories.SAPBrazil {
    public class InvoiceRepository : IInvoice {
        public InvoiceRepository() {
            System.Data.Entity.Database.SetInitializer<SAPBrazilContext>(null);
        }

        public Invoice First(System.Linq.Expressions.Expression<Func<Invoice, bool>> condition) {
            using (SAPBrazilContext context = new()) {
                return context.Invoices
                               .AsNoTracking()
                               .FirstOrDefault(condition.NotNull());
            }
        }

        public IEnumerable<Invoice> Get(System.Linq.Expressions.Expression<Func<Invoice, bool>> condition) {
            using (SAPBrazilContext context = new()) {
                // The list is built before the context is disposed. When no invoice matches, an
                // empty list comes back, not null.
                return context.Invoices
                               .AsNoTracking()
                               .Where(condition.NotNull())
                               .ToList();
            }
        }

        public Invoice GetById(int id) {
            using (SAPBrazilContext context = new()) {
                // A missing Id gives null from FirstOrDefault, which is passed to
                // NoValidIdProvided rather than returned directly.
                return ValidConditions.NoValidIdProvided(context.Invoices
                                                   .AsNoTracking()
                                                   .FirstOrDefault(x => x.Id == id));
            }
        }
    }
}
