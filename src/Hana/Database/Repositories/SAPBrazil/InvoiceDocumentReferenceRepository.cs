/*
 * Serves read-only queries on the InvoiceDocumentsReferences set of SAPBrazilContext. The
 * constructor switches off database initialization. Each query method then opens, uses and
 * disposes its own context, so the entities it returns are detached and later changes to them are
 * not saved.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using Bradatia.Hana.Database.Infrastructure.Data;
using Bradatia.Hana.Database.Infrastructure.Entities;
using Bradatia.Hana.Database.Infrastructure.Validators;
using Bradatia.Hana.Database.Interfaces.SAPBrazil;

namespace Bradatia.Hana.Database.Repositories.SAPBrazil {
    public class InvoiceDocumentReferenceRepository : IInvoiceDocumentReference {
        public InvoiceDocumentReferenceRepository() {
            System.Data.Entity.Database.SetInitializer<SAPBrazilContext>(null);
        }

        public InvoiceDocumentReference First(System.Linq.Expressions.Expression<Func<InvoiceDocumentReference, bool>> condition) {
            using (SAPBrazilContext context = new()) {
                // No ordering is applied, so when several rows match, the database decides which
                // one is returned.
                return context.InvoiceDocumentsReferences
                               .AsNoTracking()
                               .FirstOrDefault(condition.NotNull());
            }
        }

        public IEnumerable<InvoiceDocumentReference> Get(System.Linq.Expressions.Expression<Func<InvoiceDocumentReference, bool>> condition) {
            using (SAPBrazilContext context = new()) {
                return context.InvoiceDocumentsReferences
                               .AsNoTracking()
                               .Where(condition.NotNull())
                               .ToList();
            }
        }

        public InvoiceDocumentReference GetById(int id) {
            using (SAPBrazilContext context = new()) {
                // When no row has the given Id (say 42 is absent), FirstOrDefault yields null and
                // NoValidIdProvided receives that null. Whatever it returns becomes the method's
                // result.
                return ValidConditions.NoValidIdProvided(context.InvoiceDocumentsReferences
                                                   .AsNoTracking()
                                                   .FirstOrDefault(x => x.Id == id));
            }
        }
    }
}
