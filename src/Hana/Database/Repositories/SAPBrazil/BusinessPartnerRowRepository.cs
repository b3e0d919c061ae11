/*
 * Loads SAP Brazil business partner rows read-only via Entity Framework, with one SAPBrazilContext
 * created and disposed per call.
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
    public class BusinessPartnerRowRepository : IBusinessPartnerRow
    {
        public BusinessPartnerRowRepository()
        {
            // Turns off database initialization for SAPBrazilContext so the existing schema is
            // used as is.
            System.Data.Entity.Database.SetInitializer<SAPBrazilContext>(null);
        }

        /// <summary>
        /// The condition is an expression tree, so Entity Framework translates it to SQL and
        /// filters in the database; FirstOrDefault returns null when no row matches.
        /// </summary>
        public BusinessPartnerRow First(Expression<System.Func<BusinessPartnerRow, bool>> condition)
        {
            using (var context = new SAPBrazilContext())
            {
                return context.BusinessPartnerRows
                        .AsNoTracking()
                        .FirstOrDefault(condition.NotNull());
            }
        }

        public IEnumerable<BusinessPartnerRow> Get(Expression<System.Func<BusinessPartnerRow, bool>> condition)
        {
            using (var context = new SAPBrazilContext())
            {
                return context.BusinessPartnerRows
                               .AsNoTracking()
                               .Where(condition.NotNull())
                               .ToList();
            }
        }

        public BusinessPartnerRow GetById(string id)
        {
            using (var context = new SAPBrazilContext())
            {
                // AsNoTracking skips change tracking, so the returned row is detached and edits to
                // it are not saved by this context.
                return context.BusinessPartnerRows
                                .AsNoTracking()
                                .FirstOrDefault(x => x.Id == id)
                                .NoValidIdProvided();
            }
        }

    }
}
