/*
 * Reads SalesOrderRow records through a fresh, disposed-per-call SAPBrazilContext without change
 * tracking, returning the first match, every match, or the row with a given id, which throws
 * ArgumentException when missing.
 */
using Bradatia.Hana.Database.Infrastructure.Data;
using Bradatia.Hana.Database.Infrastructure.Entities;
using Bradatia.Hana.Database.Infrastructure.Validators;
using Bradatia.Hana.Database.Interfaces.SAPBrazil;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;

namespace Bradatia.Hana.Database.Repositories.SAPBrazil
{
    public class SalesOrderRowRepository :  ISalesOrderRow
    {
        public SalesOrderRowRepository()
        {
            // Passing null turns off database initialization for SAPBrazilContext, so Entity
            // Framework does not try to create or check the schema.
            System.Data.Entity.Database.SetInitializer<SAPBrazilContext>(null);
        }
        public SalesOrderRow First(Expression<Func<SalesOrderRow, bool>> condition)
        {
            using (SAPBrazilContext context = new())
            {
                // A null condition becomes x => true, so the table's first row is returned; no
                // match gives null.
                return context.SalesOrderRows
                    .AsNoTracking()
                    .FirstOrDefault(condition.NotNull());
            }
        }
        public IEnumerable<SalesOrderRow> Get(Expression<Func<SalesOrderRow, bool>> condition)
        {
            using (SAPBrazilContext context = new())
            {
                // ToList runs the query before the using block disposes the context; returning the
                // bare query would fail once enumerated.
                return
                    context.SalesOrderRows
                    .AsNoTracking()
                    .Where(condition.NotNull())
                    .ToList();
            }
        }

        public SalesOrderRow GetById(int id)
        {
            using (SAPBrazilContext context = new())
            {
                return
                    context.SalesOrderRows
                    .AsNoTracking()
                    .FirstOrDefault(x => x.Id == id)
                    .NoValidIdProvided();
            }
        }
    }
}
