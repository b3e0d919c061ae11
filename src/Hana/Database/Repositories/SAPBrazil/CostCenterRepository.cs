/*
 * Queries SAP Brazil cost centers through Entity Framework without change tracking, each method
 * using its own short-lived SAPBrazilContext.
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
    public class CostCenterRepository : ICostCenter
    {
        public CostCenterRepository()
        {
            // Disables the database initializer; being static per context type, it affects every
            // SAPBrazilContext in the process.
            System.Data.Entity.Database.SetInitializer<SAPBrazilContext>(null);
        }

        public CostCenter First(Expression<System.Func<CostCenter, bool>> condition)
        {
            using (var context = new SAPBrazilContext())
            {
                return context.CostCenters
                        .AsNoTracking()
                        .FirstOrDefault(condition.NotNull());
            }
        }

        public IEnumerable<CostCenter> Get(Expression<System.Func<CostCenter, bool>> condition)
        {
            using (var context = new SAPBrazilContext())
            {
                // Materialized with ToList while the context is still open.
                return context.CostCenters
                               .AsNoTracking()
                               .Where(condition.NotNull())
                               .ToList();
            }
        }

        /// <summary>
        /// Cost centers are keyed by a string Id. FirstOrDefault gives null when none matches, and
        /// that value, or the match, goes through NoValidIdProvided, whose result is returned.
        /// </summary>
        public CostCenter GetById(string id)
        {
            using (var context = new SAPBrazilContext())
            {
                return context.CostCenters
                                .AsNoTracking()
                                .FirstOrDefault(x => x.Id == id)
                                .NoValidIdProvided();
            }
        }

    }
}
