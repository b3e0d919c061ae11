/*
 * Provides read-only access to purchase invoices in SAPBrazilContext. A caller supplies either a
 * predicate expression, to get the first match or all matches, or an integer Id. Every method
 * holds a context only for its own query and returns entities that the context no longer tracks.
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
    public class PurchaseInvoiceRepository : IPurchaseInvoice {
        public PurchaseInvoiceRepository() {
            // Null disables the EF initializer for SAPBrazilContext process-wide, so constructing
            // the repository never triggers database creation.
            System.Data.Entity.Database.SetInitializer<SAPBrazilContext>(null);
        }

        public PurchaseInvoice First(System.Linq.Expressions.Expression<Func<PurchaseInvoice, bool>> condition) {
            using (SAPBrazilContext context = new()) {
                // Returns null when no purchase invoice matches. With several matches, the
                // database picks which one comes back, since no order is set.
                return context.PurchaseInvoices
                               .AsNoTracking()
                               .FirstOrDefault(condition.NotNull());
            }
        }

        public IEnumerable<PurchaseInvoice> Get(System.Linq.Expressions.Expression<Func<PurchaseInvoice, bool>> condition) {
            using (SAPBrazilContext context = new()) {
                return context.PurchaseInvoices
                               .AsNoTracking()
                               .Where(condition.NotNull())
                               .ToList();
            }
        }

        public PurchaseInvoice GetById(int id) {
            using (SAPBrazilContext context = new()) {
                return ValidConditions.NoValidIdProvided(context.PurchaseInvoices
                                                   .AsNoTracking()
                                                   .FirstOrDefault(x => x.Id == id));
            }
        }
    }
}
