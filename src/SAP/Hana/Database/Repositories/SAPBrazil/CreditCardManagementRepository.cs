/*
 * Reads CreditCardManagement records through SAPBrazilContext and never writes anything back. Each
 * method opens its own context, queries with AsNoTracking, and disposes the context before
 * returning. No state is shared between calls, and the entities come back detached, so changes
 * made to them are not saved through this class.
 */
using Bradatia.Hana.Database.Infrastructure.Data;
using Bradatia.Hana.Database.Infrastructure.Validators;
using Bradatia.Hana.Database.Interfaces;
using Bradatia.Hana.Database.Interfaces.SAPBrazil;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;

namespace Bradatia.SAP.Hana.Database.Repositories.SAPBrazil
{
    public class CreditCardManagementRepository : ICreditCardManagement
    {
        public CreditCardManagementRepository()
        {
            // Null turns off database initialization for SAPBrazilContext, so opening a context
            // does not try to create or alter the schema; the setting is process-wide, and each
            // repository's constructor sets it again.
            System.Data.Entity.Database.SetInitializer<SAPBrazilContext>(null);
        }

        public Bradatia.Hana.Database.Infrastructure.Entities.CreditCardManagement First(System.Linq.Expressions.Expression<System.Func<Bradatia.Hana.Database.Infrastructure.Entities.CreditCardManagement, bool>> condition)
        {
            using (var context = new SAPBrazilContext())
            {
                return context.CreditCardsManagement.AsNoTracking().FirstOrDefault(condition.NotNull());
            }
        }

        public IEnumerable<Bradatia.Hana.Database.Infrastructure.Entities.CreditCardManagement> Get(System.Linq.Expressions.Expression<System.Func<Bradatia.Hana.Database.Infrastructure.Entities.CreditCardManagement, bool>> condition)
        {
            using (var context = new SAPBrazilContext())
            {
                return context.CreditCardsManagement.AsNoTracking().Where(condition.NotNull()).ToList();
            }
        }

        public Bradatia.Hana.Database.Infrastructure.Entities.CreditCardManagement GetById(int id)
        {
            using (var context = new SAPBrazilContext())
            {
                return context.CreditCardsManagement.AsNoTracking().FirstOrDefault(x => x.Id == id).NoValidIdProvided();
            }
        }
    }
}
