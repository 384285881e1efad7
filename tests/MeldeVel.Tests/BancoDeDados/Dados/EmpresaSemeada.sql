-- A company as its users would have it for the service's jobs (collection), after the add-on's start migrated it:
-- a local company and branch, a bank contract with its layout, customers, open invoices with their instalments, and
-- the settings rows the jobs read. Loaded by the tests (Servico/EmpresaDosServicos) and by hand (README, 002).
-- Names that depend on the database (the company database's name) are read with DATABASE(); dates are relative to today.

-- SAP: the payment method of boletos and the house bank (Itaú, 341).
INSERT INTO OPYM ("PayMethCod", "Descript", "Type", "Active") VALUES ('BOLETO', 'Boleto Itaú', 'I', 'Y');
INSERT INTO ODSC ("AbsEntry", "BankCode", "BankName", "CountryCod") VALUES (341, '341', 'Banco Itaú', 'BR');

-- SAP: the branch, two customers and two open A/R invoices with one instalment each.
INSERT INTO OBPL ("BPLId", "BPLName") VALUES (1, 'Matriz');
INSERT INTO OCRD ("CardCode", "CardName", "CardType", "BillToDef", "E_Mail") VALUES
  ('C001', 'Cliente Um Ltda', 'C', 'COBRANCA', 'financeiro@clienteum.com.br'),
  ('C002', 'Cliente Dois Ltda', 'C', 'COBRANCA', 'contas@clientedois.com.br');
-- Their tax numbers (CNPJ, at the partner level: no address) and billing addresses.
INSERT INTO CRD7 ("CardCode", "Address", "AddrType", "TaxId0") VALUES ('C001', '', 'S', '11.222.333/0001-81'), ('C002', '', 'S', '44.555.666/0001-72');
INSERT INTO CRD1 ("CardCode", "Address", "AdresType", "AddrType", "Street", "StreetNo", "Block", "City", "ZipCode", "State", "Country") VALUES
  ('C001', 'COBRANCA', 'B', 'Rua', 'Rua das Flores', '100', 'Centro', 'São Paulo', '01001-000', 'SP', 'BR'),
  ('C002', 'COBRANCA', 'B', 'Avenida', 'Avenida Brasil', '2000', 'Jardins', 'São Paulo', '01430-000', 'SP', 'BR');
INSERT INTO OINV ("DocEntry", "DocNum", "ObjType", "DocStatus", "CANCELED", "CardCode", "CardName", "DocDate", "TaxDate", "DocDueDate", "DocTotal", "PaidToDate", "PeyMethod", "Installmnt", "DocCur", "BPLId") VALUES
  (101, 1001, '13', 'O', 'N', 'C001', 'Cliente Um Ltda', CURRENT_DATE, CURRENT_DATE, CURRENT_DATE + INTERVAL 30 DAY, 150.00, 0, 'BOLETO', 1, 'R$', 1),
  (102, 1002, '13', 'O', 'N', 'C002', 'Cliente Dois Ltda', CURRENT_DATE, CURRENT_DATE, CURRENT_DATE + INTERVAL 30 DAY, 275.50, 0, 'BOLETO', 1, 'R$', 1);
INSERT INTO INV6 ("DocEntry", "InstlmntID", "ObjType", "DueDate", "InsTotal", "PaidToDate", "Paid", "Status") VALUES
  (101, 1, '13', CURRENT_DATE + INTERVAL 30 DAY, 150.00, 0, 0, 'O'),
  (102, 1, '13', CURRENT_DATE + INTERVAL 30 DAY, 275.50, 0, 0, 'O');

-- The add-on: the local company of this database, with its branch: the service jobs enabled, boletos printed (on its
-- printer 'Impressora', and saved as PDF in its folder) and e-mailed automatically to the partner, through the SMTP server on this machine (port 18025).
INSERT INTO "IV_IB_CompanyLocal" ("Id", "CompanyDb", "BPLId", "CompanyName", "DiaBuscaDocumento", "CanRunServiceIntegration", "PayMethodCod",
  "PrintBoeAutomatic", "PrintDanfeAutomatic", "SaveBoeInPath", "PathToSaveBoe", "EmailAutomatic", "EmailToPartner", "EmailToContact",
  "SendBoeInEmail", "SendXmlInEmail", "SendDANFEInEmail", "EmailSmtpAddress", "EmailSmtpPort", "EmailAddress", "EmailEnableTls", "EmailUser", "EmailPassword",
  "PrinterAddress")
  VALUES (1, DATABASE(), 1, 'Empresa Demonstração', 30, 1, 'BOLETO', 1, 0, 1, '/tmp/meldevel/boletos', 1, 1, 0, 1, 0, 0,
  '127.0.0.1', 18025, 'cobranca@empresademo.com.br', 0, 'cobranca@empresademo.com.br', 'segredo', 'Impressora');

-- A collection contract (Itaú, CNAB 400, wallet 109, normal mode) of that company, with automatic remittance; the
-- bank's layout chosen for it (its "licence": SourceBank), and its remittance action 01 (entry of the open boletos).
INSERT INTO "IV_IB_ContractBank" ("ID", "Date", "Description", "ContractType", "CompanyID", "BankKey", "Branch", "Account",
  "TransferorCode", "ModeId", "BeginOurNumber", "EndOurNumber", "NextOurNumber", "SequenceRemittance", "LayoutRemittance",
  "LayoutReturn", "LayoutBOE", "DirectoryPathOfRemittance", "DirectoryPathOfReturn", "RemittanceFileName",
  "CurrencySimbol", "DocumentType", "Accepted", "PlacePayment", "UseGenerateAutomaticRemittance", "UseProcessAutomaticReturn", "PayMethCode", "Inativo",
  "FilterToIdentifyReturnFiles", "IdentifyBOEBy")
  VALUES (1, CURRENT_DATE, 'Itaú Cobrança', 1, 1, 341, '1234', '56789-0', '', 1, '00000001', '99999999', '00000003', 1,
  '341_Cnab400', '341_Cnab400', '341_Boleto', '/tmp/meldevel/remessa', '/tmp/meldevel/retorno', 'CB{Date:ddMM}{SeqFile:N2}.REM',
  'R$', 'DM', 'N', 'Pagável em qualquer banco', 1, 1, 'BOLETO', 0, '*.RET', 1);
INSERT INTO "IV_IB_ContractBankCompany" ("ContractBank", "CompanyID", "PayMethCode") VALUES (1, 1, 'BOLETO');
INSERT INTO "IV_IB_ContractBankLicense" ("ID", "ContractBankId", "ModeId", "BankCode", "WalletCode", "SourceBank", "LayoutRemessa", "CarteiraNome")
  VALUES (1, 1, 1, '341', '109', 1, '341_Cnab400', 'DIRETA ELETRÔNICA SEM EMISSÃO');
INSERT INTO "IV_IB_ContractBankRemittanceAction" ("ID", "ContractBankID", "Code", "Status", "ProcessamentoAutomatico") VALUES (1, 1, '01', 19, 1);
-- The return configuration of the bank: Itaú's occurrence 06 (liquidação normal) settles a boleto of normal mode.
INSERT INTO "IV_IB_ReturnOfBankConfiguration" ("ID", "Bank", "OccurrenceCode", "OccurrenceName", "ModeId", "BoeStatusId") VALUES (1, 341, '06', 'Liquidação normal', 1, 4);

-- Two boletos generated for the invoices' instalments, open (status 19), in the contract, not yet saved as PDF nor e-mailed.
INSERT INTO "IV_IB_BillOfExchange" ("ID", "OurNumber", "Status", "Situation", "DocType", "DocEntry", "InstallmentID", "CardCode",
  "CardName", "ContractBank", "CompanyID", "PayMethodCode", "DocDate", "DueDate", "InstallmentValue", "ValueDocument", "Document",
  "ModeId", "ControlKey", "DateCreate", "DataDocumento", "NumberOfPrints", "NumberOfEmailSent", "BoeSavedByService", "ErroAoEnviarEmail") VALUES
  (1, '00000001-0', 19, 1, 13, 101, 1, 'C001', 'Cliente Um Ltda', 1, 1, 'BOLETO', CURRENT_DATE, CURRENT_DATE + INTERVAL 30 DAY, 150.00, 150.00, '1001', 1, '1', CURRENT_DATE, CURRENT_DATE, 0, 0, 0, 0),
  (2, '00000002-8', 19, 1, 13, 102, 1, 'C002', 'Cliente Dois Ltda', 1, 1, 'BOLETO', CURRENT_DATE, CURRENT_DATE + INTERVAL 30 DAY, 275.50, 275.50, '1002', 1, '2', CURRENT_DATE, CURRENT_DATE, 0, 0, 0, 0);
INSERT INTO "IV_IB_BillOfExchangeInstallment" ("Id", "BoeId", "DocType", "DocEntry", "Document", "InstallmentId", "InstallmentValue", "DocumentValue", "CompanyID") VALUES
  (1, 1, 13, 101, '1001', 1, 150.00, 150.00, 1),
  (2, 2, 13, 102, '1002', 1, 275.50, 275.50, 1);

-- The file-reading jobs and the API: statements, payments, DDA, card movements.
-- Statements: Banco do Brasil (001) read from OFX files (layout 9999_OFX) in /tmp/meldevel/extrato by the service, its
-- two entry categories and the company's account 1234 / 56789-0 (branch 1, its CNPJ), SAP's bank, house bank account and
-- ledger accounts.
UPDATE OBPL SET "AliasName" = 'Matriz', "TaxIdNum" = '11.222.333/0001-81', "Disabled" = 'N' WHERE "BPLId" = 1;
INSERT INTO ODSC ("AbsEntry", "BankCode", "BankName", "CountryCod") VALUES (1, '001', 'Banco do Brasil', 'BR');
INSERT INTO DSC1 ("BankCode", "Account", "Country", "Branch", "AcctName", "GLAccount") VALUES ('001', '56789-0', 'BR', '1234', 'Banco do Brasil c/c', '1.1.1.01');
INSERT INTO OACT ("AcctCode", "AcctName", "Postable", "Finanse") VALUES ('1.1.1.01', 'Banco do Brasil c/c', 'Y', 'Y'), ('4.1.1.01', 'Tarifas bancárias', 'Y', 'N');
INSERT INTO "IV_IB_ExtratoConfiguracao" ("Id", "BancoCodigo", "BancoNome", "Layout", "ProcessarPeloServico", "ConciliacaoAutomatica", "DiretorioRetorno", "FiltroParaArquivo", "PermitirImportarArquivosComMesmoNome", "ConcatenarCodigoLancamentoHistorico", "PreencheRef1NumDocumento", "ExtratoOnlineApi") VALUES (1, '001', 'Banco do Brasil', '9999_OFX', 1, 0, '/tmp/meldevel/extrato', '*.ofx', 0, 0, 0, 0);
INSERT INTO "IV_IB_ExtratoConfiguracaoCategoria" ("ConfiguracaoId", "CategoriaCodigo", "CategoriaDescricao", "TipoOperacao", "ContaContabil", "ContaContabilDescricao", "TipoLancamento", "CriterioDeConcilicao") VALUES (1, 'CREDIT', 'Credito', 2, '1.1.1.01', 'Banco do Brasil c/c', 1, 1), (1, 'DEBIT', 'Debito', 1, '4.1.1.01', 'Tarifas bancárias', 1, 1);
INSERT INTO "IV_IB_ExtratoConfiguracaoContas" ("IdDaConfiguracao", "BancoCodigo", "Agencia", "Conta", "CodigoDaFilial") VALUES (1, '001', '1234', '56789-0', 1);
-- Payments: contract 1 (Banco do Brasil, FEBRABAN CNAB 240) whose return files the service reads from
-- /tmp/meldevel/pagamento, with its layout's occurrence 00 (paid); DDA: contract 2 (Itaú, DDA CNAB 240) whose DDA files
-- the service reads from /tmp/meldevel/dda.
INSERT INTO "IV_IB_ContratoDePagamento" ("Codigo", "Descricao", "DataCadastro", "CodigoDaFilial", "CodigoDoBanco", "Agencia", "ContaCorrente", "ContaDigito", "PaisDoBanco", "CodigoDoLayoutDaRemessa", "CodigoDoLayoutDeRetorno", "DiretorioPadraoDoDeRetorno", "FiltroParaArquivoDeRetorno", "ProcessaRetornoPeloServico", "UtilizarServicoAutomatizacaoDda", "VinculoAutomaticoServicoDda") VALUES (1, 'Pagamentos Banco do Brasil', '2024-05-01', 1, '001', '1234', '56789-0', '0', 'BR', '999_CNAB240', '999_CNAB240', '/tmp/meldevel/pagamento', '*.ret', 1, 0, 0);
INSERT INTO "IV_IB_OcorrenciasDeRetorno" ("CodigoDoBanco", "Codigo", "Descricao", "CodigoDoStatus", "SituacaoDoBoleto", "Layout") VALUES ('001', '00', 'Crédito ou débito efetivado', 4, 5, '999_CNAB240');
-- Its two scheduled payments (the add-on's own payment records, keys 1 and 2 as the bank returns them; the payment
-- parameters' NaoUtilizarFuncionalidadeBoletosSap) and the bank's setting for several occurrences of one payment.
INSERT INTO "IV_IB_Parametro" ("Id", "NaoSugerirPeriodoPagamentoImpostosSemCodDeBarras", "NaoListaDocumentoComBloqueioPagmento", "SugerirObservacaoDoumentoNaPrevisao", "TipoDeJurosPadrao", "NaoUtilizarFuncionalidadeBoletosSap") VALUES (1, 0, 0, 0, 0, 1);
INSERT INTO "IV_IB_ConfiguracaoDeBanco" ("CodigoDoBanco", "ValorMinimoDoTed", "ValorMaximoDoDoc", "FinalidadeDocOuTed", "CodigoDeMultiplasOcorrencias") VALUES ('001', 0, 0, '', 1);
INSERT INTO "IV_IB_Pagamento" ("Codigo", "BoletoId", "BoletoSituacao", "CodigoDoContrato", "FilialId", "ParceiroCodigo", "ParceiroNome", "Vencimento", "ValorDoBoleto", "TotalPagamento", "StatusId", "DataCriacao", "TipoMeioPagamento") VALUES
  (1, 1, 3, 1, 1, 'F001', 'Fornecedor Um Ltda', '2024-05-10', 987.65, 987.65, 1, '2024-05-01', 1),
  (2, 2, 3, 1, 1, 'F002', 'Fornecedor Dois Ltda', '2024-05-10', 120.00, 120.00, 1, '2024-05-01', 1);
INSERT INTO "IV_IB_ContratoDePagamento" ("Codigo", "Descricao", "DataCadastro", "CodigoDaFilial", "CodigoDoBanco", "Agencia", "ContaCorrente", "ContaDigito", "PaisDoBanco", "CodigoDoLayoutDaRemessa", "CodigoDoLayoutDeRetorno", "ProcessaRetornoPeloServico", "CodigoDoLayoutDeDda", "DiretorioPadraoDeDda", "FiltroParaArquivoDeDda", "UtilizarServicoAutomatizacaoDda", "VinculoAutomaticoServicoDda", "NumeroDiasParaVinculoDda") VALUES (2, 'DDA Itaú', '2024-05-01', 1, '341', '1234', '12345', '0', 'BR', 'DDA_CNAB240', 'DDA_CNAB240', 0, 'DDA_CNAB240', '/tmp/meldevel/dda', '*.ret', 1, 0, 30);
-- Contract 1's account is the company's default house bank account (company details), the one the settlement of
-- the returned payments pays from.
UPDATE OADM SET "DflBnkCode" = '001', "DflBranch" = '1234', "DflBnkAcct" = '56789-0';
-- The suppliers' open purchase invoices the two payments pay (one instalment each), as the payments' instalments.
INSERT INTO OCRD ("CardCode", "CardName", "CardType") VALUES ('F001', 'Fornecedor Um Ltda', 'S'), ('F002', 'Fornecedor Dois Ltda', 'S');
INSERT INTO OPCH ("DocEntry", "DocNum", "CardCode", "ObjType", "DocCur", "DocRate", "TaxDate") VALUES (71, 171, 'F001', '18', 'R$', 1, '2024-04-10'), (72, 172, 'F002', '18', 'R$', 1, '2024-04-10');
INSERT INTO PCH6 ("DocEntry", "InstlmntID", "ObjType", "InstPrcnt") VALUES (71, 1, '18', 100), (72, 1, '18', 100);
INSERT INTO "IV_IB_PagamentoParcela" ("Codigo", "PagamentoCodigo", "TipoDocumento", "DocumentoId", "ParcelaId", "NumeroNota", "ParceiroCodigo", "ParceiroNome", "DataDocumento", "DataLancamento", "DataVencimento", "FilialId", "ValorParcela", "ValorPago", "TotalAPagar", "TotalDoPagamento", "TotalMoedaEstrangeira", "TipoJuros", "Moeda", "TaxaMoedaCorrente") VALUES
  (1, 1, 18, 71, 1, '171', 'F001', 'Fornecedor Um Ltda', '2024-04-10', '2024-04-10', '2024-05-10', 1, 987.65, 0, 987.65, 987.65, 987.65, 1, 'R$', 1),
  (2, 2, 18, 72, 1, '172', 'F002', 'Fornecedor Dois Ltda', '2024-04-10', '2024-04-10', '2024-05-10', 1, 120.00, 0, 120.00, 120.00, 120.00, 1, 'R$', 1);
-- Card movements: GetNet (consolidator 007) files imported by the service from /tmp/meldevel/cartao, its contract for
-- the branch with the point of sale 000000012345678 and the contract's ledger accounts.
UPDATE "IV_IB_ConsolidadorDeCartao" SET "ImportacaoPeloServico" = 1, "DiretorioParaRetorno" = '/tmp/meldevel/cartao' WHERE "Codigo" = '007';
INSERT INTO "IV_IB_ContratosDeCartaoDeCredito" ("Codigo", "Descricao", "ConsolidadorCodigo", "OperadoraCodigo", "NumeroDoContrato", "DataInicio", "DataCadastro", "FilialId", "Status", "OrigemConta", "IdentificarComprovantePor", "ContaContabilProvisao", "ContaContabilBanco", "ContaContabilComissao", "ContaContabilCancelamento", "ContaContabilAluguel", "ContaContabilAntecipacao", "ContaContabilAjusteDebito", "ContaContabilAjusteCredito") VALUES (1, 'GetNet Matriz', '007', '007', '000000012345678', '2024-01-01', '2024-01-01', 1, 1, 1, 1, '1.1.3.01', '1.1.1.01', '4.1.1.02', '4.1.1.03', '4.1.1.04', '4.1.1.05', '4.1.1.06', '3.1.1.01');
INSERT INTO "IV_IB_PontosDeVendaDoContrato" ("Id", "CodigoDoContrato", "NumeroDoPv", "DescricaoDoPv", "ContaDoAluguel", "ContaDoAluguelDescricao", "ValorDoAluguel", "Status") VALUES (1, 1, '000000012345678', 'Loja Matriz', '4.1.1.04', 'Aluguel de POS', 0, 1);
-- Card movements read from Stripe's API (consolidator 025): its contract, whose number is the Stripe account, with the
-- account's secret key, the layout and the API's base (the Stripe stand-in on this machine).
INSERT INTO "IV_IB_ContratosDeCartaoDeCredito" ("Codigo", "Descricao", "ConsolidadorCodigo", "OperadoraCodigo", "NumeroDoContrato", "DataInicio", "DataCadastro", "FilialId", "Status", "OrigemConta", "IdentificarComprovantePor", "ContaContabilProvisao", "ContaContabilBanco", "ContaContabilComissao", "ContaContabilCancelamento", "ContaContabilAluguel", "ContaContabilAntecipacao", "ContaContabilAjusteDebito", "ContaContabilAjusteCredito", "WsUrl", "WsChaveDeAutorizacao", "WsCodigoDoLayout") VALUES (2, 'Stripe Matriz', '025', '025', 'acct_meldevel', '2024-01-01', '2024-01-01', 1, 1, 1, 1, '1.1.3.01', '1.1.1.01', '4.1.1.02', '4.1.1.03', '4.1.1.04', '4.1.1.05', '4.1.1.06', '3.1.1.01', 'http://127.0.0.1:18025/v1/', 'sk_test_meldevel', 'STR_V1.0');
-- API: the customers' consolidation type as SAP keeps it (P, payment; the partner module reads it), and one
-- renegotiation of Cliente Dois's instalment (the renegotiation module lists it).
UPDATE OCRD SET "FatherType" = 'P' WHERE "FatherType" IS NULL;
INSERT INTO "IV_IB_Renegociacao" ("Codigo", "FilialId", "EmpresaId", "CodigoParceiro", "NomeParceiro", "Data", "DataVencimentoProposta", "ValorTotalParcelas", "ValorTotalRenegociado", "QuantidadeParcela", "StatusId") VALUES (1, 1, 1, 'C002', 'Cliente Dois Ltda', CURRENT_DATE, CURRENT_DATE + INTERVAL 10 DAY, 275.50, 275.50, 2, 1);

-- The return configuration's occurrence 06 gives its boletos the status the settlement of `--mult-retorno-cobranca`
-- takes (StatusDeBoletoEnum.Liquidado, 100; 4 is Baixado, which the screen's list also shows as "Liquidado").
UPDATE "IV_IB_ReturnOfBankConfiguration" SET "BoeStatusId" = 100 WHERE "ID" = 1;
-- The contract's ledger accounts, as its screen keeps them: the bank account the return's credit is posted to
-- and the write-off account its incoming payments take.
UPDATE "IV_IB_ContractBank" SET "AccountAccounting" = '1.1.1.01', "AccountDown" = '1.1.2.01' WHERE "ID" = 1;
