/*
 * Sends charge documents to a company's customers over WhatsApp, either boleto, PIX or
 * payment-link PDFs with optional invoice-model reports, or NF-e/NFS-e DANFE files. Each public
 * entry point follows the same path: check that WhatsApp is enabled, validate the company
 * settings, build the list of attachment file paths, build a ParametroMensagem with credentials,
 * text and contacts, send it through ITodasAsMensagemWhatsApp, then store any new API token on the
 * company. Message text comes from company or TemplateEmail templates filled with boleto or
 * document fields. Recipients come from the partner's main cell phone, the partner's contacts, a
 * configurable SQL query or a test number. The ChamadoPeloServico flag is shared by all methods
 * and decides whether problems are thrown or only logged.
 */
using FluentValidation;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.ConfiguracoesGeral;
using MeldeVel.Dominio.CobrancaBancaria.DanfesEXmls;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.ParametrosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.RelatoriosModeloDeFatura;
using MeldeVel.Dominio.CobrancaBancaria.Servicos;
using MeldeVel.Dominio.CobrancaBancaria.TemplatesEmail;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Dominio.Sbo.TaxOne.NfeTerceiro.NfesB1Plus;
using MeldeVel.Dominio.Templates;
using MeldeVel.Dominio.TiposDeEndereco;
using MeldeVel.Dominio.WhatsApp;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Infra.Tipos.Log;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;

namespace MeldeVel.Dominio.CobrancaBancaria.WhatsApps
{
    public class ServicoWhatsAppMensagem : IServicoWhatsAppMensagem
    {
        private readonly IServicoDeEmpresaLocal _servicoDeEmpresaLocal;
        private readonly ITodosOsParceiros _todosOsParceiros;
        private readonly ITodosOsParceiroContato _todosOsParceiroContato;
        private readonly ITodasAsExportacaoDeBoletoDeCobrancaStream _todasAsExportacaoDeBoletoDeCobrancaStream;
        private readonly IServicoDeDanfeXml _servicoDeDanfeXml;
        private readonly ITodosOsBoletosDeCobranca _todosOsBoletosDeCobranca;
        private readonly ITodasAsTemplateDeString _todasAsTemplateDeString;
        private readonly ITodasAsExecucaoDeQuery _todasAsExecucaoDeQuery;
        private readonly IValidator<EmpresaLocal> _validadorDeEmpresaLocal;
        private readonly ITodosOsDocumentosDoSap _todosOsDocumentosDoSap;
        private readonly ITodosOsDadosFiscaisDoParceiro _todosOsDadosFiscaisDoParceiro;
        private readonly ITodasAsMensagemWhatsApp _todasAsMensagemWhatsApp;
        private readonly ITodasAsNfseB1Plus _todasAsNfseB1Plus;
        /// <summary>
        /// Labels for the charge type used in log and message text: BoletoBancario maps to the
        /// first, IntegracaoLinkPagamento to the third, and every other TipoCobrancaEnum value to
        /// the PIX label.
        /// </summary>
        private readonly string _tipoCobrancaBoleto = "Boleto";
        private readonly string _tipoCobrancaPix = "PIX";
        private readonly string _tipoCobrancaLink = "Link de Pagamento";
        private readonly ILog _log;
        /// <summary>
        /// Read once in the constructor, so a change to the general configuration is not seen by an
        /// instance that already exists. Its ExportarBoletosAgrupadosPorDocumento flag picks
        /// between one PDF per boleto and a single combined PDF.
        /// </summary>
        private readonly ConfiguracaoGeral _configuracaoGeral;
        /// <summary>
        /// Instance state set at the start of every public send method and read by validation,
        /// message-text and error handling further down. The value from the most recent entry call
        /// applies to every helper that runs after it.
        /// </summary>
        private bool ChamadoPeloServico { get; set; }

        public ServicoWhatsAppMensagem(IServicoDeEmpresaLocal servicoDeEmpresaLocal, ITodosOsParceiros todosOsParceiros, ITodosOsParceiroContato todosOsParceiroContato, IServicoDeConfiguracoesGerais servicoDeConfiguracoesGerais, ITodasAsExportacaoDeBoletoDeCobrancaStream todasAsExportacaoDeBoletoDeCobrancaStream, IServicoDeDanfeXml servicoDeDanfeXml, ITodosOsBoletosDeCobranca todosOsBoletosDeCobranca, ITodasAsTemplateDeString todasAsTemplateDeString, ITodasAsExecucaoDeQuery todasAsExecucaoDeQuery, IValidator<EmpresaLocal> validadorDeEmpresaLocal, ITodosOsDocumentosDoSap todosOsDocumentosDoSap, ITodosOsDadosFiscaisDoParceiro todosOsDadosFiscaisDoParceiro, ITodasAsMensagemWhatsApp todasAsMensagemWhatsApp, ITodasAsNfseB1Plus todasAsNfseB1Plus)
        {
            _servicoDeEmpresaLocal = servicoDeEmpresaLocal;
            _todosOsParceiros = todosOsParceiros;
            _todosOsParceiroContato = todosOsParceiroContato;
            _todasAsExportacaoDeBoletoDeCobrancaStream = todasAsExportacaoDeBoletoDeCobrancaStream;
            _servicoDeDanfeXml = servicoDeDanfeXml;
            _todosOsBoletosDeCobranca = todosOsBoletosDeCobranca;
            _todasAsTemplateDeString = todasAsTemplateDeString;
            _todasAsExecucaoDeQuery = todasAsExecucaoDeQuery;
            _validadorDeEmpresaLocal = validadorDeEmpresaLocal;
            _todosOsDocumentosDoSap = todosOsDocumentosDoSap;
            _todosOsDadosFiscaisDoParceiro = todosOsDadosFiscaisDoParceiro;
			_todasAsMensagemWhatsApp = todasAsMensagemWhatsApp;
            _todasAsNfseB1Plus = todasAsNfseB1Plus;
            _log = LogFactory.GetLog<ServicoDeDanfeXml>();
            // The general configuration is fetched here, at construction time, and is not reloaded
            // for each send.
            _configuracaoGeral = servicoDeConfiguracoesGerais.Obter();
        }

        /// <summary>
        /// Sends one WhatsApp message holding the PDFs of the given boletos, plus the matching
        /// invoice-model reports. It returns true once the message is handed to the sender. When
        /// WhatsApp is disabled or no attachment can be produced, it returns false if called by the
        /// service and throws otherwise. With ehTeste set, the only recipient is the company's test
        /// number.
        /// </summary>
        public bool EnviarMensagem(EmpresaLocal empresaLocal, List<KeyValuePair<BoletoDeCobranca, MemoryStream>> boletosComImagem, List<RelatorioModeloFatura> relatorioModeloDeFatura, bool ehTeste = false, bool chamadoPeloServico = false, TemplateEmail templateEmail = null)
        {
            // Must be set before validation and message building, because both read it.
            ChamadoPeloServico = chamadoPeloServico;
            if (!empresaLocal.EnviarMensagemWatsApp)
            {
                var mensagemSemWhatsApp = $"Envio de mensagem por WhatsApp desabilitado para a empresa [{empresaLocal.NomeDaEmpresa}]";
                _log.Warn(mensagemSemWhatsApp);
                if(ChamadoPeloServico) { return false; } else { throw new Exception(mensagemSemWhatsApp); }
            }
           
            // Validation is named by ehTeste so that a test send can use a different rule set.
            // When called by the service, a failure is only logged and the send goes ahead.
            ValidarConfiguracaoWhatsAppDaEmpresa(empresaLocal, ehTeste);
            var listaDeAnexos = new List<string>();
            var dadosFiscaisDoParceiros = _todosOsDadosFiscaisDoParceiro.ObterTodosPor(boletosComImagem.Select(c => c.Key).GroupBy(c => c.ParceiroCodigo).Select(c => c.Key).ToList(), TipoDeEnderecoEnum.Entrega);
            // Per-boleto mode: each boleto gets its own PDF, and a report is added only for a
            // boleto whose Codigo matches a RelatorioModeloFatura. For example, three boletos with
            // one matching report give four attachments.
            if (!_configuracaoGeral.ExportarBoletosAgrupadosPorDocumento)
            {
                foreach (var boletoImpressao in boletosComImagem)
                {
                    var nomeDoArquivoPdf = _todasAsExportacaoDeBoletoDeCobrancaStream.SalvarEObterNomeDoArquivoDePdfDoBoletoDeCobranca(boletoImpressao, empresaLocal);
                    listaDeAnexos.Add(nomeDoArquivoPdf);
                    var relatorio = relatorioModeloDeFatura?.FirstOrDefault(f => f.BoletoDeCobranca?.Codigo == boletoImpressao.Key.Codigo);
                    if (relatorio == null)
                        continue;

                    var nomeDoArquivoPdfDoRelatorio = _todasAsExportacaoDeBoletoDeCobrancaStream.SalvarEObterNomeDoArquivoDePdfDoRelatorioModeloDeFatura(relatorio, empresaLocal);
                    listaDeAnexos.Add(nomeDoArquivoPdfDoRelatorio);
                }
            }
            else
            {
                // Grouped mode: all boletos go into one PDF, and only the report that matches the
                // first boleto is attached. Three boletos therefore give at most two files.
                var nomeDoArquivoPdf = _todasAsExportacaoDeBoletoDeCobrancaStream.SalvarEObterNomeDoArquivoDePdfDoBoletoDeCobranca(boletosComImagem, empresaLocal);
                listaDeAnexos.Add(nomeDoArquivoPdf);
                var relatorio = relatorioModeloDeFatura?.FirstOrDefault(f => f.BoletoDeCobranca?.Codigo == boletosComImagem.FirstOrDefault().Key.Codigo);
                if (relatorio != null)
                {
                    var nomeDoArquivoPdfDoRelatorio = _todasAsExportacaoDeBoletoDeCobrancaStream.SalvarEObterNomeDoArquivoDePdfDoRelatorioModeloDeFatura(relatorio, empresaLocal);
                    listaDeAnexos.Add(nomeDoArquivoPdfDoRelatorio);
                }
            }

            // The check only applies when boletos were supplied. An empty boleto list with no
            // attachments falls through to message building.
            if (listaDeAnexos.Any() == false && boletosComImagem.Any())
            {
                var boleto = boletosComImagem.FirstOrDefault().Key;
                // Picks the charge label for the warning. For example, a PIX boleto with
                // NossoNumero 123 gives "...o PIX [Nosso número:123]".
                var tipoDeCobranca = boleto.TipoCobrancaEnum == TipoCobrancaEnum.BoletoBancario ? _tipoCobrancaBoleto : boleto.TipoCobrancaEnum == TipoCobrancaEnum.IntegracaoLinkPagamento ? _tipoCobrancaLink : _tipoCobrancaPix;
                var exceptionMessageListaAnexo = $"Nenhum anexo foi encontrato para enviar por WhatsApp o {tipoDeCobranca} [Nosso número:{boleto.NossoNumero}]";
                _log.Warn(exceptionMessageListaAnexo);
                if(ChamadoPeloServico) { return false; } else { throw new Exception(exceptionMessageListaAnexo); }
            }

			// Building the parameter may overwrite the company's message template and phone query
			// from templateEmail before the text and contacts are produced.
			var parametroMensagem = ObterParametroMensagem(empresaLocal, boletosImpressaoDaNota: boletosComImagem, listaDeEnexos: listaDeAnexos, ehTeste: ehTeste, templateEmail: templateEmail);
			// The production flag is set on the shared sender object before every Enviar call, so
			// each send uses the environment configured for this company.
			_todasAsMensagemWhatsApp.EhAmbienteProducao = empresaLocal.TipoAmbienteApiWhatsApp == (int)WhatsAppTipoDeAmbienteApiEnum.Producao;
			_todasAsMensagemWhatsApp.Enviar(parametroMensagem);
			// Runs after Enviar so that a token obtained during the send can be saved to the
			// company.
			AtualizarTokenApiWhatsAppEmpresaCasoNecessario(parametroMensagem, empresaLocal, _todasAsMensagemWhatsApp.EhAmbienteProducao);
			return true;
        }

        /// <summary>
        /// Builds the full send request: API user and secret from the company, the cached access
        /// token if one is stored, then the messages. Either the boletos or documentoOuParcela
        /// drives the text and the partner lookup, and the boletos take precedence.
        /// </summary>
        private ParametroMensagem ObterParametroMensagem(EmpresaLocal empresaLocal, DocumentoOuParcela documentoOuParcela = null, List<KeyValuePair<BoletoDeCobranca, MemoryStream>> boletosImpressaoDaNota = null, List<string> listaDeEnexos = null, bool ehTeste = false, TemplateEmail templateEmail = null)
        {
            var autenticacao = new ParametroMensagem
            {
                ApiUsuarioNome = empresaLocal.TokenApiWhatsApp,
                ApiChaveSecreta = empresaLocal.ChaveSecretaApiWhatsApp,
            };

            // A stored token is reused with its expiry date. This requires DataExpiracaoToken to
            // have a value whenever AcessoTokenApiWhatsApp is non-empty, because .Value is read.
            if (!string.IsNullOrEmpty(empresaLocal.AcessoTokenApiWhatsApp))
            {
                autenticacao.WhatsAppToken = new WhatsAppToken { token = empresaLocal.AcessoTokenApiWhatsApp, DataExpiracao = empresaLocal.DataExpiracaoToken.Value };
            }

            // Must run before ObterMensagens, since it changes the empresaLocal template and query
            // fields that text building and the phone query read.
            PreencherDadosDeTempleteCustomisadoCasoNecessario(empresaLocal, templateEmail);
            var boletos = boletosImpressaoDaNota?.Select(x => x.Key).ToList();
            // Only the boleto keys are passed on. The image streams are not used for the text or
            // the contacts.
            autenticacao.Mensagens = ObterMensagens(empresaLocal, documentoOuParcela, boletos, listaDeEnexos, ehTeste: ehTeste);
            return autenticacao;
        }

        /// <summary>
        /// Returns a list holding at most one message. The list is empty when no recipient was
        /// found, so callers may end up sending a parameter with no messages.
        /// </summary>
        private List<Mensagem> ObterMensagens(EmpresaLocal empresaLocal, DocumentoOuParcela documentoOuParcela, List<BoletoDeCobranca> boletos, List<string> listaDeEnexos, bool ehTeste)
        {
            var listaDeMensagens = new List<Mensagem>();
            // Text comes from the first boleto when a boleto list exists, otherwise from the
            // document, and is empty when neither is given.
            var mensagem = new Mensagem
            {
                TelefoneBase = empresaLocal.NumeroApiWhatsApp,
                TextoMensagem = boletos != null ? ObterMensagem(empresaLocal, boletos.FirstOrDefault()) : documentoOuParcela != null ? ObterMensagem(empresaLocal, documentoOuParcela, ehTeste)
                                                                                                           : string.Empty,
            };
            // Attachments are set only when a path list was passed; otherwise Anexos keeps
            // whatever the Mensagem type starts with.
            if (listaDeEnexos != null) 
            { 
                AgrupaAnexosSeNecessario(mensagem, listaDeEnexos);
            }

            // Outside test mode, query-based phones are added first and partner phones second.
            // Partner phones that duplicate an existing contact are skipped, but query rows are
            // not checked against each other.
            if (ehTeste == false)
            {
                // The query runs only when the company enables the custom list and has query text,
                // which may have just been replaced by a TemplateEmail query.
                if (empresaLocal.EnviarListaCustomizadaTelefone && !string.IsNullOrEmpty(empresaLocal.TelefoneQueryCustomizada))
                {
                    var boleto = boletos?.FirstOrDefault();
                    PreencherTelefonePorQueryCustomizada(empresaLocal, boleto, mensagem, documentoOuParcela);
                }

                // With no boletos, the document's partner is used, and a null ParceiroCodigo
                // becomes an empty string. Otherwise the first boleto's partner receives the
                // message.
                var parceiroCodigo = (boletos == null || !boletos.Any()) ? documentoOuParcela.ParceiroCodigo ?? string.Empty : boletos?.FirstOrDefault()?.ParceiroCodigo;
                PreencherContatoPara(empresaLocal, parceiroCodigo, mensagem);
            }
            else { PreencherMensagemTeste(empresaLocal, mensagem); }
            // A message is sent only to at least one contact; with none, the returned list is
            // empty.
            if (mensagem.Contatos.Any()) listaDeMensagens.Add(mensagem);
            return listaDeMensagens;
        }

        /// <summary>
        /// In per-boleto mode, the caller's path list is assigned as is, so both share the same
        /// list object. In grouped mode, ObterAnexosAgrupado turns all paths into one path, which
        /// is appended, and AnexoAgrupado is set so the sender knows it is a single combined file.
        /// </summary>
        private void AgrupaAnexosSeNecessario(Mensagem mensagem, List<string> listaDeEnexos)
        {
			if (!_configuracaoGeral.ExportarBoletosAgrupadosPorDocumento)
			{
				mensagem.Anexos = listaDeEnexos;
			} else
			{
				var anexoPath = _todasAsMensagemWhatsApp.ObterAnexosAgrupado(listaDeEnexos);
				mensagem.Anexos.Add(anexoPath);
				mensagem.AnexoAgrupado = true;
			}
        }

        /// <summary>
        /// Test sends go only to TelefoneTesteWhatsApp, named after the company, with no check of
        /// phone validity.
        /// </summary>
        private void PreencherMensagemTeste(EmpresaLocal empresaLocal, Mensagem mensagem)
        {
            var telefone = empresaLocal.TelefoneTesteWhatsApp;
            mensagem.Contatos.Add(ObterContato(telefone, empresaLocal.NomeDaEmpresa));
        }

        /// <summary>
        /// Adds the partner's main cell phone when EnviarMensagemCelularPrincipal is on, then each
        /// contact's cell phone when EnviarMensagemContatosCliente is on. Invalid numbers and
        /// numbers already in the message are skipped.
        /// </summary>
        private void PreencherContatoPara(EmpresaLocal empresaLocal, string parceiroCodigo, Mensagem mensagem)
        {
            var parceiro = _todosOsParceiros.ObterPor(parceiroCodigo, empresaLocal.BancoDeDados);
            if (empresaLocal.EnviarMensagemCelularPrincipal)
            {
                var telefone = parceiro.Celular;
                // The duplicate check compares exact strings, so the same number written with
                // different formatting is added twice.
                if (EhUmTelefoneValido(telefone) && !mensagem.Contatos.Exists(c => c.Telefone == telefone))
                    mensagem.Contatos.Add(ObterContato(telefone, parceiro.RazaoSocial));
            }

            // Returning here leaves only the main phone and any query phones as recipients.
            if (empresaLocal.EnviarMensagemContatosCliente == false)
                return;

            // The false argument is passed as is to the contact repository for this single
            // partner.
            var contatosDeParceiros = _todosOsParceiroContato.ObterTodosPor(new List<string> { parceiroCodigo }, false, empresaLocal.BancoDeDados);

            foreach (var contatoDoParceiro in contatosDeParceiros)
            {
                var telefone = contatoDoParceiro.Celular;
                if (!EhUmTelefoneValido(telefone) || mensagem.Contatos.Exists(c => c.Telefone == telefone))
                    continue;

                mensagem.Contatos.Add(ObterContato(telefone, contatoDoParceiro.NomeDoContato));
            }
        }

        /// <summary>
        /// Fills recipients from a company-defined SQL query. The query template is filled with the
        /// boleto's fields and run, and each result row gives a phone in column 0 and a name in
        /// column 1.
        /// </summary>
        private void PreencherTelefonePorQueryCustomizada(EmpresaLocal empresaLocal, BoletoDeCobranca boleto, Mensagem mensagem, DocumentoOuParcela documentoOuParcela)
        {
            if (string.IsNullOrEmpty(empresaLocal.TelefoneQueryCustomizada)) return;
            // With no boleto, one is built from the document's fields so that the same field map
            // and template placeholders work for document-only sends. Both ValorDocumento and
            // ValorDaParcela take the document total.
            if (boleto == null)
            {
                boleto = new BoletoDeCobranca
                {
                    ParceiroCodigo = documentoOuParcela.ParceiroCodigo,
                    ParceiroNome = documentoOuParcela.ParceiroNome,
                    ParcelaId = documentoOuParcela.ParcelaId,
                    DocumentoId = documentoOuParcela.DocumentoId,
                    TipoDeDocumentoEnum = documentoOuParcela.TipoDeDocumentoEnum,
                    EmpresaId = documentoOuParcela.EmpresaId,
                    SerialDaNf = documentoOuParcela.SerialDaNota,
                    ValorDocumento = documentoOuParcela.ValorTotal,
                    ValorDaParcela = documentoOuParcela.ValorTotal,
                    Uf = documentoOuParcela.EstadoUf,
                    NumeroNfse = documentoOuParcela.NumeroNfse,
                    DataVencimento = documentoOuParcela.VencimentoDaParcela,
                    DataDocumento = documentoOuParcela.DataDocumento,
                    DataGeracaoBoleto = documentoOuParcela.DataLancamento
                };
            }
            // The false argument is passed through unchanged to the field-map builder.
            var camposDoBoletoEValor = _todosOsBoletosDeCobranca.ObterCamposDoBoletoEValor(boleto, empresaLocal, false);
            // Older placeholder syntax in the stored query is converted before the field values
            // are substituted.
            string template = _todasAsTemplateDeString.ObterConversaoDeTemplateDeCamposAntigos(empresaLocal.TelefoneQueryCustomizada);
            var textoQuery = _todasAsTemplateDeString.ObterTemplateDaString(camposDoBoletoEValor, template);
            var dados = _todasAsExecucaoDeQuery.ObterExecucaoDeQuery(textoQuery);
            // A null result adds no recipients and throws nothing.
            if (dados == null) return;
            foreach (DataRow row in dados.Rows)
            {
                // Rows need at least two columns, because ItemArray[1] is read for every row.
                string telefone = row.ItemArray[0]?.ToString();
                string nome = row.ItemArray[1]?.ToString();
                // A row is dropped when its name is empty or its phone fails EhUmTelefoneValido.
                // For example, ("11987654321", "") is skipped and ("11987654321", "Ana") is kept.
                if (string.IsNullOrEmpty(nome) || !EhUmTelefoneValido(telefone))
                    continue;

                mensagem.Contatos.Add(ObterContato(telefone, nome));
            }
        }

        private Contato ObterContato(string telefone, string nome)
        {
            return new Contato() { Nome = nome, Telefone = telefone };
        }

        /// <summary>
        /// When a TemplateEmail with a positive Codigo is given, its non-empty custom subject
        /// becomes the WhatsApp boleto template and its non-empty custom query becomes the phone
        /// query. These writes go straight onto the passed empresaLocal object.
        /// </summary>
        private void PreencherDadosDeTempleteCustomisadoCasoNecessario(EmpresaLocal empresaLocal, TemplateEmail templateEmail)
        {
            if (!UtilizarTemplate(templateEmail)) return;

            if (!string.IsNullOrEmpty(templateEmail.EmailAssuntoCustomizado))
            {
                // The email subject field is what this template supplies as WhatsApp message text,
                // so later boleto messages read it through TemplateMensagemBoletoWhatsApp.
                empresaLocal.TemplateMensagemBoletoWhatsApp = templateEmail.EmailAssuntoCustomizado;
            }

            if (!string.IsNullOrEmpty(templateEmail.EmailQueryCustomizada))
                empresaLocal.TelefoneQueryCustomizada = templateEmail.EmailQueryCustomizada;
        }

        /// <summary>
        /// A template counts as in use only when it is not null and its Codigo is greater than
        /// zero. Null gives 0, and 0 gives false.
        /// </summary>
        private bool UtilizarTemplate(TemplateEmail templateEmail)
        {
            var Codigo = templateEmail?.Codigo ?? 0;
            return Codigo > 0;
        }

        private string ObterSenhaDoPdf(EmpresaLocal empresaLocal, BoletoDeCobranca boleto, List<DadosFiscaisDoParceiro> dadosFiscaisDoParceiros)
        {
            var dadosFiscaisDoParceiro = dadosFiscaisDoParceiros.FirstOrDefault(c => c.CodigoDoParceiro == boleto.ParceiroCodigo);
            string documento = (dadosFiscaisDoParceiro?.Cpf == string.Empty) || dadosFiscaisDoParceiro?.Cpf is null ? dadosFiscaisDoParceiro?.Cnpj : dadosFiscaisDoParceiro?.Cpf;
            return (!empresaLocal.EnvioPdfProtegidoPorSenha) ? null : documento?.RemovaSimbolos()?.Substring(0, 5);
        }

        /// <summary>
        /// Runs the FluentValidation rule set for a test or a real send. A failure is always logged
        /// and is rethrown only when the call did not come from the service.
        /// </summary>
        private void ValidarConfiguracaoWhatsAppDaEmpresa(EmpresaLocal empresaLocal, bool ehTeste = false)
        {
            try
            {
                _validadorDeEmpresaLocal.ValidateAndThrow(empresaLocal, ehTeste ? "Validar Teste de WhatsApp" : "Validar envio de WhatsApp");
            }
            catch (Exception ex)
            {
                _log.Error(ex.Message);
                // A bare throw keeps the original ValidationException and its stack for
                // interactive callers.
                if (!ChamadoPeloServico) throw;
            }
        }

        /// <summary>
        /// Sends DANFE/XML-only messages for documents without boletos, one call per document, and
        /// records each document's status through the SAP document repository. An empty list
        /// returns immediately.
        /// </summary>
        public void EnviarMensagemDanfeXml(EmpresaLocal empresaLocal, List<DocumentoOuParcela> documentosSemBoletos, bool chamadoPeloServico, ParametroCobranca parametroCobranca = null, TemplateEmail templateEmail = null)
        {
            ChamadoPeloServico = chamadoPeloServico;
            if (!documentosSemBoletos.Any()) return;

            // Each document is handled on its own. When called by the service, a failure is logged
            // and the loop moves on; otherwise the first failure ends the loop after its status is
            // saved.
            foreach (DocumentoOuParcela documentoOuParcela in documentosSemBoletos)
            {
                try
                {
                    EnviarMensagem(empresaLocal, documentoOuParcela, parametroCobranca, ChamadoPeloServico, templateEmail);
                    documentoOuParcela.StatusBoletoEnum = StatusDoServicoEnum.Erro;
                    _todosOsDocumentosDoSap.AtualizarStatusDanfeBoletoXml(empresaLocal, documentoOuParcela);
                }
                catch (Exception ex)
                {
                    // On failure, both the DANFE and XML statuses are marked Erro and saved before
                    // the exception is logged or rethrown.
                    documentoOuParcela.StatusDanfeEnum = documentoOuParcela.StatusXmlEnum = StatusDoServicoEnum.Erro;
                    _todosOsDocumentosDoSap.AtualizarStatusDanfeBoletoXml(empresaLocal, documentoOuParcela);
                    _log.Error(ex.Message, ex);
                    if (!ChamadoPeloServico) throw;
                }
            }
        }

        /// <summary>
        /// Sends one document's DANFE through WhatsApp. When WhatsApp is disabled, it throws for
        /// interactive callers and returns quietly for the service.
        /// </summary>
        private void EnviarMensagem(EmpresaLocal empresaLocal, DocumentoOuParcela documentoOuParcela, ParametroCobranca parametroCobranca, bool chamadoPeloServico, TemplateEmail templateEmail)
        {
            ChamadoPeloServico = chamadoPeloServico;
            if (!empresaLocal.EnviarMensagemWatsApp)
            {
                _log.Warn($"Envio WhatsApp desabilitado para a empresa [{empresaLocal.NomeDaEmpresa}]");
                if (!ChamadoPeloServico) throw new Exception($"Envio WhatsApp desabilitado para a empresa [{empresaLocal.NomeDaEmpresa}]");
                return;
            }
            ValidarConfiguracaoWhatsAppDaEmpresa(empresaLocal);

            int contadorDeErros = 0;
            var listaDeAnexos = new List<string>();
            var listaMessageDanfeXml = new List<string>();

            // When a template is in use, its EnviarEmAnexoDanfeXml flag decides; otherwise the
            // charge parameter's EnviarWhatsAppNfeNfse flag decides. A null parameter means false.
            var enviarDanfeComBoleto = UtilizarTemplate(templateEmail) ? templateEmail?.EnviarEmAnexoDanfeXml == true : parametroCobranca?.EnviarWhatsAppNfeNfse == true;

            // Service calls always try to collect the DANFE, even when neither flag asks for it.
            if (enviarDanfeComBoleto || ChamadoPeloServico)
            {
                var nomesDosArquivosParaEnviarEmEmailCobranca = PreencherAnexosParaDanfe(empresaLocal, documentoOuParcela, ref listaMessageDanfeXml, ref contadorDeErros, enviarDanfeComBoleto, UtilizarTemplate(templateEmail));
                if (nomesDosArquivosParaEnviarEmEmailCobranca.Any()) listaDeAnexos.AddRange(nomesDosArquivosParaEnviarEmEmailCobranca);
            }

            // When a DANFE lookup counted an error, nothing is sent. The document's DANFE status
            // was already set to Erro inside PreencherAnexosParaDanfe.
            if (contadorDeErros > 0) return;

            if (!listaDeAnexos.Any() && contadorDeErros > 0)
            {
                throw new Exception($"Nenhum anexo foi encontrato para enviar WhatsApp do documento [DocEntry:{documentoOuParcela.DocumentoId}] ,  [DocType:{documentoOuParcela.TipoDeDocumentoEnum.GetDescription()}], da empresa {empresaLocal.BancoDeDados}");
            }
            // No boletos are passed, so the text comes from the note template and the recipient is
            // the document's partner.
            var parametroMensagem = ObterParametroMensagem(empresaLocal, documentoOuParcela, listaDeEnexos: listaDeAnexos, templateEmail: templateEmail);
            _todasAsMensagemWhatsApp.EhAmbienteProducao = empresaLocal.TipoAmbienteApiWhatsApp == (int)WhatsAppTipoDeAmbienteApiEnum.Producao;
            _todasAsMensagemWhatsApp.Enviar(parametroMensagem);
            AtualizarTokenApiWhatsAppEmpresaCasoNecessario(parametroMensagem, empresaLocal, _todasAsMensagemWhatsApp.EhAmbienteProducao);
        }

        /// <summary>
        /// Returns the DANFE file paths for one document and updates its DANFE/boleto status in
        /// memory. Success messages are appended to listaMessageDanfe and failures raise
        /// contadorDeErros, so callers can log or abort after looking at all documents.
        /// </summary>
        private List<string> PreencherAnexosParaDanfe(EmpresaLocal empresaLocal, DocumentoOuParcela documentoOuParcela, ref List<string> listaMessageDanfe, ref int contadorDeErros, bool enviarDanfeComBoleto, bool utilizarTemplate)
        {
            var listaDeAnexos = new List<string>();
            // Returns nothing when a template is in use but does not ask for the DANFE.
            if (!enviarDanfeComBoleto & utilizarTemplate) return listaDeAnexos;
            if (!empresaLocal.EnviarDanfe) return listaDeAnexos;

            // For NFS-e models, QueryNfse is loaded first. Either a link or a query text can count
            // as a delivered document without a file.
            if (documentoOuParcela != null ? _servicoDeDanfeXml.ModelosNfse.Contains(documentoOuParcela?.ModeloDaNota?.ToUpper()) : false)
            {
                var idDoDocumento = new IdDoDocumento { DocumentoId = documentoOuParcela.DocumentoId, TipoDoDocumento = (int)documentoOuParcela.TipoDeDocumentoEnum };
                documentoOuParcela.QueryNfse = ObterCampoQueryNfseCasoNecessario(idDoDocumento, empresaLocal);
            }

            // The model check is case-insensitive through ToUpper. NFS-e models also count as NF-e
            // here, and models 21/22 are handled as a separate group.
            var modeloEhNfe = _servicoDeDanfeXml.ModelosNfe.Contains(documentoOuParcela?.ModeloDaNota?.ToUpper()) || _servicoDeDanfeXml.ModelosNfse.Contains(documentoOuParcela?.ModeloDaNota?.ToUpper());
            var modeloEhNf2 = _servicoDeDanfeXml.ModeloNf21.Contains(documentoOuParcela?.ModeloDaNota?.ToUpper()) || _servicoDeDanfeXml.ModeloNf22.Contains(documentoOuParcela?.ModeloDaNota?.ToUpper());
            var validacaoGeral = (modeloEhNfe || modeloEhNf2) && (empresaLocal.EnviarDanfe || enviarDanfeComBoleto);
            // An NFS-e that the company delivers as a link is not looked up as a file at all.
            if (_servicoDeDanfeXml.ModelosNfse.Contains(documentoOuParcela?.ModeloDaNota?.ToUpper()) && empresaLocal.DanfeNFSeViaLink)
                validacaoGeral = false;

            // Non-21/22 documents start as NaoGera. The branches below replace this with Enviado
            // or Erro when a lookup runs.
            if (!modeloEhNf2)
                documentoOuParcela.StatusDanfeEnum = StatusDoServicoEnum.NaoGera;

            if ((empresaLocal.EnviarDanfe || enviarDanfeComBoleto) && validacaoGeral)
            {
                _log.Info("Tentativa de captura do arquivo de Danfe");
                // Only a non-empty file name is attached.
                var nomeDoDanfe = _servicoDeDanfeXml.ObterNomeDoDanfe(empresaLocal, documentoOuParcela);
                if (!string.IsNullOrEmpty(nomeDoDanfe)) listaDeAnexos.Add(nomeDoDanfe);

                // Success when a file name was returned or an NFS-e query/link exists. The
                // document is then marked Enviado and a success line is queued for logging after
                // the send.
                if ((nomeDoDanfe != string.Empty || !string.IsNullOrEmpty(documentoOuParcela.QueryNfse)) && (empresaLocal.EnviarDanfe || enviarDanfeComBoleto))
                {
                    listaMessageDanfe.Add($"WhatsApp enviado com sucesso! DANFE do Documento: DocEntry[{documentoOuParcela.DocumentoId}] - [{empresaLocal.BancoDeDados}] para o Parceiro [ {documentoOuParcela.ParceiroCodigo} - {documentoOuParcela.ParceiroNome} ]");
                    documentoOuParcela.StatusDanfeEnum = StatusDoServicoEnum.Enviado;
                }
                else if (nomeDoDanfe == string.Empty || string.IsNullOrEmpty(documentoOuParcela.QueryNfse))
                {
                    // Neither a file nor a query was found: the boleto goes back to Pendente, the
                    // DANFE is marked Erro, and the error count makes the callers abort the send.
                    documentoOuParcela.StatusBoletoEnum = StatusDoServicoEnum.Pendente;
                    documentoOuParcela.StatusDanfeEnum = StatusDoServicoEnum.Erro;
                    _log.Info($"Erro: Danfe não encontrato para o Documento: DocEntry[{documentoOuParcela.DocumentoId}] - [{empresaLocal.BancoDeDados}], Parceiro [ {documentoOuParcela.ParceiroCodigo} - {documentoOuParcela.ParceiroNome} ]");
                    contadorDeErros++;
                }
            }

            return listaDeAnexos;
        }

        /// <summary>
        /// Gets the NFS-e link or print-query text for a document. With the third-party NF-e
        /// integration, only the B1Plus NFe/NFSe software gives a link and any other software gives
        /// an empty string. Without the integration, the value comes from the SAP document's user
        /// field, and the result is null when the document or field is missing.
        /// </summary>
        private string ObterCampoQueryNfseCasoNecessario(IdDoDocumento idDoDocumento, EmpresaLocal empresaLocal)
        {
            if (idDoDocumento == null) return null;
            if (empresaLocal.UsarNfeTerceiro)
            {
                if (empresaLocal.SoftwareTerceiroNfeEnum != TipoSoftwareTerceiroNfeEnum.SoftwareTerceiroB1PlusNFeNfse) return string.Empty;

                var documentoDoSap = _todasAsNfseB1Plus.ObterPor(empresaLocal, idDoDocumento);
                return documentoDoSap.LinkNfse;
            }

            var campoQueryPrint = "U_TX_QueryPrint";
            var documento = _todosOsDocumentosDoSap.ObterComCampoDeUsuario(empresaLocal, idDoDocumento, new[] { campoQueryPrint });
            if (documento == null) return null;
            // Looks for the user field by exact key in the returned user fields and converts its
            // value to a string.
            return documento.CamposDeUsuario?.FirstOrDefault(c => c.Key == campoQueryPrint).Value?.ToString();
        }

        /// <summary>
        /// Public entry used to preview a boleto's message text. It delegates to the private
        /// overload, so the result depends on ChamadoPeloServico as last set on this instance.
        /// </summary>
        public string ObterMensagem(EmpresaLocal empresaLocal, BoletoDeCobranca boletoTeste, bool ehTeste)
        {
            return ObterMensagem(empresaLocal, boletoTeste);
        }

        /// <summary>
        /// Builds the text for a boleto. When a bank boleto has no template, a fixed line is used,
        /// and the service form leaves out the title. For example, company "Empresa A", serial 123
        /// and parcela 2 give "Boleto de: [Empresa A] - Título : 123/2 ".
        /// </summary>
        private string ObterMensagem(EmpresaLocal empresaLocal, BoletoDeCobranca boleto)
        {
            var tipoDeCobranca = boleto.TipoCobrancaEnum == TipoCobrancaEnum.BoletoBancario ? _tipoCobrancaBoleto : boleto.TipoCobrancaEnum == TipoCobrancaEnum.IntegracaoLinkPagamento ? _tipoCobrancaLink : _tipoCobrancaPix;
            // The fixed fallback only covers BoletoBancario. PIX and payment-link charges always
            // go through template substitution below.
            if (boleto.TipoCobrancaEnum == TipoCobrancaEnum.BoletoBancario && string.IsNullOrEmpty(empresaLocal.TemplateMensagemBoletoWhatsApp))
                return ChamadoPeloServico ? $"{tipoDeCobranca} de: [{empresaLocal.NomeDaEmpresa}]"
                    : $"{tipoDeCobranca} de: [{empresaLocal.NomeDaEmpresa}] - Título : {boleto.SerialDaNf}/{boleto.ParcelaId} ";

            var camposDoBoletoEValor = _todosOsBoletosDeCobranca.ObterCamposDoBoletoEValor(boleto, empresaLocal, false);
            // Adds the customer reference from the linked SAP document to the field map as an
            // extra placeholder, with "" when there is no document.
            camposDoBoletoEValor.Add("NumeroRefCliente", boleto.DocumentoSap?.NumeroRefCliente ?? "");

            // Only bank boletos use the company template. PIX and link charges pass an empty
            // template to the converter, whatever template the company has set.
            var template = _todasAsTemplateDeString.ObterConversaoDeTemplateDeCamposAntigos(boleto.TipoCobrancaEnum == TipoCobrancaEnum.BoletoBancario ? empresaLocal.TemplateMensagemBoletoWhatsApp : string.Empty);
            return _todasAsTemplateDeString.ObterTemplateDaString(camposDoBoletoEValor, template);
        }

        /// <summary>
        /// Builds the text for a document without boletos from TemplateMensagemNotaWhatsApp. When
        /// the template is empty, it uses a fixed "Nota fiscal" line, and the interactive form adds
        /// serial/parcela, for example "Nota fiscal: [Empresa A] - Título : 456/1 ".
        /// </summary>
        public string ObterMensagem(EmpresaLocal empresaLocal, DocumentoOuParcela documentoOuParcela, bool ehTeste)
        {
            if (string.IsNullOrEmpty(empresaLocal.TemplateMensagemNotaWhatsApp))
                return ChamadoPeloServico ? $"Nota fiscal: [{empresaLocal.NomeDaEmpresa}]"
                     : $"Nota fiscal: [{empresaLocal.NomeDaEmpresa}] - Título : {documentoOuParcela.SerialDaNota}/{documentoOuParcela.ParcelaId} ";

            // Placeholders are filled from the document's own field map, not from a boleto field
            // map.
            var camposDoBoletoEValor = _todosOsBoletosDeCobranca.ObterCamposDoDocumentoOuParcelaEValor(documentoOuParcela, empresaLocal);
            var template = _todasAsTemplateDeString.ObterConversaoDeTemplateDeCamposAntigos(empresaLocal.TemplateMensagemNotaWhatsApp ?? string.Empty);
            return _todasAsTemplateDeString.ObterTemplateDaString(camposDoBoletoEValor, template);
        }

        /// <summary>
        /// Sends one document's boletos, plus its DANFE when enabled, in a single message. Unlike
        /// the other entry points, it always throws when a DANFE lookup failed or no attachment
        /// exists, even when called by the service.
        /// </summary>
        public bool EnviarMensagem(EmpresaLocal empresaLocal, DocumentoOuParcela documentoOuParcela, List<KeyValuePair<BoletoDeCobranca, MemoryStream>> boletosComImagem,
            List<RelatorioModeloFatura> relatorioModeloDeFatura, ParametroCobranca parametroCobranca = null, bool chamadoPeloServico = false, TemplateEmail templateEmail = null)
        {
            ChamadoPeloServico = chamadoPeloServico;
            if (!empresaLocal.EnviarMensagemWatsApp)
            {
                var mensagemSemWhatsApp = $"Envio WhatsApp desabilitado para a empresa [{empresaLocal.NomeDaEmpresa}]";
                _log.Warn(mensagemSemWhatsApp);
                if (!ChamadoPeloServico) throw new Exception(mensagemSemWhatsApp);
                return false;
            }
            ValidarConfiguracaoWhatsAppDaEmpresa(empresaLocal);

            int contadorDeErros = 0;
            var listaDeAnexos = new List<string>();
            var listaMessageDanfeXml = new List<string>();
            // DANFE flag resolution is the same as for DANFE-only sends: the template flag when a
            // template is used, otherwise EnviarWhatsAppNfeNfse.
            var enviarDanfeComBoleto = UtilizarTemplate(templateEmail) ? templateEmail?.EnviarEmAnexoDanfeXml == true : parametroCobranca?.EnviarWhatsAppNfeNfse == true;

            // DANFE paths come first in the attachment list, followed by the boleto PDFs and
            // reports.
            if (enviarDanfeComBoleto || ChamadoPeloServico)
            {
                var nomesDosArquivosParaEnviarEmEmailCobranca = PreencherAnexosParaDanfe(empresaLocal, documentoOuParcela, ref listaMessageDanfeXml, ref contadorDeErros, enviarDanfeComBoleto, UtilizarTemplate(templateEmail));
                if (nomesDosArquivosParaEnviarEmEmailCobranca.Any()) listaDeAnexos.AddRange(nomesDosArquivosParaEnviarEmEmailCobranca);
            }

            var dadosFiscaisDoParceiros = _todosOsDadosFiscaisDoParceiro.ObterTodosPor(boletosComImagem.Select(c => c.Key).GroupBy(c => c.ParceiroCodigo).Select(c => c.Key).ToList(), TipoDeEnderecoEnum.Entrega);
            // Same per-boleto or combined PDF choice as in the list-only overload.
            if (!_configuracaoGeral.ExportarBoletosAgrupadosPorDocumento)
            {
                foreach (var boletoImpressao in boletosComImagem)
                {
                    var nomeDoArquivoPdf = _todasAsExportacaoDeBoletoDeCobrancaStream.SalvarEObterNomeDoArquivoDePdfDoBoletoDeCobranca(boletoImpressao, empresaLocal);
                    listaDeAnexos.Add(nomeDoArquivoPdf);

                    var relatorio = relatorioModeloDeFatura?.FirstOrDefault(f => f.BoletoDeCobranca?.Codigo == boletoImpressao.Key.Codigo);
                    if (relatorio == null)
                        continue;

                    var nomeDoArquivoPdfDoRelatorio = _todasAsExportacaoDeBoletoDeCobrancaStream.SalvarEObterNomeDoArquivoDePdfDoRelatorioModeloDeFatura(relatorio, empresaLocal);
                    listaDeAnexos.Add(nomeDoArquivoPdfDoRelatorio);
                }
                // The boleto status is set to Enviado in memory here, before the error checks and
                // the send further down run.
                documentoOuParcela.StatusBoletoEnum = StatusDoServicoEnum.Enviado;
            }
            else
            {
                var nomeDoArquivoPdf = _todasAsExportacaoDeBoletoDeCobrancaStream.SalvarEObterNomeDoArquivoDePdfDoBoletoDeCobranca(boletosComImagem, empresaLocal);
                listaDeAnexos.Add(nomeDoArquivoPdf);
                
                var relatorio = relatorioModeloDeFatura?.FirstOrDefault(f => f.BoletoDeCobranca?.Codigo == boletosComImagem.FirstOrDefault().Key.Codigo);
                if (relatorio != null)
                {
                    var nomeDoArquivoPdfDoRelatorio = _todasAsExportacaoDeBoletoDeCobrancaStream.SalvarEObterNomeDoArquivoDePdfDoRelatorioModeloDeFatura(relatorio, empresaLocal);
                    listaDeAnexos.Add(nomeDoArquivoPdfDoRelatorio);
                }

                documentoOuParcela.StatusBoletoEnum = StatusDoServicoEnum.Enviado;
            }

            // Checked after the PDFs are written, so a DANFE failure still stops the message even
            // though the boleto files already exist.
            if (contadorDeErros > 0)
            {
                throw new Exception($"Houve erros [{contadorDeErros}] na tentativa de buscar o danfe  para enviar com o boleto. Mensagem não enviado!");
            }

            if (!listaDeAnexos.Any())
            {
                throw new Exception($"Nenhum anexo foi encontrato para enviar mensagem whatsApp do documento [DocEntry:{documentoOuParcela.DocumentoId}] ,  [DocType:{documentoOuParcela.TipoDeDocumentoEnum.GetDescription()}], da empresa {empresaLocal.BancoDeDados}");
            }

            // Boletos are passed along with the document, so the first boleto's partner and
            // template drive recipients and text.
            var parametroMensagem = ObterParametroMensagem(empresaLocal, documentoOuParcela, boletosComImagem, listaDeAnexos, false, templateEmail);
            _todasAsMensagemWhatsApp.EhAmbienteProducao = empresaLocal.TipoAmbienteApiWhatsApp == (int)WhatsAppTipoDeAmbienteApiEnum.Producao;
            _todasAsMensagemWhatsApp.Enviar(parametroMensagem);
            AtualizarTokenApiWhatsAppEmpresaCasoNecessario(parametroMensagem, empresaLocal, _todasAsMensagemWhatsApp.EhAmbienteProducao);
            // DANFE success lines are logged only after Enviar returns, so a failed send does not
            // log them.
            if (listaMessageDanfeXml.Count > 0)
            {
                listaMessageDanfeXml.ForEach(m => _log.Warn(m));
            }

            _log.Warn($"Mensagem enviado com sucesso! Boleto(s) do Documento:  DocEntry[{documentoOuParcela.DocumentoId}] - [{empresaLocal.BancoDeDados}], Parceiro [ {documentoOuParcela.ParceiroCodigo} - {documentoOuParcela.ParceiroNome} ]");

            return true;
        }

        /// <summary>
        /// Saves the access token to the company only in production, only when the parameter
        /// carries a token after sending, and only when it differs from the stored one. That way an
        /// unchanged token causes no write, and sandbox tokens never overwrite the stored token.
        /// </summary>
        private void AtualizarTokenApiWhatsAppEmpresaCasoNecessario(ParametroMensagem parametroMensagem, EmpresaLocal empresaLocal, bool ehAmbienteDeProducao = false)
        {
            if (parametroMensagem?.WhatsAppToken == null || !ehAmbienteDeProducao) return;
            if (empresaLocal.AcessoTokenApiWhatsApp == parametroMensagem.WhatsAppToken.token) return;
            empresaLocal.AcessoTokenApiWhatsApp = parametroMensagem.WhatsAppToken.token;
            empresaLocal.DataExpiracaoToken = parametroMensagem.WhatsAppToken.DataExpiracao;
            // Updates the in-memory company first, so later sends on the same object reuse the new
            // token through ObterParametroMensagem.
            _servicoDeEmpresaLocal.AtualizarTokenApiWhatsApp(empresaLocal);
        }

        /// <summary>
        /// Sends the boletos of several documents in one message. DANFE files are collected per
        /// document, and text and recipient come from the first boleto, or from the first document
        /// when no boletos are given.
        /// </summary>
        public bool EnviarMensagemAgrupado(EmpresaLocal empresaLocal, List<DocumentoOuParcela> documentosOuParcela, List<KeyValuePair<BoletoDeCobranca, MemoryStream>> boletosComImagem,
             List<RelatorioModeloFatura> relatorioModeloDeFatura, ParametroCobranca parametroCobranca = null, bool chamadoPeloServico = false, TemplateEmail templateEmail = null)
        {
            ChamadoPeloServico = chamadoPeloServico;
            if (!empresaLocal.EnviarMensagemWatsApp)
            {
                var mensagemSemWhatsApp = $"Envio WhatsApp desabilitado para a empresa [{empresaLocal.NomeDaEmpresa}]";
                _log.Warn(mensagemSemWhatsApp);
                if (!ChamadoPeloServico) throw new Exception(mensagemSemWhatsApp);
                return false;
            }
			ValidarConfiguracaoWhatsAppDaEmpresa(empresaLocal);

            int contadorDeErros = 0;
            var listaDeAnexos = new List<string>();
            var listaMessageXml = new List<string>();
            var listaMessageDanfe = new List<string>();
            // In grouped sends without a template, ImprimirDanfeJuntoComBoleto decides, unlike the
            // single-document methods that use EnviarWhatsAppNfeNfse.
            var enviarDanfeComBoleto = UtilizarTemplate(templateEmail) ? templateEmail?.EnviarEmAnexoDanfeXml == true : parametroCobranca?.ImprimirDanfeJuntoComBoleto == true;
            var enviarXMLComBoleto = UtilizarTemplate(templateEmail) ? templateEmail?.EnviarEmAnexoXml == true : parametroCobranca?.ImprimirDanfeJuntoComBoleto == true;

            // Every document is checked, and the errors from all of them add up in one counter. A
            // single missing DANFE aborts the whole grouped message below.
            if (enviarDanfeComBoleto || ChamadoPeloServico)
            {
                foreach (var documentoOuParcela in documentosOuParcela)
                {
                    var nomesDosArquivosParaEnviarEmEmailCobranca = PreencherAnexosParaDanfe(empresaLocal, documentoOuParcela, ref listaMessageDanfe, ref contadorDeErros, enviarDanfeComBoleto, UtilizarTemplate(templateEmail));
                    if (nomesDosArquivosParaEnviarEmEmailCobranca.Any()) listaDeAnexos.AddRange(nomesDosArquivosParaEnviarEmEmailCobranca);
                }
            }

            var dadosFiscaisDoParceiros = _todosOsDadosFiscaisDoParceiro.ObterTodosPor(documentosOuParcela.GroupBy(c => c.ParceiroCodigo).Select(c => c.Key).ToList(), TipoDeEnderecoEnum.Entrega);
            if (!_configuracaoGeral.ExportarBoletosAgrupadosPorDocumento)
            {
                foreach (var boletoImpressao in boletosComImagem)
                {
                    var nomeDoArquivoPdf = _todasAsExportacaoDeBoletoDeCobrancaStream.SalvarEObterNomeDoArquivoDePdfDoBoletoDeCobranca(boletoImpressao, empresaLocal);
                    listaDeAnexos.Add(nomeDoArquivoPdf);

                    var relatorio = relatorioModeloDeFatura?.FirstOrDefault(f => f.BoletoDeCobranca?.Codigo == boletoImpressao.Key.Codigo);
                    if (relatorio == null)
                        continue;

                    var nomeDoArquivoPdfDoRelatorio = _todasAsExportacaoDeBoletoDeCobrancaStream.SalvarEObterNomeDoArquivoDePdfDoRelatorioModeloDeFatura(relatorio, empresaLocal);
                    listaDeAnexos.Add(nomeDoArquivoPdfDoRelatorio);
                }
                // Every document in the group is marked Enviado in memory, not only the ones whose
                // boletos were exported.
                documentosOuParcela.ForEach(d => d.StatusBoletoEnum = StatusDoServicoEnum.Enviado);
            }
            else
            {
                // In combined mode, only the report of the first boleto is attached for the whole
                // group.
                var nomeDoArquivoPdf = _todasAsExportacaoDeBoletoDeCobrancaStream.SalvarEObterNomeDoArquivoDePdfDoBoletoDeCobranca(boletosComImagem, empresaLocal);
                listaDeAnexos.Add(nomeDoArquivoPdf);

                var relatorio = relatorioModeloDeFatura?.FirstOrDefault(f => f.BoletoDeCobranca?.Codigo == boletosComImagem.FirstOrDefault().Key.Codigo);
                if (relatorio != null)
                {
                    var nomeDoArquivoPdfDoRelatorio = _todasAsExportacaoDeBoletoDeCobrancaStream.SalvarEObterNomeDoArquivoDePdfDoRelatorioModeloDeFatura(relatorio, empresaLocal);
                    listaDeAnexos.Add(nomeDoArquivoPdfDoRelatorio);
                }
                documentosOuParcela.ForEach(d => d.StatusBoletoEnum = StatusDoServicoEnum.Enviado);
            }

            // Thrown after every document and boleto has been processed. The PDF files are written
            // even when the message is not sent.
            if (contadorDeErros > 0)
            {
                throw new Exception($"Houve erros [{contadorDeErros}] na tentativa de buscar o danfe ou xml para enviar com o boleto. Mensagem não enviado!");
            }

            // An empty attachment list is accepted when the company has
            // EmailNaoEnviarDocumentoEmAnexo set. The message then goes out with text only.
            if (!listaDeAnexos.Any() && !empresaLocal.EmailNaoEnviarDocumentoEmAnexo)
            {
                throw new Exception($"Nenhum anexo foi encontrato para enviar mensgaem WhatsApp do documento [DocEntry:{documentosOuParcela.FirstOrDefault()?.DocumentoId}] ,  [DocType:{documentosOuParcela.FirstOrDefault()?.TipoDeDocumentoEnum.GetDescription()}], da empresa {empresaLocal.BancoDeDados}");
            }
            // Only the first document is passed on, so partner lookup and the fallback text use
            // it. An empty document list gives null here.
            var parametroMensagem = ObterParametroMensagem(empresaLocal, documentosOuParcela.FirstOrDefault(), boletosComImagem, listaDeAnexos, false, templateEmail);
            _todasAsMensagemWhatsApp.EhAmbienteProducao = empresaLocal.TipoAmbienteApiWhatsApp == (int)WhatsAppTipoDeAmbienteApiEnum.Producao;
            _todasAsMensagemWhatsApp.Enviar(parametroMensagem);
            AtualizarTokenApiWhatsAppEmpresaCasoNecessario(parametroMensagem, empresaLocal, _todasAsMensagemWhatsApp.EhAmbienteProducao);
			// Queued DANFE success lines are logged only after the send returns without an
			// exception.
			if (listaMessageDanfe.Count > 0)
			{
				listaMessageDanfe.ForEach(m => _log.Warn(m));
			}

			_log.Warn($"Email enviado com sucesso! Boleto(s) do Documento:  DocEntry[{documentosOuParcela.FirstOrDefault()?.DocumentoId}] - [{empresaLocal.BancoDeDados}], Parceiro [ {documentosOuParcela.FirstOrDefault()?.ParceiroCodigo} - {documentosOuParcela.FirstOrDefault()?.ParceiroNome} ]");

            return true;
        }

        /// <summary>
        /// Finds partners on the given boletos that have no usable WhatsApp number. Only companies
        /// with EnviarMensagemCelularPrincipal are checked, and a partner is listed when both its
        /// main cell phone and all its contact phones fail EhUmTelefoneValido.
        /// </summary>
        public List<IParceiroTelefone> ObterListaDeParceirosComTelefoneInvalidos(List<BoletoDeCobranca> boletosCobranca)
        {
            var listaDeParceiroTelefone = new List<IParceiroTelefone>();
            // Groups by EmpresaId, so each company, its database and its partners are loaded once.
            var listaDeCodigoDeEmpresas = boletosCobranca.GroupBy(b => b.EmpresaId).Select(b => b.Key).ToList();
            var empresas = _servicoDeEmpresaLocal.ObterPor(listaDeCodigoDeEmpresas);
            foreach (var empresaLocal in empresas)
            {
                // Partners of companies that do not send to the main cell phone are never
                // reported, even if contact sending is on.
                if (!empresaLocal.EnviarMensagemCelularPrincipal)
                    continue;

                // Partner and contact lookups run on that company's database with the distinct
                // partner codes of that company's boletos.
                var listaDeCodigosDeParceiroPorEmpresa = boletosCobranca.Where(b => b.EmpresaId == empresaLocal.Codigo).GroupBy(b => b.ParceiroCodigo).Select(p => p.Key).ToList();
                var parceiros = _todosOsParceiros.ObterTodosPor(listaDeCodigosDeParceiroPorEmpresa, empresaLocal.BancoDeDados);
                var contatos = _todosOsParceiroContato.ObterTodosPor(listaDeCodigosDeParceiroPorEmpresa, false, empresaLocal.BancoDeDados);
                foreach (var parceiro in parceiros)
                {
                    var telefone = parceiro.Celular;
                    var telefoneValido = EhUmTelefoneValido(telefone);
                    var contatosDoParceiroValido = false;
                    // Contact phones count only when the company also sends to customer contacts.
                    // Otherwise the main cell phone alone decides.
                    if (empresaLocal.EnviarMensagemContatosCliente)
                    {
                        var contatosDoParceiro = contatos.Where(c => c.ParceiroCodigo == parceiro.Codigo);
                        foreach (var contato in contatosDoParceiro)
                        {
                            var telefoneDoContato = contato.Celular;
                            if (EhUmTelefoneValido(telefoneDoContato)) contatosDoParceiroValido = true;
                        }
                    }

                    // Example: a main phone "1199" (too short) with one contact "11987654321" is
                    // not listed, while the same main phone with no valid contact is listed.
                    if (!telefoneValido && !contatosDoParceiroValido)
                    {
                        listaDeParceiroTelefone.Add(new ParceiroTelefone { ParceiroCodigo = parceiro.Codigo, ParceiroNome = parceiro.RazaoSocial });
                    }
                }
            }

            // Removes duplicates by code and name, so a partner found under two companies appears
            // once.
            return listaDeParceiroTelefone
                    .GroupBy(x => new { x.ParceiroCodigo, x.ParceiroNome })
                    .Select(x => new ParceiroTelefone() { ParceiroCodigo = x.Key.ParceiroCodigo, ParceiroNome = x.Key.ParceiroNome }).ToList<IParceiroTelefone>();
        }
        /// <summary>
        /// A phone is valid when it is not null, not blank after trimming, and at least 11
        /// characters long, with the length counted on the untrimmed string. "11987654321" passes,
        /// "987654321" fails, and null fails.
        /// </summary>
        private bool EhUmTelefoneValido(string telefone)
        {
            return !(string.IsNullOrEmpty(telefone?.Trim()) || telefone.Length < 11);
        }
    }
}
