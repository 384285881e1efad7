-- The rows the screens' actions read (tests/MeldeVel.Tests/UI), over the migrated company database. First what of SAP's
-- tables these screens read that TabelasDoSap.sql doesn't hold yet, in its plainest form (kept if it comes to hold it):
-- incoming-payment cheque lines, card payment methods, credit cards' account.
CREATE TABLE IF NOT EXISTS RCT1 ("DocNum" INT, "LineID" INT, "CheckAbs" INT, "CheckNum" INT, "ObjType" VARCHAR(20), "DueDate" DATETIME, "CountryCod" VARCHAR(3), "BankCode" VARCHAR(30), "Branch" VARCHAR(50), "AcctNum" VARCHAR(50), "CheckAct" VARCHAR(15), "CheckSum" DECIMAL(19,6), "U_CodigoBarraCheque" VARCHAR(100));
CREATE TABLE IF NOT EXISTS OCRP ("CrTypeCode" INT NOT NULL PRIMARY KEY, "CreditCard" INT, "CrTypeName" VARCHAR(100), "InstalMent" CHAR(1));
ALTER TABLE OCRC ADD COLUMN IF NOT EXISTS "AcctCode" VARCHAR(15);
-- The columns of a marketing document that down payment invoices (ODPI) have like the invoices (print centre).
ALTER TABLE ODPI ADD COLUMN IF NOT EXISTS "DocDueDate" DATETIME, ADD COLUMN IF NOT EXISTS "Address" VARCHAR(254), ADD COLUMN IF NOT EXISTS "TransId" INT, ADD COLUMN IF NOT EXISTS "DiscPrcnt" DECIMAL(19,6), ADD COLUMN IF NOT EXISTS "FatherCard" VARCHAR(15), ADD COLUMN IF NOT EXISTS "FatherType" CHAR(1), ADD COLUMN IF NOT EXISTS "ShipToCode" VARCHAR(50), ADD COLUMN IF NOT EXISTS "AtcEntry" INT, ADD COLUMN IF NOT EXISTS "CtlAccount" VARCHAR(15);
-- A customer, the logged-in user (a superuser), a bank.
INSERT INTO OCRD ("CardCode", "CardName", "CardType") VALUES ('C001', 'Cliente Um', 'C');
INSERT INTO OUSR ("USERID", "USER_CODE", "U_NAME", "SUPERUSER") VALUES (1, 'manager', 'Gerente', 'Y');
INSERT INTO ODSC ("AbsEntry", "BankCode", "BankName", "CountryCod") VALUES (1, '341', 'Itaú Unibanco', 'BR');
-- An incoming payment of the customer with one cheque not yet deposited (cheque custody).
INSERT INTO ORCT ("DocEntry", "DocNum", "CardCode", "CardName", "DocDate", "Canceled", "BPLId") VALUES (40, 140, 'C001', 'Cliente Um', '2024-03-02', 'N', 1);
INSERT INTO OCHH ("CheckKey", "CheckNum", "BankCountr", "BankCode", "Branch", "AcctNum", "CheckDate", "CardCode", "CardName", "RcptDate", "RcptNum", "CheckSum", "Canceled", "Currency") VALUES (7, 501, 'BR', '341', '0001', '12345-6', '2024-03-10', 'C001', 'Cliente Um', '2024-03-02', 40, 80, 'N', 'R$');
INSERT INTO RCT1 ("DocNum", "LineID", "CheckAbs", "CheckNum", "DueDate", "CountryCod", "BankCode", "Branch", "AcctNum", "CheckSum") VALUES (40, 0, 7, 501, '2024-03-10', 'BR', '341', '0001', '12345-6', 80);
-- The user fields that SAP gives every marketing document's table once the add-on adds them on one (the DI API stand-in adds
-- them on the table named).
ALTER TABLE PCH6 ADD COLUMN IF NOT EXISTS "U_CodigoDeBarras" VARCHAR(254), ADD COLUMN IF NOT EXISTS "U_IB_TipoImposto" VARCHAR(7), ADD COLUMN IF NOT EXISTS "U_LinhaDigitavel" VARCHAR(254), ADD COLUMN IF NOT EXISTS "U_TipoTransfRealizar" INT;
ALTER TABLE DPO6 ADD COLUMN IF NOT EXISTS "U_CodigoDeBarras" VARCHAR(254), ADD COLUMN IF NOT EXISTS "U_IB_TipoImposto" VARCHAR(7), ADD COLUMN IF NOT EXISTS "U_LinhaDigitavel" VARCHAR(254), ADD COLUMN IF NOT EXISTS "U_TipoTransfRealizar" INT, ADD COLUMN IF NOT EXISTS "U_QrCodePix" TEXT, ADD COLUMN IF NOT EXISTS "U_IV_Desconto" DECIMAL(21,6);
ALTER TABLE RPC6 ADD COLUMN IF NOT EXISTS "U_CodigoDeBarras" VARCHAR(254), ADD COLUMN IF NOT EXISTS "U_IB_TipoImposto" VARCHAR(7), ADD COLUMN IF NOT EXISTS "U_LinhaDigitavel" VARCHAR(254), ADD COLUMN IF NOT EXISTS "U_TipoTransfRealizar" INT, ADD COLUMN IF NOT EXISTS "U_QrCodePix" TEXT, ADD COLUMN IF NOT EXISTS "U_IV_Desconto" DECIMAL(21,6);
ALTER TABLE ODPO ADD COLUMN IF NOT EXISTS "U_TX_DctfReceita" VARCHAR(10), ADD COLUMN IF NOT EXISTS "U_IB_NumeroFaturaDDA" VARCHAR(100), ADD COLUMN IF NOT EXISTS "U_IdentificadorFgts" VARCHAR(100), ADD COLUMN IF NOT EXISTS "U_IV_IB_CentroDeCusto1" VARCHAR(8), ADD COLUMN IF NOT EXISTS "U_IV_IB_CentroDeCusto2" VARCHAR(8), ADD COLUMN IF NOT EXISTS "U_IV_IB_CentroDeCusto3" VARCHAR(8), ADD COLUMN IF NOT EXISTS "U_IV_IB_CentroDeCusto4" VARCHAR(8), ADD COLUMN IF NOT EXISTS "U_IV_IB_CentroDeCusto5" VARCHAR(8);
ALTER TABLE ORPC ADD COLUMN IF NOT EXISTS "U_TX_DctfReceita" VARCHAR(10), ADD COLUMN IF NOT EXISTS "U_IB_NumeroFaturaDDA" VARCHAR(100), ADD COLUMN IF NOT EXISTS "U_IdentificadorFgts" VARCHAR(100), ADD COLUMN IF NOT EXISTS "U_IV_IB_CentroDeCusto1" VARCHAR(8), ADD COLUMN IF NOT EXISTS "U_IV_IB_CentroDeCusto2" VARCHAR(8), ADD COLUMN IF NOT EXISTS "U_IV_IB_CentroDeCusto3" VARCHAR(8), ADD COLUMN IF NOT EXISTS "U_IV_IB_CentroDeCusto4" VARCHAR(8), ADD COLUMN IF NOT EXISTS "U_IV_IB_CentroDeCusto5" VARCHAR(8);
ALTER TABLE ODPI ADD COLUMN IF NOT EXISTS "U_BoeServiceStatus" VARCHAR(20), ADD COLUMN IF NOT EXISTS "U_DanfeServiceStatus" VARCHAR(20), ADD COLUMN IF NOT EXISTS "U_XmlServiceStatus" VARCHAR(20), ADD COLUMN IF NOT EXISTS "U_BoeSavedByService" VARCHAR(2), ADD COLUMN IF NOT EXISTS "U_NrTentaGerarBoleto" INT, ADD COLUMN IF NOT EXISTS "U_DanfePrintedByServ" VARCHAR(2), ADD COLUMN IF NOT EXISTS "U_GenerateBoeByServ" VARCHAR(2), ADD COLUMN IF NOT EXISTS "U_NrImpressaoNfe" INT, ADD COLUMN IF NOT EXISTS "U_BoletoGeradoServ" VARCHAR(2), ADD COLUMN IF NOT EXISTS "U_WB_RouteNumber" VARCHAR(50), ADD COLUMN IF NOT EXISTS "U_TX_PDV_NF_21_22_Gerado" INT;
ALTER TABLE DPI6 ADD COLUMN IF NOT EXISTS "U_IB_FormaPgto" VARCHAR(50), ADD COLUMN IF NOT EXISTS "U_InformacaoCobranca" VARCHAR(254);
ALTER TABLE ORIN ADD COLUMN IF NOT EXISTS "U_BoeServiceStatus" VARCHAR(20), ADD COLUMN IF NOT EXISTS "U_DanfeServiceStatus" VARCHAR(20), ADD COLUMN IF NOT EXISTS "U_XmlServiceStatus" VARCHAR(20), ADD COLUMN IF NOT EXISTS "U_BoeSavedByService" VARCHAR(2), ADD COLUMN IF NOT EXISTS "U_NrTentaGerarBoleto" INT, ADD COLUMN IF NOT EXISTS "U_DanfePrintedByServ" VARCHAR(2), ADD COLUMN IF NOT EXISTS "U_GenerateBoeByServ" VARCHAR(2), ADD COLUMN IF NOT EXISTS "U_NrImpressaoNfe" INT, ADD COLUMN IF NOT EXISTS "U_BoletoGeradoServ" VARCHAR(2), ADD COLUMN IF NOT EXISTS "U_WB_RouteNumber" VARCHAR(50), ADD COLUMN IF NOT EXISTS "U_TX_PDV_NF_21_22_Gerado" INT;
ALTER TABLE RIN6 ADD COLUMN IF NOT EXISTS "U_IB_FormaPgto" VARCHAR(50), ADD COLUMN IF NOT EXISTS "U_InformacaoCobranca" VARCHAR(254);
-- A supplier with an open purchase invoice due today (the list's due dates start today): its
-- instalment and the ledger line of its balance.
INSERT INTO OCRD ("CardCode", "CardName", "CardType") VALUES ('F001', 'Fornecedor Um', 'S');
INSERT INTO OPCH ("DocEntry", "DocNum", "CardCode", "ObjType", "Serial", "DocCur", "DocRate", "TaxDate") VALUES (60, 160, 'F001', '18', 9001, 'R$', 1, '2024-03-01');
INSERT INTO PCH6 ("DocEntry", "InstlmntID", "ObjType", "InstPrcnt") VALUES (60, 1, '18', 100);
INSERT INTO OJDT ("TransId", "TransType", "TaxDate") VALUES (300, '18', '2024-03-01');
INSERT INTO JDT1 ("TransId", "Line_ID", "TransType", "ShortName", "RefDate", "DueDate", "Credit", "Debit", "BalDueCred", "BalDueDeb", "BPLId", "CreatedBy", "SourceLine") VALUES (300, 0, '18', 'F001', '2024-03-01', CURRENT_DATE, 250, 0, 250, 0, 1, 60, 1);
-- The local company of this database on its branch (receivables), and the branch.
INSERT INTO OBPL ("BPLId", "BPLName", "TaxIdNum", "Disabled") VALUES (1, 'Matriz', '00.000.000/0001-00', 'N');
INSERT INTO "IV_IB_CompanyLocal" ("Id", "CompanyDb", "CompanyName", "BPLId") VALUES (1, 'SBOTELAS', 'Empresa Demonstração', 1);
-- An open invoice of the customer with one instalment, and the ledger line of its balance (receivables).
INSERT INTO OINV ("DocEntry", "DocNum", "CardCode", "CardName", "DocDate", "DocDueDate", "TaxDate", "DocTotal", "PaidToDate", "BPLId", "ObjType", "DocStatus", "CANCELED", "Serial", "Model", "TransId", "DocCur", "DocRate") VALUES (41, 141, 'C001', 'Cliente Um', '2024-03-01', '2024-04-01', '2024-03-01', 120, 0, 1, '13', 'O', 'N', 5001, 39, 301, 'R$', 1);
INSERT INTO INV6 ("DocEntry", "InstlmntID", "ObjType", "DueDate", "InsTotal", "PaidToDate", "Paid", "Status", "InstPrcnt") VALUES (41, 1, '13', '2024-04-01', 120, 0, 0, 'O', 100);
INSERT INTO OJDT ("TransId", "TransType", "TaxDate") VALUES (301, '13', '2024-03-01');
INSERT INTO JDT1 ("TransId", "Line_ID", "TransType", "ShortName", "RefDate", "DueDate", "Credit", "Debit", "BalDueCred", "BalDueDeb", "BPLId", "CreatedBy", "SourceLine") VALUES (301, 0, '13', 'C001', '2024-03-01', '2024-04-01', 0, 120, 0, 120, 1, 41, 1);
-- Statement processing: Banco do Brasil (001) statements in OFX (layout 9999_OFX), the configuration marked default (the
-- screen opens on it), its two entry categories and the company's account 1234 / 56789-0 on branch 1; SAP's bank, house
-- bank account and ledger accounts.
INSERT INTO ODSC ("AbsEntry", "BankCode", "BankName", "CountryCod") VALUES (2, '001', 'Banco do Brasil', 'BR');
INSERT INTO DSC1 ("BankCode", "Account", "Country", "Branch", "AcctName", "GLAccount") VALUES ('001', '56789-0', 'BR', '1234', 'Banco do Brasil c/c', '1.1.1.01');
INSERT INTO OACT ("AcctCode", "AcctName", "Postable", "Finanse") VALUES ('1.1.1.01', 'Banco do Brasil c/c', 'Y', 'Y'), ('4.1.1.01', 'Tarifas bancárias', 'Y', 'N');
INSERT INTO "IV_IB_ExtratoConfiguracao" ("Id", "BancoCodigo", "BancoNome", "Layout", "DefinirComoPadrao", "ProcessarPeloServico", "ConciliacaoAutomatica", "PermitirImportarArquivosComMesmoNome", "ConcatenarCodigoLancamentoHistorico", "PreencheRef1NumDocumento", "ExtratoOnlineApi") VALUES (1, '001', 'Banco do Brasil', '9999_OFX', 1, 0, 0, 0, 0, 0, 0);
INSERT INTO "IV_IB_ExtratoConfiguracaoCategoria" ("ConfiguracaoId", "CategoriaCodigo", "CategoriaDescricao", "TipoOperacao", "ContaContabil", "ContaContabilDescricao", "TipoLancamento", "CriterioDeConcilicao") VALUES (1, 'CREDIT', 'Credito', 2, '1.1.1.01', 'Banco do Brasil c/c', 1, 1), (1, 'DEBIT', 'Debito', 1, '4.1.1.01', 'Tarifas bancárias', 1, 1);
INSERT INTO "IV_IB_ExtratoConfiguracaoContas" ("IdDaConfiguracao", "BancoCodigo", "Agencia", "Conta", "CodigoDaFilial") VALUES (1, '001', '1234', '56789-0', 1);
-- Bank contracts: the customers' payment method (boletos) and the accounts of the bank and of the settlement.
INSERT INTO OPYM ("PayMethCod", "Descript", "Type", "BankTransf", "Active") VALUES ('BOLETO', 'Boleto Itaú', 'I', 'B', 'Y');
INSERT INTO OACT ("AcctCode", "AcctName", "Postable", "Finanse") VALUES ('1.1.2.01', 'Clientes', 'Y', 'N');
-- A collection contract as the bank-contract screen stores it (Itaú, SAP's bank 1, CNAB 400, wallet 109, normal mode) of
-- the local company, for boletos of the payment method BOLETO, and the customer's invoice paid by boleto (boleto generation).
INSERT INTO "IV_IB_ContractBank" ("ID", "Date", "Description", "ContractType", "CompanyID", "BankKey", "Branch", "Account",
  "TransferorCode", "ModeId", "BeginOurNumber", "EndOurNumber", "NextOurNumber", "SequenceRemittance", "LayoutRemittance",
  "LayoutReturn", "LayoutBOE", "DirectoryPathOfRemittance", "DirectoryPathOfReturn", "RemittanceFileName",
  "CurrencySimbol", "DocumentType", "Accepted", "PlacePayment", "PayMethCode", "Inativo", "FilterToIdentifyReturnFiles", "IdentifyBOEBy")
  VALUES (1, CURRENT_DATE, 'Itaú Carteira 109', 1, 1, 1, '1234', '56789-0', '', 1, '00000001', '99999999', '00000001', 1,
  '341_Cnab400', '341_Cnab400', '341_Boleto', '/tmp/meldevel/remessa', '/tmp/meldevel/retorno', 'CB{Date:ddMM}{SeqFile:N2}.REM',
  'R$', 'DM', 'N', 'Pagável em qualquer banco', 'BOLETO', 0, '*.RET', 1);
INSERT INTO "IV_IB_ContractBankCompany" ("ContractBank", "CompanyID", "PayMethCode") VALUES (1, 1, 'BOLETO');
INSERT INTO "IV_IB_ContractBankLicense" ("ID", "ContractBankId", "ModeId", "BankCode", "WalletCode", "SourceBank", "LayoutRemessa", "CarteiraNome")
  VALUES (1, 1, 1, '341', '109', 1, '341_Cnab400', 'DIRETA ELETRÔNICA SEM EMISSÃO');
INSERT INTO "IV_IB_ContractBankRemittanceAction" ("ID", "ContractBankID", "Code", "Status") VALUES (1, 1, '01', 19);
UPDATE OINV SET "PeyMethod" = 'BOLETO', "Installmnt" = 1, "DocDueDate" = CURRENT_DATE + INTERVAL 30 DAY WHERE "DocEntry" = 41;
UPDATE INV6 SET "DueDate" = CURRENT_DATE + INTERVAL 30 DAY WHERE "DocEntry" = 41;
UPDATE "IV_IB_CompanyLocal" SET "PayMethodCod" = 'BOLETO' WHERE "Id" = 1;
-- Collection return: a second customer's two open invoices, their boletos in the contract sent to the bank (status 2,
-- our numbers 1 and 2), the bank's occurrence 06 (liquidação normal, configured for SAP's bank 1) that settles a boleto of normal mode, and the
-- contract's bank and write-off accounts.
INSERT INTO OCRD ("CardCode", "CardName", "CardType") VALUES ('C002', 'Cliente Dois', 'C');
INSERT INTO OINV ("DocEntry", "DocNum", "ObjType", "DocStatus", "CANCELED", "CardCode", "CardName", "DocDate", "TaxDate", "DocDueDate", "DocTotal", "PaidToDate", "PeyMethod", "Installmnt", "DocCur", "DocRate", "BPLId") VALUES
  (101, 1001, '13', 'O', 'N', 'C002', 'Cliente Dois', CURRENT_DATE, CURRENT_DATE, CURRENT_DATE + INTERVAL 30 DAY, 150.00, 0, 'BOLETO', 1, 'R$', 1, 1),
  (102, 1002, '13', 'O', 'N', 'C002', 'Cliente Dois', CURRENT_DATE, CURRENT_DATE, CURRENT_DATE + INTERVAL 30 DAY, 275.50, 0, 'BOLETO', 1, 'R$', 1, 1);
INSERT INTO INV6 ("DocEntry", "InstlmntID", "ObjType", "DueDate", "InsTotal", "PaidToDate", "Paid", "Status", "InstPrcnt") VALUES
  (101, 1, '13', CURRENT_DATE + INTERVAL 30 DAY, 150.00, 0, 0, 'O', 100),
  (102, 1, '13', CURRENT_DATE + INTERVAL 30 DAY, 275.50, 0, 0, 'O', 100);
INSERT INTO "IV_IB_BillOfExchange" ("ID", "OurNumber", "Status", "Situation", "DocType", "DocEntry", "InstallmentID", "CardCode",
  "CardName", "ContractBank", "CompanyID", "PayMethodCode", "DocDate", "DueDate", "InstallmentValue", "ValueDocument", "Document",
  "ModeId", "ControlKey", "DateCreate", "DataDocumento", "NumberOfPrints", "NumberOfEmailSent", "BoeSavedByService", "ErroAoEnviarEmail") VALUES
  (1, '00000001-0', 2, 1, 13, 101, 1, 'C002', 'Cliente Dois', 1, 1, 'BOLETO', CURRENT_DATE, CURRENT_DATE + INTERVAL 30 DAY, 150.00, 150.00, '1001', 1, '1', CURRENT_DATE, CURRENT_DATE, 0, 0, 0, 0),
  (2, '00000002-8', 2, 1, 13, 102, 1, 'C002', 'Cliente Dois', 1, 1, 'BOLETO', CURRENT_DATE, CURRENT_DATE + INTERVAL 30 DAY, 275.50, 275.50, '1002', 1, '2', CURRENT_DATE, CURRENT_DATE, 0, 0, 0, 0);
INSERT INTO "IV_IB_BillOfExchangeInstallment" ("Id", "BoeId", "DocType", "DocEntry", "Document", "InstallmentId", "InstallmentValue", "DocumentValue", "CompanyID") VALUES
  (1, 1, 13, 101, '1001', 1, 150.00, 150.00, 1),
  (2, 2, 13, 102, '1002', 1, 275.50, 275.50, 1);
INSERT INTO "IV_IB_ReturnOfBankConfiguration" ("ID", "Bank", "OccurrenceCode", "OccurrenceName", "ModeId", "BoeStatusId") VALUES (1, 1, '06', 'Liquidação normal', 1, 100);
UPDATE "IV_IB_ContractBank" SET "AccountAccounting" = '1.1.1.01', "AccountDown" = '1.1.2.01' WHERE "ID" = 1;
-- The return occurrences' reasons in use (general settings), one reason of occurrence 06 that keeps its status.
UPDATE "IV_IB_Setting" SET "ReasonOccEnabled" = 1;
INSERT INTO "IV_IB_ReturnOfBankConfigurationReason" ("Id", "ReturnConfigId", "Priority", "ReasonId", "ReasonName", "SituationId", "ModeId", "StatusId") VALUES (1, 1, 1, '35', 'Liquidado correspondente em dinheiro', 0, 1, 100);
-- The general settings' one row, as the add-on's menu creation first writes it (ServicoDeParametrosGerais.Obter's defaults).
INSERT INTO "IV_IB_ParametrosGerais" ("ExibirSomenteTituloFilialUsuario", "NrTentativaProcessamentoRetorno", "DiasParaFiltroDeMovimentosDeCartao") VALUES (0, 0, 30);
