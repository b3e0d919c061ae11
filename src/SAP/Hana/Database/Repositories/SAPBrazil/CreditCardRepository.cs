/*
 * Queries CreditCard records for callers that only read them. First returns one match or null, Get
 * returns a materialized list, and GetById looks up by Id and passes the result through
 * NoValidIdProvided. Every call builds and disposes its own SAPBrazilContext.
 */
using Bradatia.Hana.Database.Infrastructure.Data;
using Bradatia.Hana.Database.Infrastructure.Validators;
using Bradatia.Hana.Database.Interfaces;
using Bradatia.Hana.Database.Interfaces.SAPBrazil;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;

namespace Bradatia.SAP.Hana.Database.Repositories.SAPBrazil
{
    public class CreditCardRepository : ICreditCard
    {
        public CreditCardRepository()
        {
            System.Data.Entity.Database.SetInitializer<SAPBrazilContext>(null);
        }

        public Bradatia.Hana.Database.Infrastructure.Entities.CreditCard First(System.Linq.Expressions.Expression<System.Func<Bradatia.Hana.Database.Infrastructure.Entities.CreditCard, bool>> condition)
        {
            using (var context = new SAPBrazilContext())
            {
                return context.CreditCards.AsNoTracking().FirstOrDefault(condition.NotNull());
            }
        }

        public IEnumerable<Bradatia.Hana.Database.Infrastructure.Entities.CreditCard> Get(System.Linq.Expressions.Expression<System.Func<Bradatia.Hana.Database.Infrastructure.Entities.CreditCard, bool>> condition)
        {
            using (var context = new SAPBrazilContext())
            {
                // ToList runs the query while the context is still open; returning the unexecuted
                // query would fail once the using block disposes the context.
                return context.CreditCards.AsNoTracking().Where(condition.NotNull()).ToList();
            }
        }

        public Bradatia.Hana.Database.Infrastructure.Entities.CreditCard GetById(int id)
        {
            using (var context = new SAPBrazilContext())
            {
                // FirstOrDefault yields null when no row has this Id, and that null is what
                // NoValidIdProvided receives.
                return context.CreditCards.AsNoTracking().FirstOrDefault(x => x.Id == id).NoValidIdProvided();
            }
        }
    }
}
