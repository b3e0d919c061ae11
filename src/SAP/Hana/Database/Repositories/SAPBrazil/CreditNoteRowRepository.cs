/*
 * Provides read-only queries over CreditNoteRow records. A caller-supplied predicate drives First
 * and Get, and GetById filters on Id. Each method owns a short-lived SAPBrazilContext, so its
 * results are detached snapshots rather than live entities.
 */
using Bradatia.Hana.Database.Infrastructure.Data;
using Bradatia.Hana.Database.Infrastructure.Validators;
using Bradatia.Hana.Database.Interfaces;
using Bradatia.Hana.Database.Interfaces.SAPBrazil;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;

namespace Bradatia.SAP.Hana.Database.Repositories.SAPBrazil
{
    public class CreditNoteRowRepository : ICreditNoteRow
    {
        public CreditNoteRowRepository()
        {
            System.Data.Entity.Database.SetInitializer<SAPBrazilContext>(null);
        }

        public Bradatia.Hana.Database.Infrastructure.Entities.CreditNoteRow First(System.Linq.Expressions.Expression<System.Func<Bradatia.Hana.Database.Infrastructure.Entities.CreditNoteRow, bool>> condition)
        {
            using (var context = new SAPBrazilContext())
            {
                // Returns null rather than throwing when the condition matches no row, and the
                // first match otherwise.
                return context.CreditNoteRows.AsNoTracking().FirstOrDefault(condition.NotNull());
            }
        }

        public IEnumerable<Bradatia.Hana.Database.Infrastructure.Entities.CreditNoteRow> Get(System.Linq.Expressions.Expression<System.Func<Bradatia.Hana.Database.Infrastructure.Entities.CreditNoteRow, bool>> condition)
        {
            using (var context = new SAPBrazilContext())
            {
                // Materializing with ToList inside the using block is needed because the context
                // is disposed on return, after which a deferred query could not run.
                return context.CreditNoteRows.AsNoTracking().Where(condition.NotNull()).ToList();
            }
        }

        public Bradatia.Hana.Database.Infrastructure.Entities.CreditNoteRow GetById(int id)
        {
            using (var context = new SAPBrazilContext())
            {
                return context.CreditNoteRows.AsNoTracking().FirstOrDefault(x => x.Id == id).NoValidIdProvided();
            }
        }
    }
}
