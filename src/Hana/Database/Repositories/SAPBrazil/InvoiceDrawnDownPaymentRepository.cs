/*
 * Fetches invoice drawn-down payment records from SAPBrazilContext without changing them. Queries
 * go through Entity Framework with AsNoTracking, each in a context created and disposed within the
 * call, so the repository holds no context between calls.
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
    public class InvoiceDrawnDownPaymentRepository : IInvoiceDrawnDownPayment {
        public InvoiceDrawnDownPaymentRepository() {
            // EF6 keeps one initializer per context type for the whole process. Setting it to null
            // means no database creation or model check is attempted when a SAPBrazilContext is
            // first used.
            System.Data.Entity.Database.SetInitializer<SAPBrazilContext>(null);
        }

        public InvoiceDrawnDownPayment First(System.Linq.Expressions.Expression<Func<InvoiceDrawnDownPayment, bool>> condition) {
            using (SAPBrazilContext context = new()) {
                return context.InvoiceDrawnDownPayments
                               .AsNoTracking()
                               .FirstOrDefault(condition.NotNull());
            }
        }

        public IEnumerable<InvoiceDrawnDownPayment> Get(System.Linq.Expressions.Expression<Func<InvoiceDrawnDownPayment, bool>> condition) {
            using (SAPBrazilContext context = new()) {
                // Where with the expression keeps the filtering in the database, so only matching
                // rows are loaded.
                return context.InvoiceDrawnDownPayments
                               .AsNoTracking()
                               .Where(condition.NotNull())
                               .ToList();
            }
        }

        public InvoiceDrawnDownPayment GetById(int id) {
            using (SAPBrazilContext context = new()) {
                return ValidConditions.NoValidIdProvided(context.InvoiceDrawnDownPayments
                                                   .AsNoTracking()
                                                   .FirstOrDefault(x => x.Id == id));
            }
        }
    }
}
