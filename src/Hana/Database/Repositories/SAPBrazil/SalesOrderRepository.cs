/*
 * Queries sales orders from SAPBrazilContext with Entity Framework and never writes. Each of the
 * three lookups runs in its own context, which is disposed on exit and has change tracking off, so
 * nothing is shared across calls and results cannot be saved back through this class.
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
    public class SalesOrderRepository : ISalesOrder {
        public SalesOrderRepository() {
            System.Data.Entity.Database.SetInitializer<SAPBrazilContext>(null);
        }

        public SalesOrder First(System.Linq.Expressions.Expression<Func<SalesOrder, bool>> condition) {
            using (SAPBrazilContext context = new()) {
                return context.SalesOrders
                               .AsNoTracking()
                               .FirstOrDefault(condition.NotNull());
            }
        }

        public IEnumerable<SalesOrder> Get(System.Linq.Expressions.Expression<Func<SalesOrder, bool>> condition) {
            using (SAPBrazilContext context = new()) {
                // Materializing with ToList inside the using block is needed because the context
                // is gone once the method returns.
                return context.SalesOrders
                               .AsNoTracking()
                               .Where(condition.NotNull())
                               .ToList();
            }
        }

        public SalesOrder GetById(int id) {
            using (SAPBrazilContext context = new()) {
                // For an absent Id (say 7), the null from FirstOrDefault is handed to
                // NoValidIdProvided, whose result is returned.
                return ValidConditions.NoValidIdProvided(context.SalesOrders
                                                    .AsNoTracking()
                                                    .FirstOrDefault(x => x.Id == id));
            }
        }
    }
}
