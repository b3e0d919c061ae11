/*
 * Checks the shared rules of the SAP Brazil repositories and SAPBrazilContext against database
 * files filled through ErpDatabase. The tests cover null and unmatched conditions, unknown ids
 * failing with parameter "id", and reference lookups by RefDocEntr. They also check that
 * multi-line documents keep every line and which database later reads go to. Most tests first
 * choose a file with ErpDatabase.Use and insert rows, then read them through repositories or a
 * context. The last test reloads the library in its own load context and drives it by reflection,
 * so the provider is requested before any repository exists.
 */
using System.Collections;
using System.Reflection;
using System.Runtime.Loader;
using Bradatia.Hana.Database.Infrastructure.Data;
using Bradatia.Hana.Database.Repositories.SAPBrazil;
using Bradatia.SAP.Hana.Database.Repositories.SAPBrazil;
using Sap.Data.Hana;
using Xunit;

namespace Bradatia.Hana.Database.Tests;

/// <summary>
/// The rules that every repository rests on: conditions, ids, and which database is read.
/// </summary>
public class RuleTests
{
    [Fact]
    public void NullConditionReadsEveryRowAndNoMatchReadsNone()
    {
        string db = ErpDatabase.Use("rules.db");
        ErpDatabase.Insert(db, "OCRD", "CardCode, CardName", ["C1", "Acme"], ["C2", "Beta"]);
        var repository = new BusinessPartnerRepository();

        // A null condition returns every row; the ids are sorted because the test does not depend
        // on read order.
        Assert.Equal(["C1", "C2"], repository.Get(null!).Select(x => x.Id).Order());
        Assert.NotNull(repository.First(null!));
        Assert.Empty(repository.Get(x => x.Name == "Gamma"));
        Assert.Null(repository.First(x => x.Name == "Gamma"));
    }

    [Fact]
    public void UnknownIdThrowsArgumentExceptionForId()
    {
        string db = ErpDatabase.Use("rules.db");
        ErpDatabase.Insert(db, "OCRD", "CardCode", ["C1"], ["C2"]);
        ErpDatabase.Insert(db, "OINV", "DocEntry, DocDate, DocDueDate, TaxDate", [1, DateTime.Today, DateTime.Today, DateTime.Today], [2, DateTime.Today, DateTime.Today, DateTime.Today]);

        // Unlike First, which gives null when nothing matches, GetById throws when the id has no
        // row; C3 and 3 were never inserted.
        Assert.Equal("id", Assert.Throws<ArgumentException>(() => new BusinessPartnerRepository().GetById("C3")).ParamName);
        Assert.Equal("id", Assert.Throws<ArgumentException>(() => new InvoiceRepository().GetById(3)).ParamName);
    }

    [Fact]
    public void ReferenceRepositoriesGetByIdMatchRefDocEntr()
    {
        string db = ErpDatabase.Use("rules.db");
        ErpDatabase.Insert(db, "RIN21", "DocEntry, LineNum, RefDocEntr", [1, 0, 61], [2, 0, 62]);
        ErpDatabase.Insert(db, "PCH21", "DocEntry, LineNum, RefDocEntr", [1, 0, 91], [2, 0, 92]);

        // GetById(62) matches RefDocEntr 62 and returns the row whose Id is 2. GetById(2) fails
        // because 2 is only a DocEntry here, not a RefDocEntr.
        Assert.Equal(2, new CreditNoteReferenceRepository().GetById(62).Id);
        Assert.Equal(2, new PurchaseInvoiceReferenceRepository().GetById(92).Id);
        Assert.Throws<ArgumentException>(() => new CreditNoteReferenceRepository().GetById(2));
        Assert.Throws<ArgumentException>(() => new PurchaseInvoiceReferenceRepository().GetById(2));
    }

    [Fact]
    public void TrackedContextKeepsEveryLineOfADocumentApart()
    {
        string db = ErpDatabase.Use("rules.db");
        foreach (string table in new[] { "INV1", "INV21", "RIN1", "PCH1", "DPI1", "RDR1" })
        {
            // Each table gets two lines that share DocEntry 1 and differ only in LineNum. A key on
            // DocEntry alone would merge them, and the assertions would not see both 0 and 1.
            ErpDatabase.Insert(db, table, "DocEntry, LineNum", [1, 0], [1, 1]);
        }
        ErpDatabase.Insert(db, "INV9", "DocEntry, LineNum, BaseAbs, BaseDocNum, DrawnSum", [1, 0, 5, 5, 1.0], [1, 1, 6, 6, 2.0]);
        ErpDatabase.Insert(db, "RIN21", "DocEntry, LineNum, RefDocEntr", [1, 0, 5], [1, 1, 6]);
        ErpDatabase.Insert(db, "PCH21", "DocEntry, LineNum, RefDocEntr", [1, 0, 5], [1, 1, 6]);
        ErpDatabase.Insert(db, "RCT2", "DocNum, InvoiceId, DocEntry, DocRate, DocLine", [1, 0, 5, 1.0, 0], [1, 1, 6, 1.0, 0]);
        // Both addresses share CardCode and Address and differ only in AddrType, so the
        // address-type assertion shows whether AddrType is part of the row's identity.
        ErpDatabase.Insert(db, "CRD7", "CardCode, Address, AddrType", ["C1", "Main", "B"], ["C1", "Main", "S"]);
        using var context = new SAPBrazilContext();

        Assert.Equal([0, 1], context.InvoiceRows.ToList().Select(x => x.LineNum));
        Assert.Equal([0, 1], context.InvoiceDocumentsReferences.ToList().Select(x => x.LineNum));
        Assert.Equal([0, 1], context.InvoiceDrawnDownPayments.ToList().Select(x => x.LineNum));
        Assert.Equal([0, 1], context.CreditNoteRows.ToList().Select(x => x.LineNum));
        Assert.Equal([0, 1], context.CreditNoteReferences.ToList().Select(x => x.LineNum));
        Assert.Equal([0, 1], context.PurchaseInvoiceRows.ToList().Select(x => x.LineNum));
        Assert.Equal([0, 1], context.PurchaseInvoiceReferences.ToList().Select(x => x.LineNum));
        Assert.Equal([0, 1], context.DownPaymentRows.ToList().Select(x => x.LineNum));
        Assert.Equal([0, 1], context.SalesOrderRows.ToList().Select(x => x.Line));
        Assert.Equal([0, 1], context.IncomingPaymentRows.ToList().Select(x => x.LineNum));
        Assert.Equal(["B", "S"], context.BusinessPartnerRows.ToList().Select(x => x.AddressType));
    }

    [Fact]
    public void LaterSetDatabaseSendsLaterContextsToTheNewDatabase()
    {
        // The repository is built after first.db is chosen and reads its two rows.
        ErpDatabase.Insert(ErpDatabase.Use("first.db"), "OCRD", "CardCode", ["C1"], ["C2"]);
        var repository = new BusinessPartnerRepository();
        Assert.Equal(2, repository.Get(null!).Count());

        ErpDatabase.Insert(ErpDatabase.Use("second.db"), "OCRD", "CardCode", ["S1"], ["S2"], ["S3"]);

        // The same repository instance now returns the three rows of second.db, not the two of
        // first.db.
        Assert.Equal(["S1", "S2", "S3"], repository.Get(null!).Select(x => x.Id).Order());
    }

    [Fact]
    public void GetProviderMakesHanaConnections()
    {
        Assert.IsType<HanaConnection>(SAPFactory.GetProvider().CreateConnection());
    }

    /// <summary>
    /// Loads the library, Entity Framework and the stand-in afresh, as in a new process, so that
    /// SAPFactory.GetProvider() is Entity Framework's first use there.
    /// </summary>
    private class FreshLoadContext : AssemblyLoadContext
    {
        /// <summary>
        /// Each requested assembly found in the test output folder is loaded again into this
        /// context. Returning null for names with no file there lets the default context supply
        /// them.
        /// </summary>
        protected override Assembly? Load(AssemblyName name)
        {
            string path = Path.Combine(AppContext.BaseDirectory, name.Name + ".dll");
            return File.Exists(path) ? LoadFromAssemblyPath(path) : null;
        }
    }

    [Fact]
    public void GetProviderBeforeTheFirstRepositoryLeavesRepositoriesWorking()
    {
        // Static state set in the default context does not reach the fresh copy, so this file is
        // passed to it explicitly through SetDatabase.
        string db = ErpDatabase.Create("fresh.db");
        ErpDatabase.Insert(db, "OCRD", "CardCode", ["C1"], ["C2"]);
        Assembly library = new FreshLoadContext().LoadFromAssemblyPath(typeof(SAPFactory).Assembly.Location);

        // GetProvider runs first in the fresh copy, before any context or repository; the test
        // asserts that repositories still work after that order.
        library.GetType(typeof(SAPFactory).FullName!)!.GetMethod("GetProvider")!.Invoke(null, null);
        library.GetType(typeof(SAPBrazilContext).FullName!)!.GetMethod("SetDatabase")!.Invoke(null, ["SBO", db]);
        object repository = Activator.CreateInstance(library.GetType(typeof(BusinessPartnerRepository).FullName!)!)!;
        // Get is invoked with a null condition, which reads every row, so the two inserted
        // partners are expected.
        var rows = (IEnumerable)repository.GetType().GetMethod("Get")!.Invoke(repository, [null])!;

        Assert.Equal(2, rows.Cast<object>().Count());
    }
}
