/*
 * Entity Framework 6 context that maps the entity classes below onto tables in one database
 * schema, reached through a connection string. SetDatabase stores the schema name and connection
 * string in static fields that every instance shares. It must run before a context is built with
 * the parameterless constructor. OnModelCreating then applies that schema to all mapped tables.
 */
using System.Data.Entity;
using Bradatia.Hana.Database.Infrastructure.Entities;

namespace Bradatia.Hana.Database.Infrastructure.Data;

public class SAPBrazilContext : DbContext
{
    /// <summary>
    /// Schema name used for every table, read only when the model is built.
    /// </summary>
    private static string _dataBase { get; set; }
    private static string _connectionString { get; set; }
    
    /// <summary>
    /// Passes on the connection string stored by SetDatabase, which stays null until SetDatabase
    /// runs.
    /// </summary>
    public SAPBrazilContext() : base(_connectionString)
    {
    }

    /// <summary>
    /// Reads the database that this connection string names instead of the one SetDatabase set.
    /// </summary>
    public SAPBrazilContext(string connectionString) : base(connectionString)
    {
    }
    
    protected override void OnModelCreating(DbModelBuilder modelBuilder)
    {
        // By default EF6 builds this model once per context type and caches it. The schema in
        // force at first use therefore stays for later contexts, even if SetDatabase changes it
        // afterwards.
        modelBuilder.HasDefaultSchema(_dataBase);
        modelBuilder.Entity<BusinessPartner>().Property(b => b.Id).IsRequired();
        // Without these removals EF would pluralize table names for types that have no Table
        // attribute, and would add cascading deletes to one-to-many and many-to-many
        // relationships.
        modelBuilder.Conventions.Remove<System.Data.Entity.ModelConfiguration.Conventions.PluralizingTableNameConvention>(); 
        modelBuilder.Conventions.Remove<System.Data.Entity.ModelConfiguration.Conventions.OneToManyCascadeDeleteConvention>();
        modelBuilder.Conventions.Remove<System.Data.Entity.ModelConfiguration.Conventions.ManyToManyCascadeDeleteConvention>();
        base.OnModelCreating(modelBuilder);
    }
    
    public static void SetDatabase(string databaseName, string connectionString)
    {
        _dataBase = databaseName;
        _connectionString = connectionString;
    }
    
    public DbSet<BusinessPartner> BusinessPartners { get; set; }

    public DbSet<BusinessPartnerRow> BusinessPartnerRows { get; set; }
    
    public DbSet<CreditCard> CreditCards { get; set; }
    
    public DbSet<CreditCardManagement> CreditCardsManagement { get; set; }
    
    public DbSet<Invoice> Invoices { get; set; }

    public DbSet<CreditNote> CreditNotes { get; set; }
    
    public DbSet<PurchaseInvoice> PurchaseInvoices { get; set; }
    
    public DbSet<DownPayment> DownPayments { get; set; }
    
    public DbSet<DownPaymentRow> DownPaymentRows { get; set; }

    public DbSet<IncomingPayment> IncomingPayments { get; set; }

    public DbSet<IncomingPaymentRow> IncomingPaymentRows { get; set; }
    
    public DbSet<SalesOrder> SalesOrders{ get; set; }
    
    public DbSet<SalesOrderRow> SalesOrderRows{ get; set; }

    public DbSet<Bradatia.SAP.Hana.Database.Infrastructure.Entities.InvoiceRow> InvoiceRows { get; set; }
    
    public DbSet<InvoiceDocumentReference> InvoiceDocumentsReferences { get; set; }

    public DbSet<InvoiceDrawnDownPayment> InvoiceDrawnDownPayments { get; set; }
    
    public DbSet<CreditNoteReference> CreditNoteReferences { get; set; }
    
    public DbSet<CreditNoteRow> CreditNoteRows { get; set; }

    public DbSet<Bradatia.SAP.Hana.Database.Infrastructure.Entities.PurchaseInvoiceReference> PurchaseInvoiceReferences { get; set; }

    public DbSet<PurchaseInvoiceRow> PurchaseInvoiceRows { get; set; }
    
    public DbSet<CostCenter> CostCenters { get; set; }
}
