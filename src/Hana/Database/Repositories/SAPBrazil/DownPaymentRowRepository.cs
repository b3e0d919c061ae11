/*
 * Gives read-only access to SAP Brazil down payment rows via Entity Framework, with a separate
 * SAPBrazilContext per call and results detached from any change tracker.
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
    public class DownPaymentRowRepository : IDownPaymentRow
    {
        public DownPaymentRowRepository()
        {
            // Null initializer keeps Entity Framework from touching the schema; the call is
            // global, so it repeats harmlessly for each new repository.
            System.Data.Entity.Database.SetInitializer<SAPBrazilContext>(null);
        }

        public DownPaymentRow First(Expression<System.Func<DownPaymentRow, bool>> condition)
        {
            using (var context = new SAPBrazilContext())
            {
                return context.DownPaymentRows
                        .AsNoTracking()
                        .FirstOrDefault(condition.NotNull());
            }
        }

        public IEnumerable<DownPaymentRow> Get(Expression<System.Func<DownPaymentRow, bool>> condition)
        {
            using (var context = new SAPBrazilContext())
            {
                return context.DownPaymentRows
                               .AsNoTracking()
                               .Where(condition.NotNull())
                               .ToList();
            }
        }

        /// <summary>
        /// Looks a row up by int Id; a missing Id makes FirstOrDefault return null before
        /// NoValidIdProvided receives it, and callers get whatever that extension returns.
        /// </summary>
        public DownPaymentRow GetById(int id)
        {
            using (var context = new SAPBrazilContext())
            {
                return context.DownPaymentRows
                                .AsNoTracking()
                                .FirstOrDefault(x => x.Id == id)
                                .NoValidIdProvided();
            }
        }

    }
}
