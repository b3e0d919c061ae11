/*
 * Looks up incoming payment records in SAPBrazilContext without changing them. First and Get take
 * a predicate expression and GetById matches on Id. Every call builds a fresh context inside a
 * using block and returns detached entities, since AsNoTracking keeps the context from tracking
 * them.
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
    public class IncomingPaymentsRepository : IIncomingPayment {
        public IncomingPaymentsRepository() {
            System.Data.Entity.Database.SetInitializer<SAPBrazilContext>(null);
        }

        public IncomingPayment First(System.Linq.Expressions.Expression<Func<IncomingPayment, bool>> condition) {
            using (SAPBrazilContext context = new()) {
                // The condition is an expression tree, so EF translates it to SQL, and a predicate
                // that calls methods the provider cannot translate fails when the query runs. Null
                // comes back when nothing matches, and no ordering is applied.
                return context.IncomingPayments
                               .AsNoTracking()
                               .FirstOrDefault(condition.NotNull());
            }
        }

        public IEnumerable<IncomingPayment> Get(System.Linq.Expressions.Expression<Func<IncomingPayment, bool>> condition) {
            using (SAPBrazilContext context = new()) {
                return context.IncomingPayments
                               .AsNoTracking()
                               .Where(condition.NotNull())
                               .ToList();
            }
        }

        public IncomingPayment GetById(int id) {
            using (SAPBrazilContext context = new()) {
                return ValidConditions.NoValidIdProvided(context.IncomingPayments
                                                   .AsNoTracking()
                                                   .FirstOrDefault(x => x.Id == id));
            }
        }
    }
}
