/*
 * Builds and sends billing emails for a company: boleto, PIX and payment-link notices, fiscal-note
 * (DANFE/XML) notices and renegotiation proposals, and it also lists partners that have no usable
 * address. Each public send method stores its service flag, checks that the company allows email,
 * validates the company configuration, collects attachment file names from the export and
 * DANFE/XML services, then hands a ParametroEmail built by ObterParametroEmail to
 * ITodosOsEnvioDeEmail. Recipients come from the partner record, its contacts, project mappings, a
 * company-defined query, and test or copy addresses. Subject and body are either fixed HTML or
 * company templates filled through ITodasAsTemplateDeString. The ChamadoPeloServico flag is
 * instance state shared by all these steps: it decides whether failures throw or are only logged,
 * and it changes the wording of subjects, while documents passed in get their DANFE, XML and
 * boleto statuses changed in place.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using FluentValidation;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.ConfiguracoesGeral;
using MeldeVel.Dominio.CobrancaBancaria.DanfesEXmls;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.ParametrosCobranca;
using MeldeVel.Dominio.CobrancaBancaria.Renegociacoes;
using MeldeVel.Dominio.CobrancaBancaria.RelatoriosModeloDeFatura;
using MeldeVel.Dominio.CobrancaBancaria.Servicos;
using MeldeVel.Dominio.CobrancaBancaria.TemplatesEmail;
using MeldeVel.Dominio.Emails;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Dominio.Sbo.TaxOne.NfeTerceiro.NfesB1Plus;
using MeldeVel.Dominio.Templates;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Infra.Tipos.Log;


namespace MeldeVel.Dominio.CobrancaBancaria.Emails
{
    public class ServicoDeEnvioDeEmail : IServicoDeEnvioDeEmail
    {
        private readonly IServicoDeEmpresaLocal _servicoDeEmpresaLocal;
        private readonly ITodosOsParceiros _todosOsParceiros;
        private readonly ITodosOsParceiroContato _todosOsParceiroContato;
        /// <summary>
        /// Read once from IServicoDeConfiguracoesGerais in the constructor, and every send in this
        /// instance reads this stored object. Its ExportarBoletosAgrupadosPorDocumento switch
        /// chooses between one PDF per boleto and a single PDF for all boletos.
        /// </summary>
        private readonly ConfiguracaoGeral _configuracaoGeral;
        private readonly ITodasAsExportacaoDeBoletoDeCobrancaStream _todasAsExportacaoDeBoletoDeCobrancaStream;
        private readonly IServicoDeDanfeXml _servicoDeDanfeXml;
        private readonly ITodosOsEnvioDeEmail _todosOsEnvioDeEmail;
        private readonly ITodosOsBoletosDeCobranca _todosOsBoletosDeCobranca;
        private readonly ITodasAsTemplateDeString _todasAsTemplateDeString;
        private readonly ITodasAsExecucaoDeQuery _todasAsExecucaoDeQuery;
        private readonly IValidator<EmpresaLocal> _validadorDeEmpresaLocal;
        private readonly ITodosOsDocumentosDoSap _todosOsDocumentosDoSap;
        private readonly ITodasAsRenegociacao _todasAsRenegociacao;
        private readonly ITodasAsNfseB1Plus _todasAsNfseB1Plus;
        private readonly ILog _log;

        /// <summary>
        /// Set at the start of each public send method and of EnviarEmailsDanfeXml, and kept
        /// afterwards, so later calls such as the public ObterAssunto overloads see the value from
        /// the last send. When true, disabled-email and validation failures are logged instead of
        /// thrown, default subjects omit the title number, and the DANFE/XML lookup runs even when
        /// neither the template nor the charge parameters ask for it.
        /// </summary>
        private bool ChamadoPeloServico { get; set; }

        /// <summary>
        /// Labels for the three charge types, used in default subjects, in the no-attachment
        /// warning and in the default HTML heading; nameof yields the enum member name as the
        /// boleto label.
        /// </summary>
        private readonly string _tipoCobrancaBoleto = nameof(TipoCobrancaEnum.Boleto);
        private readonly string _tipoCobrancaPix = "PIX";
        private readonly string _tipoCobrancaLink = "Link de Pagamento";

        /// <summary>
        /// Only stores dependencies and reads the general configuration once; the logger comes from
        /// LogFactory, not from injection.
        /// </summary>
        public ServicoDeEnvioDeEmail(IServicoDeEmpresaLocal servicoDeEmpresaLocal,
            ITodosOsParceiros todosOsParceiros,
            ITodosOsParceiroContato todosOsParceiroContato,
            IServicoDeConfiguracoesGerais servicoDeConfiguracoesGerais,
            ITodasAsExportacaoDeBoletoDeCobrancaStream todasAsExportacaoDeBoletoDeCobrancaStream,
            IServicoDeDanfeXml servicoDeDanfeXml,
            ITodosOsEnvioDeEmail todosOsEnvioDeEmail,
            ITodosOsBoletosDeCobranca todosOsBoletosDeCobranca,
            ITodasAsTemplateDeString todasAsTemplateDeString,
            ITodasAsExecucaoDeQuery todasAsExecucaoDeQuery,
            IValidator<EmpresaLocal> validadorDeEmpresaLocal,
            ITodosOsDocumentosDoSap todosOsDocumentosDoSap,
            ITodasAsRenegociacao todasAsRenegociacao, 
            ITodasAsNfseB1Plus todasAsNfseB1Plus)
        {
            _servicoDeEmpresaLocal = servicoDeEmpresaLocal;
            _todosOsParceiros = todosOsParceiros;
            _todosOsParceiroContato = todosOsParceiroContato;
            _configuracaoGeral = servicoDeConfiguracoesGerais.Obter();
            _todasAsExportacaoDeBoletoDeCobrancaStream = todasAsExportacaoDeBoletoDeCobrancaStream;
            _servicoDeDanfeXml = servicoDeDanfeXml;
            _todosOsEnvioDeEmail = todosOsEnvioDeEmail;
            _todosOsBoletosDeCobranca = todosOsBoletosDeCobranca;
            _todasAsTemplateDeString = todasAsTemplateDeString;
            _todasAsExecucaoDeQuery = todasAsExecucaoDeQuery;
            _validadorDeEmpresaLocal = validadorDeEmpresaLocal;
            _todosOsDocumentosDoSap = todosOsDocumentosDoSap;
            _todasAsRenegociacao = todasAsRenegociacao;
            _todasAsNfseB1Plus = todasAsNfseB1Plus;
            _log = LogFactory.GetLog<ServicoDeDanfeXml>();
        }

        /// <summary>
        /// Returns the partners for which no valid address can be found among the partner email,
        /// the contact emails (when EnviarEmailContato is on) and the custom-query results (when
        /// EmailCustomizarQuery is on). Companies that send a copy to themselves when the client
        /// has no email, or that do not email partners, are skipped, so their partners are never
        /// reported. The documentoCobranca list only adds companies and partner codes, and the
        /// custom query runs once per boleto.
        /// </summary>
        public List<IParceiroEmail> ObterListaDeParceirosComEmailsInvalidos(List<BoletoDeCobranca> boletosCobranca, List<DocumentoOuParcela> documentoCobranca = null)
        {
            var boletosInvalidos = new List<IParceiroEmail>();

            // Company ids from boletos and documents are merged here and deduplicated only when
            // passed to ObterPor; a null document list leaves just the boleto ids.
            var empreasDosBoletos = boletosCobranca.GroupBy(b => b.EmpresaId).Select(b=>b.Key).ToList();
            var empresasDocumentos = documentoCobranca?.GroupBy(b => b.EmpresaId).Select(b => b.Key).ToList();
            if(empresasDocumentos != null) empreasDosBoletos.AddRange(empresasDocumentos);

            var empresasEncontradas = _servicoDeEmpresaLocal.ObterPor(empreasDosBoletos.Distinct().ToList());
            foreach (var empresaLocal in empresasEncontradas)
            {
                if (empresaLocal.EnviaEmailCopiaClienteSemEmail) continue;
                if (!empresaLocal.EnviarEmailParceiro) continue;

                // Partner codes for this company from both lists. The distinct set loads the
                // partners, while the contact lookup receives the list as merged, possibly with
                // repeats.
                var parceiroIds = boletosCobranca.Where(b=>b.EmpresaId == empresaLocal.Codigo).GroupBy(p => p.ParceiroCodigo).Select(p => p.Key).ToList();
                var parceiroIdsDosDocumentos = documentoCobranca?.Where(b => b.EmpresaId == empresaLocal.Codigo).GroupBy(p => p.ParceiroCodigo).Select(p => p.Key).ToList();
                if(parceiroIdsDosDocumentos != null) parceiroIds.AddRange(parceiroIdsDosDocumentos);
                var parceiros = _todosOsParceiros.ObterTodosPor(parceiroIds.Distinct().ToList(), empresaLocal.BancoDeDados);
                var contatos = _todosOsParceiroContato.ObterTodosPor(parceiroIds, false, empresaLocal.BancoDeDados);
                var dicionarioDeEmailsDaQuery = new Dictionary<string, List<string>>();
                // Runs the custom query for every boleto in the input, not only those of the
                // current company, and appends the results under that boleto's partner code; a
                // null boleto uses the empty-string key. This runs before the partner loop because
                // the loop reads these results by partner code.
                boletosCobranca.ForEach(boleto =>
                {
                    var codigoDoParceiro = boleto?.ParceiroCodigo ?? string.Empty;
                    var emailsPorBoleto = ObterListaDeEmailsDaQuery(empresaLocal, boleto)
                        .SelectMany(x => x.Value).ToList();
                    if (dicionarioDeEmailsDaQuery.ContainsKey(codigoDoParceiro))
                    {
                        dicionarioDeEmailsDaQuery[codigoDoParceiro].AddRange(emailsPorBoleto);
                    }
                    else
                        dicionarioDeEmailsDaQuery.Add(codigoDoParceiro, emailsPorBoleto);
                });
                foreach (var parceiro in parceiros)
                {
                    // Addresses are compared without accents and in lowercase, since the
                    // validation pattern accepts only lowercase letters in several positions.
                    var parceiroEmail = parceiro.Email?.NoAccents()?.ToLower();
                    var emailParceiroEValido = EUmEmailValido(parceiroEmail);
                    var emailValidoNaListaDeContatos = false;

                    // A single valid contact address is enough to count the partner as reachable;
                    // contacts with a null email are skipped.
                    if (empresaLocal.EnviarEmailContato)
                    {
                        var contatosDoParceiro = contatos.Where(c => c.ParceiroCodigo == parceiro.Codigo);
                        foreach (var contato in contatosDoParceiro.Where(c => c.Email != null))
                        {
                            var contatoEmail = contato.Email?.NoAccents()?.ToLower();
                            if (EUmEmailValido(contatoEmail)) emailValidoNaListaDeContatos = true;
                        }

                    }

                    // Query results are consulted only when neither the partner address nor any
                    // contact address is valid, and a valid query address is recorded by setting
                    // emailParceiroEValido.
                    if (empresaLocal.EmailCustomizarQuery && !emailParceiroEValido && !emailValidoNaListaDeContatos)
                    {
                        var listaEmailsDaQuery = dicionarioDeEmailsDaQuery.Where(x => x.Key == parceiro.Codigo).SelectMany(x=>x.Value).ToList();
                        var emailValidoNaListaDaQuery = listaEmailsDaQuery.FirstOrDefault(x => EUmEmailValido(x.NoAccents()?.ToLower()));

                        if (!string.IsNullOrEmpty(emailValidoNaListaDaQuery)) emailParceiroEValido = true;
                    }

                    if (!emailParceiroEValido && !emailValidoNaListaDeContatos)
                    {
                        boletosInvalidos.Add(new ParceiroEmail
                        {
                            ParceiroCodigo = parceiro.Codigo, 
                            ParceiroNome = parceiro.RazaoSocial
                        });
                    }
                }
            }

            // A partner reported by more than one company pass is collapsed to a single entry by
            // code and name.
            return boletosInvalidos.GroupBy(x => new {x.ParceiroCodigo, x.ParceiroNome}).Select(x => new ParceiroEmail
                {ParceiroCodigo = x.Key.ParceiroCodigo, ParceiroNome = x.Key.ParceiroNome}).ToList<IParceiroEmail>();

        }

        /// <summary>
        /// Sends one email for a set of printed boletos of a company, with their PDFs and any
        /// matching invoice-model reports attached. It returns false instead of throwing only in
        /// service mode; ehTeste sends the message to the company's test addresses and selects the
        /// test validation rule set.
        /// </summary>
        public bool EnviarEmail(EmpresaLocal empresaLocal,
            List<KeyValuePair<BoletoDeCobranca, System.IO.MemoryStream>> boletosComImagem,
            List<RelatorioModeloFatura> relatorioModeloDeFatura,
            bool ehTeste = false,
            bool chamadoPeloServico = false,
            TemplateEmail templateEmail = null)
        {
            // Must be set before validation and message building, since both read it.
            ChamadoPeloServico = chamadoPeloServico;

            if (!empresaLocal.EnviarEmail)
            {
                var mensagemDeErro = $"Envio de email desabilitado para a empresa [{empresaLocal.NomeDaEmpresa}]";
                _log.Warn(mensagemDeErro);
                if (!ChamadoPeloServico) throw new Exception(mensagemDeErro);
                return false;
            }

            ValidarConfiguracaoDeEmailDaEmpresa(empresaLocal, ehTeste);

            var anexos = new List<string>();

            // Without grouping, each boleto becomes its own PDF, protected with that boleto's
            // partner password when enabled, followed by the invoice-model report whose
            // BoletoDeCobranca has the same Codigo, if any. For example, two boletos and one
            // matching report give three attachments.
            if (!_configuracaoGeral.ExportarBoletosAgrupadosPorDocumento)
            {
                foreach (var boletoImpressao in boletosComImagem)
                {
                    var senha = ObterSenhaDoPdf(empresaLocal, boletoImpressao.Key);

                    var nomeDoArquivoAnexo = _todasAsExportacaoDeBoletoDeCobrancaStream.SalvarEObterNomeDoArquivoDePdfDoBoletoDeCobranca(
                        boletoImpressao, empresaLocal, null, senha);

                    anexos.Add(nomeDoArquivoAnexo);

                    var relatorioModeloFatura = relatorioModeloDeFatura.FirstOrDefault(f =>
                        f.BoletoDeCobranca?.Codigo == boletoImpressao.Key.Codigo);

                    if (relatorioModeloFatura == null)
                        continue;

                    var nomeArquivoAnexoRelatorioModelo =
                        _todasAsExportacaoDeBoletoDeCobrancaStream.SalvarEObterNomeDoArquivoDePdfDoRelatorioModeloDeFatura(
                            relatorioModeloFatura, empresaLocal);

                    anexos.Add(nomeArquivoAnexoRelatorioModelo);
                }
            }
            else
            {
                // Grouped mode writes all boletos into one PDF using the first boleto's password
                // and attaches only the first boleto's report. The list must therefore hold at
                // least one pair, because the Key of the first pair is dereferenced here.
                var nomeDoArquivoAnexo = _todasAsExportacaoDeBoletoDeCobrancaStream.SalvarEObterNomeDoArquivoDePdfDoBoletoDeCobranca(
                    boletosComImagem, empresaLocal, null, 
                    ObterSenhaDoPdf(empresaLocal, boletosComImagem.FirstOrDefault().Key));

                anexos.Add(nomeDoArquivoAnexo);

                var relatorioModeloFatura = relatorioModeloDeFatura.FirstOrDefault(f =>
                    f.BoletoDeCobranca?.Codigo == boletosComImagem.FirstOrDefault().Key.Codigo);

                if (relatorioModeloFatura != null)
                {
                    var nomeArquivoAnexoRelatorioModelo =
                        _todasAsExportacaoDeBoletoDeCobrancaStream.SalvarEObterNomeDoArquivoDePdfDoRelatorioModeloDeFatura(
                            relatorioModeloFatura, empresaLocal);

                    anexos.Add(nomeArquivoAnexoRelatorioModelo);
                }
            }

            if (!anexos.Any() && !empresaLocal.EmailNaoEnviarDocumentoEmAnexo && boletosComImagem.Any())
            {
                var primeiroBoleto = boletosComImagem.FirstOrDefault().Key;
                // Picks the label for the warning from the first boleto: Boleto and
                // LinkDePagamento have their own labels, and every other value is reported as PIX.
                var tipoBoleto = primeiroBoleto.TipoCobrancaEnum == TipoCobrancaEnum.Boleto ? _tipoCobrancaBoleto :
                                 primeiroBoleto.TipoCobrancaEnum == TipoCobrancaEnum.LinkDePagamento ? _tipoCobrancaLink :
                                 _tipoCobrancaPix;

                var mensagemDeErro = $"Nenhum anexo foi encontrato para enviar email o {tipoBoleto} [Nosso número:{primeiroBoleto.NossoNumero}]";

                _log.Warn(mensagemDeErro);

                if (!ChamadoPeloServico)
                    throw new Exception(mensagemDeErro);

                return false;
            }

            // No document is passed, so ObterParametroEmail keeps the boleto subject and body
            // instead of the fiscal-note ones.
            var parametroDeEmail = ObterParametroEmail(empresaLocal, null, boletosComImagem, anexos, 
                ehTeste, templateEmail);

            _todosOsEnvioDeEmail.EnviarEmail(parametroDeEmail);

            // One success line is logged per boleto, only after the send call returns; an
            // exception from the sender skips these logs.
            boletosComImagem.ForEach(boleto =>
            {
                _log.Warn(
                $"Email enviado com sucesso! Boleto(s) do Documento:  DocEntry[{boleto.Key.DocumentoId}] - [{empresaLocal.BancoDeDados}], Parceiro [ {boleto.Key.ParceiroCodigo} - {boleto.Key.ParceiroNome} ]");
            });

            return true;
        }

        /// <summary>
        /// Returns null, meaning no password, unless the company protects PDFs. Otherwise the
        /// password is the first five characters of the partner's inscription after RemovaSimbolos,
        /// for example 12345 from a result of 12345678000199. That result needs at least five
        /// characters or Substring throws, and a null inscription yields null.
        /// </summary>
        private string ObterSenhaDoPdf(EmpresaLocal empresaLocal, BoletoDeCobranca boleto)
        {
            var inscricaoParceiro = boleto.InscricaoParceiro;

            return empresaLocal.EnvioPdfProtegidoPorSenha ?
               inscricaoParceiro?.RemovaSimbolos().Substring(0, 5) :
               null;
        }

        /// <summary>
        /// Copies a selected template's message, subject and query onto the company object itself
        /// and turns on the matching custom flag for each non-empty value, so the overrides stay on
        /// that EmpresaLocal instance after this send. EmailNaoEnviarDocumentoEmAnexo is always
        /// taken from the template, even when false.
        /// </summary>
        private void PreencherDadosDeTempleteCustomisadoCasoNecessario(EmpresaLocal empresaLocal, TemplateEmail templateEmail)
        {
            if (!UtilizarTemplateEmail(templateEmail)) return;


            if (!string.IsNullOrEmpty(templateEmail.EmailMensagemCustomizada))
            {
                empresaLocal.EmailCustomizaMensagem = true;
                empresaLocal.EmailMensagemCustomizada = templateEmail.EmailMensagemCustomizada;
            }

            if (!string.IsNullOrEmpty(templateEmail.EmailAssuntoCustomizado))
            {
                empresaLocal.EmailCustomizaAssunto = true;
                empresaLocal.EmailAssuntoCustomizado = templateEmail.EmailAssuntoCustomizado;
            }

            if (!string.IsNullOrEmpty(templateEmail.EmailQueryCustomizada))
            {
                empresaLocal.EmailCustomizarQuery = true;
                empresaLocal.EmailQueryCustomizada = templateEmail.EmailQueryCustomizada;
            }

            empresaLocal.EmailNaoEnviarDocumentoEmAnexo = templateEmail.EmailNaoEnviarDocumentoEmAnexo;
        }

        /// <summary>
        /// A template counts as used only when it exists and its Codigo is positive; a null
        /// template or Codigo 0 leaves the decision to the company or charge parameters.
        /// </summary>
        private bool UtilizarTemplateEmail(TemplateEmail templateEmail)
        {
            var codTemplate = templateEmail?.Codigo ?? 0;
            
             return codTemplate > 0;
        }

        /// <summary>
        /// Neither public overload reads ehTeste. Both delegate to the private builders, which read
        /// ChamadoPeloServico as the last send left it.
        /// </summary>
        public string ObterAssunto(EmpresaLocal empresaLocal, BoletoDeCobranca boletoTeste, bool ehTeste)
        {
            return ObterAssunto(empresaLocal, boletoTeste);
        }

        public string ObterAssunto(EmpresaLocal empresaLocal, DocumentoOuParcela documentoOuParcela, bool ehTeste)
        {
            return ObterAssunto(empresaLocal, documentoOuParcela);
        }

        /// <summary>
        /// The default fiscal-note subject names the company and, outside service mode, adds serial
        /// and installment; serial 123 with installment 2 gives Título : 123/2. With
        /// AssuntoEmailNotaCustom on, the stored template, possibly empty, goes through
        /// ObterConversaoDeTemplateDeCamposAntigos and is then filled with the document's fields.
        /// </summary>
        private string ObterAssunto(EmpresaLocal empresaLocal, DocumentoOuParcela documentoOuParcela)
        {
            if (!empresaLocal.AssuntoEmailNotaCustom)
                return ChamadoPeloServico ? $"Nota fiscal: [{empresaLocal.NomeDaEmpresa}]" : $"Nota fiscal: [{empresaLocal.NomeDaEmpresa}] - Título : {documentoOuParcela.SerialDaNota}/{documentoOuParcela.ParcelaId} ";

            var campos = _todosOsBoletosDeCobranca.ObterCamposDoDocumentoOuParcelaEValor(documentoOuParcela, empresaLocal, false);
            var template = _todasAsTemplateDeString.ObterConversaoDeTemplateDeCamposAntigos(empresaLocal.EmailAssuntoNotaCustom ?? string.Empty);
            return _todasAsTemplateDeString.ObterTemplateDaString(campos, template);
        }

        /// <summary>
        /// Sends the email for one document or installment: DANFE and XML files first, then the
        /// boleto PDFs and reports, and marks the document's boleto status as Enviado. Failed DANFE
        /// or XML lookups are counted and raise an exception only after the boleto files are
        /// written and the status is set. An empty attachment list throws unless the company sends
        /// without attachments.
        /// </summary>
        public bool EnviarEmail(EmpresaLocal empresaLocal,
            DocumentoOuParcela documentoOuParcela,
            List<KeyValuePair<BoletoDeCobranca, System.IO.MemoryStream>> boletosComImagem,
            List<RelatorioModeloFatura> relatorioModeloDeFatura,
            ParametroCobranca parametroCobranca = null,
            bool chamadoPeloServico = false,
            TemplateEmail templateEmail = null)
        {
            ChamadoPeloServico = chamadoPeloServico;

            if (!empresaLocal.EnviarEmail)
            {
                var mensagemDeErro = $"Envio de email desabilitado para a empresa [{empresaLocal.NomeDaEmpresa}]";
                _log.Warn(mensagemDeErro);
                if (!ChamadoPeloServico) throw new Exception(mensagemDeErro);
                return false;
            }

            ValidarConfiguracaoDeEmailDaEmpresa(empresaLocal);
            var contadorDeErros = 0;
            var anexos = new List<string>();
            var listaMessageXml = new List<string>();
            var listaMessageDanfe = new List<string>();
            var utilizarTemplate = UtilizarTemplateEmail(templateEmail);

            // With a template in use, the template's EnviarEmAnexoDanfeXml and EnviarEmAnexoXml
            // flags decide. Otherwise both depend on the single ImprimirDanfeJuntoComBoleto flag
            // of the charge parameters, and a null ParametroCobranca means neither.
            var enviarDanfeComEmail =
                utilizarTemplate ? (templateEmail != null && templateEmail.EnviarEmAnexoDanfeXml) : (parametroCobranca != null  && parametroCobranca.ImprimirDanfeJuntoComBoleto);
            var enviarXmlComEmail =
                utilizarTemplate ? (templateEmail != null && templateEmail.EnviarEmAnexoXml) : (parametroCobranca != null  && parametroCobranca.ImprimirDanfeJuntoComBoleto);

            // In service mode the helpers are called even when no flag asks for attachments, and
            // they then fall back to the company's EnviarDanfe and EnviarXml settings, unless a
            // template is in use.
            if (enviarDanfeComEmail || ChamadoPeloServico)
            {
                // The helpers add to contadorDeErros and to the message lists through ref, and
                // they update the document's DANFE, XML and boleto statuses.
                var anexosParaDanfes = PreencherAnexosParaDanfe(empresaLocal, documentoOuParcela, ref listaMessageDanfe, ref contadorDeErros, enviarDanfeComEmail, utilizarTemplate);
                if (anexosParaDanfes.Any()) anexos.AddRange(anexosParaDanfes);
            }
            if (enviarXmlComEmail || ChamadoPeloServico)
            {
                var anexosParaXml = PreencherAnexosParaXml(empresaLocal, documentoOuParcela, ref listaMessageXml, ref contadorDeErros, enviarXmlComEmail, utilizarTemplate);
                if (anexosParaXml.Any()) anexos.AddRange(anexosParaXml);
            }

            if (!_configuracaoGeral.ExportarBoletosAgrupadosPorDocumento)
            {
                foreach (var boletoImpressao in boletosComImagem)
                {
                    var nomeDoArquivoAnexo = _todasAsExportacaoDeBoletoDeCobrancaStream.SalvarEObterNomeDoArquivoDePdfDoBoletoDeCobranca(boletoImpressao, empresaLocal, null, ObterSenhaDoPdf(empresaLocal, boletoImpressao.Key));
                    anexos.Add(nomeDoArquivoAnexo);

                    var relatorioModeloFatura = relatorioModeloDeFatura?.FirstOrDefault(f => f.BoletoDeCobranca?.Codigo == boletoImpressao.Key.Codigo);
                    if (relatorioModeloFatura == null)
                        continue;

                    var nomeArquivoAnexoRelatorioModelo =
                        _todasAsExportacaoDeBoletoDeCobrancaStream.SalvarEObterNomeDoArquivoDePdfDoRelatorioModeloDeFatura(
                            relatorioModeloFatura, empresaLocal);

                    anexos.Add(nomeArquivoAnexoRelatorioModelo);
                }

                // Overwrites any Pendente boleto status that a failed DANFE or XML lookup set.
                // Because this happens before the error count is checked, a later exception still
                // leaves the document marked Enviado in memory.
                documentoOuParcela.StatusBoletoEnum = StatusDoServicoEnum.Enviado;
            }
            else
            {
                var nomeDoArquivoAnexo = _todasAsExportacaoDeBoletoDeCobrancaStream.SalvarEObterNomeDoArquivoDePdfDoBoletoDeCobranca(
                    boletosComImagem, empresaLocal, null, 
                    ObterSenhaDoPdf(empresaLocal, boletosComImagem.FirstOrDefault().Key));

                anexos.Add(nomeDoArquivoAnexo);

                var relatorioModeloFatura = relatorioModeloDeFatura?.FirstOrDefault(f => f.BoletoDeCobranca?.Codigo == boletosComImagem.FirstOrDefault().Key.Codigo);
                if (relatorioModeloFatura != null)
                {
                    var nomeArquivoAnexoRelatorioModelo =
                        _todasAsExportacaoDeBoletoDeCobrancaStream.SalvarEObterNomeDoArquivoDePdfDoRelatorioModeloDeFatura(
                            relatorioModeloFatura, empresaLocal);

                    anexos.Add(nomeArquivoAnexoRelatorioModelo);
                }

                documentoOuParcela.StatusBoletoEnum = StatusDoServicoEnum.Enviado;
            }

            // One missing DANFE or XML aborts the whole email, even though the boletos were
            // attached.
            if (contadorDeErros > 0)
            {
                throw new Exception($"Houve erros [{contadorDeErros}] na tentativa de buscar o danfe ou xml para enviar com o boleto. Email não enviado!");
            }

            if (!anexos.Any() && !empresaLocal.EmailNaoEnviarDocumentoEmAnexo)
            {
                throw new Exception($"Nenhum anexo foi encontrato para enviar email do documento [DocEntry:{documentoOuParcela.DocumentoId}] ,  [DocType:{documentoOuParcela.TipoDeDocumentoEnum.GetDescription()}], da empresa {empresaLocal.BancoDeDados}");
            }

            var parametroDeEmail = ObterParametroEmail(empresaLocal, documentoOuParcela, boletosComImagem, anexos, 
                false, templateEmail);

            _todosOsEnvioDeEmail.EnviarEmail(parametroDeEmail);

            // The per-file success lines from the helpers are logged only here, after the send
            // call returned.
            if (listaMessageDanfe.Count > 0)
            {
                listaMessageDanfe.ForEach(m => _log.Warn(m));
            }

            if (listaMessageXml.Count > 0)
            {
                listaMessageXml.ForEach(m => _log.Warn(m));
            }

            _log.Warn($"Email enviado com sucesso! Boleto(s) do Documento:  DocEntry[{documentoOuParcela.DocumentoId}] - [{empresaLocal.BancoDeDados}], Parceiro [ {documentoOuParcela.ParceiroCodigo} - {documentoOuParcela.ParceiroNome} ]");

            return true;
        }

        /// <summary>
        /// Follows the single-document flow for several documents sharing one email. DANFE and XML
        /// lookups run per document and every document is marked Enviado. The first document
        /// supplies the log details and the document for message building.
        /// </summary>
        public bool EnviarEmailAgrupado(EmpresaLocal empresaLocal,
            List<DocumentoOuParcela> documentosOuParcela,
            List<KeyValuePair<BoletoDeCobranca, System.IO.MemoryStream>> boletosComImagem,
            List<RelatorioModeloFatura> relatorioModeloDeFatura,
            ParametroCobranca parametroCobranca = null,
            bool chamadoPeloServico = false,
            TemplateEmail templateEmail = null)
        {
            ChamadoPeloServico = chamadoPeloServico;

            if (!empresaLocal.EnviarEmail)
            {
                var mensagemDeErro = $"Envio de email desabilitado para a empresa [{empresaLocal.NomeDaEmpresa}]";
                _log.Warn(mensagemDeErro);
                if (!ChamadoPeloServico) throw new Exception(mensagemDeErro);
                return false;
            }

            ValidarConfiguracaoDeEmailDaEmpresa(empresaLocal);
            var contadorDeErros = 0;
            var anexos = new List<string>();
            var listaMessageXml = new List<string>();
            var listaMessageDanfe = new List<string>();
            // Attachment flags follow the same template-or-parameters rule as in the
            // single-document send.
            var enviarDanfeComEmail =
                UtilizarTemplateEmail(templateEmail) ? (templateEmail != null && templateEmail.EnviarEmAnexoDanfeXml) : (parametroCobranca != null && parametroCobranca.ImprimirDanfeJuntoComBoleto);
            var enviarXmlComEmail =
                UtilizarTemplateEmail(templateEmail) ? (templateEmail != null && templateEmail.EnviarEmAnexoXml) : (parametroCobranca != null  && parametroCobranca.ImprimirDanfeJuntoComBoleto);

            if (enviarDanfeComEmail || ChamadoPeloServico)
            {
                foreach (var documento in documentosOuParcela)
                {
                    var anexosParaDanfes = PreencherAnexosParaDanfe(empresaLocal, documento, 
                        ref listaMessageDanfe, ref contadorDeErros, enviarDanfeComEmail, 
                        UtilizarTemplateEmail(templateEmail));

                    if (anexosParaDanfes.Any()) anexos.AddRange(anexosParaDanfes);
                }
            }
            if (enviarXmlComEmail || ChamadoPeloServico)
            {
                foreach (var documento in documentosOuParcela)
                {
                    var anexosParaXml = PreencherAnexosParaXml(empresaLocal, documento,
                        ref listaMessageXml, ref contadorDeErros, enviarXmlComEmail, 
                        UtilizarTemplateEmail(templateEmail));

                    if (anexosParaXml.Any()) anexos.AddRange(anexosParaXml);
                }
            }

            if (!_configuracaoGeral.ExportarBoletosAgrupadosPorDocumento)
            {
                foreach (var boletoImpressao in boletosComImagem)
                {
                    var nomeDoArquivoAnexo = _todasAsExportacaoDeBoletoDeCobrancaStream.SalvarEObterNomeDoArquivoDePdfDoBoletoDeCobranca(boletoImpressao, empresaLocal, null, ObterSenhaDoPdf(empresaLocal, boletoImpressao.Key));
                    anexos.Add(nomeDoArquivoAnexo);

                    var relatorioModeloFatura = relatorioModeloDeFatura?.FirstOrDefault(f => f.BoletoDeCobranca?.Codigo == boletoImpressao.Key.Codigo);
                    if (relatorioModeloFatura == null)
                        continue;

                    var nomeArquivoAnexoRelatorioModelo =
                        _todasAsExportacaoDeBoletoDeCobrancaStream.SalvarEObterNomeDoArquivoDePdfDoRelatorioModeloDeFatura(
                            relatorioModeloFatura, empresaLocal);

                    anexos.Add(nomeArquivoAnexoRelatorioModelo);
                }

                documentosOuParcela.ForEach(d => d.StatusBoletoEnum = StatusDoServicoEnum.Enviado);
            }
            else
            {
                var nomeDoArquivoAnexo = _todasAsExportacaoDeBoletoDeCobrancaStream.SalvarEObterNomeDoArquivoDePdfDoBoletoDeCobranca(
                    boletosComImagem, empresaLocal, null, 
                    ObterSenhaDoPdf(empresaLocal, boletosComImagem.FirstOrDefault().Key));
                anexos.Add(nomeDoArquivoAnexo);

                var relatorioModeloFatura = relatorioModeloDeFatura?.FirstOrDefault(f => f.BoletoDeCobranca?.Codigo == boletosComImagem.FirstOrDefault().Key.Codigo);
                if (relatorioModeloFatura != null)
                {
                    var nomeArquivoAnexoRelatorioModelo =
                        _todasAsExportacaoDeBoletoDeCobrancaStream.SalvarEObterNomeDoArquivoDePdfDoRelatorioModeloDeFatura(
                            relatorioModeloFatura, empresaLocal);

                    anexos.Add(nomeArquivoAnexoRelatorioModelo);
                }

                documentosOuParcela.ForEach(d => d.StatusBoletoEnum = StatusDoServicoEnum.Enviado);
            }

            if (contadorDeErros > 0)
            {
                throw new Exception($"Houve erros [{contadorDeErros}] na tentativa de buscar o danfe ou xml para enviar com o boleto. Email não enviado!");
            }

            if (!anexos.Any() && !empresaLocal.EmailNaoEnviarDocumentoEmAnexo)
            {
                throw new Exception($"Nenhum anexo foi encontrato para enviar email do documento [DocEntry:{documentosOuParcela.FirstOrDefault()?.DocumentoId}] ,  [DocType:{documentosOuParcela.FirstOrDefault()?.TipoDeDocumentoEnum.GetDescription()}], da empresa {empresaLocal.BancoDeDados}");
            }

            // Only the first document is passed on. When boletos are present, partner and subject
            // come from the first boleto instead.
            var parametroDeEmail = ObterParametroEmail(empresaLocal, documentosOuParcela.FirstOrDefault(), boletosComImagem, anexos, false, templateEmail);
            _todosOsEnvioDeEmail.EnviarEmail(parametroDeEmail);

            if (listaMessageDanfe.Count > 0)
            {
                listaMessageDanfe.ForEach(m => _log.Warn(m));
            }

            if (listaMessageXml.Count > 0)
            {
                listaMessageXml.ForEach(m => _log.Warn(m));
            }

            _log.Warn($"Email enviado com sucesso! Boleto(s) do Documento:  DocEntry[{documentosOuParcela.FirstOrDefault()?.DocumentoId}] - [{empresaLocal.BancoDeDados}], Parceiro [ {documentosOuParcela.FirstOrDefault()?.ParceiroCodigo} - {documentosOuParcela.FirstOrDefault()?.ParceiroNome} ]");

            return true;
        }

        /// <summary>
        /// Sends DANFE/XML-only emails for documents without boletos, one email per document, and
        /// persists each document's statuses after every attempt. In service mode a failing
        /// document is marked, logged and skipped. Otherwise the exception stops the loop, and
        /// earlier documents stay sent.
        /// </summary>
        public void EnviarEmailsDanfeXml(EmpresaLocal empresaLocal,
            List<DocumentoOuParcela> documentosSemBoletos,
            bool chamadoPeloServico, 
            ParametroCobranca parametroCobranca = null,
            TemplateEmail templateEmail = null)
        {
            ChamadoPeloServico = chamadoPeloServico;
            // An empty list returns before any company check or validation.
            if (!documentosSemBoletos.Any()) return;

            foreach (var documentoOuParcela in documentosSemBoletos)
            {
                try
                {
                    EnviarEmail(empresaLocal, documentoOuParcela, parametroCobranca, ChamadoPeloServico, templateEmail);
                    documentoOuParcela.StatusBoletoEnum = StatusDoServicoEnum.Erro;
                    _todosOsDocumentosDoSap.AtualizarStatusDanfeBoletoXml(empresaLocal, documentoOuParcela);
                }
                catch (Exception e)
                {
                    // On failure both the DANFE and XML statuses become Erro before being
                    // persisted, replacing whatever the helpers set.
                    documentoOuParcela.StatusDanfeEnum = StatusDoServicoEnum.Erro;
                    documentoOuParcela.StatusXmlEnum = StatusDoServicoEnum.Erro;
                    _todosOsDocumentosDoSap.AtualizarStatusDanfeBoletoXml(empresaLocal, documentoOuParcela);
                    _log.Error(e.Message, e);
                    if (!ChamadoPeloServico)
                        throw;
                }
            }
        }

        /// <summary>
        /// Document-only send used by EnviarEmailsDanfeXml, with no boleto attachments, so the
        /// message gets the fiscal-note subject and body. Unlike the public sends, it throws on
        /// missing attachments only when lookup errors were counted, and it still sends when errors
        /// occurred but some file was attached.
        /// </summary>
        private void EnviarEmail(EmpresaLocal empresaLocal,
            DocumentoOuParcela documentoOuParcela,
            ParametroCobranca parametroCobranca = null, 
            bool chamadoPeloServico = false, 
            TemplateEmail templateEmail = null)
        {
            ChamadoPeloServico = chamadoPeloServico;

            if (!empresaLocal.EnviarEmail)
            {
                _log.Warn($"Envio de email desabilitado para a empresa [{empresaLocal.NomeDaEmpresa}]");
                if (!ChamadoPeloServico) throw new Exception($"Envio de email desabilitado para a empresa [{empresaLocal.NomeDaEmpresa}]");
                return;
            }

            ValidarConfiguracaoDeEmailDaEmpresa(empresaLocal);
            var contadorDeErros = 0;
            var anexos = new List<string>();
            var listaMessageXml = new List<string>();
            var listaMessageDanfe = new List<string>();
            var enviarDanfeComEmail =
                UtilizarTemplateEmail(templateEmail) ? (templateEmail != null && templateEmail.EnviarEmAnexoDanfeXml) : (parametroCobranca != null && parametroCobranca.ImprimirDanfeJuntoComBoleto);
            var enviarXmlComEmail =
                UtilizarTemplateEmail(templateEmail) ? (templateEmail != null && templateEmail.EnviarEmAnexoXml) : (parametroCobranca != null && parametroCobranca.ImprimirDanfeJuntoComBoleto);

            if (enviarDanfeComEmail || ChamadoPeloServico) 
            {
                var anexosParaDanfes = PreencherAnexosParaDanfe(empresaLocal, documentoOuParcela, ref listaMessageDanfe, ref contadorDeErros, enviarDanfeComEmail, UtilizarTemplateEmail(templateEmail));
                if (anexosParaDanfes.Any()) anexos.AddRange(anexosParaDanfes);
            } 
            if (enviarXmlComEmail || ChamadoPeloServico)
            {
                var anexosParaXml = PreencherAnexosParaXml(empresaLocal, documentoOuParcela, ref listaMessageXml, ref contadorDeErros, enviarXmlComEmail, UtilizarTemplateEmail(templateEmail));
                if (anexosParaXml.Any()) anexos.AddRange(anexosParaXml);
            }

            if (!anexos.Any() && !empresaLocal.EmailNaoEnviarDocumentoEmAnexo && contadorDeErros > 0)
            {
                throw new Exception($"Nenhum anexo foi encontrato para enviar email do documento [DocEntry:{documentoOuParcela.DocumentoId}] ,  [DocType:{documentoOuParcela.TipoDeDocumentoEnum.GetDescription()}], da empresa {empresaLocal.BancoDeDados}");
            }

            // Passing null boletos is what makes ObterParametroEmail replace subject and body with
            // the fiscal-note versions.
            var parametroDeEmail = ObterParametroEmail(empresaLocal, documentoOuParcela, null, anexos, false, templateEmail);

            _todosOsEnvioDeEmail.EnviarEmail(parametroDeEmail);
        }

        /// <summary>
        /// Returns the DANFE file name, at most one, for the document and records the outcome on
        /// the document, in the ref message list and in the error counter.
        /// </summary>
        private List<string> PreencherAnexosParaDanfe(EmpresaLocal empresaLocal, DocumentoOuParcela documentoOuParcela, ref List<string> listaMessageDanfe, ref int contadorDeErros, bool enviarDanfeComBoleto = false, bool utilizarTemplate = false)
        {
            var anexos = new List<string>();

            // With a template whose DANFE flag is off, nothing is attached. The non-short-circuit
            // & evaluates both sides but gives the same result as && here.
            if (!enviarDanfeComBoleto & utilizarTemplate) return anexos;
            // The company's EnviarDanfe switch is required in every case, whatever the template or
            // charge parameters say.
            if (!empresaLocal.EnviarDanfe) return anexos;


            // NFSe models first get QueryNfse filled, either with a third-party link or with the
            // U_TX_QueryPrint user field. A non-empty value later counts as a successful DANFE
            // even without a file.
            if (documentoOuParcela != null && _servicoDeDanfeXml.ModelosNfse.Contains(documentoOuParcela?.ModeloDaNota?.ToUpper()))
            {
                var idDoDocumento = new IdDoDocumento
                {
                    DocumentoId = documentoOuParcela.DocumentoId,
                    TipoDoDocumento = (int)documentoOuParcela.TipoDeDocumentoEnum
                };

                documentoOuParcela.QueryNfse = ObterCampoQueryNfseCasoNecessario(idDoDocumento, empresaLocal);
            }

            // isNfse is true for both NFe and NFSe models, and models 21 and 22 form the second
            // group. After the EnviarDanfe return above the company flag is already true, so
            // gerarDanfe depends only on these model tests.
            var isNfse = _servicoDeDanfeXml.ModelosNfe.Contains(documentoOuParcela?.ModeloDaNota?.ToUpper()) ||
                _servicoDeDanfeXml.ModelosNfse.Contains(documentoOuParcela?.ModeloDaNota?.ToUpper());

            var isModeloGeralExterno = _servicoDeDanfeXml.ModeloNf21
                .Contains(documentoOuParcela?.ModeloDaNota?.ToUpper()) ||
                                       _servicoDeDanfeXml.ModeloNf22.Contains(documentoOuParcela?.ModeloDaNota?.ToUpper());

            var gerarDanfe = (isNfse || isModeloGeralExterno) && 
                          (empresaLocal.EnviarDanfe || enviarDanfeComBoleto);

            // An NFSe sent by link under DanfeNFSeViaLink never produces a DANFE file.
            if (_servicoDeDanfeXml.ModelosNfse.Contains(documentoOuParcela?.ModeloDaNota?.ToUpper()) 
                    && empresaLocal.DanfeNFSeViaLink)
            {
                gerarDanfe = false;
            }

            // Every model other than 21 or 22, NFe and NFSe included, is first marked NaoGera. The
            // branch below overwrites this with Enviado or Erro when a DANFE is generated.
            if (!isModeloGeralExterno) documentoOuParcela.StatusDanfeEnum = StatusDoServicoEnum.NaoGera;

            if ((empresaLocal.EnviarDanfe || enviarDanfeComBoleto) && gerarDanfe)
            {
                _log.Info("Tentativa de captura do arquivo de Danfe");

                var nomeDoDanfe = _servicoDeDanfeXml.ObterNomeDoDanfe(empresaLocal, documentoOuParcela);
                if (!string.IsNullOrEmpty(nomeDoDanfe)) anexos.Add(nomeDoDanfe);

                // Success needs either a file name other than the empty string or a non-empty
                // QueryNfse. A null name also passes the first test, so the document is marked
                // Enviado with nothing attached. Only an empty-string name with no QueryNfse
                // reaches the error branch, which sets the boleto status back to Pendente and adds
                // one error.
                if ((nomeDoDanfe != string.Empty || !string.IsNullOrEmpty(documentoOuParcela.QueryNfse)) && (empresaLocal.EnviarDanfe || enviarDanfeComBoleto))
                {
                    listaMessageDanfe.Add($@"Email enviado com sucesso! DANFE do Documento: DocEntry[{documentoOuParcela.DocumentoId}] - [{empresaLocal.BancoDeDados}] para o Parceiro [ {documentoOuParcela.ParceiroCodigo} - {documentoOuParcela.ParceiroNome} ]");
                    documentoOuParcela.StatusDanfeEnum = StatusDoServicoEnum.Enviado;
                }
                else if (nomeDoDanfe == string.Empty || string.IsNullOrEmpty(documentoOuParcela.QueryNfse))
                {
                    documentoOuParcela.StatusBoletoEnum = StatusDoServicoEnum.Pendente;
                    documentoOuParcela.StatusDanfeEnum = StatusDoServicoEnum.Erro;
                    _log.Info($@"Erro: Danfe não encontrato para o Documento: DocEntry[{documentoOuParcela.DocumentoId}] - [{empresaLocal.BancoDeDados}], Parceiro [ {documentoOuParcela.ParceiroCodigo} - {documentoOuParcela.ParceiroNome} ]");
                    contadorDeErros += 1;
                }
            }

            return anexos;
        }

        /// <summary>
        /// Mirrors the DANFE helper for the XML file, limited to NFe and NFSe models, with
        /// EnviarXml as the company switch.
        /// </summary>
        private List<string> PreencherAnexosParaXml(EmpresaLocal empresaLocal, DocumentoOuParcela documentoOuParcela, ref List<string> listaMessageXml, ref int contadorDeErros, bool enviarXmlComBoleto = false, bool utilizarTemplate = false)
        {
            var anexos = new List<string>();

            if (!enviarXmlComBoleto & utilizarTemplate) return anexos;
            if (!empresaLocal.EnviarXml) return anexos;

            if (documentoOuParcela != null && _servicoDeDanfeXml.ModelosNfse.Contains(documentoOuParcela.ModeloDaNota?.ToUpper()))
            {
                var idDoDocumento = new IdDoDocumento
                {
                    DocumentoId = documentoOuParcela.DocumentoId,
                    TipoDoDocumento = (int)documentoOuParcela.TipoDeDocumentoEnum
                };

                documentoOuParcela.QueryNfse = ObterCampoQueryNfseCasoNecessario(idDoDocumento, empresaLocal);
            }

            var nfeOuNfse = _servicoDeDanfeXml.ModelosNfe.Contains(documentoOuParcela?.ModeloDaNota?.ToUpper()) ||
                _servicoDeDanfeXml.ModelosNfse.Contains(documentoOuParcela?.ModeloDaNota?.ToUpper());

            // Notes that are neither NFe nor NFSe are marked NaoGera and return below with no
            // attachment.
            if (!nfeOuNfse) documentoOuParcela.StatusXmlEnum = StatusDoServicoEnum.NaoGera;

            if (!(empresaLocal.EnviarXml || enviarXmlComBoleto) || !nfeOuNfse) return anexos;

            var nomeDoXml = _servicoDeDanfeXml.ObterNomeDoXml(empresaLocal, documentoOuParcela);
            if (!string.IsNullOrEmpty(nomeDoXml)) anexos.Add(nomeDoXml);

            // A null name counts as success here as well, while an empty string marks the XML as
            // Erro, sets the boleto status to Pendente and adds one error.
            if (nomeDoXml != string.Empty)
            {
                listaMessageXml.Add($@"Email enviado com sucesso! XML do Documento: DocEntry[{documentoOuParcela.DocumentoId}] - [{empresaLocal.BancoDeDados}], Parceiro [ {documentoOuParcela.ParceiroCodigo} - {documentoOuParcela.ParceiroNome} ]");
                documentoOuParcela.StatusXmlEnum = StatusDoServicoEnum.Enviado;
            }
            else if (nomeDoXml == string.Empty)
            {
                documentoOuParcela.StatusBoletoEnum = StatusDoServicoEnum.Pendente;
                documentoOuParcela.StatusXmlEnum = StatusDoServicoEnum.Erro;
                _log.Info($@"Erro: XML não encontrato para o Documento: DocEntry[{documentoOuParcela.DocumentoId}] - [{empresaLocal.BancoDeDados}], Parceiro [ {documentoOuParcela.ParceiroCodigo} - {documentoOuParcela.ParceiroNome}]");
                contadorDeErros += 1;
            }

            return anexos;
        }

        /// <summary>
        /// Runs the company validator with the test or send rule set named here. Outside service
        /// mode the validation exception propagates; in service mode it is only logged and the send
        /// continues with the configuration as it is.
        /// </summary>
        private void ValidarConfiguracaoDeEmailDaEmpresa(EmpresaLocal empresaLocal, bool ehTeste = false)
        {
            try
            {
                _validadorDeEmpresaLocal.ValidateAndThrow(empresaLocal, ehTeste ? "Validar Teste de Email" : "Validar envio de Email");
            }
            catch (Exception ex)
            {
                _log.Error(ex.Message);
                if (!ChamadoPeloServico)
                    throw;
            }
        }

        /// <summary>
        /// Takes SMTP settings from the company, then applies the template to the company before
        /// building the message, because message, subject and query building read the fields the
        /// template overrides. When no boleto list is given, the fiscal-note subject and body
        /// replace the boleto ones. Attachments are set only when the company, possibly through the
        /// template, does not suppress them.
        /// </summary>
        private ParametroEmail ObterParametroEmail(EmpresaLocal empresaLocal, DocumentoOuParcela documentoOuParcela = null, List<KeyValuePair<BoletoDeCobranca, System.IO.MemoryStream>> boletosImpressaoDaNota = null, List<string> listaDeEnexos = null, bool ehTeste = false, TemplateEmail templateEmail = null)
        {
            var parametroEmail = new ParametroEmail
            {
                Usuario = empresaLocal.EmailUsuario,
                Porta = empresaLocal.EmailPorta,
                Senha = empresaLocal.EmailSenha,
                Smtp = empresaLocal.EmailSmtp,
                UsaTsl = empresaLocal.EmailHabilitaTls,
            };

            PreencherDadosDeTempleteCustomisadoCasoNecessario(empresaLocal, templateEmail);

            var boletos = boletosImpressaoDaNota?.Select(x => x.Key)?.ToList();
            parametroEmail.Mensagem = ObterMensagemEmail(empresaLocal, documentoOuParcela, boletos, ehTeste);

            if(boletosImpressaoDaNota == null)
            {
                AtualizarMensagemParaDanfeEXml(empresaLocal, parametroEmail.Mensagem, documentoOuParcela);
            }

            if (empresaLocal.EmailNaoEnviarDocumentoEmAnexo) return parametroEmail;
            if (listaDeEnexos != null) parametroEmail.Mensagem.Anexos = listaDeEnexos;

            return parametroEmail;
        }

        /// <summary>
        /// Returns the text stored as QueryNfse for an NFSe. Companies using third-party NFe
        /// software get the B1Plus link only for the B1Plus software type and an empty string for
        /// any other. Other companies read the U_TX_QueryPrint user field of the SAP document,
        /// which gives null when the document is absent.
        /// </summary>
        private string ObterCampoQueryNfseCasoNecessario(IdDoDocumento idDoDocumento, EmpresaLocal empresaLocal)
        {
            if (idDoDocumento == null) return null;

            if (empresaLocal.UsarNfeTerceiro)
            {
                if (empresaLocal.SoftwareTerceiroNfeEnum != TipoSoftwareTerceiroNfeEnum.SoftwareTerceiroB1PlusNFeNfse)
                    return string.Empty;

                var nfse = _todasAsNfseB1Plus.ObterPor(empresaLocal, idDoDocumento);

                return nfse.LinkNfse;
            }

            var campoQueryPrint = "U_TX_QueryPrint";
            var documentoDoSap = _todosOsDocumentosDoSap.ObterComCampoDeUsuario(empresaLocal, idDoDocumento, new[] { campoQueryPrint });
            if (documentoDoSap == null) return null;

            var camposDeUsuario = documentoDoSap.CamposDeUsuario;
            return camposDeUsuario?.FirstOrDefault(c => c.Key == campoQueryPrint).Value?.ToString();
        }

        /// <summary>
        /// Chooses label and heading by note model: NFe and NFSe both use NFe, models 21 and 22 use
        /// NF, and any other model keeps NF with a generic heading. The body lists mensagem.Para,
        /// which is already filled here, and a custom note template replaces either default.
        /// </summary>
        private void AtualizarMensagemParaDanfeEXml(EmpresaLocal empresaLocal, MensagemEmail mensagem, DocumentoOuParcela documentoOuParcela)
        {
            var notaNf = "NF";
            var notificacao = "Notificação de Geração de Nota Fiscal ";
            if (_servicoDeDanfeXml.ModelosNfe.Contains(documentoOuParcela.ModeloDaNota?.ToUpper()))
            {
                notaNf = "NFe";
                notificacao = "Notificação de Geração de Nota Fiscal Eletrônica";
            }
            else if (_servicoDeDanfeXml.ModelosNfse.Contains(documentoOuParcela.ModeloDaNota?.ToUpper()))
            {
                notaNf = "NFe";
                notificacao = "Notificação de Geração de Nota Fiscal Eletrônica de Serviço";
            }
            else if (_servicoDeDanfeXml.ModeloNf21.Contains(documentoOuParcela.ModeloDaNota?.ToUpper()))
            {
                notaNf = "NF";
                notificacao = "Notificação de Geração de Nota Fiscal Modelo 21";
            }
            else if (_servicoDeDanfeXml.ModeloNf22.Contains(documentoOuParcela.ModeloDaNota?.ToUpper()))
            {
                notaNf = "NF";
                notificacao = "Notificação de Geração de Nota Fiscal Modelo 22";
            }

            // For serial 100 and series 1 this gives NF N°: 100 - Série 1 - and the company name
            // for a model 21 note, unless a custom subject applies.
            var assunto = $@"{notaNf} N°: {documentoOuParcela.SerialDaNota} - Série {documentoOuParcela.SerieStr} - {empresaLocal.NomeDaEmpresa}";
            mensagem.Assunto = ObterAssuntoEmailNota(empresaLocal, documentoOuParcela, assunto);
            mensagem.CorpoDaMensagem = mensagem.CorpoDaMensagem = ObterMensagemEmailNota(empresaLocal, documentoOuParcela, ObterHtmParaDanfeEXml(empresaLocal.NomeDaEmpresa, mensagem.Para, notificacao));

        }

        /// <summary>
        /// The default is kept unless MensagemEmailNotaCustom is on and the template is non-empty.
        /// Otherwise the template goes through ObterConversaoDeTemplateDeCamposAntigos and is
        /// filled with the document's fields.
        /// </summary>
        private string ObterMensagemEmailNota(EmpresaLocal empresaLocal, DocumentoOuParcela documentoOuParcela, string mesagemPadrao)
        {
            if (!empresaLocal.MensagemEmailNotaCustom || string.IsNullOrEmpty(empresaLocal.EmailMensagemNotaCustom)) return mesagemPadrao;

            var campos = _todosOsBoletosDeCobranca.ObterCamposDoDocumentoOuParcelaEValor(documentoOuParcela, empresaLocal, false);
            var template = _todasAsTemplateDeString.ObterConversaoDeTemplateDeCamposAntigos(empresaLocal.EmailMensagemNotaCustom ?? string.Empty);
            template = _todasAsTemplateDeString.ObterTemplateDaString(campos, template);

            return template;
        }

        /// <summary>
        /// Same rule as the note body, using AssuntoEmailNotaCustom and EmailAssuntoNotaCustom.
        /// </summary>
        private string ObterAssuntoEmailNota(EmpresaLocal empresaLocal, DocumentoOuParcela documentoOuParcela, string assuntoPadrao)
        {
            if (!empresaLocal.AssuntoEmailNotaCustom || string.IsNullOrEmpty(empresaLocal.EmailAssuntoNotaCustom)) return assuntoPadrao;

            var campos = _todosOsBoletosDeCobranca.ObterCamposDoDocumentoOuParcelaEValor(documentoOuParcela, empresaLocal, false);
            var template = _todasAsTemplateDeString.ObterConversaoDeTemplateDeCamposAntigos(empresaLocal.EmailAssuntoNotaCustom ?? string.Empty);
            template = _todasAsTemplateDeString.ObterTemplateDaString(campos, template);

            return template;
        }


        /// <summary>
        /// Builds sender, recipients, subject and body. Recipients are added in this order: project
        /// addresses, custom-query addresses, then partner and contacts, while test mode uses only
        /// EmailTeste. The company copy address becomes the recipient only if none was found. The
        /// body is built after the recipients because the default HTML lists them, and an exception
        /// is thrown when there is still no recipient.
        /// </summary>
        private MensagemEmail ObterMensagemEmail(EmpresaLocal empresaLocal, DocumentoOuParcela documentoOuParcela, List<BoletoDeCobranca> boletos, bool ehTeste)
        {
            var mensagem = new MensagemEmail
            {
                EmHtml = true,
                Assunto = boletos != null && boletos.Any() ? ObterAssunto(empresaLocal, boletos.FirstOrDefault()).NoAccents() : string.Empty,
                De = ObterRemetenteEmail(empresaLocal),
            };

            if (!ehTeste)
            {
                PreencherEmailsPorProjeto(empresaLocal, documentoOuParcela, boletos, mensagem);

                if (empresaLocal.EmailCustomizarQuery && !string.IsNullOrEmpty(empresaLocal.EmailQueryCustomizada))
                {
                    var boleto = boletos?.FirstOrDefault();
                    PreencherEmailsPorQueryCustomizada(empresaLocal, boleto, mensagem, documentoOuParcela);
                }

                // The partner comes from the first boleto when boletos exist, otherwise from the
                // document, with a null code mapped to an empty one.
                var parceiroId = boletos == null || !boletos.Any() ? documentoOuParcela.ParceiroCodigo ?? string.Empty : boletos.FirstOrDefault()?.ParceiroCodigo;
                PreencherEmailsPara(empresaLocal, parceiroId, mensagem);
            }
            else
            {
                PreencherEmailTeste(empresaLocal, mensagem);
            }

            // This fallback depends only on EnviaEmailCopiaClienteSemEmail, so the company's
            // EmailCc is expected to be set whenever that flag is on.
            if (empresaLocal.EnviaEmailCopiaClienteSemEmail &&
                !mensagem.Para.Any())
            {
                PreencherDestinatarioQuandoClienteSemEmail(empresaLocal, mensagem);
            }

            PreencherCorpoDaMensagem(empresaLocal, boletos, "Por favor, não responda este e-mail.", mensagem);
            PreencherEmailCopiaQuandoNescessario(empresaLocal, mensagem);

            if (mensagem.Para.Count == 0) throw new Exception($"Não foi possivel enviar emails por falta de destinatários");

            return mensagem;
        }

        /// <summary>
        /// Splits EmailCc after removing spaces, treating comma, slash and backslash like
        /// semicolons, and adds each piece with the company name. EmailCc must not be null here,
        /// because Split is called on the result.
        /// </summary>
        private void PreencherDestinatarioQuandoClienteSemEmail(EmpresaLocal empresaLocal, MensagemEmail mensagem)
        {
            var correctList = empresaLocal?.EmailCc?.Replace(" ", "")
                    .Replace(",", ";")
                    .Replace("/", ";")
                    .Replace("\\", ";");

            var splittedStr = correctList.Split(';');

            foreach (var item in splittedStr)
            {
                mensagem.Para.Add(ObterEnderecoDeEmail(item.NoAccents(), empresaLocal.NomeDaEmpresa?.NoAccents()));
            }
        }

        /// <summary>
        /// The test, copy and blind-copy lists split only on comma and semicolon, unlike the
        /// partner splitter, so spaces, slashes and backslashes stay inside the addresses; a null
        /// setting adds nothing.
        /// </summary>
        private void PreencherEmailTeste(EmpresaLocal empresaLocal, MensagemEmail mensagem)
        {
            var correctList = empresaLocal.EmailTeste?.Replace(",", "#").Replace(";", "#").Split('#')?.ToList();
            correctList?.ForEach(e => mensagem.Para.Add(ObterEnderecoDeEmail(e.ToString(), string.Empty)));
        }

        /// <summary>
        /// Both copy helpers read the same EmailCc; PreencherEmailCopiaQuandoNescessario picks
        /// which one runs.
        /// </summary>
        private void PreencherEmailCopia(EmpresaLocal empresaLocal, MensagemEmail mensagem)
        {
            var emailCc = empresaLocal.EmailCc?.Replace(",", "#").Replace(";", "#").Split('#')
                ?.ToList();

            emailCc?.ForEach(e => mensagem.Copia.Add(ObterEnderecoDeEmail(e.ToString(), string.Empty)));
        }

        private void PreencherEmailCopiaOculta(EmpresaLocal empresaLocal, MensagemEmail mensagem)
        {
            var correctList = empresaLocal.EmailCc?.Replace(",", "#").Replace(";", "#").Split('#')?.ToList();
            correctList?.ForEach(e => mensagem.CopiaOculta.Add(ObterEnderecoDeEmail(e.ToString(), string.Empty)));
        }

        /// <summary>
        /// With no boletos the custom content is empty and the charge type defaults to Boleto. This
        /// produces the default boleto HTML, or the empty content if the company customizes boleto
        /// messages.
        /// </summary>
        void PreencherCorpoDaMensagem(EmpresaLocal empresaLocal, List<BoletoDeCobranca> boletos, string mensagemPadrao, MensagemEmail mensagem)
        {
            var conteudo = boletos != null && boletos.Any() ? ObterCorpoDaMensangem(empresaLocal, boletos.FirstOrDefault(), mensagemPadrao) : string.Empty;
            var boleto = boletos?.FirstOrDefault();

            if (boleto == null)
            {
                boleto = new BoletoDeCobranca() {TipoCobrancaEnum =  TipoCobrancaEnum.Boleto };
            }
            
            mensagem.CorpoDaMensagem = ObterHtmlParaBoletoOuPix(empresaLocal, mensagem.Para, conteudo, boleto.TipoCobrancaEnum);
        }

        /// <summary>
        /// Returns the fixed text unless the charge type's custom-message flag is on, and enum
        /// values outside these three skip the switch and take the custom path. The Pix template
        /// serves every type other than Boleto and LinkDePagamento.
        /// </summary>
        private string ObterCorpoDaMensangem(EmpresaLocal empresaLocal, BoletoDeCobranca boleto, string mensagemPadrao)
        {
            switch (boleto.TipoCobrancaEnum)
            {
                case TipoCobrancaEnum.Boleto: if (!empresaLocal.EmailCustomizaMensagem) return mensagemPadrao; break;
                case TipoCobrancaEnum.LinkDePagamento: if (!empresaLocal.MensagemEmailLinkCustom) return mensagemPadrao; break;
                case TipoCobrancaEnum.Pix: if (!empresaLocal.MensagemEmailPixCustom) return mensagemPadrao; break;
            }

            var campos = _todosOsBoletosDeCobranca.ObterCamposDoBoletoEValor(boleto, empresaLocal, false);
            // Here NumeroRefCliente falls back to the boleto's note serial, while the custom
            // subject falls back to an empty string.
            campos.Add("NumeroRefCliente", boleto.DocumentoSap?.NumeroRefCliente ?? boleto.SerialDaNf);

            var mensagemCustomizada = boleto.TipoCobrancaEnum == TipoCobrancaEnum.Boleto ?
                empresaLocal.EmailMensagemCustomizada :
                (boleto.TipoCobrancaEnum == TipoCobrancaEnum.LinkDePagamento ? empresaLocal.EmailMensagemLinkCustom : empresaLocal.EmailMensagemPixCustom);

            var template = _todasAsTemplateDeString.ObterConversaoDeTemplateDeCamposAntigos(mensagemCustomizada);
            template = _todasAsTemplateDeString.ObterTemplateDaString(campos, template);

            return template;
        }

        /// <summary>
        /// Adds the partner's addresses when EnviarEmailParceiro is on, and the contact addresses
        /// when EnviarEmailContato is on.
        /// </summary>
        private void PreencherEmailsPara(EmpresaLocal empresaLocal, string parceiroCodigo, MensagemEmail mensagem)
        {
            var parceiro = _todosOsParceiros.ObterPor(parceiroCodigo, empresaLocal.BancoDeDados);

            if (empresaLocal.EnviarEmailParceiro)
            {
                var parceiroEmail = parceiro.Email?.NoAccents()?.ToLower();
                var emailParceiroEValido = EUmEmailValido(parceiroEmail);
                // The whole partner field must pass validation, meaning every separated part is
                // valid, before any part is added. Otherwise the company copy address is added
                // instead, and only under EnviaEmailCopiaClienteSemEmail.
                if (emailParceiroEValido)
                {
                    var correctList = parceiro?.Email?.Replace(" ", "")
                        .Replace(",", ";")
                        .Replace("/", ";")
                        .Replace("\\", ";");

                    var splittedStr = correctList.Split(';');

                    foreach (var item in splittedStr)
                    {
                        mensagem.Para.Add(ObterEnderecoDeEmail(item.NoAccents(), parceiro.RazaoSocial?.NoAccents()));
                    }
                }
                else
                {
                    if (empresaLocal.EnviaEmailCopiaClienteSemEmail)
                    {
                        // EmailCc is added here as one address without splitting, unlike in
                        // PreencherDestinatarioQuandoClienteSemEmail.
                        mensagem.Para.Add(ObterEnderecoDeEmail(empresaLocal.EmailCc.NoAccents(), empresaLocal.NomeDaEmpresa?.NoAccents()));
                    }
                }
            }

            if (!empresaLocal.EnviarEmailContato) return;
            var contatos = _todosOsParceiroContato.ObterTodosPor(new List<string>() { parceiroCodigo }, false, empresaLocal.BancoDeDados);

            // Contacts are checked piece by piece, so a contact field with one valid and one
            // invalid address still contributes the valid one.
            foreach (var contato in contatos)
            {
                var correctList = contato?.Email?.Replace(" ", "")
                    .Replace(",", ";")
                    .Replace("/", ";")
                    .Replace("\\", ";");

                var splittedStr = correctList?.Split(';');

                if (splittedStr == null) continue;
                foreach (var item in splittedStr)
                {
                    if (EUmEmailValido(item?.NoAccents()?.ToLower()))
                        mensagem.Para.Add(ObterEnderecoDeEmail(item.NoAccents(), contato.NomeDoContato.NoAccents()));
                }
            }
        }

        /// <summary>
        /// Runs the custom query for the boleto or the document and adds every valid result without
        /// a display name.
        /// </summary>
        private void PreencherEmailsPorQueryCustomizada(EmpresaLocal empresaLocal, 
            BoletoDeCobranca boleto,
            MensagemEmail mensagem, 
            DocumentoOuParcela documentoOuParcela)
        {
            var dicionarioEmails = ObterListaDeEmailsDaQuery(empresaLocal, boleto, documentoOuParcela);
            var emailsFlat = dicionarioEmails.SelectMany(x=>x.Value)
                .ToList();

            emailsFlat.ForEach(email =>
            {
                if (EUmEmailValido(email?.NoAccents()?.ToLower()))
                    mensagem.Para.Add(ObterEnderecoDeEmail(email, string.Empty));
            });
        }

        /// <summary>
        /// Returns query addresses keyed by partner code. The code is the same for every row in one
        /// call, so the dictionary holds at most one key.
        /// </summary>
        private Dictionary<string, List<string>> ObterListaDeEmailsDaQuery(EmpresaLocal empresaLocal, BoletoDeCobranca boleto, DocumentoOuParcela documentoOuParcela = null)
        {
            var dicionarioEmails = new Dictionary<string, List<string>>();
            // Returns empty only when the custom-query flag is off and the query text is empty; a
            // query stored with the flag off still runs.
            if (!empresaLocal.EmailCustomizarQuery && string.IsNullOrEmpty(empresaLocal.EmailQueryCustomizada))
                return dicionarioEmails;

            // When only a document is available, a BoletoDeCobranca is built from its fields so
            // the same boleto field map fills the query. ValorTotal feeds both the document value
            // and the installment value.
            if (boleto == null && documentoOuParcela != null)
            {
                boleto = new BoletoDeCobranca()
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

            var campos = _todosOsBoletosDeCobranca.ObterCamposDoBoletoEValor(boleto, empresaLocal, false);

            // The query text is converted and filled with the boleto's field values before it
            // runs, and a null result gives an empty dictionary.
            var consulta = _todasAsTemplateDeString.ObterConversaoDeTemplateDeCamposAntigos(empresaLocal.EmailQueryCustomizada);
            consulta = _todasAsTemplateDeString.ObterTemplateDaString(campos, consulta);

            var dataTable = _todasAsExecucaoDeQuery.ObterExecucaoDeQuery(consulta);
            if (dataTable == null)
                return dicionarioEmails;

            foreach (DataRow row in dataTable.Rows)
            {
                // Only the first column of each row is read. A database null arrives as DBNull
                // rather than null, becomes an empty string and is skipped by the empty check
                // below.
                if (row.ItemArray[0] == null)
                {
                    continue;
                }

                // Semicolons, commas and spaces all separate addresses, so a cell holding two
                // addresses joined by a comma yields two candidates.
                var stringDeEmails = row.ItemArray[0].ToString().Replace(";", "#").Replace(",", "#")
                    .Replace(" ", "#");

                if (string.IsNullOrEmpty(stringDeEmails?.Trim()))
                {
                    continue;
                }

                var emails = stringDeEmails.Split('#').ToList();

                emails.ForEach(email =>
                {
                    var parceiroCodigo = boleto?.ParceiroCodigo ?? string.Empty;
                    if (EUmEmailValido(email?.NoAccents()?.ToLower()))
                    {
                        // The duplicate check compares the accent-free lowercase form against the
                        // addresses as stored, which keep their original spelling.
                        if(dicionarioEmails.SelectMany(x=>x.Value).Contains(email?.NoAccents()?.ToLower())) return; 

                        if (dicionarioEmails.ContainsKey(parceiroCodigo))
                        {
                            dicionarioEmails[parceiroCodigo].Add(email);
                        }
                        else
                            dicionarioEmails.Add(parceiroCodigo, new List<string> { email });
                    }
                });
            }

            return dicionarioEmails;
        }

        /// <summary>
        /// Adds the addresses that the company maps to the projects of the boletos or document,
        /// when EnviarEmailProjeto is on.
        /// </summary>
        private void PreencherEmailsPorProjeto(EmpresaLocal empresaLocal,
            DocumentoOuParcela documentoOuParcela,
            List<BoletoDeCobranca> boletos, MensagemEmail mensagem)
        {
            if (!empresaLocal.EnviarEmailProjeto)
                return;

            // With no boletos the list holds the document's project, even a null one. With boletos
            // it holds their distinct non-empty projects. If no boleto has a project, the
            // document's project or a single space is used, or, without a document, each boleto's
            // DocumentoSap project or a space. For example, three boletos without Projeto and no
            // document give three entries.
            var listaDeProjetos = boletos == null || !boletos.Any()
                ? new List<string> {documentoOuParcela?.Projeto}
                : boletos.Where(x => !string.IsNullOrEmpty(x.Projeto)).GroupBy(x => x.Projeto).Select(x => x.Key)
                    .ToList();

            if (!listaDeProjetos.Any())
            {
                listaDeProjetos = documentoOuParcela != null
                    ? new List<string>() {documentoOuParcela.Projeto ?? " "}
                    : boletos.Select(b => b.DocumentoSap?.Projeto ?? " ").ToList();
            }

            var emailsPorProjeto =
                _servicoDeEmpresaLocal.ObterEmailsPorProjeto(empresaLocal.BancoDeDados, listaDeProjetos);
            // Each project mapping adds its address with the contact as display name.
            foreach (var email in emailsPorProjeto)
            {
                mensagem.Para.Add(ObterEnderecoDeEmail(email.Email, email.Contato));
            }
        }

        /// <summary>
        /// Strips every leading character that is not an ASCII letter or digit, so a value that
        /// begins with spaces or separators keeps only the part from its first letter or digit. The
        /// email must not be null, since Regex.Replace rejects null input.
        /// </summary>
        private EnderecoEmail ObterEnderecoDeEmail(string email, string nome)
        {
            email = Regex.Replace(email, @"^[^a-zA-Z0-9]+", "");
            return new EnderecoEmail
            {
                Email = email,
                Nome = nome,
            };
        }

        private EnderecoEmail ObterRemetenteEmail(EmpresaLocal empresaLocal)
        {
            return ObterEnderecoDeEmail(empresaLocal.Email, empresaLocal.NomeDaEmpresa);
        }

        /// <summary>
        /// Default subjects use the charge label and the company name, and outside service mode
        /// also the title; company X with serial 123 and installment 2 gives Boleto de: [X] -
        /// Título : 123/2 with a trailing space. When the type's custom flag is on, the type's
        /// subject template, or Sem Assunto if null, is converted and filled with the boleto's
        /// fields plus NumeroRefCliente.
        /// </summary>
        private string ObterAssunto(EmpresaLocal empresaLocal, BoletoDeCobranca boleto)
        {
            var tipoBoleto = boleto.TipoCobrancaEnum == TipoCobrancaEnum.Boleto ? _tipoCobrancaBoleto :
                             boleto.TipoCobrancaEnum == TipoCobrancaEnum.LinkDePagamento ? _tipoCobrancaLink :
                             _tipoCobrancaPix;

            switch (boleto.TipoCobrancaEnum)
            {
                case TipoCobrancaEnum.Boleto: if (empresaLocal.EmailCustomizaAssunto) break; return !ChamadoPeloServico ? $"{tipoBoleto} de: [{empresaLocal.NomeDaEmpresa}] - Título : {boleto.SerialDaNf}/{boleto.ParcelaId} " : $"{tipoBoleto} de: [{empresaLocal.NomeDaEmpresa}]";
                case TipoCobrancaEnum.LinkDePagamento: if (empresaLocal.AssuntoEmailLinkCustom) break; return !ChamadoPeloServico ? $"{tipoBoleto} de: [{empresaLocal.NomeDaEmpresa}] - Título : {boleto.SerialDaNf}/{boleto.ParcelaId} " : $"{tipoBoleto} de: [{empresaLocal.NomeDaEmpresa}]";
                case TipoCobrancaEnum.Pix: if (empresaLocal.AssuntoEmailPixCustom) break; return !ChamadoPeloServico ? $"{tipoBoleto} de: [{empresaLocal.NomeDaEmpresa}] - Título : {boleto.SerialDaNf}/{boleto.ParcelaId} " : $"{tipoBoleto} de: [{empresaLocal.NomeDaEmpresa}]";
            }

            var campos = _todosOsBoletosDeCobranca.ObterCamposDoBoletoEValor(boleto, empresaLocal, false);
            campos.Add("NumeroRefCliente", boleto.DocumentoSap?.NumeroRefCliente ?? "");

            var assunto = boleto.TipoCobrancaEnum == TipoCobrancaEnum.Boleto ? empresaLocal.EmailAssuntoCustomizado ?? "Sem Assunto" :
                (boleto.TipoCobrancaEnum == TipoCobrancaEnum.LinkDePagamento ? empresaLocal.EmailAssuntoLinkCustom ?? "Sem Assunto" : empresaLocal.EmailAssuntoPixCustom ?? "Sem Assunto");

            var ss = _todasAsTemplateDeString.ObterConversaoDeTemplateDeCamposAntigos(assunto);
            return _todasAsTemplateDeString.ObterTemplateDaString(campos, ss);
        }

        /// <summary>
        /// Strips leading non-alphanumerics, removes spaces, treats comma, slash and backslash as
        /// semicolons, and requires every piece to match the pattern. An empty piece fails, so a
        /// trailing separator makes the whole value invalid: one address followed by a semicolon
        /// splits into two pieces, the second empty. Null or empty input is invalid.
        /// </summary>
        private bool EUmEmailValido(string email)
        {
            var valido = !string.IsNullOrEmpty(email);
            if (!valido) return false;

            email = Regex.Replace(email, @"^[^a-zA-Z0-9]+", "");

            var correctList = email.Replace(" ", "")
                .Replace(",", ";")
                .Replace("/", ";")
                .Replace("\\", ";");

            var splittedStr = correctList.Split(';');

            foreach (var item in splittedStr)
            {
                // The letter ranges in this pattern are lowercase and no ignore-case option is
                // given, which is why most callers lowercase the address first.
                const string regexPatternToEmailValidator =
                    @"^(?("")("".+?(?<!\\)""@)|(([0-9a-z]((\.(?!\.))|[-!#\$%&'\*\+/=\?\^`\{\}\|~\w])*)(?<=[0-9a-z-])@))(?(\[)(\[(\d{1,3}\.){3}\d{1,3}\])|(([0-9a-z][-\w]*[0-9a-z]*\.)+[a-z0-9][\-a-z0-9]{0,22}[a-z0-9]))$";
                valido = valido && Regex.IsMatch(item.Trim(), regexPatternToEmailValidator);
            }

            if (valido && !string.IsNullOrEmpty(email))
            {
                return true;
            }

            return valido;
        }

        /// <summary>
        /// Default fiscal-note HTML with a heading, an issuer table and a footer that lists the
        /// recipients joined by a space and a semicolon.
        /// </summary>
        private string ObterHtmParaDanfeEXml(string nomeDaEmpresa, IEnumerable<EnderecoEmail> emailsPara, string notificacao)
        {
            var emails = string.Join(" ;", emailsPara.Select(c => c.Email));
            return $@"
               
                <h2>{notificacao}</h2>

                <table>
                   <thead>   		
                   </thead>
                   <tbody>
   		                <tr>
   			                <th>Emitente: </th>
   			                <th>{nomeDaEmpresa}</th>
   		                </tr>
   		                		                
                   </tbody>
                   <tfoot>
                   </tfoot>
                </table>

                <h5>Este e-mail foi enviado a {emails}, porque suas preferências de e-mail estão definidas para receber nossas notificações.</h5>
               
                
            ";
        }

        /// <summary>
        /// When the charge type's custom-message flag is on, the already rendered custom content is
        /// returned as the whole body. Otherwise the default HTML is built with the type label in
        /// the heading.
        /// </summary>
        private string ObterHtmlParaBoletoOuPix(EmpresaLocal empresaLocal, IEnumerable<EnderecoEmail> emailsPara, string messageCustom, TipoCobrancaEnum tipoCobrancaEnum = TipoCobrancaEnum.Boleto)
        {
            var emails = string.Join(" ;", emailsPara.Select(c => c.Email));
            switch (tipoCobrancaEnum)
            {
                case TipoCobrancaEnum.Boleto: if (empresaLocal.EmailCustomizaMensagem) return messageCustom; break;
                case TipoCobrancaEnum.LinkDePagamento: if (empresaLocal.MensagemEmailLinkCustom) return messageCustom; break;
                case TipoCobrancaEnum.Pix: if (empresaLocal.MensagemEmailPixCustom) return messageCustom; break;
            }

            var notificacao = tipoCobrancaEnum == TipoCobrancaEnum.Boleto ? _tipoCobrancaBoleto :
                (tipoCobrancaEnum == TipoCobrancaEnum.LinkDePagamento ? _tipoCobrancaLink : _tipoCobrancaPix);

            return $@"
               
                <h2>Notificação de Geração de {notificacao}</h2>

                <table>
                   <thead>   		
                   </thead>
                   <tbody>
   		                <tr>
   			                <th>Emitente: </th>
   			                <th>{empresaLocal.NomeDaEmpresa}</th>
   		                </tr>
   		                		                
                   </tbody>
                   <tfoot>
                   </tfoot>
                </table>

                <h5>Este e-mail foi enviado a {emails}, porque suas preferências de e-mail estão definidas para receber nossas notificações.</h5>
                
                
            ";
        }

        /// <summary>
        /// Sends one renegotiation email per partner, attaching the report files of all that
        /// partner's entries, and returns the partners that got no email because no address was
        /// found. The company comes from the first entry, so the list must not be empty, and its
        /// flags apply to every partner.
        /// </summary>
        public List<IParceiroEmail> EnviarEmailRenegociacao(List<RenegociacaoRelatorio> renegociacaoRelatorios)
        {
            var empresaLocal = renegociacaoRelatorios.FirstOrDefault().EmpresaLocal;
            var retorno = new List<IParceiroEmail>();
            var dadosRenegociacao = renegociacaoRelatorios.GroupBy(c => c.Parceiro.Codigo)
                .Select(c => new { Model = c.FirstOrDefault(), Relatorios = c.ToList() });
            foreach (var item in dadosRenegociacao)
            {
                // A null company skips every partner, so nothing is sent and nothing is reported.
                if (empresaLocal == null) continue;
                var relatorio = item.Model;
                var mensagem = new MensagemEmail();
                var listaEmails = new List<string>();

                if (empresaLocal.EnviarEmailParceiro)
                {
                    PreencherEmailParceiro(listaEmails, relatorio);
                }

                if (empresaLocal.EnviarEmailContato)
                {
                    PreencherEmailContato(listaEmails, relatorio);
                }

                if (empresaLocal.EmailCustomizarQuery)
                {
                    PreencherEmailQueryCustomizado(listaEmails, relatorio);
                }

                // With no address found, the company copy address is used only if the copy flag is
                // on and EmailCc validates; otherwise the partner is reported and skipped.
                if (!listaEmails.Any())
                {
                    if (empresaLocal.EnviaEmailCopiaClienteSemEmail 
                    && EUmEmailValido(empresaLocal.EmailCc?.NoAccents()?.ToLower()))
                    {
                        PreencherDestinatarioQuandoClienteSemEmail(empresaLocal, mensagem);
                    }
                    else
                    {
                        retorno.Add(new ParceiroEmail
                        {
                            ParceiroCodigo = relatorio.Parceiro.Codigo,
                            ParceiroNome = relatorio.Parceiro.RazaoSocial
                        });
                        continue;
                    }
                }

                // The HashSet removes exact duplicates only, so entries that differ in case or
                // accents are both kept.
                var listaDeEmailsSemDuplicados = new HashSet<string>(listaEmails);

                foreach (var email in listaDeEmailsSemDuplicados)
                {
                    mensagem.Para.Add(ObterEnderecoDeEmail(email.NoAccents(), relatorio.Parceiro.NomeFantasia));
                }

                // ObterParametroEmail builds subject, body and copy lists, then replaces the
                // recipient list with the one collected here.
                var parametroEmail = ObterParametroEmail(item.Relatorios, mensagem);
                _todosOsEnvioDeEmail.EnviarEmail(parametroEmail);
            }

            return retorno;
        }

        /// <summary>
        /// Looks up the boleto of the first renegotiated installment and runs the custom query for
        /// it through a temporary message, then copies the resulting addresses out. Each report
        /// needs at least one renegotiated installment, since the first one is dereferenced; a
        /// missing boleto adds nothing.
        /// </summary>
        private void PreencherEmailQueryCustomizado(List<string> listaEmails, RenegociacaoRelatorio relatorio)
        {
            var mensagem = new MensagemEmail();
            if (string.IsNullOrEmpty(relatorio.EmpresaLocal.EmailQueryCustomizada)) return;
            var renegociacaoParcela = relatorio.Renegociacoes.SelectMany(renegociacoes => renegociacoes.ParcelaRenegociadas).FirstOrDefault();
            var boletoDeCobranca = _todosOsBoletosDeCobranca.ObterPor(renegociacaoParcela.DocumentoId, renegociacaoParcela.TipoDocumento, renegociacaoParcela.ParcelaId);
            if (boletoDeCobranca == null) return;
            PreencherEmailsPorQueryCustomizada(relatorio.EmpresaLocal, boletoDeCobranca, mensagem, null);
            if (mensagem.Para.Any())
            {
                listaEmails.AddRange(mensagem.Para.Select(c => c.Email));
            }
        }

        /// <summary>
        /// Each contact's field must pass validation as a whole. It is then split on space, comma,
        /// slash and backslash but not on semicolon, so a semicolon-joined pair stays one entry.
        /// </summary>
        private void PreencherEmailContato(List<string> listaEmails, RenegociacaoRelatorio relatorio)
        {
            var parceiro = relatorio.Parceiro;
            var empresaBancoDeDados = relatorio.EmpresaLocal.BancoDeDados;
            var codParceiro = new List<string>() { parceiro.Codigo };
            var contatos = _todosOsParceiroContato.ObterTodosPor(codParceiro, false, empresaBancoDeDados)
                .Where(c => c.ParceiroCodigo == parceiro.Codigo && EUmEmailValido(c.Email));

            var emails = contatos.SelectMany(c => c.Email.Split(new[] { ' ', ',', '/', '\\' }, StringSplitOptions.RemoveEmptyEntries));
            listaEmails.AddRange(emails);
        }

        /// <summary>
        /// Adds the partner's field as one string, even when it holds several separated addresses.
        /// </summary>
        private void PreencherEmailParceiro(List<string> listaEmails, RenegociacaoRelatorio relatorio)
        {
            var parceiro = relatorio.Parceiro;
            var emailValidoParaParceiro = EUmEmailValido(parceiro.Email?.NoAccents()?.ToLower());
            if (!emailValidoParaParceiro) return;
            listaEmails.Add(parceiro.Email);
        }

        /// <summary>
        /// SMTP settings come from the first report's company. Every report with a file path adds
        /// an attachment, and when no report has a path no attachment list is set.
        /// </summary>
        private ParametroEmail ObterParametroEmail(List<RenegociacaoRelatorio> relatorios, MensagemEmail mensagem = null)
        {
            var relatorio = relatorios.FirstOrDefault();
            var parametroEmail = new ParametroEmail
            {
                Usuario = relatorio.EmpresaLocal.EmailUsuario,
                Porta = relatorio.EmpresaLocal.EmailPorta,
                Senha = relatorio.EmpresaLocal.EmailSenha,
                Smtp = relatorio.EmpresaLocal.EmailSmtp,
                UsaTsl = relatorio.EmpresaLocal.EmailHabilitaTls,
                Mensagem = ObterMensagemEmail(relatorio)
            };
            parametroEmail.Mensagem.Para = mensagem.Para;

            if (relatorios.Exists(c => !string.IsNullOrEmpty(c.CaminhoRelatorio))) parametroEmail.Mensagem.Anexos = relatorios.Where(c => !string.IsNullOrEmpty(c.CaminhoRelatorio)).Select(c => c.CaminhoRelatorio).ToList();

            return parametroEmail;
        }

        /// <summary>
        /// The partner's own address is added before the body is rendered, so the default body
        /// lists that address. The caller later replaces Para but keeps the body, the subject and
        /// the copy lists.
        /// </summary>
        private MensagemEmail ObterMensagemEmail(RenegociacaoRelatorio relatorio)
        {
            var mensagem = new MensagemEmail
            {
                EmHtml = true,
                Assunto = ObterAssunto(relatorio),
                De = ObterRemetenteEmail(relatorio.EmpresaLocal),
            };

            mensagem.Para.Add(new EnderecoEmail
            {
                Email = relatorio.Parceiro.Email,
                Nome = relatorio.Parceiro.NomeFantasia,
            });

            mensagem.CorpoDaMensagem = ObterCorpoDaMensangem(relatorio, mensagem.Para);

            PreencherEmailCopiaQuandoNescessario(relatorio.EmpresaLocal, mensagem);

            return mensagem;
        }

        /// <summary>
        /// Copy addresses go to the visible copy only when NaoEnviaCopiaOculta is on; otherwise
        /// they are blind copies. Nothing is added when EmailCc is empty.
        /// </summary>
        private void PreencherEmailCopiaQuandoNescessario(EmpresaLocal empresaLocal, MensagemEmail mensagem)
        {
            if (string.IsNullOrEmpty(empresaLocal.EmailCc)) return;

            if (empresaLocal.NaoEnviaCopiaOculta)
            {
                PreencherEmailCopia(empresaLocal, mensagem);
            }
            else
                PreencherEmailCopiaOculta(empresaLocal, mensagem);
        }

        /// <summary>
        /// Fields come from the first renegotiation. A custom message is filled directly with
        /// ObterTemplateDaString, without the ObterConversaoDeTemplateDeCamposAntigos step used for
        /// boleto templates, and an empty one gives the default HTML.
        /// </summary>
        private string ObterCorpoDaMensangem(RenegociacaoRelatorio relatorio, List<EnderecoEmail> enderecoEmailsPara)
        {
            var renegociacao = relatorio.Renegociacoes.FirstOrDefault();
            var campos = _todasAsRenegociacao.ObterCamposDaRenegociacaoEValor(renegociacao, relatorio.EmpresaLocal, false);

            var mensagemCustomizada = relatorio.RenegociacaoParametro?.EmailMensagemCustomizada;
            return string.IsNullOrEmpty(mensagemCustomizada) ?
                            ObterHtmlMensagemPadraoRelatorioRenegociacao(relatorio, renegociacao, enderecoEmailsPara) :
                            _todasAsTemplateDeString.ObterTemplateDaString(campos, relatorio.RenegociacaoParametro?.EmailMensagemCustomizada);
        }

        private string ObterHtmlMensagemPadraoRelatorioRenegociacao(RenegociacaoRelatorio relatorio, Renegociacao renegociacao, List<EnderecoEmail> enderecoEmailsPara)
        {
            var emails = string.Join(" ;", enderecoEmailsPara.Select(c => c.Email));
            return $@"
               
                <h2>Notificação de Proposta de Renegociação</h2>

                <table>
                   <thead>   		
                   </thead>
                   <tbody>
   		                <tr>
   			                <th>Emitente: </th>
   			                <th>{relatorio.EmpresaLocal.NomeDaEmpresa}</th>
   		                </tr>
   		                		                
                   </tbody>
                   <tfoot>
                   </tfoot>
                </table>

                <h5>Este e-mail foi enviado a {emails}, porque suas preferências de e-mail estão definidas para receber nossas notificações.</h5>
                
                
            ";
        }

        /// <summary>
        /// The subject follows the same rule: the custom subject when set, otherwise Proposta de
        /// renegociação followed by the company name.
        /// </summary>
        private string ObterAssunto(RenegociacaoRelatorio relatorio)
        {
            var renegociacao = relatorio.Renegociacoes.FirstOrDefault();
            var campos = _todasAsRenegociacao.ObterCamposDaRenegociacaoEValor(renegociacao, relatorio.EmpresaLocal, false);

            return string.IsNullOrEmpty(relatorio.RenegociacaoParametro?.EmailAssuntoCustomizado) ?
                        $"Proposta de renegociação {relatorio.EmpresaLocal.NomeDaEmpresa}" :
                        _todasAsTemplateDeString.ObterTemplateDaString(campos, relatorio.RenegociacaoParametro?.EmailAssuntoCustomizado);
        }

    }
}
