/*
 * Reads SAP Brazil down payments through Entity Framework; each method opens its own
 * SAPBrazilContext, queries without change tracking and disposes the context before returning.
 */
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Bradatia.Hana.Database.Interfaces.SAPBrazil;
using Bradatia.Hana.Database.Infrastructure.Data;
using Bradatia.Hana.Database.Infrastructure.Entities;
using Bradatia.Hana.Database.Infrastructure.Validators;

namespace Bradatia.Hana.Database.Repositories.SAPBrazil
{
    public class DownPaymentRepository : IDownPayment
    {
        public DownPaymentRepository()
        {
            // Stops Entity Framework from running any database initializer for SAPBrazilContext,
            // so no schema creation or migration happens on first use.
            System.Data.Entity.Database.SetInitializer<SAPBrazilContext>(null);
        }

        public DownPayment First(Expression<System.Func<DownPayment, bool>> condition)
        {
            using (var context = new SAPBrazilContext())
            {
                return context.DownPayments
                        .AsNoTracking()
                        .FirstOrDefault(condition.NotNull());
            }
        }

        public IEnumerable<DownPayment> Get(Expression<System.Func<DownPayment, bool>> condition)
        {
            using (var context = new SAPBrazilContext())
            {
                // The Where filter is translated to SQL, and ToList loads every match while the
                // context is still alive; an empty result is an empty list, not null.
                return context.DownPayments
                               .AsNoTracking()
                               .Where(condition.NotNull())
                               .ToList();
            }
        }

        public DownPayment GetById(int id)
        {
            using (var context = new SAPBrazilContext())
            {
                return context.DownPayments
                                .AsNoTracking()
                                .FirstOrDefault(x => x.Id == id)
                                .NoValidIdProvided();
            }
        }

    }
}
