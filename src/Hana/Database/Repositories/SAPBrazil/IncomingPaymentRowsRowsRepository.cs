/*
 * Reads incoming payment row records from SAPBrazilContext with Entity Framework and never writes.
 * Each method opens its own context, runs one no-tracking query and disposes the context before
 * returning, so calls share no state and need no particular order.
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
    public class IncomingPaymentRowsRowsRepository : IIncomingPaymentRow {
        public IncomingPaymentRowsRowsRepository() {
            // A null initializer stops EF from creating or migrating the database for
            // SAPBrazilContext. The setting is process-wide, so each new instance just repeats it.
            System.Data.Entity.Database.SetInitializer<SAPBrazilContext>(null);
        }

        public IncomingPaymentRow First(System.Linq.Expressions.Expression<Func<IncomingPaymentRow, bool>> condition) {
            using (SAPBrazilContext context = new()) {
                return context.IncomingPaymentRows
                               .AsNoTracking()
                               .FirstOrDefault(condition.NotNull());
            }
        }

        public IEnumerable<IncomingPaymentRow> Get(System.Linq.Expressions.Expression<Func<IncomingPaymentRow, bool>> condition) {
            using (SAPBrazilContext context = new()) {
                // ToList runs the query while the context is still open, because a lazy sequence
                // would be enumerated after disposal and fail.
                return context.IncomingPaymentRows
                               .AsNoTracking()
                               .Where(condition.NotNull())
                               .ToList();
            }
        }

        public IncomingPaymentRow GetById(int id) {
            using (SAPBrazilContext context = new()) {
                return ValidConditions.NoValidIdProvided(context.IncomingPaymentRows
                                                   .AsNoTracking()
                                                   .FirstOrDefault(x => x.Id == id));
            }
        }
    }
}
