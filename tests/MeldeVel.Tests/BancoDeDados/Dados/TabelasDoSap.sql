-- SAP Business One's company tables that the add-on's migrations and jobs read, in their plainest form: the keys and
-- the columns the code reads. User fields go into CUFD (valid values UFD1) and become U_ columns of their tables;
-- user tables go into OUTB. DUMMY is HANA's one-row table.
CREATE TABLE CUFD ("TableID" VARCHAR(20) NOT NULL, "FieldID" INT NOT NULL, "AliasID" VARCHAR(50) NOT NULL, "Descr" VARCHAR(100), "TypeID" INT, "EditType" INT, "EditSize" INT, "Dflt" VARCHAR(254), "NotNull" CHAR(1), "RTable" VARCHAR(50), PRIMARY KEY ("TableID", "FieldID"));
CREATE TABLE UFD1 ("TableID" VARCHAR(20) NOT NULL, "FieldID" INT NOT NULL, "IndexID" INT NOT NULL, "FldValue" VARCHAR(254), "Descr" VARCHAR(254), PRIMARY KEY ("TableID", "FieldID", "IndexID"));
CREATE TABLE OUTB ("TableName" VARCHAR(20) NOT NULL PRIMARY KEY, "Descr" VARCHAR(100), "ObjectType" INT);
CREATE TABLE DUMMY ("DUMMY" CHAR(1));
INSERT INTO DUMMY VALUES ('X');
CREATE TABLE OCRD ("CardCode" VARCHAR(15) NOT NULL PRIMARY KEY, "CardName" VARCHAR(100), "CardType" CHAR(1));
CREATE TABLE OCPR ("CntctCode" INT NOT NULL PRIMARY KEY, "CardCode" VARCHAR(15), "Name" VARCHAR(50));
CREATE TABLE OCRB ("AbsEntry" INT NOT NULL PRIMARY KEY, "CardCode" VARCHAR(15));
CREATE TABLE OCRH ("AbsId" INT NOT NULL PRIMARY KEY, "RctAbs" INT, "RctLine" INT, "InstNum" INT, "InstSum" DECIMAL(19,6), "DueDate" DATETIME, "Deposited" CHAR(1), "DepNum" INT, "DepDate" DATETIME);
CREATE TABLE OCRC ("CreditCard" INT NOT NULL PRIMARY KEY, "CardName" VARCHAR(100));
CREATE TABLE OINV ("DocEntry" INT NOT NULL PRIMARY KEY, "DocNum" INT, "CardCode" VARCHAR(15), "DocDate" DATETIME, "DocDueDate" DATETIME, "DocTotal" DECIMAL(19,6), "BPLId" INT);
CREATE TABLE INV6 ("DocEntry" INT NOT NULL, "InstlmntID" INT NOT NULL, "DueDate" DATETIME, "InsTotal" DECIMAL(19,6), "PaidToDate" DECIMAL(19,6), "Status" CHAR(1), PRIMARY KEY ("DocEntry", "InstlmntID"));
CREATE TABLE ODPI ("DocEntry" INT NOT NULL PRIMARY KEY, "CardCode" VARCHAR(15));
CREATE TABLE OPCH ("DocEntry" INT NOT NULL PRIMARY KEY, "CardCode" VARCHAR(15));
CREATE TABLE PCH6 ("DocEntry" INT NOT NULL, "InstlmntID" INT NOT NULL, PRIMARY KEY ("DocEntry", "InstlmntID"));
CREATE TABLE OJDT ("TransId" INT NOT NULL PRIMARY KEY, "TransType" VARCHAR(20));
CREATE TABLE JDT1 ("TransId" INT NOT NULL, "Line_ID" INT NOT NULL, "TransType" VARCHAR(20), "ShortName" VARCHAR(15), "RefDate" DATETIME, "DueDate" DATETIME, "Credit" DECIMAL(19,6), "Debit" DECIMAL(19,6), "BalDueCred" DECIMAL(19,6), "BalDueDeb" DECIMAL(19,6), "BPLId" INT, PRIMARY KEY ("TransId", "Line_ID"));
CREATE TABLE OBOE ("BoeKey" INT NOT NULL PRIMARY KEY, "BoeNum" INT, "BoeType" CHAR(1), "BoeStatus" CHAR(1), "CardCode" VARCHAR(15), "DueDate" DATETIME, "BoeSum" DECIMAL(19,6), "PmntNum" INT, "PayMethCod" VARCHAR(15));
CREATE TABLE OVPM ("DocEntry" INT NOT NULL PRIMARY KEY, "DocNum" INT, "CardCode" VARCHAR(15), "CardName" VARCHAR(100), "DocDate" DATETIME, "TaxDate" DATETIME, "DocCurr" VARCHAR(3), "DocRate" DECIMAL(19,6), "Comments" VARCHAR(254), "PrjCode" VARCHAR(20), "BPLId" INT);
CREATE TABLE VPM2 ("DocNum" INT NOT NULL, "InvoiceId" INT NOT NULL, "InvType" INT, "DocEntry" INT, "InstId" INT, "SumApplied" DECIMAL(19,6), "DcntSum" DECIMAL(19,6), PRIMARY KEY ("DocNum", "InvoiceId"));
CREATE TABLE ORCT ("DocEntry" INT NOT NULL PRIMARY KEY, "DocNum" INT, "CardCode" VARCHAR(15), "CardName" VARCHAR(100), "DocDate" DATETIME, "Canceled" CHAR(1), "PrjCode" VARCHAR(20), "BPLId" INT);
CREATE TABLE RCT3 ("DocNum" INT NOT NULL, "LineID" INT NOT NULL, "CreditCard" INT, "CreditAcct" VARCHAR(15), "VoucherNum" VARCHAR(20), "CrTypeCode" INT, "NumOfPmnts" INT, "OwnerIdNum" VARCHAR(15), "OwnerPhone" VARCHAR(20), PRIMARY KEY ("DocNum", "LineID"));
CREATE TABLE DSC1 ("BankCode" VARCHAR(30) NOT NULL, "Account" VARCHAR(50) NOT NULL, PRIMARY KEY ("BankCode", "Account"));
CREATE TABLE OBPL ("BPLId" INT NOT NULL PRIMARY KEY, "BPLName" VARCHAR(100));
CREATE TABLE OPRJ ("PrjCode" VARCHAR(20) NOT NULL PRIMARY KEY, "PrjName" VARCHAR(100), "Active" CHAR(1));
INSERT INTO OPRJ VALUES ('OBRA-01', 'Obra Centro', 'Y'), ('OBRA-02', 'Obra Norte', 'N'), ('ADM', 'Administrativo', 'Y');
