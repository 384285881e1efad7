/*
 * Registers, queries, writes off and changes the due date of boletos through a REST API, one
 * document at a time, and writes each outcome back onto the DocumentoCobranca items of the shared
 * RegistroOnlineCobranca. ProcessarNoWebService picks the operation from ProcessoWebService and
 * makes sure a token is cached. Then, for each document, it builds a JsonObject body, loads the
 * communicator with credentials and sends the request. Responses are mapped by HTTP status to a
 * success or error object, and a Preencher method sets StatusRegistro, ErrosRegistro and returned
 * data. Token fetching rewrites the communicator's base URI and third key, so
 * PreencherDadosParaComunicacao must run again before each data request.
 */
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.BancoDoBrasil.ApiV20.Retornos;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using MeldeVel.Infra.Tipos.Extensoes;
using RestSharp.Deserializers;
using RestSharp;
using SimpleJson;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.BancoDoBrasil.ApiV20
{
    /// <summary>
    /// Works on state inherited from BaseRegistroOnlineCobranca (ProcessoWebService,
    /// RegistroOnlineCobranca, ComunicadorWebService). Most private methods read or mutate that
    /// shared state rather than receive it as arguments.
    /// </summary>
    public class RemessaRegistroBoletoBancoDoBrasilV20 : BaseRegistroOnlineCobranca
    {
        /// <summary>
        /// The communicator created here is later cast to
        /// RegistroCyroNorBancoDoBrasilComunicadorV20 in the request methods to read KeyApi and
        /// AplicacaoId. Assigning a communicator of another type would make those casts throw.
        /// </summary>
        public RemessaRegistroBoletoBancoDoBrasilV20()
        {
            ComunicadorWebService = new RegistroCyroNorBancoDoBrasilComunicadorV20();

            RegistroOnlineCobrancaApi = new RegistroCyroNorBancoDoBrasilApiV20();
        }

		/// <summary>
		/// Returns the same DocumentosDeCobranca list it received, with results written into each
		/// item. Process types other than the four handled cases throw before any request is sent.
		/// </summary>
		protected internal override object ProcessarNoWebService()
        {
            switch (ProcessoWebService)
            {
                case EnumTipoProcessoWebService.RegistroBoleto:

                    {
                        // The token is fetched once for the whole batch. On failure the same
                        // message is appended to every document and nothing is sent, so each
                        // document keeps its previous StatusRegistro.
                        var erroToken = ObterEPreencherTokenSeNecessario();

                        if (!string.IsNullOrEmpty(erroToken))
                        {
                            RegistroOnlineCobranca.DocumentosDeCobranca.ForEach(d => d.ErrosRegistro.Add(erroToken));

                            return RegistroOnlineCobranca.DocumentosDeCobranca;
                        }

                        // The order per document is: build the body, record it, reload the
                        // communicator, then send. PreencherDadosParaComunicacao has to follow the
                        // token step, because that step points WsBaseUri at the token URI and puts
                        // the scopes in ChaveAutenticacao3.
                        foreach (var documentoCobranca in RegistroOnlineCobranca.DocumentosDeCobranca)
                        {
                            var objCorpo = ObterJsonCorpoApi(documentoCobranca);

                            // Stored before sending, so the body is kept even when the request
                            // fails. The null-conditional leaves null if no body was built.
                            documentoCobranca.JsonEnviadoNaApi = objCorpo?.ToString();

                            PreencherDadosParaComunicacao(documentoCobranca);

                            RegistrarBoleto(objCorpo, documentoCobranca);
                        }

                        return RegistroOnlineCobranca.DocumentosDeCobranca;
                    }
                case EnumTipoProcessoWebService.ConsultarBoleto:
                    {
                        // Same token guard as registration. The query reuses the full registration
                        // body, but sends it with GET and does not store it in JsonEnviadoNaApi.
                        var erroTokenConsultar = ObterEPreencherTokenSeNecessario();

                        if (!string.IsNullOrEmpty(erroTokenConsultar))
                        {
                            RegistroOnlineCobranca.DocumentosDeCobranca.ForEach(d => d.ErrosRegistro.Add(erroTokenConsultar));

                            return RegistroOnlineCobranca.DocumentosDeCobranca;
                        }

                        foreach (var documentoCobranca in RegistroOnlineCobranca.DocumentosDeCobranca)
                        {
                            var objCorpo = ObterJsonCorpoApi(documentoCobranca);

                            PreencherDadosParaComunicacao(documentoCobranca);

                            ConsultarBoleto(objCorpo, documentoCobranca);
                        }

                        return RegistroOnlineCobranca.DocumentosDeCobranca;
                    }
                // Both processes share the body builder and the request method, which branch
                // internally on ProcessoWebService to choose fields, HTTP method and path.
                case EnumTipoProcessoWebService.PedidoDeBaixaDeCobranca:
                case EnumTipoProcessoWebService.AlteracaoCobrancaVencimento:
                    {
                        // baixar
                        // alterar data vencimento

                        var erroTokenAlteracao = ObterEPreencherTokenSeNecessario();

                        if (!string.IsNullOrEmpty(erroTokenAlteracao))
                        {
                            RegistroOnlineCobranca.DocumentosDeCobranca.ForEach(d => d.ErrosRegistro.Add(erroTokenAlteracao));

                            return RegistroOnlineCobranca.DocumentosDeCobranca;
                        }

                        foreach (var documentoCobranca in RegistroOnlineCobranca.DocumentosDeCobranca)
                        {
                            // For a write-off this body holds only numeroConvenio; for a due-date
                            // change it also carries the new date.
                            var objCorpo = ObterJsonCorpoApiAlteracao(documentoCobranca);

                            documentoCobranca.JsonEnviadoNaApi = objCorpo?.ToString();

                            PreencherDadosParaComunicacao(documentoCobranca);

                            AlteracaoBoleto(objCorpo, documentoCobranca);
                        }

                        return RegistroOnlineCobranca.DocumentosDeCobranca;
                    }
                default:

                    // GetDescription puts the description of the unsupported process into the
                    // message.
                    throw new Exception($"Erro: [{ProcessoWebService.GetDescription()}] não implementada para esse banco!");
            }
        }

        /// <summary>
        /// A due-date change goes as PATCH to "/{titulo}?numeroConvenio=..."; a write-off goes as
        /// POST to "/{titulo}/baixar?numeroConvenio=...". The title is the 20-character value from
        /// ObterNumeroTituloCliente, and the application key is appended as an extra query
        /// parameter named by KeyApi.
        /// </summary>
        private void AlteracaoBoleto(object objCorpo, DocumentoCobranca documentoCobranca)
        {
            var webService = (RegistroCyroNorBancoDoBrasilComunicadorV20)ComunicadorWebService;

            var pathApiBaixa = string.Empty;
            var method = Method.PATCH;

            if (ProcessoWebService == EnumTipoProcessoWebService.PedidoDeBaixaDeCobranca)
            {
                pathApiBaixa = $"/baixar";
                method = Method.POST;
            }

            // Example for a write-off with NossoNumero "123": the path starts
            // "/00000000000000000123/baixar?numeroConvenio=", followed by CodigoConvenio exactly
            // as stored and then "&" KeyApi "=" AplicacaoId.
            string path = $"/{ObterNumeroTituloCliente(documentoCobranca)}{pathApiBaixa}?numeroConvenio={documentoCobranca.CodigoConvenio}&{webService.KeyApi}={webService.AplicacaoId}";

            var resposta = ComunicadorWebService.ExecutarRequisicao(method, objCorpo, path);

            // Unlike registration and query, the raw response text is not copied into
            // JsonRetornoApi here.
            PreencherDadosDaRespostaAlteracao(objCorpo, documentoCobranca, resposta);
        }

        /// <summary>
        /// On success, a write-off marks the document Cancelado and a due-date change marks it
        /// Confirmado; both add an informational line with the bank's timestamp. On a non-token
        /// error every message is appended and the status becomes NaoAlterar. Any other object type
        /// leaves the document untouched.
        /// </summary>
        private void PreencherDadosDaRespostaAlteracao(object objCorpo, DocumentoCobranca documentoCobranca, object retorno)
        {
            var resposta = ConverteRetornoEmRespostaConsultaOuAlteracao(retorno);

            switch (resposta)
            {
                // The two successes read different timestamps: dataBaixa/horarioBaixa for a
                // write-off, dataAtualizacao/horaAtualizacao for a due-date change.
                case RetornoSucessoBaixaAlteracaoBancoDoBrasilApiV20 sucesso:

                    switch (ProcessoWebService)
                    {
                        case EnumTipoProcessoWebService.PedidoDeBaixaDeCobranca:
                            documentoCobranca.StatusRegistro = StatusDeBoletoEnum.Cancelado;
                            // A success message goes into ErrosRegistro, so a non-empty list does
                            // not by itself mean the request failed.
                            documentoCobranca.ErrosRegistro.Add($"Cobrança baixada/cancelada no Banco em [{sucesso.dataBaixa} {sucesso.horarioBaixa}] " +
                                $"pelo processo {ProcessoWebService.GetDescription()} Online por API");
                            break;
                        case EnumTipoProcessoWebService.AlteracaoCobrancaVencimento:
                            documentoCobranca.StatusRegistro = StatusDeBoletoEnum.Confirmado;
                            documentoCobranca.ErrosRegistro.Add($"Cobrança alterada no Banco em [{sucesso.dataAtualizacao} {sucesso.horaAtualizacao}] " +
                                $"pelo processo {ProcessoWebService.GetDescription()} Online por API");
                            break;
                        default:
                            throw ExcessaoSeNecessarioParaProcessoNaoConfiguradoParaAlteracao();
                    }

                    break;
                case RetornoErroBancoDoBrasilApiV20 erro:
                    {
                        // A 401 sets ErroToken. The cached token is discarded by clearing it and
                        // moving its expiry to DateTime.MinValue, which forces a new fetch. If
                        // that succeeds, the communicator is reloaded with the new token and the
                        // same body is sent again through a recursive call.
                        if (erro.ErroToken)
                        {
                            RegistroOnlineCobranca.Token = string.Empty;
                            RegistroOnlineCobranca.ValidadeToken = DateTime.MinValue;

                            var erroTokenConsulta = ObterEPreencherTokenSeNecessario();

                            if (string.IsNullOrEmpty(erroTokenConsulta))
                            {
                                PreencherDadosParaComunicacao(documentoCobranca);

                                AlteracaoBoleto(objCorpo, documentoCobranca);
                            }
                            else
                            {
                                // If no new token can be obtained, the document is left NaoAlterar
                                // with the token error text.
                                documentoCobranca.StatusRegistro = StatusDeBoletoEnum.NaoAlterar;

                                documentoCobranca.ErrosRegistro.Add(erroTokenConsulta);
                            }
                        }
                        else
                        {

                            // Errors comes from the deserialized error body. When it is empty, the
                            // top-level codigo, mensagem and parametro are used instead. Because
                            // the converter overwrote codigo with the HTTP status, a 400 gives
                            // text like "400 - message[param]".
                            if (erro.Errors.Any())
                            {
                                erro.Errors.ForEach(erroInterno =>
                                {
                                    var erroString = $"{erroInterno.Codigo} - {erroInterno.Mensagem}";
                                    documentoCobranca.ErrosRegistro.Add(erroString);
                                    documentoCobranca.StatusRegistro = StatusDeBoletoEnum.NaoAlterar;
                                });
                            }
                            else
                            {
                                var erroString = $"{erro.codigo} - {erro.mensagem}[{erro.parametro}]";
                                documentoCobranca.ErrosRegistro.Add(erroString);
                                documentoCobranca.StatusRegistro = StatusDeBoletoEnum.NaoAlterar;
                            }
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Builds the alteration body. A write-off sends numeroConvenio alone. A due-date change
        /// also sends indicadorNovaDataVencimento "S" and a nested alteracaoData.novaDataVencimento
        /// in dd.MM.yyyy.
        /// </summary>
        private object ObterJsonCorpoApiAlteracao(DocumentoCobranca documentoCobranca)
        {
            var objCorpo = new JsonObject();

            // CodigoConvenio is passed through NoSimbols and converted with To<int>, so it is sent
            // as a JSON number, not text.
            objCorpo.Add("numeroConvenio", documentoCobranca.CodigoConvenio.NoSimbols().To<int>());

            switch (ProcessoWebService)
            {
                case EnumTipoProcessoWebService.AlteracaoCobrancaVencimento:

                    objCorpo.Add("indicadorNovaDataVencimento", "S");

                    // The new due date is the document's current DataVencimento, so that value
                    // must already hold the desired date when this process runs.
                    var alteracaoData = new JsonObject
                    {
                        { "novaDataVencimento", documentoCobranca.DataVencimento.ToString("dd.MM.yyyy") }
                    };

                    objCorpo.Add("alteracaoData", alteracaoData);

                    break;
                case EnumTipoProcessoWebService.PedidoDeBaixaDeCobranca:
                    break;
                default:
                    throw ExcessaoSeNecessarioParaProcessoNaoConfiguradoParaAlteracao();
            }

            return objCorpo;
        }

        /// <summary>
        /// Builds the exception without throwing it. Callers write "throw" on the result, so the
        /// message carries the process description current at that moment.
        /// </summary>
        private Exception ExcessaoSeNecessarioParaProcessoNaoConfiguradoParaAlteracao()
        {
            return new Exception($"Processo [{ProcessoWebService.GetDescription()}] não implementado para alteraçao de cobrança nesse banco/Layout");
        }

        /// <summary>
        /// The query sends GET to "/{titulo}?numeroConvenio=...&amp;{KeyApi}={AplicacaoId}" and
        /// keeps the raw body text in JsonRetornoApi. That text is an empty string when the
        /// response or its content is null.
        /// </summary>
        private void ConsultarBoleto(object objCorpo, DocumentoCobranca documentoCobranca)
        {
            var webService = (RegistroCyroNorBancoDoBrasilComunicadorV20)ComunicadorWebService;

            string path = $"/{ObterNumeroTituloCliente(documentoCobranca)}?numeroConvenio={documentoCobranca.CodigoConvenio}&" +
                $"{webService.KeyApi}={webService.AplicacaoId}";

            var resposta = ComunicadorWebService.ExecutarRequisicao(Method.GET, objCorpo, path);

            var responseContent = ((IRestResponse)resposta)?.Content ?? string.Empty;

            documentoCobranca.JsonRetornoApi = responseContent;

            PreencherDadosDaRespostaConsulta(objCorpo, documentoCobranca, resposta);
        }

        /// <summary>
        /// A successful query maps the title state code to a StatusRegistro. A Baixado result also
        /// fills OcorrenciaCobranca with payment details. Errors follow the same token-retry and
        /// NaoAlterar rules as alterations.
        /// </summary>
        private void PreencherDadosDaRespostaConsulta(object objCorpo, DocumentoCobranca documentoCobranca, object retorno)
        {
            var resposta = ConverteRetornoEmRespostaConsultaOuAlteracao(retorno);

            switch (resposta)
            {
                case RetornoConsultaSucessoBancoDoBrasilApiV20 sucesso:

                    // ObterStatusRetornoBoleto also rewrites sucesso.status to the table
                    // description. The text added for Cancelado below is therefore that
                    // fixed-width description, trailing spaces included.
                    documentoCobranca.StatusRegistro = ObterStatusRetornoBoleto(sucesso);

                    if (documentoCobranca.StatusRegistro == StatusDeBoletoEnum.Cancelado)
                    {
                        documentoCobranca.ErrosRegistro.Add($"Boleto: {sucesso.status}");
                    }

                    // Only Baixado fills the occurrence: Banco, Pagamento true and code "00", plus
                    // the paid, credited, interest, fine, discount, IOF and abatement amounts from
                    // the response. Identifiers and Pix data are copied from the document itself.
                    if (documentoCobranca.StatusRegistro == StatusDeBoletoEnum.Baixado)
                    {
                        documentoCobranca.OcorrenciaCobranca.Banco = RegistroOnlineCobranca.BancoCodigo;
                        documentoCobranca.StatusRegistro = StatusDeBoletoEnum.Baixado;
                        documentoCobranca.OcorrenciaCobranca.Pagamento = true;
                        // The API dates contain dots. Removing them leaves digits that
                        // ConverteStringParaData parses, and the date is then written back as
                        // dd/MM/yyyy text.
                        documentoCobranca.OcorrenciaCobranca.DataCredito = sucesso.dataCreditoLiquidacao.Replace(".", "").ConverteStringParaData().ConverteDataParaString("dd/MM/yyyy");
                        documentoCobranca.OcorrenciaCobranca.DataOcorrencia = sucesso.dataRecebimentoTitulo.Replace(".", "").ConverteStringParaData().ConverteDataParaString("dd/MM/yyyy");
                        documentoCobranca.OcorrenciaCobranca.OcorrenciaCodigo = "00";
                        documentoCobranca.OcorrenciaCobranca.ValorPago = sucesso.valorPagoSacado;
                        documentoCobranca.OcorrenciaCobranca.ValorCredito = sucesso.valorCreditoCedente;
                        documentoCobranca.OcorrenciaCobranca.ValorJurosPago = sucesso.valorJuroMoraRecebido;
                        documentoCobranca.OcorrenciaCobranca.ValorMultaPaga = sucesso.valorMultaRecebido;
                        documentoCobranca.OcorrenciaCobranca.ValorDesconto = sucesso.valorDescontoUtilizado;
                        documentoCobranca.OcorrenciaCobranca.ValorIof = sucesso.valorImpostoSobreOprFinanceirasRecebidoTitulo;
                        documentoCobranca.OcorrenciaCobranca.ValorAbatimento = sucesso.valorAbatimentoTotal;
                        documentoCobranca.OcorrenciaCobranca.ModalidadeId = (int)documentoCobranca.ModalidadeDeBoleto;
                        documentoCobranca.OcorrenciaCobranca.NossoNumero = documentoCobranca.NossoNumero;
                        documentoCobranca.OcorrenciaCobranca.NumeroControle = documentoCobranca.NumeroControle;
                        documentoCobranca.OcorrenciaCobranca.LinkUrlPix = documentoCobranca.LinkUrlPix;
                        documentoCobranca.OcorrenciaCobranca.QrCodePix = documentoCobranca.QrCodePix;
                        documentoCobranca.OcorrenciaCobranca.TxIdPix = documentoCobranca.TxIdPix;
                        documentoCobranca.OcorrenciaCobranca.NumeroDocumento = documentoCobranca.NumeroDocumento;
                        // HistoricoDiario is "CR Boleto API " followed by NossoNumero, for example
                        // "CR Boleto API 123".
                        documentoCobranca.OcorrenciaCobranca.HistoricoDiario = "CR Boleto API " + documentoCobranca.NossoNumero;
                    }
                    break;

                case RetornoErroBancoDoBrasilApiV20 erro:
                    {
                        // Same token retry as for alterations, but the retried call is
                        // ConsultarBoleto with the original body.
                        if (erro.ErroToken)
                        {
                            RegistroOnlineCobranca.Token = string.Empty;
                            RegistroOnlineCobranca.ValidadeToken = DateTime.MinValue;

                            var erroTokenConsulta = ObterEPreencherTokenSeNecessario();

                            if (string.IsNullOrEmpty(erroTokenConsulta))
                            {
                                PreencherDadosParaComunicacao(documentoCobranca);

                                ConsultarBoleto(objCorpo, documentoCobranca);
                            }
                            else
                            {
                                documentoCobranca.StatusRegistro = StatusDeBoletoEnum.NaoAlterar;

                                documentoCobranca.ErrosRegistro.Add(erroTokenConsulta);
                            }
                        }
                        else
                        {

                            // Each inner error is appended as "codigo - mensagem" and the status
                            // set to NaoAlterar. Without inner errors, the top-level code (the
                            // HTTP status) is used.
                            if (erro.Errors.Any())
                            {
                                erro.Errors.ForEach(erroInterno =>
                                {
                                    var erroString = $"{erroInterno.Codigo} - {erroInterno.Mensagem}";
                                    documentoCobranca.ErrosRegistro.Add(erroString);
                                    documentoCobranca.StatusRegistro = StatusDeBoletoEnum.NaoAlterar;
                                });
                            }
                            else
                            {
                                var erroString = $"{erro.codigo} - {erro.mensagem}[{erro.parametro}]";
                                documentoCobranca.ErrosRegistro.Add(erroString);
                                documentoCobranca.StatusRegistro = StatusDeBoletoEnum.NaoAlterar;
                            }
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Table of title states: a two-digit code, a fixed-width description and a StatusTitulo
        /// that ObterStatusRetornoBoleto casts to StatusDeBoletoEnum. A new list is built on each
        /// call. Codes such as "20" or "22" are absent, so looking them up yields null.
        /// </summary>
        private List<OcorrenciaBancariaMotivo> ObterListaMotivoOcorrencia()
        {
            return new List<OcorrenciaBancariaMotivo>
            {
                new OcorrenciaBancariaMotivo { Codigo = "01", Descricao = "NORMAL                               ", StatusTitulo = 3 },
                new OcorrenciaBancariaMotivo { Codigo = "02", Descricao = "MOVIMENTO CARTORIO                   ", StatusTitulo = 3 },
                new OcorrenciaBancariaMotivo { Codigo = "03", Descricao = "EM CARTORIO                          ", StatusTitulo = 3 },
                new OcorrenciaBancariaMotivo { Codigo = "04", Descricao = "TITULO COM OCORRENCIA DE CARTORIO    ", StatusTitulo = 3 },
                new OcorrenciaBancariaMotivo { Codigo = "05", Descricao = "PROTESTADO ELETRONICO                ", StatusTitulo = 3 },
                new OcorrenciaBancariaMotivo { Codigo = "06", Descricao = "LIQUIDADO                            ", StatusTitulo = 4 },
                new OcorrenciaBancariaMotivo { Codigo = "07", Descricao = "BAIXADO                              ", StatusTitulo = 5 },
                new OcorrenciaBancariaMotivo { Codigo = "08", Descricao = "TITULO COM PENDENCIA DE CARTORIO     ", StatusTitulo = 3 },
                new OcorrenciaBancariaMotivo { Codigo = "09", Descricao = "TITULO PROTESTADO MANUAL             ", StatusTitulo = 3 },
                new OcorrenciaBancariaMotivo { Codigo = "10", Descricao = "TITULO BAIXADO/PAGO EM CARTORIO      ", StatusTitulo = 5 },
    
                new OcorrenciaBancariaMotivo { Codigo = "11", Descricao = "TITULO LIQUIDADO/PROTESTADO          ", StatusTitulo = 11 },
                new OcorrenciaBancariaMotivo { Codigo = "12", Descricao = "TITULO LIQUID/PGCRTO                 ", StatusTitulo = 11 },
                new OcorrenciaBancariaMotivo { Codigo = "13", Descricao = "TITULO PROTESTADO AGUARDANDO BAIXA   ", StatusTitulo = 3 },
                new OcorrenciaBancariaMotivo { Codigo = "14", Descricao = "TITULO EM LIQUIDACAO                 ", StatusTitulo = 4 },
                new OcorrenciaBancariaMotivo { Codigo = "15", Descricao = "TITULO AGENDADO                      ", StatusTitulo = 3 },
                new OcorrenciaBancariaMotivo { Codigo = "16", Descricao = "TITULO CREDITADO                     ", StatusTitulo = 4 },
                new OcorrenciaBancariaMotivo { Codigo = "17", Descricao = "PAGO EM CHEQUE - AGUARD.LIQUIDACAO   ", StatusTitulo = 3 },
                new OcorrenciaBancariaMotivo { Codigo = "18", Descricao = "PAGO PARCIALMENTE                    ", StatusTitulo = 4 },
                new OcorrenciaBancariaMotivo { Codigo = "19", Descricao = "PAGO PARCIALMENTE CREDITADO          ", StatusTitulo = 4 },
                new OcorrenciaBancariaMotivo { Codigo = "21", Descricao = "TITULO AGENDADO COMPE                ", StatusTitulo = 3 },

                new OcorrenciaBancariaMotivo { Codigo = "80", Descricao = "EM PROCESSAMENTO (ESTADO TRANSITÓRIO)", StatusTitulo = 3 },
            };
        }

        /// <summary>
        /// Formats codigoEstadoTituloCobranca with "00" to match the table; for example 6 becomes
        /// "06", whose row has StatusTitulo 4. An unknown code gives a null row, so status becomes
        /// null and the cast returns (StatusDeBoletoEnum)0.
        /// </summary>
        private StatusDeBoletoEnum ObterStatusRetornoBoleto(RetornoConsultaSucessoBancoDoBrasilApiV20 sucesso)
        {

            // The parameter is matched by exact, case-sensitive name. When it is absent the value
            // is empty and the override below stays off.
            var liquidarAgendados = RegistroOnlineCobranca.ParametrosApi.FirstOrDefault(x => x.Nome.Equals("LIQUIDAR_PAGAMENTO_AGENDADO"))?.Valor ?? string.Empty;

            var codigosPagamentoPix = new List<int> { 15, 21 }; // Codigos de ocorrencia de pagamento feito por meio de pix retornado pelo Banco do Brasil refente ao titulo: "15 - Titulo Agendado" e "21 - Titulo Agendado COMPE" 

            // The table is rebuilt here and searched with FirstOrDefault, so the first row with a
            // matching code wins.
            var registroOcorrencia = ObterListaMotivoOcorrencia().FirstOrDefault(x => x.Codigo == sucesso.codigoEstadoTituloCobranca.ToString("00"));

            // The override applies only when the parameter is "S" in any case and the state code
            // is 15 or 21; for example "s" with code 21 returns Baixado. The table code is
            // converted back with To<int> to compare with the int list, and a missing row
            // contributes 0, which is not in the list.
            if (liquidarAgendados.ToUpper() == "S" && codigosPagamentoPix.Contains(registroOcorrencia?.Codigo.To<int>() ?? 0))
            {
                sucesso.status = StatusDeBoletoEnum.Baixado.GetDescription(); // preero converter neste caso pois se sobrescrever a status do retorno puro fica estranho

                return StatusDeBoletoEnum.Baixado;
            }

            sucesso.status = registroOcorrencia?.Descricao; // resetando caso tenha pego alguma informaçao do ws erroneamente

            return (StatusDeBoletoEnum)(registroOcorrencia?.StatusTitulo ?? 0);
        }

        /// <summary>
        /// Clears the cached token so a real token request always happens. It then returns either a
        /// success text that includes the new token or the error text from the token step.
        /// </summary>
        protected override object TestarComunicacaoComunicacao()
        {
            // Limpando token para forçar geração
			
			RegistroOnlineCobranca.Token = string.Empty;
            RegistroOnlineCobranca.ValidadeToken = DateTime.MinValue;

            var erroToken = ObterEPreencherTokenSeNecessario();

            var retorno = string.IsNullOrEmpty(erroToken) ? $"Teste de comunicação realizado com sucesso! Token Gerado:[{RegistroOnlineCobranca.Token}]" : erroToken;

            return retorno;
        }

        /// <summary>
        /// Registration POSTs the full body to the base URI, with only "?{KeyApi}={AplicacaoId}" as
        /// the path. The raw response is stored, then converted with the Erros-aware converter
        /// before being applied to the document.
        /// </summary>
        private void RegistrarBoleto(object objCorpo, DocumentoCobranca documentoCobranca)
        {
            var webService = (RegistroCyroNorBancoDoBrasilComunicadorV20)ComunicadorWebService;

            string path = $"?{webService.KeyApi}={webService.AplicacaoId}";

            var resposta = ComunicadorWebService.ExecutarRequisicao(Method.POST, objCorpo, path);

            var responseContent = ((IRestResponse)resposta)?.Content ?? string.Empty;

            documentoCobranca.JsonRetornoApi = responseContent;

            var retorno = ConverteRetornoEmResposta(resposta);

            PreencherDadosDaResposta(objCorpo, documentoCobranca, retorno);
        }

        /// <summary>
        /// Maps an HTTP response for the query and alteration processes. 200 or 201 deserializes
        /// the success type chosen by ProcessoWebService. 400 and 403 produce an error; 401
        /// produces an error flagged ErroToken; any other status also produces an error. In every
        /// error case codigo is overwritten with the numeric status, such as "403", replacing any
        /// code read from the body.
        /// </summary>
        private object ConverteRetornoEmRespostaConsultaOuAlteracao(object retorno)
        {
            // The communicator's result has to be an IRestResponse for this cast and the
            // StatusCode reads below.
            var restResponse = (IRestResponse)retorno;

            if (restResponse.StatusCode == System.Net.HttpStatusCode.Created || restResponse.StatusCode == System.Net.HttpStatusCode.OK)
            {
                switch (ProcessoWebService)
                {
                    case EnumTipoProcessoWebService.ConsultarBoleto:
                        {
                            return new JsonDeserializer()
                                .Deserialize<RetornoConsultaSucessoBancoDoBrasilApiV20>(restResponse);
                        }
                    case EnumTipoProcessoWebService.AlteracaoCobrancaVencimento:
                    case EnumTipoProcessoWebService.PedidoDeBaixaDeCobranca:
                        {
                            return new JsonDeserializer()
                                .Deserialize<RetornoSucessoBaixaAlteracaoBancoDoBrasilApiV20>(restResponse);
                        }
                    default:
                        // Reached only for a 2xx response under a process type this mapper does
                        // not know.
                        throw ExcessaoSeNecessarioParaProcessoNaoConfiguradoParaAlteracao();
                }
            }

            if (restResponse.StatusCode == System.Net.HttpStatusCode.BadRequest || restResponse.StatusCode == System.Net.HttpStatusCode.Forbidden)
            {
                var erro = RetornoErroBancoDoBrasilApiV20(restResponse);

                erro.codigo = ((int)restResponse.StatusCode).ToString();

                return erro;
            }

            if (restResponse.StatusCode == System.Net.HttpStatusCode.Unauthorized)
            {
                var erro = RetornoErroBancoDoBrasilApiV20(restResponse);

                erro.ErroToken = true;

                erro.codigo = ((int)restResponse.StatusCode).ToString();

                return erro;
            }

            {
                // Covers every remaining status, such as 404 or 500. These are recorded as plain
                // errors and are not retried.
                var erro = RetornoErroBancoDoBrasilApiV20(restResponse);

                erro.codigo = ((int)restResponse.StatusCode).ToString();

                return erro;
            }
        }

        /// <summary>
        /// Same status mapping as the query/alteration converter, but for registration. Success
        /// deserializes RetornoSucessoBancoDoBrasilApiV20. Errors go through
        /// RetornoErroBancoDoBrasilApiV20Erros, so a body that lists its problems under Erros still
        /// ends up in Errors.
        /// </summary>
        private object ConverteRetornoEmResposta(object retorno)
        {
            var restResponse = (IRestResponse)retorno;

            if (restResponse.StatusCode == System.Net.HttpStatusCode.Created || restResponse.StatusCode == System.Net.HttpStatusCode.OK)
            {
                return new JsonDeserializer()
                    .Deserialize<RetornoSucessoBancoDoBrasilApiV20>(restResponse);
            }

            if (restResponse.StatusCode == System.Net.HttpStatusCode.BadRequest || restResponse.StatusCode == System.Net.HttpStatusCode.Forbidden)
            {
                var erro = RetornoErroBancoDoBrasilApiV20Erros(restResponse);

                erro.codigo = ((int)restResponse.StatusCode).ToString();

                return erro;
            }

            if (restResponse.StatusCode == System.Net.HttpStatusCode.Unauthorized)
            {
                var erro = RetornoErroBancoDoBrasilApiV20Erros(restResponse);

                erro.ErroToken = true;

                erro.codigo = ((int)restResponse.StatusCode).ToString();

                return erro;
            }

            {
                var erro = RetornoErroBancoDoBrasilApiV20Erros(restResponse);

                erro.codigo = ((int)restResponse.StatusCode).ToString();

                return erro;
            }
        }

        /// <summary>
        /// Applies a registration result. Success marks the document Confirmado and stores
        /// NossoNumero with leading zeros trimmed ("000123" becomes "123"), plus the typeable line.
        /// When GerarQrCodePix is set it also stores the Pix EMV, URL and txId.
        /// </summary>
        private void PreencherDadosDaResposta(object objCorpo, DocumentoCobranca documentoCobranca, object resposta)
        {
            // Error codes listed here set NaoAlterar instead of Rejeitado. They also keep the
            // bank's own code and message instead of the table text.
            var codigosParaNãoAtualizarStatusBoleto = new List<string>
            { 
                "4432632.1" // Retorno BB: "Já existe um registro de cobrança para o convênio informado e com o mesmo número de título."
            };

            switch (resposta)
            {
                case RetornoSucessoBancoDoBrasilApiV20 sucesso:
                    {
                        documentoCobranca.StatusRegistro = StatusDeBoletoEnum.Confirmado;

                        documentoCobranca.NossoNumero = sucesso.numero.TrimStart('0');
                        
                        documentoCobranca.LinhaDigitavel = sucesso.linhaDigitavel;

                        if (RegistroOnlineCobranca.GerarQrCodePix)
                        {
                            // When GerarQrCodePix is set, qrCode is read from the response without
                            // a null check on it.
                            documentoCobranca.QrCodePix = sucesso.qrCode.emv;
                            documentoCobranca.LinkUrlPix = sucesso.qrCode.url;
                            documentoCobranca.TxIdPix = sucesso.qrCode.txId;
                        }

                        break;
                    }
                case RetornoErroBancoDoBrasilApiV20 erro:
                    {
                        // Same token retry as the other operations, except that a failed refresh
                        // marks the document Rejeitado.
                        if (erro.ErroToken)
                        {
                            RegistroOnlineCobranca.Token = string.Empty;
                            RegistroOnlineCobranca.ValidadeToken = DateTime.MinValue;

                            var erroTokenRegistro = ObterEPreencherTokenSeNecessario();

                            if (string.IsNullOrEmpty(erroTokenRegistro))
                            {
                                PreencherDadosParaComunicacao(documentoCobranca);

                                RegistrarBoleto(objCorpo, documentoCobranca);
                            }
                            else
                            {
                                documentoCobranca.StatusRegistro = StatusDeBoletoEnum.Rejeitado;

                                documentoCobranca.ErrosRegistro.Add(erroTokenRegistro);
                            }
                        }
                        else
                        {
                            if (erro.Errors.Any())
                            {
                                // Status is set once per error, so the last error decides it.
                                // Errors [listed code, other code] end Rejeitado, while [other
                                // code, listed code] end NaoAlterar. Every error line is appended.
                                erro.Errors.ForEach(erroInterno =>
                                {
                                    // ObterErroPorCodigo returns a key/value pair. A null Key
                                    // means the code is not in that table, and the bank's own code
                                    // and message are used instead.
                                    var descricaoErro = PixV10.TabelasRegistroOnlinePixBancoDoBrasilV10.ObterErroPorCodigo(erroInterno.Codigo);
                                    var erroString = descricaoErro.Key != null ? $"{descricaoErro.Key} - {descricaoErro.Value}" : $"{erroInterno.Codigo} - {erroInterno.Mensagem}";
                                    documentoCobranca.StatusRegistro = StatusDeBoletoEnum.Rejeitado;

                                    if (codigosParaNãoAtualizarStatusBoleto.Contains(erroInterno.Codigo))
                                    {
                                        erroString = $"{erroInterno.Codigo} - {erroInterno.Mensagem}";
                                        documentoCobranca.StatusRegistro = StatusDeBoletoEnum.NaoAlterar;
                                    }
                                    documentoCobranca.ErrosRegistro.Add(erroString);
                                });
                            }
                            else
                            {
                                // Here codigo holds the HTTP status written by
                                // ConverteRetornoEmResposta, such as "400". Both the table lookup
                                // and the list check run against that value.
                                var descricaoErro = PixV10.TabelasRegistroOnlinePixBancoDoBrasilV10.ObterErroPorCodigo(erro.codigo);
                                var erroString = descricaoErro.Key != null ? $"{descricaoErro.Key} - {descricaoErro.Value}" : $"{erro.codigo} - {erro.mensagem}[{erro.parametro}]";
                                documentoCobranca.StatusRegistro = StatusDeBoletoEnum.Rejeitado;

                                if (codigosParaNãoAtualizarStatusBoleto.Contains(erro.codigo))
                                {
                                    erroString = $"{erro.codigo} - {erro.mensagem}";
                                    documentoCobranca.StatusRegistro = StatusDeBoletoEnum.NaoAlterar;
                                }
                                documentoCobranca.ErrosRegistro.Add(erroString);
                            }
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Copies the token, registration URI, the three keys and the environment into the
        /// communicator before each data request. Identificador is the beneficiary's CnpjCpf after
        /// NoSimbols, left-padded with zeros to 14 characters; an 11-digit value gains three
        /// leading zeros.
        /// </summary>
        private void PreencherDadosParaComunicacao(DocumentoCobranca documentoCobranca)
        {
            ComunicadorWebService.Token = RegistroOnlineCobranca.Token;
            ComunicadorWebService.WsBaseUri = RegistroOnlineCobranca.WsUriRegistro;
            ComunicadorWebService.ChaveAutenticacao1 = RegistroOnlineCobranca.ChaveAutenticacao1;
            ComunicadorWebService.ChaveAutenticacao2 = RegistroOnlineCobranca.ChaveAutenticacao2;
            ComunicadorWebService.ChaveAutenticacao3 = RegistroOnlineCobranca.ChaveAutenticacao3;
            ComunicadorWebService.TipoDeAmbiente = RegistroOnlineCobranca.TipoDeAmbiente;
            ComunicadorWebService.Identificador = documentoCobranca.Cedente.CnpjCpf.NoSimbols().PadLeft(14, '0');
        }

        /// <summary>
        /// Returns null when a token is available, whether cached or freshly obtained, and an error
        /// text otherwise. A cached token is reused only while it is non-empty and ValidadeToken is
        /// later than DateTime.Now.
        /// </summary>
        private string ObterEPreencherTokenSeNecessario()
        {
            var escopos = "cobrancas.boletos-requisicao cobrancas.boletos-info"; // qualquer troca de escopo tem que revalidar o token

            if (!string.IsNullOrEmpty(RegistroOnlineCobranca.Token) && RegistroOnlineCobranca.ValidadeToken > DateTime.Now)
                return null;

            // These assignments point the communicator at the token endpoint and remain in place
            // after the call. That is why data requests reload the communicator first.
            ComunicadorWebService.WsBaseUri = RegistroOnlineCobranca.WsUriToken;
            ComunicadorWebService.ChaveAutenticacao1 = RegistroOnlineCobranca.ChaveAutenticacao1;
            ComunicadorWebService.ChaveAutenticacao2 = RegistroOnlineCobranca.ChaveAutenticacao2;
            // The fixed scope list is sent in the third key slot instead of the stored
            // ChaveAutenticacao3.
            ComunicadorWebService.ChaveAutenticacao3 = escopos;
            ComunicadorWebService.TipoDeAmbiente = RegistroOnlineCobranca.TipoDeAmbiente;

            var token = ComunicadorWebService.ObterToken(null);

            var tipoRespostaDaApi = token.GetType();

            // Any result that is not the token type is cast to the error type. Its codigo is
            // translated through the same table used for registration errors.
            if(tipoRespostaDaApi != typeof(PixV23.TokenBancoDoBrasilPixV23))
            {
                var erro = (RetornoErroBancoDoBrasilApiV20)token;

                var erroMensagem = PixV10.TabelasRegistroOnlinePixBancoDoBrasilV10.ObterErroPorCodigo(erro.codigo);

                var erroString = erroMensagem.Key != null ? $"{erroMensagem.Key} - {erroMensagem.Value}" : $"{erro.codigo} - {erro.mensagem} [{erro.parametro}]";

                return erroString;
            }

            var tokenTipo = (PixV23.TokenBancoDoBrasilPixV23)token;

            // Token type and access token are joined by a space; token_type "Bearer" and
            // access_token "abc" give "Bearer abc".
            RegistroOnlineCobranca.Token = $"{tokenTipo.token_type} {tokenTipo.access_token}";
            // expires_in is in seconds; 600 sets an expiry ten minutes after DateTime.Now.
            RegistroOnlineCobranca.ValidadeToken = DateTime.Now.AddSeconds(tokenTipo.expires_in);

            return null;
        }

        /// <summary>
        /// Builds the registration body. Dates use dd.MM.yyyy and money values are doubles rounded
        /// to two places. The nested desconto, jurosMora, multa, pagador and beneficiarioFinal
        /// objects come from the helpers below, which add to the same JsonObject in call order.
        /// </summary>
        private object ObterJsonCorpoApi(DocumentoCobranca documentoCobranca)
        {
            var objCorpo = new JsonObject();

            objCorpo.Add("numeroConvenio", documentoCobranca.CodigoConvenio.NoSimbols().To<int>());
            objCorpo.Add("numeroCarteira", documentoCobranca.Carteira.To<int>());
            // numeroVariacaoCarteira comes from the collection account's OutrasInformacoes1, not
            // from the document.
            objCorpo.Add("numeroVariacaoCarteira", RegistroOnlineCobranca.ContaCorrenteCobranca.OutrasInformacoes1.To<int>());
            objCorpo.Add("codigoModalidade", ObterModalidadeDeCobranca());
            objCorpo.Add("dataEmissao", documentoCobranca.DataDocumento.ToString("dd.MM.yyyy"));
            objCorpo.Add("dataVencimento", documentoCobranca.DataVencimento.ToString("dd.MM.yyyy"));
            // Rounds to two decimals; for example 150.456 becomes 150.46.
            objCorpo.Add("valorOriginal", System.Math.Round(documentoCobranca.ValorDocumento.To<double>(), 2));
            objCorpo.Add("valorAbatimento", System.Math.Round(documentoCobranca.ValorAbatimento.To<double>(), 2));

            PreencherProtesto(objCorpo, documentoCobranca);

            // A positive DiaLimitePagamento enables payment after the due date: 30 sends "S" with
            // 30 days, while 0 sends "N" with 0.
            var identificadorAceiteTituloVencido = documentoCobranca.DiaLimitePagamento > 0 ? "S" : "N";
            objCorpo.Add("indicadorAceiteTituloVencido", identificadorAceiteTituloVencido);

            objCorpo.Add("numeroDiasLimiteRecebimento", documentoCobranca.DiaLimitePagamento);
            objCorpo.Add("codigoAceite", documentoCobranca.Aceito);

            PreencherTipoDeDocumento(objCorpo, documentoCobranca);

            objCorpo.Add("indicadorPermissaoRecebimentoParcial", "N");

            // Example: "000123_A" becomes "000123 A" after the underscore swap, "123 A" after
            // trimming zeros, and "000123 A" after padding back to 8. A 10-character value such as
            // "1234567890" is cut to "12345678". A null NumeroDocumento sends null.
            objCorpo.Add("numeroTituloBeneficiario", documentoCobranca.NumeroDocumento?.Replace("_", " ").TrimStart('0').PadLeft(8, '0').Substring(0, 8)); // *protestavel nao utilizado alternativa

            objCorpo.Add("campoUtilizacaoBeneficiario", "");
			
            objCorpo.Add("numeroTituloCliente", ObterNumeroTituloCliente(documentoCobranca)); // com convenio de 7 digitos (00 + 7 digitos + 11 digitos nosso numero)
            objCorpo.Add("textoMensagemBloquetoOcorrencia", documentoCobranca.Observacao ?? "");

            PreencherDescontos(objCorpo, documentoCobranca);

            PreencherJuros(objCorpo, documentoCobranca);

            PreencherMulta(objCorpo, documentoCobranca);

            PreencherPagador(objCorpo, documentoCobranca);

            PreencherAvalista(objCorpo, documentoCobranca);

            // Negativation days come from DiasProtesto only when ProtestoNegativacao is Negativar.
            // For example, 5 sends 5 and also adds orgaoNegativador; otherwise 0 is sent and there
            // is no agency field.
            var quantidadeDiasNegativacao = 0;

            if (documentoCobranca.ProtestoNegativacao == TipoProtestoNegativacaoEnum.Negativar)
            {
                quantidadeDiasNegativacao = documentoCobranca.DiasProtesto;
            };

            objCorpo.Add("quantidadeDiasNegativacao", quantidadeDiasNegativacao);

            if (quantidadeDiasNegativacao > 0)
            {
                objCorpo.Add( "orgaoNegativador", "10" ); // não é ideal mas o banco pede essa informação e aceieta qualquer valor aqui
            }

            // The same GerarQrCodePix flag decides whether PreencherDadosDaResposta reads qrCode
            // from the reply.
            var indicadorPix = RegistroOnlineCobranca.GerarQrCodePix ? "S" : "N";

            objCorpo.Add("indicadorPix", indicadorPix);

            return objCorpo;
        }

        /// <summary>
        /// Shared by the registration body and by the query and alteration paths, so the same
        /// 20-character value identifies the title in all of them. After NoSimbols the value is
        /// left-padded with zeros ("123" becomes "00000000000000000123"). Longer inputs are not
        /// cut.
        /// </summary>
        private static string ObterNumeroTituloCliente(DocumentoCobranca documentoCobranca)
        {
            return documentoCobranca.NossoNumero.NoSimbols().PadLeft(20, '0');
        }

        /// <summary>
        /// Adds beneficiarioFinal only when the guarantor name is non-blank. Inscription type and
        /// number are added only when CnpjCpf is non-empty.
        /// </summary>
        private void PreencherAvalista(JsonObject objCorpo, DocumentoCobranca documentoCobranca)
        {
            if (string.IsNullOrEmpty(documentoCobranca.SacadorAvalista?.Nome?.Trim()))
                return;

            var beneficiarioFinal = new JsonObject
            {
                { "nome", documentoCobranca.SacadorAvalista?.Nome?.Trim() }
            };

            if (!string.IsNullOrEmpty(documentoCobranca.SacadorAvalista.CnpjCpf))
            {
                beneficiarioFinal.Add("tipoInscricao", ObterTipoDeInscricao(documentoCobranca.SacadorAvalista.TipoDeInscricao));
                beneficiarioFinal.Add("numeroInscricao", documentoCobranca.SacadorAvalista?.CnpjCpf?.NoSimbols());
            }

            objCorpo.Add("beneficiarioFinal", beneficiarioFinal);
        }

        /// <summary>
        /// CPF maps to 1; every other inscription type maps to 2.
        /// </summary>
        private int ObterTipoDeInscricao(EnumTipoDeInscricaoGenerico tipoDeInscricao)
        {
            return tipoDeInscricao == EnumTipoDeInscricaoGenerico.CPF ? 1 : 2;
        }

        /// <summary>
        /// Normal maps to 1; every other modality maps to 4.
        /// </summary>
        private int ObterModalidadeDeCobranca()
        {
            return RegistroOnlineCobranca.ContaCorrenteCobranca.ModalidadeDeCobranca == ModalidadeDeBoletoEnum.Normal ? 1 : 4;
        }

        /// <summary>
        /// Protest days come from the first Protesto message aimed at BoletoERemessa or Remessa, or
        /// 0 when there is none. This is separate from DiasProtesto, which feeds negativation.
        /// </summary>
        private static void PreencherProtesto(JsonObject objCorpo, DocumentoCobranca documentoCobranca)
        {
            var tipoDestino = new List<DestinoMensagenEnum>() { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };

            var mensagemParaProtesto = documentoCobranca.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Protesto && tipoDestino.Contains(x.DestinoEnum));

            var quantidadeDiasProtesto = mensagemParaProtesto?.DiasAplicar ?? 0;

            objCorpo.Add("quantidadeDiasProtesto", quantidadeDiasProtesto);
        }

        /// <summary>
        /// Sends the API species code and its abbreviation, for example "2" and "DM".
        /// </summary>
        private void PreencherTipoDeDocumento(JsonObject objCorpo, DocumentoCobranca documentoCobranca)
        {
            var tipoEspecie = ObterEspecieDeDocumento(documentoCobranca);

            objCorpo.Add("codigoTipoTitulo", tipoEspecie.Item1); // é a mesma do Brasil (Lay 400 -  Código da modalidade do título -ODE9751)
            objCorpo.Add("descricaoTipoTitulo", tipoEspecie.Item2);
        }

        /// <summary>
        /// Two-step lookup. The document's TipoDocumento is first mapped through the layout table
        /// to an API code, then that code is looked up for its abbreviation. With a CNAB400 layout,
        /// "01" goes to "2" and then "DM", while "09" goes to "99" and then "OUT". A TipoDocumento
        /// missing from the layout table yields a default pair with null Value, which is replaced
        /// by "99" and sent as "OUT".
        /// </summary>
        private Tuple<string, string> ObterEspecieDeDocumento(DocumentoCobranca documentoCobranca)
        {
            var tabelaEspecieBB = ObterDeParaEspecieDocApi();

            // Tabela de modalidade BB não confere com Layout
            var especie = tabelaEspecieBB.FirstOrDefault(x => x.Key == documentoCobranca.TipoDocumento);

            var tabelaEspecieRetorno = ObterEspecieDocumentoApi();
            
            var especieEsperada = tabelaEspecieRetorno.FirstOrDefault(x => x.Key == ( especie.Value ?? "99" ));

            // Also falls back to "99"/"OUT" when a mapped code has no entry in the species table.
            if (especieEsperada.Key == null)
            {
                especieEsperada = new KeyValuePair<string, string>("99", "OUT");
            }

            return new Tuple<string, string>(especieEsperada.Key, especieEsperada.Value);
        }

        /// <summary>
        /// Built as a Dictionary, so a duplicate key would throw during construction. It is then
        /// flattened to a list of pairs for FirstOrDefault lookups.
        /// </summary>
        private static List<KeyValuePair<string, string>> ObterEspecieDocumentoApi()
        {
            // "Espécie do título (constante da tela consultas/cobranca/boleto/consultaboleto DMLBT951 do BB) (RG-TCARTEIRA)"
            // Tabela de Layout é a mesma utilizada na API

            var tabelaEspecieRetorno = new Dictionary<string, string>
            {
                { "1" , "CH" }, //	Cheque
                { "2" , "DM" }, //	Duplicata Mercantil
                { "3" , "DMI" }, //	Duplicata Mercantil p/ Indicação
                { "4" , "DS" }, //	Duplicata de Serviço
                { "5" , "DSI" }, //	Duplicata de Serviço p/ Indicação
                { "6" , "DR" }, //	Duplicata Rural
                { "7" , "LC" }, //	Letra de Câmbio
                { "8" , "NCC" }, //	Nota de Crédito Comercial
                { "9" , "NCE" }, //	Nota de Crédito à Exportação
                { "10", "NCI" }, //	Nota de Crédito Industrial
                { "11", "NCR" }, //	Nota de Crédito Rural
                { "12", "NP" }, //	Nota Promissória
                { "13", "NPR" }, //	Nota Promissória Rural
                { "14", "TM" }, //	Triplicata Mercantil
                { "15", "TS" }, //	Triplicata de Serviço
                { "16", "NS" }, //	Nota de Seguro
                { "17", "RC" }, //	Recibo
                { "18", "FAT" }, //	Fatura
                { "19", "ND" }, //	Nota de Débito
                { "20", "AS" }, //	Apólice de Seguro
                { "21", "ME" }, //	Mensalidade Escolar
                { "22", "PC" }, //	Parcela de Consórcio
                { "23", "DAU" }, //	Diversos -Ato Único 
                { "24", "DAE" }, //	Diversos - Espécie
                { "25", "DAM" }, //	Diversos - Misto
                { "31", "CC" }, //	Cartão de Crédito
                { "32", "BP" }, //	Boleto de Proposta
                { "99", "OUT" }, //	Outros
            };
           
            return tabelaEspecieRetorno.ToList();
        }

        /// <summary>
        /// Layout codes containing "CNAB400" or "CBR" in any case, such as "cbr641", use the 400
        /// table. Every other layout uses the 240 table.
        /// </summary>
        private List<KeyValuePair<string, string>> ObterDeParaEspecieDocApi()
        {
            return (RegistroOnlineCobranca.LayoutCodigo.ToUpper().Contains("CNAB400") || RegistroOnlineCobranca.LayoutCodigo.ToUpper().Contains("CBR")
                ? ObterDeParaEspecie400DocApi()
                : ObterEspecie240DocApi());
        }

        /// <summary>
        /// Keys are the layout's species codes and values are API species codes. Several keys may
        /// share a value: "26" and "27" both map to "24".
        /// </summary>
        private static List<KeyValuePair<string, string>> ObterDeParaEspecie400DocApi()
        {
            // atual/antiga
            var especiePorCodigo400 = new Dictionary<string, string>()
                {
                    { "01"	, "2"	},
                    { "02"	, "12"	},
                    { "03"	, "16"	},
                    { "05"	, "17"	},
                    { "08"	, "7"	},
                    { "09"	, "99"	},
                    { "10"	, "1"	},
                    { "12"	, "4"	},
                    { "13"	, "19"	},
                    { "15"	, "20"	},
                    { "25"	, "23"	},
                    { "26"	, "24"	},
                    { "27"	, "24"	},
                };

            return especiePorCodigo400.ToList();
        }

        /// <summary>
        /// Most codes map to the same number without the leading zero, such as "02" to "2".
        /// Exceptions include "26" to "99" and "27" to "23".
        /// </summary>
        private List<KeyValuePair<string, string>> ObterEspecie240DocApi() // API
        {
            // atual/antiga
            var especiePorCodigo240 = new Dictionary<string, string>()
                {
                    { "01"	, "1"	},
                    { "02"	, "2"	},
                    { "04"	, "4"	},
                    { "06"	, "6"	},
                    { "07"	, "7"	},
                    { "12"	, "12"	},
                    { "16"	, "16"	},
                    { "17"	, "17"	},
                    { "19"	, "19"	},
                    { "20"	, "20"	},
                    { "26"	, "99"	},
                    { "27"	, "23"	},
                    { "28"	, "24"	},
                    { "29"	, "25"	},                    
                };

            return especiePorCodigo240.ToList();
        }

        /// <summary>
        /// Sends up to three discounts taken from messages aimed at the remittance, in list order;
        /// a fourth or later is ignored. With no such message, no desconto field is sent at all.
        /// </summary>
        private void PreencherDescontos(JsonObject objCorpo, DocumentoCobranca documentoCobranca)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum>() { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };

            var descontos = documentoCobranca.Mensagens.Where(x => destinoMensagenm.Contains(x.DestinoEnum) && x.TipoEnum == TipoMensagemEnum.Desconto).ToList();

            if (!descontos.Any())
            {
                return;
            }

            var primeiroDesconto = descontos.FirstOrDefault();

            if (primeiroDesconto == null)
                return;

            var objDesconto = new JsonObject();
            // Only the first discount carries the message's own CodigoInstrucao as tipo.
            objDesconto.Add("tipo", primeiroDesconto.CodigoInstrucao);
            objDesconto.Add("dataExpiracao", primeiroDesconto.Data.ToString("dd.MM.yyyy"));
            objDesconto.Add("porcentagem", System.Math.Round(primeiroDesconto.Percentual.To<double>(), 2));
            objDesconto.Add("valor", System.Math.Round(primeiroDesconto.Valor.To<double>(), 2));
            objCorpo.Add("desconto", objDesconto);

            var segundoDesconto = descontos.Skip(1).FirstOrDefault();

            if (segundoDesconto == null)
                return;

            var objsegundoDesconto = new JsonObject();
            objsegundoDesconto.Add("tipo", TipoDescontoGenericoEnum.DescontoValor); // nao esta no layout mas BB pede, aceita qualquer valor
            objsegundoDesconto.Add("dataExpiracao", segundoDesconto.Data.ToString("dd.MM.yyyy"));
            objsegundoDesconto.Add("porcentagem", System.Math.Round(segundoDesconto.Percentual.To<double>(), 2));
            objsegundoDesconto.Add("valor", System.Math.Round(segundoDesconto.Valor.To<double>(), 2));
            objCorpo.Add("segundoDesconto", objsegundoDesconto);

            var terceiroDesconto = descontos.Skip(2).FirstOrDefault();

            if (terceiroDesconto == null)
                return;

            var objterceiroDesconto = new JsonObject();
            objterceiroDesconto.Add("tipo", TipoDescontoGenericoEnum.DescontoValor); // nao esta no layout mas BB pede, aceita qualquer valor
            objterceiroDesconto.Add("dataExpiracao", terceiroDesconto.Data.ToString("dd.MM.yyyy"));
            objterceiroDesconto.Add("porcentagem", System.Math.Round(terceiroDesconto.Percentual.To<double>(), 2));
            objterceiroDesconto.Add("valor", System.Math.Round(terceiroDesconto.Valor.To<double>(), 2));
            objCorpo.Add("terceiroDesconto", objterceiroDesconto);
        }

        /// <summary>
        /// With no fine message, a placeholder multa is sent: tipo 0, empty data and zero amounts.
        /// </summary>
        private void PreencherMulta(JsonObject objCorpo, DocumentoCobranca documentoCobranca)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum>() { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };

            var Multa = documentoCobranca.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Multa && destinoMensagenm.Contains(x.DestinoEnum));

            var objMulta = new JsonObject();

            if (Multa == null)
            {
                objMulta.Add("tipo", 0);
                objMulta.Add("data", "");
                objMulta.Add("porcentagem", System.Math.Round(0m.To<double>(), 2));
                objMulta.Add("valor", System.Math.Round(0m.To<double>(), 2));
                objCorpo.Add("multa", objMulta);
            }
            else
            {
                // CodigoInstrucao 2 means a percentage and sends only porcentagem; any other code
                // sends only valor. For example, code 1 with Valor 5.50 sends tipo 1 and valor
                // 5.5.
                var isMultaEmPorcentagem = Multa.CodigoInstrucao.To<int>() == 2;
                var percentual = isMultaEmPorcentagem ? Multa.Percentual : 0.00M;
                var valorMonetario = !isMultaEmPorcentagem ? Multa.Valor : 0.00M;

                objMulta.Add("tipo", Multa.CodigoInstrucao.To<int>());
                objMulta.Add("data", Multa.Data.ToString("dd.MM.yyyy"));

                if (isMultaEmPorcentagem)
                    objMulta.Add("porcentagem", System.Math.Round(percentual.To<double>(), 2));

                if (!isMultaEmPorcentagem)
                    objMulta.Add("valor", System.Math.Round(valorMonetario.To<double>(), 2));

                objCorpo.Add("multa", objMulta);
            }
        }

        /// <summary>
        /// With no interest message, jurosMora is sent as tipo 3 with zero amounts. Unlike multa,
        /// no date is sent.
        /// </summary>
        private void PreencherJuros(JsonObject objCorpo, DocumentoCobranca documentoCobranca)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum>() { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };

            var juros = documentoCobranca.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Juros && destinoMensagenm.Contains(x.DestinoEnum));

            var objJuros = new JsonObject();

            if (juros == null)
            {
                objJuros.Add("tipo", 3);
                objJuros.Add("porcentagem", System.Math.Round(0m.To<double>(), 2));
                objJuros.Add("valor", System.Math.Round(0m.To<double>(), 2));
                objCorpo.Add("jurosMora", objJuros);
            }
            else
            {

                // Code 2 sends only porcentagem; any other code sends only valor from the message.
                var isTaxaDejurosMensal = juros.CodigoInstrucao.To<int>() == 2;
                var percentual = isTaxaDejurosMensal ? juros.Percentual : 0.00M;
                var valorMonetario = !isTaxaDejurosMensal ? juros.Valor : 0.00M;

                objJuros.Add("tipo", juros.CodigoInstrucao.To<int>());

                if (isTaxaDejurosMensal)
                    objJuros.Add("porcentagem", System.Math.Round(percentual.To<double>(), 2));

                if (!isTaxaDejurosMensal)
                    objJuros.Add("valor", System.Math.Round(valorMonetario.To<double>(), 2));

                objCorpo.Add("jurosMora", objJuros);
            }
        }

        /// <summary>
        /// Pagador text fields are upper-cased, passed through NoSimbols, padded and cut to fixed
        /// widths: nome 30, endereco 40, cidade 15, bairro 12, uf 2. Padding before Substring keeps
        /// short values from throwing, and Trim then removes the padding again.
        /// </summary>
        private void PreencherPagador(JsonObject objCorpo, DocumentoCobranca documentoCobranca)
        {
            var objPagador = new JsonObject
            {
                { "tipoInscricao", ObterTipoDeInscricao(documentoCobranca.Sacado.TipoDeInscricao) },
                { "numeroInscricao", ObterInscricaoPagador(documentoCobranca) },
                { "nome", documentoCobranca.Sacado.Nome?.ToUpper().NoSimbols().PadRight(30, ' ').Substring(0, 30).Trim() }
            };

            // Joins street and bairro with a comma. A null Endereco still yields "," followed by
            // the bairro, and the combined text is then cut to 40 characters.
            var enderecoCompleto = documentoCobranca.Sacado.Endereco?.ToUpper().NoSimbols() + "," + documentoCobranca.Sacado.BairroDoFavorecido;

            objPagador.Add("endereco", enderecoCompleto.PadRight(40, ' ').Substring(0, 40).Trim().RemovaSimbolos());
            // CEP is only left-padded with zeros to 8 and is not cut.
            objPagador.Add("cep", documentoCobranca.Sacado.Cep?.NoSimbols().PadLeft(8, '0'));
            objPagador.Add("cidade", documentoCobranca.Sacado.Cidade?.ToUpper().NoSimbols().PadRight(15, ' ').Substring(0, 15).Trim().RemovaSimbolos());
            objPagador.Add("bairro", documentoCobranca.Sacado.BairroDoFavorecido?.ToUpper().NoSimbols().PadRight(12, ' ').Substring(0, 12).Trim().RemovaSimbolos());
            objPagador.Add("uf", documentoCobranca.Sacado.Uf?.ToUpper().NoSimbols().PadRight(2, ' ').Substring(0, 2));

            // The phone is left-padded and cut to 11; "1133334444" becomes "01133334444". A null
            // phone becomes eleven zeros.
            var telefone = documentoCobranca.Sacado.Telefone?.NoSimbols().PadLeft(11, '0').Substring(0, 11);

            if (telefone == null)
            {
                telefone = "0".PadLeft(11, '0');
            }

            objPagador.Add("telefone", telefone); // não é obrigatorio

            objCorpo.Add("pagador", objPagador);
        }

        private static string ObterInscricaoPagador(DocumentoCobranca documentoCobranca)
        {
            return documentoCobranca.Sacado.CnpjCpf.NoSimbols();
        }

        /// <summary>
        /// Ignores its argument and returns the shared RegistroOnlineCobranca, whose documents were
        /// already updated in place.
        /// </summary>
        protected override IRegistroOnlineCobranca ConverterRespostaRegistro(object resposta)
        {
            return RegistroOnlineCobranca;
        }

		/// <summary>
		/// Builds an error object from a response. A non-empty body is deserialized as the error
		/// type. An empty body gets codigo from the numeric status and mensagem from the response's
		/// ErrorMessage.
		/// </summary>
		internal static RetornoErroBancoDoBrasilApiV20 RetornoErroBancoDoBrasilApiV20(IRestResponse restResponse)
        {
            var erro = new RetornoErroBancoDoBrasilApiV20();
            
            if (!string.IsNullOrEmpty(restResponse.Content))
            {
                erro = new JsonDeserializer()
                    .Deserialize<RetornoErroBancoDoBrasilApiV20>(restResponse);
            }
            else
            {
                erro.codigo = restResponse.StatusCode.To<int>().ToString();
                erro.mensagem = restResponse.ErrorMessage;
            }

            return erro;
        }

        /// <summary>
        /// Same as RetornoErroBancoDoBrasilApiV20, with one addition. When the body lists its
        /// problems under Erros and Errors is empty, they are copied into Errors, so callers only
        /// need to read one list.
        /// </summary>
        internal static RetornoErroBancoDoBrasilApiV20 RetornoErroBancoDoBrasilApiV20Erros(IRestResponse restResponse)
        {
            var erro = new RetornoErroBancoDoBrasilApiV20();
            
            if (!string.IsNullOrEmpty(restResponse.Content))
            {
                erro = new JsonDeserializer().Deserialize<RetornoErroBancoDoBrasilApiV20>(restResponse);

                if (erro.Erros.Any() && !erro.Errors.Any())
                    erro.Errors.AddRange(erro.Erros);
            }
            else
            {
                erro.codigo = restResponse.StatusCode.To<int>().ToString();
                erro.mensagem = restResponse.ErrorMessage;
            }

            return erro;
        }

    }
}
