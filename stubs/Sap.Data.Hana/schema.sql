-- Stand-in for the ERP tables of a HANA database: each table and column that the entities of
-- src/ map, for the SQLite database behind Sap.Data.Hana. Tests and the example build a database
-- from this file.

-- business partners
CREATE TABLE OCRD (
    CardCode NVARCHAR(254),
    CardType NVARCHAR(254),
    CardName NVARCHAR(254),
    GroupCode SMALLINT,
    E_Mail NVARCHAR(254),
    DebPayAcct NVARCHAR(254),
    U_IDAdmin INTEGER,
    Balance DOUBLE
);

-- business partner rows
CREATE TABLE CRD7 (
    CardCode NVARCHAR(254),
    Address NVARCHAR(254),
    AddrType NVARCHAR(254),
    TaxId4 NVARCHAR(254)
);

-- cost centers
CREATE TABLE OPRC (
    PrcCode NVARCHAR(254),
    Locked NVARCHAR(254),
    Active NVARCHAR(254),
    DimCode INTEGER,
    CCTypeCode NVARCHAR(254),
    U_PILAR1 NVARCHAR(254),
    U_PILAR2 NVARCHAR(254),
    U_PILAR3 NVARCHAR(254),
    U_DESC_BRADATIA NVARCHAR(254),
    U_Pos NVARCHAR(254),
    U_Establishment NVARCHAR(254),
    U_City NVARCHAR(254),
    U_State NVARCHAR(254),
    U_Country NVARCHAR(254),
    U_Product NVARCHAR(254),
    U_Type NVARCHAR(254),
    U_Platform NVARCHAR(254)
);

-- credit cards
CREATE TABLE OCRC (
    CreditCard INTEGER,
    U_AcquirerCardCode NVARCHAR(254)
);

-- credit card management (deposits)
CREATE TABLE OCRH (
    AbsId INTEGER,
    VoucherNum NVARCHAR(254),
    Storno NVARCHAR(254),
    Canceled NVARCHAR(254),
    Deposited NVARCHAR(254),
    CreateDate TIMESTAMP
);

-- invoices
CREATE TABLE OINV (
    DocEntry INTEGER,
    DocNum INTEGER,
    CardCode NVARCHAR(254),
    BPLId INTEGER,
    DocDate TIMESTAMP,
    DocDueDate TIMESTAMP,
    TaxDate TIMESTAMP,
    DocStatus NVARCHAR(254),
    GroupNum INTEGER,
    CANCELED NVARCHAR(254),
    NumAtCard NVARCHAR(254),
    Ref1 NVARCHAR(254),
    PeyMethod NVARCHAR(254),
    Ref2 NVARCHAR(254),
    Comments NVARCHAR(254),
    DocCur NVARCHAR(254),
    DocRate DOUBLE,
    DocTotal DOUBLE,
    DocTotalFC DOUBLE,
    U_IdCredito NVARCHAR(254),
    U_id_pedido NVARCHAR(254),
    U_CreditCardCode NVARCHAR(254)
);

-- invoice rows
CREATE TABLE INV1 (
    DocEntry INTEGER,
    LineNum INTEGER,
    BaseType INTEGER,
    BaseEntry INTEGER,
    ItemCode NVARCHAR(254),
    LineTotal DOUBLE,
    Quantity INTEGER,
    Price DOUBLE,
    AcctCode NVARCHAR(254)
);

-- down payments drawn on invoices
CREATE TABLE INV9 (
    DocEntry INTEGER,
    LineNum INTEGER,
    BaseAbs INTEGER,
    BaseDocNum INTEGER,
    BaseLine INTEGER,
    ObjType NVARCHAR(254),
    DrawnSum DOUBLE
);

-- invoice document references
CREATE TABLE INV21 (
    DocEntry INTEGER,
    LineNum INTEGER,
    RefDocEntr INTEGER,
    RefDocNum INTEGER,
    RefObjType NVARCHAR(254)
);

-- credit notes
CREATE TABLE ORIN (
    DocEntry INTEGER,
    DocNum INTEGER,
    CardCode NVARCHAR(254),
    BPLId INTEGER,
    DocDate TIMESTAMP,
    DocDueDate TIMESTAMP,
    TaxDate TIMESTAMP,
    DocStatus NVARCHAR(254),
    GroupNum INTEGER,
    CANCELED NVARCHAR(254),
    NumAtCard NVARCHAR(254),
    Ref1 NVARCHAR(254),
    PeyMethod NVARCHAR(254),
    Ref2 NVARCHAR(254),
    Comments NVARCHAR(254),
    DocCur NVARCHAR(254),
    DocRate DOUBLE,
    DocTotal DOUBLE,
    DocTotalFC DOUBLE,
    U_IdCredito NVARCHAR(254),
    U_id_pedido NVARCHAR(254),
    U_CreditCardCode NVARCHAR(254)
);

-- credit note rows
CREATE TABLE RIN1 (
    DocEntry INTEGER,
    LineNum INTEGER,
    U_id_pedido_item INTEGER,
    U_id_pedido INTEGER,
    LineTotal DOUBLE,
    ItemCode NVARCHAR(254)
);

-- credit note references
CREATE TABLE RIN21 (
    DocEntry INTEGER,
    LineNum INTEGER,
    RefDocEntr INTEGER
);

-- purchase invoices
CREATE TABLE OPCH (
    DocEntry INTEGER,
    DocNum INTEGER,
    CardCode NVARCHAR(254),
    BPLId INTEGER,
    DocDate TIMESTAMP,
    DocDueDate TIMESTAMP,
    TaxDate TIMESTAMP,
    DocStatus NVARCHAR(254),
    GroupNum INTEGER,
    CANCELED NVARCHAR(254),
    NumAtCard NVARCHAR(254),
    Ref1 NVARCHAR(254),
    PeyMethod NVARCHAR(254),
    Ref2 NVARCHAR(254),
    Comments NVARCHAR(254),
    DocCur NVARCHAR(254),
    DocRate DOUBLE,
    DocTotal DOUBLE,
    DocTotalFC DOUBLE,
    U_IdCredito NVARCHAR(254),
    U_id_pedido NVARCHAR(254),
    U_CreditCardCode NVARCHAR(254),
    Serial INTEGER,
    U_TipoPedido NVARCHAR(254),
    U_Integrador NVARCHAR(254)
);

-- purchase invoice rows
CREATE TABLE PCH1 (
    DocEntry INTEGER,
    LineNum INTEGER,
    U_id_pedido_item INTEGER,
    U_id_pedido INTEGER,
    LineTotal DOUBLE
);

-- purchase invoice references
CREATE TABLE PCH21 (
    DocEntry INTEGER,
    LineNum INTEGER,
    RefDocEntr INTEGER
);

-- down payments
CREATE TABLE ODPI (
    DocEntry INTEGER,
    CardCode NVARCHAR(254),
    DocNum INTEGER,
    DocDate TIMESTAMP,
    DocDueDate TIMESTAMP,
    DocCur NVARCHAR(254),
    PaidSum DOUBLE,
    DpmAmnt DOUBLE,
    DocRate DOUBLE,
    DocStatus NVARCHAR(254),
    PaidToDate DOUBLE,
    DpmAppl DOUBLE,
    DocTotal DOUBLE,
    U_id_pedido NVARCHAR(254),
    CANCELED NVARCHAR(254),
    DpmPrcnt DOUBLE,
    DiscSum DOUBLE
);

-- down payment rows
CREATE TABLE DPI1 (
    DocEntry INTEGER,
    LineNum INTEGER,
    TargetType INTEGER,
    TrgetEntry INTEGER,
    BaseRef NVARCHAR(254),
    BaseType INTEGER,
    BaseEntry INTEGER,
    BaseLine INTEGER,
    ItemCode NVARCHAR(254),
    Quantity INTEGER,
    Price DOUBLE,
    Rate DOUBLE,
    Usage INTEGER,
    DiscPrcnt DOUBLE,
    LineTotal DOUBLE,
    AcctCode NVARCHAR(254),
    OpenQty DOUBLE,
    U_id_pedido_item INTEGER,
    U_id_pedido INTEGER
);

-- incoming payments
CREATE TABLE ORCT (
    DocEntry INTEGER,
    DocDueDate TIMESTAMP,
    TrsfrAcct NVARCHAR(254),
    TrsfrSum DOUBLE,
    CreditSum DOUBLE
);

-- incoming payment rows
CREATE TABLE RCT2 (
    DocNum INTEGER,
    InvoiceId INTEGER,
    DocEntry INTEGER,
    InvType NVARCHAR(254),
    DocRate DOUBLE,
    DocLine INTEGER
);

-- sales orders
CREATE TABLE ORDR (
    DocEntry INTEGER,
    DocNum INTEGER,
    CardCode NVARCHAR(254),
    BPLId INTEGER,
    DocDate TIMESTAMP,
    DocDueDate TIMESTAMP,
    TaxDate TIMESTAMP,
    DocStatus NVARCHAR(254),
    GroupNum INTEGER,
    CANCELED NVARCHAR(254),
    NumAtCard NVARCHAR(254),
    Ref1 NVARCHAR(254),
    PeyMethod NVARCHAR(254),
    Ref2 NVARCHAR(254),
    Comments NVARCHAR(254),
    DocCur NVARCHAR(254),
    DocRate DOUBLE,
    DocTotal DOUBLE,
    DocTotalFC DOUBLE,
    U_id_pedido NVARCHAR(254),
    U_CreditCardCode NVARCHAR(254),
    U_PaymentMethod NVARCHAR(254),
    U_Installments INTEGER,
    U_status NVARCHAR(254)
);

-- sales order rows
CREATE TABLE RDR1 (
    DocEntry INTEGER,
    LineNum INTEGER,
    TargetType INTEGER,
    TrgetEntry INTEGER,
    BaseRef NVARCHAR(254),
    ItemCode NVARCHAR(254),
    Quantity INTEGER,
    Price DOUBLE,
    Rate DOUBLE,
    Usage INTEGER,
    DiscPrcnt DOUBLE,
    LineTotal DOUBLE,
    PriceAfVAT DOUBLE,
    U_DiscountValue DOUBLE,
    U_id_pedido_item INTEGER,
    U_id_pedido INTEGER,
    U_InterestValue DOUBLE,
    CogsOcrCod NVARCHAR(254),
    CogsOcrCo2 NVARCHAR(254),
    CogsOcrCo3 NVARCHAR(254),
    CogsOcrCo4 NVARCHAR(254)
);
