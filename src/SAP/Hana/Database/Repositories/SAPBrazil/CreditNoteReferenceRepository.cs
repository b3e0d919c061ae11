/*
 * Looks up CreditNoteReference records without tracking, opening a fresh SAPBrazilContext for each
 * call and disposing it before the result is returned. First and Get filter by a caller's
 * predicate, while GetById searches by the referenced document, RefDocEntr, rather than by Id.
 */
using Bradatia.Hana.Database.Infrastructure.Data;
using Bradatia.Hana.Database.Infrastructure.Validators;
using Bradatia.Hana.Database.Interfaces;
using Bradatia.Hana.Database.Interfaces.SAPBrazil;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;

namespace Bradatia.SAP.Hana.Database.Repositories.SAPBrazil
{
    public class CreditNoteReferenceRepository : ICreditNoteReference
    {
        public CreditNoteReferenceRepository()
        {
            // Passing null disables the initializer, so the context never checks or creates the
            // database schema when first used.
            System.Data.Entity.Database.SetInitializer<SAPBrazilContext>(null);
        }

        public Bradatia.Hana.Database.Infrastructure.Entities.CreditNoteReference First(System.Linq.Expressions.Expression<System.Func<Bradatia.Hana.Database.Infrastructure.Entities.CreditNoteReference, bool>> condition)
        {
            using (var context = new SAPBrazilContext())
            {
                return context.CreditNoteReferences.AsNoTracking().FirstOrDefault(condition.NotNull());
            }
        }

        public IEnumerable<Bradatia.Hana.Database.Infrastructure.Entities.CreditNoteReference> Get(System.Linq.Expressions.Expression<System.Func<Bradatia.Hana.Database.Infrastructure.Entities.CreditNoteReference, bool>> condition)
        {
            using (var context = new SAPBrazilContext())
            {
                return context.CreditNoteReferences.AsNoTracking().Where(condition.NotNull()).ToList();
            }
        }

        public Bradatia.Hana.Database.Infrastructure.Entities.CreditNoteReference GetById(int id)
        {
            using (var context = new SAPBrazilContext())
            {
                // No ordering is applied, so when several references point to the same document
                // the row returned is whichever the database yields first; when none match, null
                // goes on to NoValidIdProvided.
                return context.CreditNoteReferences.AsNoTracking().FirstOrDefault(x => x.RefDocEntr == id).NoValidIdProvided();
            }
        }
    }
}
