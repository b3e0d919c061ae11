/*
 * Reads cost center records from the SAP Brazil database. Each query opens its own short-lived
 * context using a connection string that the constructor reads once. Results come back as
 * untracked copies, so changing them here saves nothing.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Linq.Expressions;
using Bradatia.Hana.Database.Infrastructure.Data;
using Bradatia.Hana.Database.Infrastructure.Entities;
using Bradatia.Hana.Database.Infrastructure.Validators;
using Bradatia.Hana.Database.Interfaces;
using Bradatia.Hana.Database.Interfaces.SAPBrazil;

namespace Bradatia.SAP.Hana.Database.Repositories.SAPBrazil
{
    public class CostCenterRepository : ICostCenter
    {
        private readonly string _connectionString;
        
        public CostCenterRepository()
        {
            // Passing null turns off Entity Framework's initializer for this context type, so
            // opening the context never creates or alters the schema.
            System.Data.Entity.Database.SetInitializer<SAPBrazilContext>(null);
            // NameValueCollection.Get returns null when the key is absent.
            _connectionString = ConfigurationManager.AppSettings.Get("connectionstring");
        }

        public CostCenter First(Expression<Func<CostCenter, bool>> condition)
        {
            using (var ctx = new SAPBrazilContext(_connectionString))
            {
                return ctx.CostCenters.AsNoTracking().FirstOrDefault(condition.NotNull());
            }
        }

        public IEnumerable<CostCenter> Get(Expression<Func<CostCenter, bool>> condition)
        {
            using (var ctx = new SAPBrazilContext(_connectionString))
            {
                // ToList runs the query while the context is still open, because a deferred
                // sequence would be enumerated after the context is disposed.
                return ctx.CostCenters.AsNoTracking().Where(condition.NotNull()).ToList();
            }
        }

        public CostCenter GetById(string id)
        {
            using (var ctx = new SAPBrazilContext(_connectionString))
            {
                // FirstOrDefault yields null when no row has this string id, and that result is
                // handed to NoValidIdProvided.
                return ctx.CostCenters.AsNoTracking().FirstOrDefault(x => x.Id == id).NoValidIdProvided();
            }
        }
    }
}
