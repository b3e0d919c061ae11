/*
 * Retrieves SAP Brazil credit notes read-only through Entity Framework, creating and disposing a
 * SAPBrazilContext inside each method so every result is loaded before return.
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
    public class CreditNoteRepository : ICreditNote
    {
        public CreditNoteRepository()
        {
            // Null initializer: Entity Framework will not create or check the database schema for
            // SAPBrazilContext.
            System.Data.Entity.Database.SetInitializer<SAPBrazilContext>(null);
        }

        /// <summary>
        /// Returns the first credit note matching the condition, or null when none does, e.g. a
        /// condition on Id == 42 with no such note yields null.
        /// </summary>
        public CreditNote First(Expression<System.Func<CreditNote, bool>> condition)
        {
            using (var context = new SAPBrazilContext())
            {
                return context.CreditNotes
                        .AsNoTracking()
                        .FirstOrDefault(condition.NotNull());
            }
        }

        public IEnumerable<CreditNote> Get(Expression<System.Func<CreditNote, bool>> condition)
        {
            using (var context = new SAPBrazilContext())
            {
                return context.CreditNotes
                               .AsNoTracking()
                               .Where(condition.NotNull())
                               .ToList();
            }
        }

        /// <summary>
        /// Unlike the string-keyed repositories, credit notes are looked up by an int Id.
        /// </summary>
        public CreditNote GetById(int id)
        {
            using (var context = new SAPBrazilContext())
            {
                return context.CreditNotes
                                .AsNoTracking()
                                .FirstOrDefault(x => x.Id == id)
                                .NoValidIdProvided();
            }
        }

    }
}
