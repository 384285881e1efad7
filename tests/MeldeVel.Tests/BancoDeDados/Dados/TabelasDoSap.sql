-- SAP Business One's company tables that the add-on's migrations and jobs read, in their plainest form: the keys and
-- the columns the code reads. User fields go into CUFD (valid values UFD1) and become U_ columns of their tables;
-- user tables go into OUTB. DUMMY is HANA's one-row table.
CREATE TABLE CUFD ("TableID" VARCHAR(20) NOT NULL, "FieldID" INT NOT NULL, "AliasID" VARCHAR(50) NOT NULL, "Descr" VARCHAR(100), "TypeID" INT, "EditType" INT, "EditSize" INT, "Dflt" VARCHAR(254), "NotNull" CHAR(1), "RTable" VARCHAR(50), PRIMARY KEY ("TableID", "FieldID"));
CREATE TABLE UFD1 ("TableID" VARCHAR(20) NOT NULL, "FieldID" INT NOT NULL, "IndexID" INT NOT NULL, "FldValue" VARCHAR(254), "Descr" VARCHAR(254), PRIMARY KEY ("TableID", "FieldID", "IndexID"));
CREATE TABLE OUTB ("TableName" VARCHAR(20) NOT NULL PRIMARY KEY, "Descr" VARCHAR(100), "ObjectType" INT);
CREATE TABLE DUMMY ("DUMMY" CHAR(1));
INSERT INTO DUMMY VALUES ('X');
CREATE TABLE OCRD ("CardCode" VARCHAR(15) NOT NULL PRIMARY KEY, "CardName" VARCHAR(100), "CardType" CHAR(1));
CREATE TABLE OCPR ("CntctCode" INT NOT NULL PRIMARY KEY, "CardCode" VARCHAR(15), "Name" VARCHAR(50), "FirstName" VARCHAR(50), "MiddleName" VARCHAR(50), "LastName" VARCHAR(50), "E_MailL" VARCHAR(100), "Tel1" VARCHAR(20), "Tel2" VARCHAR(20), "Cellolar" VARCHAR(50));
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
CREATE TABLE OBPL ("BPLId" INT NOT NULL PRIMARY KEY, "BPLName" VARCHAR(100), "AliasName" VARCHAR(100), "RevOffice" VARCHAR(32), "TaxIdNum" VARCHAR(32), "AddrType" VARCHAR(20), "Street" VARCHAR(100), "StreetNo" VARCHAR(100), "Building" VARCHAR(100), "Block" VARCHAR(100), "City" VARCHAR(100), "County" VARCHAR(100), "State" VARCHAR(3), "ZipCode" VARCHAR(20), "Country" VARCHAR(3), "Disabled" CHAR(1));
CREATE TABLE OPRJ ("PrjCode" VARCHAR(20) NOT NULL PRIMARY KEY, "PrjName" VARCHAR(100), "Active" CHAR(1));
INSERT INTO OPRJ VALUES ('OBRA-01', 'Obra Centro', 'Y'), ('OBRA-02', 'Obra Norte', 'N'), ('ADM', 'Administrativo', 'Y');
CREATE TABLE OQCN ("CategoryId" INT NOT NULL PRIMARY KEY, "CatName" VARCHAR(100));
CREATE TABLE OUQR ("IntrnalKey" INT NOT NULL PRIMARY KEY, "QCategory" INT, "QName" VARCHAR(100), "QString" TEXT);
CREATE TABLE CSHS ("IndexID" INT NOT NULL PRIMARY KEY, "FormID" VARCHAR(20), "ItemID" VARCHAR(50), "ColID" VARCHAR(50), "Action" VARCHAR(20), "QueryId" INT);
CREATE TABLE OPRC ("PrcCode" VARCHAR(8) NOT NULL PRIMARY KEY, "PrcName" VARCHAR(30), "DimCode" INT, "Active" CHAR(1));
CREATE TABLE CINF ("Version" INT);
CREATE TABLE OUPT ("AbsId" VARCHAR(20) NOT NULL PRIMARY KEY, "Name" VARCHAR(100), "Options" INT, "FathId" VARCHAR(20), "VisOrder" INT, "Levels" INT, "IsItem" CHAR(1), "Action" INT);
CREATE TABLE OADM ("CompnyName" VARCHAR(100), "TaxIdNum" VARCHAR(32), "MltpBrnchs" CHAR(1), "HldCode" VARCHAR(20), "MainCurncy" VARCHAR(3), "RevOffice" VARCHAR(32), "Country" VARCHAR(3));
INSERT INTO OADM VALUES ('Empresa Demonstração', '00.000.000/0001-00', 'N', NULL, 'R$', NULL, 'BR');
CREATE TABLE ADM1 ("AddrType" VARCHAR(20), "Street" VARCHAR(100), "Building" VARCHAR(100), "StreetNo" VARCHAR(20), "Block" VARCHAR(100), "City" VARCHAR(100), "State" VARCHAR(3), "ZipCode" VARCHAR(20), "Country" VARCHAR(3));
INSERT INTO ADM1 VALUES ('Rua', 'Rua Um', NULL, '1', 'Centro', 'São Paulo', 'SP', '01000-000', 'BR');
-- Users and their branches (OUSR, USR6), employees and their data-ownership settings (OHEM, HEM5, HTM1, HEM10), the
-- chart of accounts and its account determination (OACT, OACP), cash-flow line items (OCFW), payment methods (OPYM),
-- payment terms (OCTG), banks (ODSC), cheques (OCHH), states and municipalities (OCST, OCNT), NF models (ONFM),
-- business-partner groups (OCRG), addresses (CRD1) and fiscal data (CRD7), sales employees (OSLP), the users' and groups'
-- authorizations (USR3, UGR1, USR7), countries (OCRY) and exchange rates (ORTT).
CREATE TABLE OUSR ("USERID" INT NOT NULL PRIMARY KEY, "USER_CODE" VARCHAR(25), "U_NAME" VARCHAR(155), "SUPERUSER" CHAR(1), "FontSize" INT);
CREATE TABLE USR6 ("UserCode" VARCHAR(25) NOT NULL, "BPLId" INT NOT NULL, PRIMARY KEY ("UserCode", "BPLId"));
CREATE TABLE OHEM ("empID" INT NOT NULL PRIMARY KEY, "userId" INT, "manager" INT, "dept" INT);
CREATE TABLE HEM5 ("empID" INT NOT NULL, "Object" INT NOT NULL, "Peer" CHAR(1), "Dept" CHAR(1), "Team" CHAR(1), "Branch" CHAR(1), "Manager" CHAR(1), "Subord" CHAR(1), PRIMARY KEY ("empID", "Object"));
CREATE TABLE HTM1 ("teamID" INT NOT NULL, "empID" INT NOT NULL, PRIMARY KEY ("teamID", "empID"));
CREATE TABLE HEM10 ("empID" INT NOT NULL, "BPLId" INT NOT NULL, PRIMARY KEY ("empID", "BPLId"));
CREATE TABLE OACT ("AcctCode" VARCHAR(15) NOT NULL PRIMARY KEY, "AcctName" VARCHAR(100), "FormatCode" VARCHAR(210), "Levels" INT, "ActType" CHAR(1), "ValidFor" CHAR(1), "ValidFrom" DATETIME, "ValidTo" DATETIME, "FrozenFor" CHAR(1), "FrozenFrom" DATETIME, "FrozenTo" DATETIME, "CurrTotal" DECIMAL(19,6), "BPLId" INT, "VATRegNum" VARCHAR(32), "CfwRlvnt" CHAR(1), "LocManTran" CHAR(1), "Postable" CHAR(1), "Finanse" CHAR(1));
CREATE TABLE OACP ("AbsEntry" INT NOT NULL PRIMARY KEY, "PeriodCat" VARCHAR(10), "LinkAct_1" VARCHAR(15), "LinkAct_2" VARCHAR(15));
CREATE TABLE OCFW ("CFWId" INT NOT NULL PRIMARY KEY, "CFWName" VARCHAR(100), "Postable" CHAR(1));
CREATE TABLE OPYM ("PayMethCod" VARCHAR(15) NOT NULL PRIMARY KEY, "Descript" VARCHAR(100), "Type" CHAR(1), "BankTransf" CHAR(1), "CllctAutor" CHAR(1), "BnkDflt" VARCHAR(30), "Active" CHAR(1));
CREATE TABLE OCTG ("GroupNum" INT NOT NULL PRIMARY KEY, "PymntGroup" VARCHAR(100), "VolumDscnt" DECIMAL(19,6), "LatePyChrg" DECIMAL(19,6), "InstNum" INT, "DiscCode" VARCHAR(20));
CREATE TABLE ODSC ("AbsEntry" INT NOT NULL PRIMARY KEY, "BankCode" VARCHAR(30), "BankName" VARCHAR(250), "CountryCod" VARCHAR(3));
CREATE TABLE OCHH ("CheckKey" INT NOT NULL AUTO_INCREMENT PRIMARY KEY, "CheckNum" INT, "BankCountr" VARCHAR(3), "BankCode" VARCHAR(30), "Branch" VARCHAR(50), "AcctNum" VARCHAR(50), "CashCheck" CHAR(1), "CheckDate" DATETIME, "Details" VARCHAR(254), "CardCode" VARCHAR(15), "CardName" VARCHAR(100), "RcptDate" DATETIME, "RcptNum" INT, "CheckSum" DECIMAL(19,6), "Canceled" CHAR(1), "Converted" CHAR(1), "DpstAbs" INT, "Currency" VARCHAR(3), "UserID" INT);
CREATE TABLE OCST ("Code" VARCHAR(3) NOT NULL, "Country" VARCHAR(3) NOT NULL, "Name" VARCHAR(100), PRIMARY KEY ("Code", "Country"));
CREATE TABLE OCNT ("AbsId" INT NOT NULL PRIMARY KEY, "Code" VARCHAR(20), "State" VARCHAR(3), "Country" VARCHAR(3), "Name" VARCHAR(100), "IbgeCode" VARCHAR(20));
CREATE TABLE ONFM ("AbsEntry" INT NOT NULL PRIMARY KEY, "NfmCode" VARCHAR(10), "NfmName" VARCHAR(50), "NfmDescrip" VARCHAR(100));
CREATE TABLE OCRG ("GroupCode" INT NOT NULL PRIMARY KEY, "GroupName" VARCHAR(100));
CREATE TABLE CRD7 ("CardCode" VARCHAR(15) NOT NULL, "Address" VARCHAR(50) NOT NULL, "AddrType" CHAR(1) NOT NULL, "TaxId0" VARCHAR(32), "TaxId1" VARCHAR(32), "TaxId3" VARCHAR(32), "TaxId4" VARCHAR(32), "TaxId5" VARCHAR(32), PRIMARY KEY ("CardCode", "Address", "AddrType"));
CREATE TABLE OSLP ("SlpCode" INT NOT NULL PRIMARY KEY, "SlpName" VARCHAR(155), "Active" CHAR(1));
CREATE TABLE USR3 ("UserLink" INT NOT NULL, "PermId" VARCHAR(20) NOT NULL, "Permission" CHAR(1), PRIMARY KEY ("UserLink", "PermId"));
CREATE TABLE UGR1 ("GroupLink" INT NOT NULL, "PermId" VARCHAR(20) NOT NULL, "Permission" CHAR(1), PRIMARY KEY ("GroupLink", "PermId"));
CREATE TABLE USR7 ("UserId" INT NOT NULL, "GroupId" INT NOT NULL, PRIMARY KEY ("UserId", "GroupId"));
CREATE TABLE CRD1 ("CardCode" VARCHAR(15) NOT NULL, "Address" VARCHAR(50) NOT NULL, "AdresType" CHAR(1) NOT NULL, "AddrType" VARCHAR(100), "Street" VARCHAR(100), "Building" VARCHAR(100), "StreetNo" VARCHAR(100), "Block" VARCHAR(100), "City" VARCHAR(100), "County" VARCHAR(100), "ZipCode" VARCHAR(20), "Country" VARCHAR(3), "State" VARCHAR(3), PRIMARY KEY ("CardCode", "Address", "AdresType"));
CREATE TABLE OCRY ("Code" VARCHAR(3) NOT NULL PRIMARY KEY, "Name" VARCHAR(100));
CREATE TABLE ORTT ("RateDate" DATETIME NOT NULL, "Currency" VARCHAR(3) NOT NULL, "Rate" DECIMAL(19,6), "DataSource" CHAR(1), "UserSign" INT, PRIMARY KEY ("RateDate", "Currency"));
-- h18b: what the statement job reads and writes of SAP: the house bank accounts' columns (DSC1) and the external bank
-- statement (OBNK).
ALTER TABLE DSC1 ADD ("Country" VARCHAR(3), "Branch" VARCHAR(50), "BranchChk" VARCHAR(5), "AccountChk" VARCHAR(5), "AcctName" VARCHAR(100), "GLAccount" VARCHAR(15), "GLIntriAct" VARCHAR(15));
CREATE TABLE OBNK ("AcctCode" VARCHAR(15) NOT NULL, "Sequence" INT NOT NULL, "Ref" VARCHAR(100), "DueDate" DATETIME, "Memo" VARCHAR(254), "DebAmount" DECIMAL(19,6), "CredAmnt" DECIMAL(19,6), "ExternCode" VARCHAR(30), "StatemNo" INT, "InvNmbrEx" VARCHAR(20), "BankMatch" INT, PRIMARY KEY ("AcctCode", "Sequence"));
-- The collection jobs' SAP tables and columns (issue 18) that the lines above lack, with the columns their entities map;
-- IF NOT EXISTS, so that a form above stands where it has one.
CREATE TABLE IF NOT EXISTS BPL1 ("BPLId" INT NOT NULL, "DstState" VARCHAR(3), "IENumber" VARCHAR(32));
ALTER TABLE OCRD ADD COLUMN IF NOT EXISTS "AliasName" VARCHAR(100), ADD COLUMN IF NOT EXISTS "CntctPrsn" VARCHAR(90), ADD COLUMN IF NOT EXISTS "BankCode" VARCHAR(100), ADD COLUMN IF NOT EXISTS "BankCtlKey" VARCHAR(100), ADD COLUMN IF NOT EXISTS "BillToDef" VARCHAR(100), ADD COLUMN IF NOT EXISTS "CardFName" VARCHAR(100), ADD COLUMN IF NOT EXISTS "Cellular" VARCHAR(100), ADD COLUMN IF NOT EXISTS "CollecAuth" VARCHAR(100), ADD COLUMN IF NOT EXISTS "Currency" VARCHAR(100), ADD COLUMN IF NOT EXISTS "DateFrom" DATETIME, ADD COLUMN IF NOT EXISTS "DflAccount" VARCHAR(100), ADD COLUMN IF NOT EXISTS "DflBranch" VARCHAR(100), ADD COLUMN IF NOT EXISTS "Discount" DECIMAL(19,6), ADD COLUMN IF NOT EXISTS "E_Mail" VARCHAR(100), ADD COLUMN IF NOT EXISTS "FatherCard" VARCHAR(100), ADD COLUMN IF NOT EXISTS "FatherType" VARCHAR(100), ADD COLUMN IF NOT EXISTS "GroupCode" INT, ADD COLUMN IF NOT EXISTS "IntrstRate" DECIMAL(19,6), ADD COLUMN IF NOT EXISTS "LicTradNum" VARCHAR(100), ADD COLUMN IF NOT EXISTS "Phone1" VARCHAR(100), ADD COLUMN IF NOT EXISTS "Phone2" VARCHAR(100), ADD COLUMN IF NOT EXISTS "Series" INT, ADD COLUMN IF NOT EXISTS "ShipToDef" VARCHAR(100), ADD COLUMN IF NOT EXISTS "State1" VARCHAR(100), ADD COLUMN IF NOT EXISTS "frozenFor" VARCHAR(100), ADD COLUMN IF NOT EXISTS "frozenFrom" DATETIME, ADD COLUMN IF NOT EXISTS "frozenTo" DATETIME, ADD COLUMN IF NOT EXISTS "validFrom" DATETIME, ADD COLUMN IF NOT EXISTS "validTo" DATETIME;
