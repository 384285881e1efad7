-- For the e-mail template job (--mult-envio-email-template), run after EmpresaSemeada.sql: an e-mail template of the
-- company as its users set it up on the template screen, and the seeded boletos of kind boleto (TipoCobranca 1, as the
-- generation stores them; it picks the template's subject for the e-mail).
UPDATE "IV_IB_BillOfExchange" SET "TipoCobranca" = 1 WHERE "CompanyID" = 1;

-- The template (bank title, sent by e-mail), sent automatically 30 days before the due date (NumeroDiasParaEnvio -30:
-- boletos due today + 30) to the company's open boletos (status 19), with its own subject and message.
INSERT INTO "IV_IB_TemplateEmail" ("Codigo", "DataCadastro", "Descricao", "NumeroDiasParaEnvio", "DiasParaEnvioAutomatico",
  "EmailNaoEnviarDocumentoEmAnexo", "EmailMensagemCustomizada", "EmailAssuntoCustomizado", "Inativo", "EnviarEmAnexoDanfeXml", "TipoId",
  "EnviarEmAnexoXml", "EnvioRecorrente", "DiasItervaloEnvioRecorrente", "TipoDeEnvio")
  VALUES (1, CURRENT_DATE, 'Lembrete 30 dias antes do vencimento', -30, 1, 0, 'Segue o boleto que vence em 30 dias.',
  'Boleto a vencer', 0, 0, 0, 0, 0, 0, 0);
INSERT INTO "IV_IB_TemplateEmailVinculoEmpresa" ("Codigo", "TemplateId", "EmpresaId", "EmpresaNome") VALUES (1, 1, 1, 'Empresa Demonstração');
INSERT INTO "IV_IB_TemplateEmailStatusBoleto" ("Codigo", "Selecionado", "StatusId", "StatusDesc", "TemplateId") VALUES (1, 1, 19, 'Em Aberto', 1);
