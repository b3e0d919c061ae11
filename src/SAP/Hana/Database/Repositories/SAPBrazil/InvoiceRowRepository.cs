/*
 * Reads invoice rows through an Entity Framework context that each query builds and disposes
 * itself, using a connection string read once from app settings. Results come back untracked.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;
using Bradatia.Hana.Database.Infrastructure.Data;
using Bradatia.Hana.Database.Infrastructure.Validators;
using Bradatia.Hana.Database.Interfaces.SAPBrazil;
using Bradatia.SAP.Hana.Database.Infrastructure.Entities;

namespace Bradatia.SAP.Hana.Database.Repositories.SAPBrazil;

public class InvoiceRowRepository : IInvoiceRow
{
    private readonly string? _connectionString;

    public InvoiceRowRepository()
    {
        // Passing null switches off database initialization for this context type, so Entity
        // Framework does not create or check the schema.
        System.Data.Entity.Database.SetInitializer<SAPBrazilContext>(null);
        _connectionString = System.Configuration.ConfigurationManager.AppSettings.Get("connectionstring");
    }

    public InvoiceRow First(Expression<Func<InvoiceRow, bool>> condition)
    {
        using SAPBrazilContext context = new (_connectionString);
        // FirstOrDefault yields null when nothing matches.
        return context.InvoiceRows.AsNoTracking().FirstOrDefault(condition.NotNull()); 
    }

    public IEnumerable<InvoiceRow> Get(Expression<Func<InvoiceRow, bool>> condition)
    {
        using SAPBrazilContext context = new (_connectionString);
        // ToList runs the query while the context is still open, since a deferred sequence would
        // be enumerated after disposal.
        return context.InvoiceRows.AsNoTracking().Where(condition.NotNull()).ToList();
    }

    public InvoiceRow? GetById(int id)
    {
        using SAPBrazilContext context = new (_connectionString);
        return context.InvoiceRows.AsNoTracking().FirstOrDefault(x => x.Id == id).NoValidIdProvided();
    }
}
