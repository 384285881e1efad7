-- A company as its users would have it for the service's jobs (collection), after the add-on's start migrated it:
-- a local company and branch, a bank contract with its layout, customers, open invoices with their instalments, and
-- the settings rows the jobs read. Loaded by the tests (Servico/EmpresaDosServicos) and by hand (README, 002).

-- h18b: extratos, pagamentos, DDA, cartão, API
-- Statements: Banco do Brasil (001) read from OFX files (layout 9999_OFX) in /tmp/meldevel/extrato by the service, its
-- two entry categories and the company's account 1234 / 56789-0 (branch 1), SAP's bank, house bank account and ledger
-- accounts.
INSERT INTO OBPL ("BPLId", "BPLName", "AliasName", "TaxIdNum", "Disabled") SELECT 1, 'Matriz', 'Matriz', '11.222.333/0001-81', 'N' FROM DUMMY WHERE NOT EXISTS (SELECT 1 FROM OBPL WHERE "BPLId" = 1);
INSERT INTO ODSC ("AbsEntry", "BankCode", "BankName", "CountryCod") VALUES (1, '001', 'Banco do Brasil', 'BR'), (2, '341', 'Itaú', 'BR');
INSERT INTO DSC1 ("BankCode", "Account", "Country", "Branch", "AcctName", "GLAccount") VALUES ('001', '56789-0', 'BR', '1234', 'Banco do Brasil c/c', '1.1.1.01');
INSERT INTO OACT ("AcctCode", "AcctName", "Postable", "Finanse") VALUES ('1.1.1.01', 'Banco do Brasil c/c', 'Y', 'Y'), ('4.1.1.01', 'Tarifas bancárias', 'Y', 'N');
INSERT INTO "IV_IB_ExtratoConfiguracao" ("Id", "BancoCodigo", "BancoNome", "Layout", "ProcessarPeloServico", "ConciliacaoAutomatica", "DiretorioRetorno", "FiltroParaArquivo", "PermitirImportarArquivosComMesmoNome", "ConcatenarCodigoLancamentoHistorico", "PreencheRef1NumDocumento", "ExtratoOnlineApi") VALUES (1, '001', 'Banco do Brasil', '9999_OFX', 1, 0, '/tmp/meldevel/extrato', '*.ofx', 0, 0, 0, 0);
INSERT INTO "IV_IB_ExtratoConfiguracaoCategoria" ("ConfiguracaoId", "CategoriaCodigo", "CategoriaDescricao", "TipoOperacao", "ContaContabil", "ContaContabilDescricao", "TipoLancamento", "CriterioDeConcilicao") VALUES (1, 'CREDIT', 'Credito', 2, '1.1.1.01', 'Banco do Brasil c/c', 1, 1), (1, 'DEBIT', 'Debito', 1, '4.1.1.01', 'Tarifas bancárias', 1, 1);
INSERT INTO "IV_IB_ExtratoConfiguracaoContas" ("IdDaConfiguracao", "BancoCodigo", "Agencia", "Conta", "CodigoDaFilial") VALUES (1, '001', '1234', '56789-0', 1);
-- Payments: contract 1 (Banco do Brasil, FEBRABAN CNAB 240) whose return files the service reads from
-- /tmp/meldevel/pagamento, with its layout's occurrence 00 (paid); DDA: contract 2 (Itaú, DDA CNAB 240) whose DDA files
-- the service reads from /tmp/meldevel/dda.
INSERT INTO "IV_IB_ContratoDePagamento" ("Codigo", "Descricao", "DataCadastro", "CodigoDaFilial", "CodigoDoBanco", "Agencia", "ContaCorrente", "ContaDigito", "PaisDoBanco", "CodigoDoLayoutDaRemessa", "CodigoDoLayoutDeRetorno", "DiretorioPadraoDoDeRetorno", "FiltroParaArquivoDeRetorno", "ProcessaRetornoPeloServico", "UtilizarServicoAutomatizacaoDda", "VinculoAutomaticoServicoDda") VALUES (1, 'Pagamentos Banco do Brasil', '2024-05-01', 1, '001', '1234', '56789', '0', 'BR', '999_CNAB240', '999_CNAB240', '/tmp/meldevel/pagamento', '*.ret', 1, 0, 0);
INSERT INTO "IV_IB_OcorrenciasDeRetorno" ("CodigoDoBanco", "Codigo", "Descricao", "CodigoDoStatus", "SituacaoDoBoleto", "Layout") VALUES ('001', '00', 'Crédito ou débito efetivado', 4, 5, '999_CNAB240');
INSERT INTO "IV_IB_ContratoDePagamento" ("Codigo", "Descricao", "DataCadastro", "CodigoDaFilial", "CodigoDoBanco", "Agencia", "ContaCorrente", "ContaDigito", "PaisDoBanco", "CodigoDoLayoutDaRemessa", "CodigoDoLayoutDeRetorno", "ProcessaRetornoPeloServico", "CodigoDoLayoutDeDda", "DiretorioPadraoDeDda", "FiltroParaArquivoDeDda", "UtilizarServicoAutomatizacaoDda", "VinculoAutomaticoServicoDda", "NumeroDiasParaVinculoDda") VALUES (2, 'DDA Itaú', '2024-05-01', 1, '341', '1234', '12345', '0', 'BR', 'DDA_CNAB240', 'DDA_CNAB240', 0, 'DDA_CNAB240', '/tmp/meldevel/dda', '*.ret', 1, 0, 30);
