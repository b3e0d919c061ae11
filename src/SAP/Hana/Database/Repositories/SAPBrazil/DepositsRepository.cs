/*
 * Reads credit card management records from the SAP Brazil database, opening a separate context
 * per call with the connection string read once in the constructor. Entities come back untracked.
 * Unlike the cost center repository, it implements no interface and looks up ids as integers.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Linq.Expressions;
using Bradatia.Hana.Database.Infrastructure.Data;
using Bradatia.Hana.Database.Infrastructure.Entities;
using Bradatia.Hana.Database.Infrastructure.Validators;

namespace Bradatia.SAP.Hana.Database.Repositories.SAPBrazil
{
    public class DepositsRepository
    {
        private readonly string _connectionString;
        
        public DepositsRepository()
        {
            // The null initializer stops Entity Framework from creating or checking the schema,
            // and every new instance sets this global, per-type setting again.
            System.Data.Entity.Database.SetInitializer<SAPBrazilContext>(null);
            _connectionString = ConfigurationManager.AppSettings.Get("connectionstring");
        }

        public CreditCardManagement First(Expression<Func<CreditCardManagement, bool>> condition)
        {
            using (var ctx = new SAPBrazilContext(_connectionString))
            {
                return ctx.CreditCardsManagement.AsNoTracking().FirstOrDefault(condition.NotNull());
            }
        }

        public IEnumerable<CreditCardManagement> Get(Expression<Func<CreditCardManagement, bool>> condition)
        {
            using (var ctx = new SAPBrazilContext(_connectionString))
            {
                // The query is materialized with ToList before the using block disposes the
                // context.
                return ctx.CreditCardsManagement.AsNoTracking().Where(condition.NotNull()).ToList();
            }
        }

        public CreditCardManagement GetById(int id)
        {
            using (var ctx = new SAPBrazilContext(_connectionString))
            {
                // FirstOrDefault gives null for an unknown id, and that value is then passed on to
                // NoValidIdProvided.
                return ctx.CreditCardsManagement.AsNoTracking().FirstOrDefault(x => x.Id == id).NoValidIdProvided();
            }
        }
    }
}
