/*
 * Reads SAP Brazil business partners through Entity Framework, opening a fresh SAPBrazilContext
 * for each query and disposing it before returning untracked, already loaded results.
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
    public class BusinessPartnerRepository : IBusinessPartner
    {
        public BusinessPartnerRepository()
        {
            // A null initializer stops Entity Framework from creating or migrating the schema when
            // SAPBrazilContext first opens; the setting is global per context type, so repeating
            // it in every constructor is harmless.
            System.Data.Entity.Database.SetInitializer<SAPBrazilContext>(null);
        }

        public BusinessPartner First(Expression<System.Func<BusinessPartner, bool>> condition)
        {
            using (var context = new SAPBrazilContext())
            {
                return context.BusinessPartners
                        .AsNoTracking()
                        .FirstOrDefault(condition.NotNull());
            }
        }

        public IEnumerable<BusinessPartner> Get(Expression<System.Func<BusinessPartner, bool>> condition)
        {
            using (var context = new SAPBrazilContext())
            {
                // ToList runs the query before the using block disposes the context; a deferred
                // Where would fail when enumerated later. No match yields an empty list.
                return context.BusinessPartners
                               .AsNoTracking()
                               .Where(condition.NotNull())
                               .ToList();
            }
        }

        public BusinessPartner GetById(string id)
        {
            using (var context = new SAPBrazilContext())
            {
                return context.BusinessPartners
                                .AsNoTracking()
                                .FirstOrDefault(x => x.Id == id)
                                .NoValidIdProvided();
            }
        }

    }
}
