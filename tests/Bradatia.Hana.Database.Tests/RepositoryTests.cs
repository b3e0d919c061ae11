/*
 * Each test rebuilds repository.db through ErpDatabase.Use, which also points SAPBrazilContext at
 * it. It then inserts two rows into one ERP table with parameterized INSERTs, reads them back
 * through one repository, and compares the mapped properties as a single tuple. Most tests ask for
 * the second row, and most columns differ between the two rows, so a lookup that returned the
 * first row, or a property mapped to the wrong column, makes the assertion fail. The last three
 * tests also fill settings.db and leave repository.db empty, so each row they read must come from
 * that file.
 */
using Bradatia.Hana.Database.Repositories.SAPBrazil;
using Bradatia.SAP.Hana.Database.Repositories.SAPBrazil;
using Xunit;
using HanaCostCenterRepository = Bradatia.Hana.Database.Repositories.SAPBrazil.CostCenterRepository;
using HanaInvoiceRowRepository = Bradatia.Hana.Database.Repositories.SAPBrazil.InvoiceRowRepository;
using SAPCostCenterRepository = Bradatia.SAP.Hana.Database.Repositories.SAPBrazil.CostCenterRepository;
using SAPInvoiceRowRepository = Bradatia.SAP.Hana.Database.Repositories.SAPBrazil.InvoiceRowRepository;

namespace Bradatia.Hana.Database.Tests;

/// <summary>
/// Each repository reads the rows inserted into its table and maps their columns.
/// </summary>
public class RepositoryTests
{
    /// <summary>
    /// A fixed date makes DateTime columns compare exactly; tests that shift one row with AddDays
    /// get a date that can tell the two rows apart.
    /// </summary>
    private static readonly DateTime Day = new(2024, 3, 15);

    [Fact]
    public void BusinessPartnerRepositoryReadsOCRD()
    {
        // Use deletes and recreates repository.db, so each test starts from empty tables whatever
        // test ran before it.
        string db = ErpDatabase.Use("repository.db");
        // GroupCode is inserted as a short so that its stored value matches the short? that the
        // assertion expects.
        ErpDatabase.Insert(db, "OCRD", "CardCode, CardType, CardName, GroupCode, E_Mail, DebPayAcct, U_IDAdmin, Balance",
            ["C1", "C", "Acme", (short)100, "a@acme.com", "1.1", 7, 12.5], ["C2", "S", "Beta", (short)101, "b@beta.com", "2.1", 8, 3.25]);

        var partner = new BusinessPartnerRepository().GetById("C2");

        // The nullable casts give the expected tuple the same element types as the property tuple,
        // so Assert.Equal can infer one type for both.
        Assert.Equal(("S", "Beta", (short?)101, "b@beta.com", "2.1", (int?)8, (double?)3.25),
            (partner.Type, partner.Name, partner.Group, partner.Email, partner.DebPayAccount, partner.AdminId, partner.Balance));
    }

    [Fact]
    public void BusinessPartnerRowRepositoryReadsCRD7()
    {
        string db = ErpDatabase.Use("repository.db");
        ErpDatabase.Insert(db, "CRD7", "CardCode, Address, TaxId4", ["C1", "Main", "111"], ["C2", "Branch", "222"]);

        // Assert.Single fails on zero or on several matches; only the row for C2 has TaxId4 "222",
        // so exactly one row must come back.
        var row = Assert.Single(new BusinessPartnerRowRepository().Get(x => x.TaxId4 == "222"));

        Assert.Equal(("C2", "Branch"), (row.Id, row.Address));
    }

    [Fact]
    public void CostCenterRepositoryReadsOPRC()
    {
        string db = ErpDatabase.Use("repository.db");
        ErpDatabase.Insert(db, "OPRC", "PrcCode, Locked, Active, DimCode, CCTypeCode, U_PILAR1, U_City, U_Platform",
            ["CC1", "N", "Y", 1, "T1", "Sales", "Recife", "Web"], ["CC2", "Y", "N", 2, "T2", "Ops", "Natal", "App"]);

        // This is the repository that reads the SetDatabase file, unlike SAPCostCenterRepository
        // in the settings tests below.
        var center = new HanaCostCenterRepository().GetById("CC2");

        Assert.Equal(("Y", "N", 2, "T2", "Ops", "Natal", "App"),
            (center.Locked, center.Active, center.DimensionId, center.CostCenterTypeCode, center.Cornerstone1, center.City, center.Platform));
    }

    [Fact]
    public void CreditNoteRepositoryReadsORIN()
    {
        string db = ErpDatabase.Use("repository.db");
        ErpDatabase.Insert(db, "ORIN", "DocEntry, DocNum, CardCode, DocDate, DocDueDate, TaxDate, PeyMethod, DocTotal, U_id_pedido",
            [1, 501, "C1", Day, Day, Day, "BOLETO", 10.0, "P1"], [2, 502, "C2", Day, Day.AddDays(30), Day, "PIX", 20.5, "P2"]);

        // The rows differ in DocDueDate (Day against Day plus 30), so the assertion tells which
        // row was mapped.
        var note = new CreditNoteRepository().GetById(2);

        Assert.Equal(((int?)502, "C2", Day.AddDays(30), "PIX", (double?)20.5, "P2"),
            (note.Number, note.Partner, note.DocDueDate, note.PaymentMethod, note.Total, note.OrderId));
    }

    [Fact]
    public void DownPaymentRepositoryReadsODPI()
    {
        string db = ErpDatabase.Use("repository.db");
        ErpDatabase.Insert(db, "ODPI", "DocEntry, CardCode, DocNum, DocDate, DocDueDate, PaidSum, DpmAmnt, DocRate, DocTotal",
            [1, "C1", 601, Day, Day, 0.0, 50.0, 1.0, 100.0], [2, "C2", 602, Day, Day, 5.0, 60.0, 1.0, 120.0]);

        // First with a CardCode filter, not GetById, and the expected Id of 2 shows that Id
        // carries DocEntry. Amount is expected to be 60.0, the DpmAmnt column.
        var payment = new DownPaymentRepository().First(x => x.CardCode == "C2");

        Assert.Equal((2, 602, 5.0, 60.0, (double?)120.0), (payment.Id, payment.DocNum, payment.PaidSum, payment.Amount, payment.Total));
    }

    [Fact]
    public void DownPaymentRowRepositoryReadsDPI1()
    {
        string db = ErpDatabase.Use("repository.db");
        ErpDatabase.Insert(db, "DPI1", "DocEntry, LineNum, TrgetEntry, ItemCode, Quantity, LineTotal, U_id_pedido",
            [1, 0, 11, "I1", 2, 40.0, 900], [2, 0, 12, "I2", 3, 90.0, 901]);

        var row = new DownPaymentRowRepository().GetById(2);

        // U_OrderId is expected to be 901, the U_id_pedido column of the second row.
        Assert.Equal(((int?)12, "I2", (int?)3, (double?)90.0, (int?)901), (row.TrgetEntry, row.ItemCode, row.Quantity, row.Total, row.U_OrderId));
    }

    [Fact]
    public void IncomingPaymentRowsRowsRepositoryReadsRCT2()
    {
        string db = ErpDatabase.Use("repository.db");
        ErpDatabase.Insert(db, "RCT2", "DocNum, InvoiceId, DocEntry, InvType, DocRate, DocLine", [1, 0, 31, "13", 1.0, 0], [2, 0, 32, "14", 5.5, 1]);

        // The key here is DocNum, so 2 picks the second row, while its DocEntry of 32 is expected
        // in DocumentReferencId.
        var row = new IncomingPaymentRowsRowsRepository().GetById(2);

        Assert.Equal((32, "14", 5.5, 1), (row.DocumentReferencId, row.Type, row.Rate, row.DocumentReferencLine));
    }

    [Fact]
    public void IncomingPaymentsRepositoryReadsORCT()
    {
        string db = ErpDatabase.Use("repository.db");
        ErpDatabase.Insert(db, "ORCT", "DocEntry, DocDueDate, TrsfrAcct, TrsfrSum, CreditSum", [1, Day, "1.1", 10.0, 0.0], [2, Day, "1.2", 0.0, 75.0]);

        // The two sums are swapped between the rows (10 and 0, then 0 and 75), so mixing up
        // TransferSum and CreditSum fails.
        var payment = new IncomingPaymentsRepository().GetById(2);

        Assert.Equal((Day, "1.2", 0.0, 75.0), (payment.DocDueDate, payment.TransferAccount, payment.TransferSum, payment.CreditSum));
    }

    [Fact]
    public void InvoiceDocumentReferenceRepositoryReadsINV21()
    {
        string db = ErpDatabase.Use("repository.db");
        ErpDatabase.Insert(db, "INV21", "DocEntry, LineNum, RefDocEntr, RefDocNum, RefObjType", [1, 0, 41, 141, "17"], [2, 0, 42, 142, "203"]);

        var reference = new InvoiceDocumentReferenceRepository().GetById(2);

        // RefDocEntr, RefDocNum and RefObjType are expected in BaseEntry, BaseNum and BaseType.
        Assert.Equal(((int?)42, (int?)142, "203"), (reference.BaseEntry, reference.BaseNum, reference.BaseType));
    }

    [Fact]
    public void InvoiceDrawnDownPaymentRepositoryReadsINV9()
    {
        string db = ErpDatabase.Use("repository.db");
        ErpDatabase.Insert(db, "INV9", "DocEntry, LineNum, BaseAbs, BaseDocNum, ObjType, DrawnSum", [1, 0, 51, 151, "203", 30.0], [2, 0, 52, 152, "203", 45.5]);

        var drawn = new InvoiceDrawnDownPaymentRepository().GetById(2);

        // BaseAbs is expected in BaseEntry; the rows share ObjType "203", so only the other three
        // values tell them apart.
        Assert.Equal((52, 152, "203", 45.5), (drawn.BaseEntry, drawn.BaseDocNum, drawn.BaseType, drawn.DrawnSum));
    }

    [Fact]
    public void InvoiceRepositoryReadsOINV()
    {
        string db = ErpDatabase.Use("repository.db");
        ErpDatabase.Insert(db, "OINV", "DocEntry, DocNum, CardCode, DocDate, DocDueDate, TaxDate, CANCELED, DocTotal, U_IdCredito",
            [1, 701, "C1", Day, Day, Day, "N", 10.0, "K1"], [2, 702, "C2", Day, Day, Day.AddDays(1), "Y", 99.9, "K2"]);

        var invoice = new InvoiceRepository().GetById(2);

        // Only the second row's TaxDate is shifted by one day, so TaxDate can't be confused with
        // DocDate or DocDueDate.
        Assert.Equal(((int?)702, "C2", Day.AddDays(1), "Y", (double?)99.9, "K2"),
            (invoice.Number, invoice.Partner, invoice.TaxDate, invoice.Canceled, invoice.Total, invoice.CreditID));
    }

    [Fact]
    public void InvoiceRowRepositoryReadsINV1()
    {
        string db = ErpDatabase.Use("repository.db");
        ErpDatabase.Insert(db, "INV1", "DocEntry, LineNum, ItemCode, LineTotal, Quantity, Price, AcctCode",
            [1, 0, "I1", 10.0, 1, 10.0, "4.1"], [2, 1, "I2", 30.0, 3, 10.0, "4.2"]);

        var row = new HanaInvoiceRowRepository().GetById(2);

        // Only the second row has LineNum 1, which checks that LineNum is read from its own column
        // and not from the key.
        Assert.Equal((1, "I2", (double?)30.0, (int?)3, "4.2"), (row.LineNum, row.Item, row.Total, row.Quantity, row.AcctCode));
    }

    [Fact]
    public void PurchaseInvoiceRepositoryReadsOPCH()
    {
        string db = ErpDatabase.Use("repository.db");
        ErpDatabase.Insert(db, "OPCH", "DocEntry, CardCode, DocDate, DocDueDate, TaxDate, Serial, U_TipoPedido, U_Integrador",
            [1, "F1", Day, Day, Day, 1001, "A", "X"], [2, "F2", Day, Day, Day, 1002, "B", "Y"]);

        var invoice = new PurchaseInvoiceRepository().GetById(2);

        // The Serial column is expected in SerialNumber.
        Assert.Equal(("F2", 1002, "B", "Y"), (invoice.Partner, invoice.SerialNumber, invoice.OrderType, invoice.Integrator));
    }

    [Fact]
    public void SalesOrderRepositoryReadsORDR()
    {
        string db = ErpDatabase.Use("repository.db");
        // The null in U_Installments becomes DBNull.Value in ErpDatabase.Execute, and the expected
        // (int?)null checks that the property reads it back as null.
        ErpDatabase.Insert(db, "ORDR", "DocEntry, CardCode, DocDate, DocDueDate, TaxDate, U_id_pedido, U_PaymentMethod, U_Installments, U_status",
            [1, "C1", Day, Day, Day, "P1", "card", 3, "open"], [2, "C2", Day, Day, Day, "P2", "pix", null, "paid"]);

        var order = new SalesOrderRepository().GetById(2);

        Assert.Equal(("C2", "P2", "pix", (int?)null, "paid"), (order.Partner, order.U_OrderId, order.U_PaymentMethod, order.U_Installments, order.U_Status));
    }

    [Fact]
    public void SalesOrderRowRepositoryReadsRDR1()
    {
        string db = ErpDatabase.Use("repository.db");
        ErpDatabase.Insert(db, "RDR1", "DocEntry, LineNum, ItemCode, PriceAfVAT, U_DiscountValue, CogsOcrCod, CogsOcrCo4",
            [1, 0, "I1", 11.0, 1.0, "D1", "D4"], [2, 0, "I2", 22.0, 2.0, "E1", "E4"]);

        var row = new SalesOrderRowRepository().GetById(2);

        // PriceAfVAT is expected in GrossPrice, CogsOcrCod in DistributionRule and CogsOcrCo4 in
        // DistributionRule4.
        Assert.Equal(("I2", (double?)22.0, (double?)2.0, "E1", "E4"), (row.Item, row.GrossPrice, row.U_DiscountValue, row.DistributionRule, row.DistributionRule4));
    }

    [Fact]
    public void CreditCardManagementRepositoryReadsOCRH()
    {
        string db = ErpDatabase.Use("repository.db");
        ErpDatabase.Insert(db, "OCRH", "AbsId, VoucherNum, Storno, Canceled, Deposited, CreateDate", [1, "V1", "N", "N", "Y", Day], [2, "V2", "N", "Y", "N", Day.AddDays(2)]);

        var card = new CreditCardManagementRepository().GetById(2);

        // CreateDate is shifted by two days only on the second row, which separates it from the
        // first.
        Assert.Equal(("V2", "Y", "N", Day.AddDays(2)), (card.VoucherNum, card.Canceled, card.Deposited, card.CreateDate));
    }

    [Fact]
    public void CreditCardRepositoryReadsOCRC()
    {
        string db = ErpDatabase.Use("repository.db");
        ErpDatabase.Insert(db, "OCRC", "CreditCard, U_AcquirerCardCode", [1, "ACQ1"], [2, "ACQ2"]);

        // The integer CreditCard column is the key, so GetById(2) should return the row whose
        // acquirer code is ACQ2.
        Assert.Equal("ACQ2", new CreditCardRepository().GetById(2).AcquirerCardCode);
    }

    [Fact]
    public void CreditNoteReferenceRepositoryReadsRIN21()
    {
        string db = ErpDatabase.Use("repository.db");
        ErpDatabase.Insert(db, "RIN21", "DocEntry, LineNum, RefDocEntr", [1, 0, 61], [2, 0, 62]);

        // First filters on Id, and the second row's RefDocEntr of 62 is expected back.
        Assert.Equal(62, new CreditNoteReferenceRepository().First(x => x.Id == 2).RefDocEntr);
    }

    [Fact]
    public void CreditNoteRowRepositoryReadsRIN1()
    {
        string db = ErpDatabase.Use("repository.db");
        ErpDatabase.Insert(db, "RIN1", "DocEntry, LineNum, U_id_pedido_item, U_id_pedido, LineTotal, ItemCode", [1, 0, 71, 81, 5.0, "I1"], [2, 0, 72, 82, 6.5, "I2"]);

        var row = new CreditNoteRowRepository().GetById(2);

        Assert.Equal(((int?)72, (int?)82, (double?)6.5, "I2"), (row.U_OrderItemId, row.U_OrderId, row.Total, row.Item));
    }

    [Fact]
    public void PurchaseInvoiceReferenceRepositoryReadsPCH21()
    {
        string db = ErpDatabase.Use("repository.db");
        ErpDatabase.Insert(db, "PCH21", "DocEntry, LineNum, RefDocEntr", [1, 0, 91], [2, 0, 92]);

        // Get returns a sequence, so Assert.Single also checks that the Id filter matches just one
        // row.
        Assert.Equal(92, Assert.Single(new PurchaseInvoiceReferenceRepository().Get(x => x.Id == 2)).RefDocEntr);
    }

    [Fact]
    public void PurchaseInvoiceRowRepositoryReadsPCH1()
    {
        string db = ErpDatabase.Use("repository.db");
        ErpDatabase.Insert(db, "PCH1", "DocEntry, LineNum, U_id_pedido_item, U_id_pedido, LineTotal", [1, 0, 71, 81, 5.0], [2, 0, 72, 82, 6.5]);

        var row = new PurchaseInvoiceRowRepository().GetById(2);

        Assert.Equal(((int?)72, (int?)82, (double?)6.5), (row.U_OrderItemId, row.U_OrderId, row.Total));
    }

    // The three repositories below read the database of the "connectionstring" app setting
    // (testhost.dll.config), not the one that SetDatabase points at.

    [Fact]
    public void CostCenterRepositoryReadsOPRCOfTheConnectionStringSetting()
    {
        // Use points SetDatabase at an empty repository.db, and Create doesn't call SetDatabase,
        // so any row found can only come from settings.db.
        ErpDatabase.Use("repository.db");
        string settings = ErpDatabase.Create("settings.db");
        ErpDatabase.Insert(settings, "OPRC", "PrcCode, DimCode, U_State", ["CC1", 1, "PE"], ["CC2", 2, "RN"]);

        // The assertion can hold only if the app setting names settings.db, since no other file
        // has rows.
        var center = new SAPCostCenterRepository().GetById("CC2");

        Assert.Equal((2, "RN"), (center.DimensionId, center.State));
    }

    [Fact]
    public void DepositsRepositoryReadsOCRHOfTheConnectionStringSetting()
    {
        ErpDatabase.Use("repository.db");
        string settings = ErpDatabase.Create("settings.db");
        ErpDatabase.Insert(settings, "OCRH", "AbsId, VoucherNum, Deposited, CreateDate", [1, "V1", "Y", Day], [2, "V2", "N", Day]);

        // Only the second row has Deposited "N", so Assert.Single expects exactly that deposit
        // back.
        var deposit = Assert.Single(new DepositsRepository().Get(x => x.Deposited == "N"));

        Assert.Equal((2, "V2", Day), (deposit.Id, deposit.VoucherNum, deposit.CreateDate));
    }

    [Fact]
    public void InvoiceRowRepositoryReadsINV1OfTheConnectionStringSetting()
    {
        ErpDatabase.Use("repository.db");
        string settings = ErpDatabase.Create("settings.db");
        ErpDatabase.Insert(settings, "INV1", "DocEntry, LineNum, BaseType, BaseEntry, ItemCode", [1, 0, 17, 5, "I1"], [2, 0, 17, 6, "I2"]);

        // The null-forgiving operator on row shows that this First is declared to return a
        // nullable value. BaseType is inserted as the integer 17 and expected as an int?.
        var row = new SAPInvoiceRowRepository().First(x => x.Item == "I2");

        Assert.Equal((2, (int?)17, (int?)6), (row!.Id, row.BaseType, row.BaseEntry));
    }
}
