-- The rows the screens' actions read (tests/MeldeVel.Tests/UI), over the migrated company database. First what of SAP's
-- tables these screens read that TabelasDoSap.sql doesn't hold yet, in its plainest form (kept if it comes to hold it):
-- incoming-payment cheque lines, card payment methods, credit cards' account.
CREATE TABLE IF NOT EXISTS RCT1 ("DocNum" INT, "LineID" INT, "CheckAbs" INT, "CheckNum" INT, "ObjType" VARCHAR(20), "DueDate" DATETIME, "CountryCod" VARCHAR(3), "BankCode" VARCHAR(30), "Branch" VARCHAR(50), "AcctNum" VARCHAR(50), "CheckAct" VARCHAR(15), "CheckSum" DECIMAL(19,6), "U_CodigoBarraCheque" VARCHAR(100));
CREATE TABLE IF NOT EXISTS OCRP ("CrTypeCode" INT NOT NULL PRIMARY KEY, "CreditCard" INT, "CrTypeName" VARCHAR(100), "InstalMent" CHAR(1));
ALTER TABLE OCRC ADD COLUMN IF NOT EXISTS "AcctCode" VARCHAR(15);
-- A customer, the logged-in user (a superuser), a bank.
INSERT INTO OCRD ("CardCode", "CardName", "CardType") VALUES ('C001', 'Cliente Um', 'C');
INSERT INTO OUSR ("USERID", "USER_CODE", "U_NAME", "SUPERUSER") VALUES (1, 'manager', 'Gerente', 'Y');
INSERT INTO ODSC ("AbsEntry", "BankCode", "BankName", "CountryCod") VALUES (1, '341', 'Itaú Unibanco', 'BR');
-- An incoming payment of the customer with one cheque not yet deposited (cheque custody).
INSERT INTO ORCT ("DocEntry", "DocNum", "CardCode", "CardName", "DocDate", "Canceled", "BPLId") VALUES (40, 140, 'C001', 'Cliente Um', '2024-03-02', 'N', 1);
INSERT INTO OCHH ("CheckKey", "CheckNum", "BankCountr", "BankCode", "Branch", "AcctNum", "CheckDate", "CardCode", "CardName", "RcptDate", "RcptNum", "CheckSum", "Canceled", "Currency") VALUES (7, 501, 'BR', '341', '0001', '12345-6', '2024-03-10', 'C001', 'Cliente Um', '2024-03-02', 40, 80, 'N', 'R$');
INSERT INTO RCT1 ("DocNum", "LineID", "CheckAbs", "CheckNum", "DueDate", "CountryCod", "BankCode", "Branch", "AcctNum", "CheckSum") VALUES (40, 0, 7, 501, '2024-03-10', 'BR', '341', '0001', '12345-6', 80);
