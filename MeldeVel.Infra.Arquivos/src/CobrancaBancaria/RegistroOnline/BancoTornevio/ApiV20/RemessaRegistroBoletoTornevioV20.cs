/*
 * Registers, queries, extends and writes off bank payment slips one at a time through a REST API,
 * and copies the bank's replies back onto each DocumentoCobranca in
 * RegistroOnlineCobranca.DocumentosDeCobranca. ProcessarNoWebService first ensures a valid bearer
 * token, then for each document builds a JSON body, copies connection settings into the
 * communicator and sends the request. Every reply goes through
 * ConverteRetornoEmRespostaRegistroOuConsultaOuAlteracao, which turns the HTTP status and body
 * into a success or error object. A per-process handler then sets the document's status and error
 * list. A 401 clears the shared token, fetches a new one and repeats the same request for that
 * document.
 */
using System.Linq;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.BancoTornevio.ApiV20.Retornos;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using MeldeVel.Infra.Tipos.Extensoes;
using RestSharp;
using RestSharp.Deserializers;
using SimpleJson;
using System;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using MeldeVel.Infra.Arquivos.Bancos;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.BancoTornevio.ApiV20
{
    public class RemessaRegistroBoletoTornevioV20 : BaseRegistroOnlineCobranca
    {
        /// <summary>
        /// Sent as "modalidade" in the query string of ConsultarBoleto and in every request body
        /// built by ObterJsonCorpoApi and ObterJsonCorpoApiAlteracao.
        /// </summary>
        private const int ModalidadeSimplesComRegistro = 1;
        /// <summary>
        /// Maps the document's two-digit TipoDocumento to the species code the API expects. Some
        /// values carry a trailing space, which ObterEspecieTitulo removes with Trim.
        /// </summary>
        private readonly Dictionary<string, string> _listaEspecieTitulo = new Dictionary<string, string>{{"01", "CH"},{"02", "DM"},{"03", "DMI"},{"04", "DS "},{"05", "DSI"},{"06", "DR "}, { "07", "LC "}, {"08", "NCC"}, {"09", "NCE"}, {"10", "NCI"}, {"11", "NCR"}, {"12", "NP "}, {"13", "NPR"}, { "14", "TM "}, { "15", "TS "}, { "16", "NS "}, { "17", "RC "}, { "18", "FAT"}, { "19", "ND "}, { "20", "AP "}, { "21", "ME "}, { "22", "PC "}, { "23", "NF "}, { "24", "DD "}, { "25", "CPR"}, { "99", "OU "} };
        /// <summary>
        /// Sets up two collaborators. Registration posts through ProcessoOnlineComunicador, while
        /// queries, changes and token requests go through ComunicadorWebService.
        /// </summary>
        public RemessaRegistroBoletoTornevioV20()
        {
            ProcessoOnlineComunicador = new RegistroCyroNorTornevioComunicadorV20();
            ProcessoOnlineApi = new RegistroCyroNorTornevioApiV20();
        }

        /// <summary>
        /// Dispatches on ProcessoWebService and returns the same document list it was given, now
        /// carrying statuses and errors. Any other process throws.
        /// </summary>
        protected internal override object ProcessarNoWebService()
        {
            switch (ProcessoWebService)
            {
                case EnumTipoProcessoWebService.RegistroBoleto:
                    // The token is checked once before the loop. If it cannot be obtained, the
                    // same error text is added to every document and no request is sent.
                    var erroToken = ObterEPreencherTokenSeNecessario();
                    if (!string.IsNullOrEmpty(erroToken))
                    {
                        RegistroOnlineCobranca.DocumentosDeCobranca.ForEach(d => d.ErrosRegistro.Add(erroToken));
                    return RegistroOnlineCobranca.DocumentosDeCobranca;
                    }
                    var listaRetorno = RegistroOnlineCobranca.DocumentosDeCobranca;
                    foreach (var documentoCobranca in listaRetorno)
                    {
                        // The body is built before PreencherDadosParaComunicacao because building
                        // it does not use the communicator. Copying settings on every pass
                        // matters: a token refreshed while retrying the previous document must
                        // reach the communicator, and a token request leaves WsBaseUri pointing at
                        // the token endpoint.
                        var objCorpo = ObterJsonCorpoApi(documentoCobranca);
                        PreencherDadosParaComunicacao();
                        RegistrarBoleto(objCorpo, documentoCobranca);
                    }

                    return listaRetorno;
                case EnumTipoProcessoWebService.ConsultarBoleto:
                    // Same token precheck as registration. The query needs no body, so only the
                    // communicator settings are refreshed per document.
                    var erroTokenConsultar = ObterEPreencherTokenSeNecessario();
                    if (!string.IsNullOrEmpty(erroTokenConsultar))
                    {
                        RegistroOnlineCobranca.DocumentosDeCobranca.ForEach(d => d.ErrosRegistro.Add(erroTokenConsultar));
                        return RegistroOnlineCobranca.DocumentosDeCobranca;
                    }
                    var listaRetornoConsulta = RegistroOnlineCobranca.DocumentosDeCobranca;
                    foreach (var documentoCobranca in listaRetornoConsulta)
                    {
                        PreencherDadosParaComunicacao();
                        ConsultarBoleto(documentoCobranca);
                    }
                    return listaRetornoConsulta;
                case EnumTipoProcessoWebService.AlteracaoCobrancaVencimento:
                case EnumTipoProcessoWebService.PedidoDeBaixaDeCobranca:
                    {
                        // Write-off and due-date extension share the same flow. Only
                        // AlteracaoBoleto picks a different endpoint based on ProcessoWebService.
                        string erroTokenAlteracao = ObterEPreencherTokenSeNecessario();
                        if (!string.IsNullOrEmpty(erroTokenAlteracao))
                        {
                            RegistroOnlineCobranca.DocumentosDeCobranca.ForEach(d => d.ErrosRegistro.Add(erroTokenAlteracao));
                            return RegistroOnlineCobranca.DocumentosDeCobranca;
                        }
                        var listaRetornoAlteracao = RegistroOnlineCobranca.DocumentosDeCobranca;
                        foreach (var documentoCobranca in listaRetornoAlteracao)
                        {
                            var objCorpo = ObterJsonCorpoApiAlteracao(documentoCobranca);
                            // The body is recorded on the document before the request, so it is
                            // kept even when the call fails.
                            documentoCobranca.JsonEnviadoNaApi = objCorpo?.ToString();
                            PreencherDadosParaComunicacao();
                            AlteracaoBoleto(objCorpo, documentoCobranca);
                        }
                        return listaRetornoAlteracao;
                    }
                default: throw new Exception("Erro: [" + ProcessoWebService.GetDescription() + "] não implementada para esse banco!");
            }
        }

        /// <summary>
        /// Sends a GET to /boletos with contract number, modality and nossoNumero as query
        /// parameters. It stores the raw reply body, or an empty string when the reply is not an
        /// IRestResponse, before interpreting it.
        /// </summary>
        private void ConsultarBoleto(DocumentoCobranca documentoCobranca)
        {
            var lancamentoCobranca = $"/boletos?numeroContrato={RegistroOnlineCobranca.ChaveAutenticacao2}&modalidade={ModalidadeSimplesComRegistro}&nossoNumero={documentoCobranca.NossoNumero}";
            var retorno = ComunicadorWebService.ExecutarRequisicao(Method.GET, null, lancamentoCobranca);
            var jsonRetorno = (retorno as IRestResponse)?.Content ?? string.Empty;
            documentoCobranca.JsonRetornoApi = jsonRetorno;
            PreencherDadosDaRespostaConsulta(documentoCobranca, retorno);
        }

        /// <summary>
        /// Looks up the bank's situacaoBoleto text in ObterListaMotivoOcorrencia. For example,
        /// "Liquidado" yields StatusDeBoletoEnum.Liquidado. An unknown text leaves motivoOcorrencia
        /// null, so situacaoBoleto becomes null and the status is the enum value 0.
        /// </summary>
        private StatusDeBoletoEnum ObterStatusRetornoBoleto(RetornoSucessoConsultaTornevioApiV20 sucesso)
        {
            var motivoOcorrencia = ObterListaMotivoOcorrencia().FirstOrDefault(x => x.Codigo == sucesso.resultado.situacaoBoleto);
            sucesso.resultado.situacaoBoleto = motivoOcorrencia?.Descricao;
            return (StatusDeBoletoEnum)(motivoOcorrencia?.StatusTitulo ?? 0);
        }

        /// <summary>
        /// Built fresh on each call. Codigo is matched case-sensitively against the reply text, and
        /// Descricao is the text written back into the reply.
        /// </summary>
        private List<OcorrenciaBancariaMotivo> ObterListaMotivoOcorrencia()
        {
            return new List<OcorrenciaBancariaMotivo>()
            {
                new OcorrenciaBancariaMotivo() {Codigo = "Em Aberto", Descricao = "Em Aberto", StatusTitulo = (int)StatusDeBoletoEnum.Confirmado},
                new OcorrenciaBancariaMotivo() {Codigo = "Baixado", Descricao = "Baixado", StatusTitulo = (int)StatusDeBoletoEnum.Cancelado},
                new OcorrenciaBancariaMotivo() {Codigo = "Liquidado", Descricao = "Liquidado", StatusTitulo = (int)StatusDeBoletoEnum.Liquidado},
            };
        }

        /// <summary>
        /// Handles only the two reply types in the switch. Any other converted type leaves the
        /// document untouched.
        /// </summary>
        private void PreencherDadosDaRespostaConsulta(DocumentoCobranca documentoCobranca, object retorno)
        {
            var respostaRegistro = ConverteRetornoEmRespostaRegistroOuConsultaOuAlteracao(retorno);
            switch (respostaRegistro)
            {
                case RetornoSucessoConsultaTornevioApiV20 sucesso:
                    documentoCobranca.StatusRegistro = ObterStatusRetornoBoleto(sucesso);
                    // "Baixado" maps to Cancelado, so the document gets an entry such as "Boleto:
                    // Baixado".
                    if (documentoCobranca.StatusRegistro == StatusDeBoletoEnum.Cancelado)
                    {
                        documentoCobranca.ErrosRegistro.Add($"Boleto: {sucesso.resultado.situacaoBoleto}");
                    }
                    // A settled slip is recorded as a payment occurrence and its registration
                    // status then becomes Baixado, replacing Liquidado.
                    if (documentoCobranca.StatusRegistro == StatusDeBoletoEnum.Liquidado)
                    {
                        List<ListaHistoricoConsultaTornevioApiV20> listaHistorico = sucesso.resultado?.listaHistorico;
                        // The credit date is taken from the last history entry. With an empty
                        // history it is DateTime.MinValue, which is still formatted as dd/MM/yyyy.
                        DateTime dataCredito = listaHistorico.Any() ?
                            DateTime.Parse(listaHistorico.LastOrDefault().dataHistorico) : DateTime.MinValue;

                        documentoCobranca.OcorrenciaCobranca.Banco = RegistroOnlineCobranca.BancoCodigo;
                        documentoCobranca.StatusRegistro = StatusDeBoletoEnum.Baixado;
                        documentoCobranca.OcorrenciaCobranca.Pagamento = true;
                        documentoCobranca.OcorrenciaCobranca.DataCredito = dataCredito.ConverteDataParaString("dd/MM/yyyy");
                        documentoCobranca.OcorrenciaCobranca.DataOcorrencia = dataCredito.ConverteDataParaString("dd/MM/yyyy");
                        documentoCobranca.OcorrenciaCobranca.OcorrenciaCodigo = "00";
                        documentoCobranca.OcorrenciaCobranca.ValorPago = sucesso.resultado?.valor ?? decimal.Zero;
                        documentoCobranca.OcorrenciaCobranca.ValorJurosPago = sucesso.resultado?.valorJurosMora ?? decimal.Zero;
                        documentoCobranca.OcorrenciaCobranca.ValorMultaPaga = sucesso.resultado?.valorMulta ?? decimal.Zero;
                        documentoCobranca.OcorrenciaCobranca.ValorDesconto = sucesso.resultado?.valorPrimeiroDesconto ?? decimal.Zero;
                        documentoCobranca.OcorrenciaCobranca.ValorAbatimento = sucesso.resultado?.valorAbatimento ?? decimal.Zero;
                        documentoCobranca.OcorrenciaCobranca.DataVencimentoTitulo = DateTime.Parse(sucesso.resultado?.dataVencimento).ConverteDataParaString("dd/MM/yyyy");
                        documentoCobranca.OcorrenciaCobranca.ModalidadeId = (int)documentoCobranca.ModalidadeDeBoleto;
                        documentoCobranca.OcorrenciaCobranca.NossoNumero = documentoCobranca.NossoNumero;
                        documentoCobranca.OcorrenciaCobranca.NumeroControle = documentoCobranca.NumeroControle;
                        documentoCobranca.OcorrenciaCobranca.QrCodePix = sucesso.resultado?.qrCode;
                        documentoCobranca.OcorrenciaCobranca.NumeroDocumento = documentoCobranca.NumeroDocumento;
                        documentoCobranca.OcorrenciaCobranca.HistoricoDiario = $"CR Boleto API {documentoCobranca.NossoNumero}";
                    }
                    break;
                case RetornoErroTornevioApiV20 erro:
                    // A token rejection discards the cached token, obtains a new one and repeats
                    // this same query. The result of the repeated call fills the document.
                    if (erro.ErroToken)
                    {
                        RegistroOnlineCobranca.Token = null;
                        var erroToken = ObterEPreencherTokenSeNecessario();
                        if (string.IsNullOrEmpty(erroToken))
                        {
                            PreencherDadosParaComunicacao();
                            ConsultarBoleto(documentoCobranca);
                        }
                        else
                        {
                            documentoCobranca.StatusRegistro = StatusDeBoletoEnum.NaoAlterar;
                            documentoCobranca.ErrosRegistro.Add(erroToken);
                        }
                    }
                    else if (erro.mensagens.Any())
                    {
                        erro.mensagens.ForEach(mensagemErro =>
                        {
                            var erroRegistro = $"{mensagemErro.codigo} - {mensagemErro.mensagem}";
                            documentoCobranca.ErrosRegistro.Add(erroRegistro);
                            documentoCobranca.StatusRegistro = StatusDeBoletoEnum.NaoAlterar;
                        });
                    }
                    else
                    {
                        // Reached only when mensagens is empty, so both FirstOrDefault calls yield
                        // null and the entry written is " - ".
                        var erroRegistro = $"{erro.mensagens.FirstOrDefault()?.codigo} - {erro.mensagens.FirstOrDefault()?.mensagem}";
                        documentoCobranca.ErrosRegistro.Add(erroRegistro);
                        documentoCobranca.StatusRegistro = StatusDeBoletoEnum.NaoAlterar;
                    }
                    break;
            }
        }

        /// <summary>
        /// Always uses PATCH. Write-off goes to /boletos/baixa and due-date extension to
        /// /boletos/prorrogacoes/data-vencimento. Any other process leaves caminhoApi empty, giving
        /// "/boletos".
        /// </summary>
        private void AlteracaoBoleto(object objCorpo, DocumentoCobranca documentoCobranca)
        {
            string caminhoApi = "";
            Method metodoHttp = Method.PATCH;
            switch (ProcessoWebService)
            {
                case EnumTipoProcessoWebService.PedidoDeBaixaDeCobranca:
                    caminhoApi = "/baixa";
                    break;
                case EnumTipoProcessoWebService.AlteracaoCobrancaVencimento:
                    caminhoApi = "/prorrogacoes/data-vencimento";
                    break;
            }
            var lancamentoCobranca = $"/boletos{caminhoApi}";
            var retorno = ComunicadorWebService.ExecutarRequisicao(metodoHttp, objCorpo, lancamentoCobranca);
            PreencherDadosDaRespostaAlteracao(objCorpo, documentoCobranca, retorno);
        }

        /// <summary>
        /// Turns the raw response into a typed result. Status 200, 201, 204 or 207 is deserialized
        /// according to ProcessoWebService. 400 and 403 become a RetornoErroTornevioApiV20 whose
        /// first message code is the numeric status. 401 becomes the same type flagged ErroToken.
        /// Any other status falls through to the code after the switch.
        /// </summary>
        private object ConverteRetornoEmRespostaRegistroOuConsultaOuAlteracao(object retorno)
        {
            var restResponse = (IRestResponse)retorno;
            switch ((int)restResponse.StatusCode)
            {
                case (int)System.Net.HttpStatusCode.OK:
                case (int)System.Net.HttpStatusCode.Created:
                case (int)System.Net.HttpStatusCode.NoContent:
                case 207: // Multi-Status (HttpStatusCode has no name for it on .NET Framework)
                    switch (ProcessoWebService)
                    {
                        case EnumTipoProcessoWebService.ConsultarBoleto:
                            // A successful query with an empty body is turned into an
                            // ErroTornevioApiV20 whose code is the status name, for example
                            // "NoContent".
                            if (string.IsNullOrEmpty(restResponse.Content))
                            {
                                var retornoErrorTornevioApiV20 = new ErroTornevioApiV20()
                                { codigo = restResponse.StatusCode.ToString(), mensagem = restResponse.Content };
                                return retornoErrorTornevioApiV20;
                            }
                            return new JsonDeserializer()
                                .Deserialize<RetornoSucessoConsultaTornevioApiV20>(restResponse);
                        case EnumTipoProcessoWebService.RegistroBoleto:
                            // Registration reads a result list. If its first item's own status
                            // code is 400, the reply is turned into an ErroTornevioApiV20 even
                            // though the HTTP status was a success.
                            var respostaSucesso = new JsonDeserializer()
                                .Deserialize<RetornoSucessoTornevioApiV20>(restResponse);
                            if (respostaSucesso.resultado.FirstOrDefault().status.codigo == System.Net.HttpStatusCode.BadRequest.To<int>())
                            {
                                var retornoErrorTornevioApiV20 = new ErroTornevioApiV20()
                                {
                                    codigo = respostaSucesso.resultado.FirstOrDefault().status.codigo.ToString(),
                                    mensagem = respostaSucesso.resultado.FirstOrDefault().status.mensagem
                                };
                                return retornoErrorTornevioApiV20;

                            }

                            return respostaSucesso;
                        case EnumTipoProcessoWebService.AlteracaoCobrancaVencimento:
                        case EnumTipoProcessoWebService.PedidoDeBaixaDeCobranca:
                            var respostaSucessoBaixa = new JsonDeserializer()
                                .Deserialize<RetornoSucessoBaixaAlteracaoTornevioApiV20>(restResponse);
                            return respostaSucessoBaixa;
                        default:
                            // Any other process has no success type here and ends in an exception.
                            throw ExcessaoSeNecessarioParaProcessoNaoConfiguradoParaAlteracao();
                    }
                case (int)System.Net.HttpStatusCode.BadRequest:
                case (int)System.Net.HttpStatusCode.Forbidden:
                    var retornoError = ConverterRetornoErro(restResponse);
                    // The bank's first message code is replaced by the HTTP status number, for
                    // example "403". A reply without messages is returned as it is.
                    var primeiraMensagemErro = retornoError.mensagens.FirstOrDefault();
                    if (primeiraMensagemErro != null)
                        primeiraMensagemErro.codigo =
                            ((int)restResponse.StatusCode).ToString();
                    return retornoError;
                case (int)System.Net.HttpStatusCode.Unauthorized:
                    var retornoErrorUnauthorized = ConverterRetornoErro(restResponse);
                    retornoErrorUnauthorized.ErroToken = true;
                    retornoErrorUnauthorized.mensagens.FirstOrDefault().codigo =
                        ((int)restResponse.StatusCode).ToString();
                    return retornoErrorUnauthorized;
            }
            // Statuses with no case above, for example 500, reach here and are reported with that
            // number, "500", as the first message code.
            var retornoErrorInternalServerError = ConverterRetornoErro(restResponse);
            retornoErrorInternalServerError.mensagens.FirstOrDefault().codigo =
                ((int)restResponse.StatusCode).ToString();
            return retornoErrorInternalServerError;
        }

        /// <summary>
        /// Applies a write-off or due-date change reply. On success it sets the status and adds a
        /// timestamped note to ErrosRegistro. On failure it follows the same token-retry and
        /// message rules as the query handler.
        /// </summary>
        private void PreencherDadosDaRespostaAlteracao(object objCorpo, DocumentoCobranca documentoCobranca, object retorno)
        {
            var respostaRegistro = ConverteRetornoEmRespostaRegistroOuConsultaOuAlteracao(retorno);
            switch (respostaRegistro)
            {
                case RetornoSucessoBaixaAlteracaoTornevioApiV20 sucesso:
                    switch (ProcessoWebService)
                    {
                        case EnumTipoProcessoWebService.PedidoDeBaixaDeCobranca:
                            // A confirmed write-off is stored as Cancelado. The note added to
                            // ErrosRegistro records the time of day and the process description.
                            documentoCobranca.StatusRegistro = StatusDeBoletoEnum.Cancelado;
                            documentoCobranca.ErrosRegistro.Add($"Cobrança baixada/cancelada no Banco em [{DateTime.Now:HH:mm:ss}] pelo processo {ProcessoWebService.GetDescription()} Online por API");
                            break;
                        case EnumTipoProcessoWebService.AlteracaoCobrancaVencimento:
                            // After a due-date change the document is Confirmado, and the body
                            // sent is recorded again on JsonEnviadoNaApi.
                            documentoCobranca.StatusRegistro = StatusDeBoletoEnum.Confirmado;
                            documentoCobranca.ErrosRegistro.Add($"Cobrança alterada no Banco em [{DateTime.Now:HH:mm:ss}] pelo processo {ProcessoWebService.GetDescription()} Online por API");
                            documentoCobranca.JsonEnviadoNaApi = objCorpo.ToString();
                            break;
                        default:
                            throw ExcessaoSeNecessarioParaProcessoNaoConfiguradoParaAlteracao();
                    }
                    break;
                case RetornoErroTornevioApiV20 erro:
                    if (erro.ErroToken)
                    {
                        // Clears and renews the token, then resends the same body through
                        // AlteracaoBoleto. That call converts and applies its own reply.
                        RegistroOnlineCobranca.Token = null;
                        var erroToken = ObterEPreencherTokenSeNecessario();
                        if (string.IsNullOrEmpty(erroToken))
                        {
                            PreencherDadosParaComunicacao();
                            AlteracaoBoleto(objCorpo, documentoCobranca);
                        }
                        else
                        {
                            documentoCobranca.StatusRegistro = StatusDeBoletoEnum.NaoAlterar;
                            documentoCobranca.ErrosRegistro.Add(erroToken);
                        }
                    }
                    else if (erro.mensagens.Any())
                    {
                        erro.mensagens.ForEach(mensagemErro =>
                        {
                            var erroRegistro = $"{mensagemErro.codigo} - {mensagemErro.mensagem}";
                            documentoCobranca.ErrosRegistro.Add(erroRegistro);
                            documentoCobranca.StatusRegistro = StatusDeBoletoEnum.NaoAlterar;
                        });
                    }
                    else
                    {
                        // Only reached with an empty mensagens list, which produces the entry " -
                        // ".
                        var erroRegistro = $"{erro.mensagens.FirstOrDefault()?.codigo} - {erro.mensagens.FirstOrDefault()?.mensagem}";
                        documentoCobranca.ErrosRegistro.Add(erroRegistro);
                        documentoCobranca.StatusRegistro = StatusDeBoletoEnum.NaoAlterar;
                    }
                    break;
            }
        }

        /// <summary>
        /// Builds a one-element JSON array identifying the slip by contract, modality and
        /// nossoNumero, plus the document's current DataVencimento. The same body serves both
        /// write-off and due-date extension.
        /// </summary>
        private object ObterJsonCorpoApiAlteracao(DocumentoCobranca documentoCobranca)
        {
            var objCorpo = new JsonArray();
            var associado = new JsonObject
            {
                {"numeroContrato", RegistroOnlineCobranca.ChaveAutenticacao2},
                {"modalidade", ModalidadeSimplesComRegistro},
                {"nossoNumero", documentoCobranca.NossoNumero}
            };
            // Formats the date at midnight with a fixed -03:00 offset, the same pattern used for
            // every date in the request bodies.
            associado.Add("dataVencimento", documentoCobranca.DataVencimento.ToString("yyyy-MM-ddT00:00:00-03:00"));
            objCorpo.Add(associado);
            return objCorpo;
        }

        /// <summary>
        /// Fills the communicator, then fetches a token if needed. It returns either a success text
        /// that includes the token or the token error. When a cached token is still valid, no
        /// request is made and that cached token is shown.
        /// </summary>
        protected override object TestarComunicacaoComunicacao()
        {
            PreencherDadosParaComunicacao();
            var erroToken = ObterEPreencherTokenSeNecessario();
            return string.IsNullOrEmpty(erroToken)
                ? $"Teste de comunicação realizado com sucesso! Token Gerado:[{RegistroOnlineCobranca.Token}]"
                : erroToken;
        }

        /// <summary>
        /// POSTs the body from ObterJsonCorpoApi to /boletos and stores the raw reply content, or
        /// an empty string, before interpreting it.
        /// </summary>
        private void RegistrarBoleto(object objCorpo, DocumentoCobranca documentoCobranca)
        {
            var lancamentoCobranca = $"/boletos";
            var retorno = ProcessoOnlineComunicador.ExecutarRequisicao(Method.POST, objCorpo, lancamentoCobranca);
            var jsonRetorno = (retorno as IRestResponse)?.Content ?? string.Empty;
            documentoCobranca.JsonRetornoApi = jsonRetorno;
            PreencherDadosDaResposta(objCorpo, documentoCobranca, retorno);
        }

        /// <summary>
        /// Any success reply marks the document Confirmado. The bank's identifiers replace the
        /// local ones only when they are present and different.
        /// </summary>
        private void PreencherDadosDaResposta(object objCorpo, DocumentoCobranca documentoCobranca, object retorno)
        {
            var respostaRegistro = ConverteRetornoEmRespostaRegistroOuConsultaOuAlteracao(retorno);
            switch (respostaRegistro)
            {
                case RetornoSucessoTornevioApiV20 retornoSucessoCobranca:
                    var boleto = retornoSucessoCobranca.resultado?.FirstOrDefault()?.boleto;
                    documentoCobranca.StatusRegistro = StatusDeBoletoEnum.Confirmado;
                    // Compared without leading zeros. Bank "123" against local "000123" keeps the
                    // local value, while bank "124" against local "123" stores "00000124" after
                    // left-padding to eight digits.
                    if (!string.IsNullOrEmpty(boleto?.nossoNumero) && boleto.nossoNumero.TrimStart('0') != documentoCobranca.NossoNumero.TrimStart('0'))
                        documentoCobranca.NossoNumero = boleto?.nossoNumero?.PadLeft(8, '0');
                    if (!string.IsNullOrEmpty(boleto?.codigoBarras) && boleto.codigoBarras != documentoCobranca.CodigoDeBarras)
                        documentoCobranca.CodigoDeBarras = boleto.codigoBarras;
                    if (!string.IsNullOrEmpty(boleto?.linhaDigitavel) && boleto.linhaDigitavel != documentoCobranca.LinhaDigitavel)
                        documentoCobranca.LinhaDigitavel = boleto.linhaDigitavel;
                    if (!string.IsNullOrEmpty(boleto?.qrCode) && boleto.qrCode != documentoCobranca.QrCodePix)
                        documentoCobranca.QrCodePix = boleto.qrCode;
                    break;
                case RetornoErroTornevioApiV20 erro:
                    if (erro.ErroToken)
                    {
                        // Token rejection clears the shared token and resends the same
                        // registration. If renewal fails, only the error text is added and
                        // StatusRegistro keeps the value it had.
                        RegistroOnlineCobranca.Token = null;
                        var erroToken = ObterEPreencherTokenSeNecessario();
                        if (string.IsNullOrEmpty(erroToken))
                        {
                            PreencherDadosParaComunicacao();
                            RegistrarBoleto(objCorpo, documentoCobranca);
                        }
                        else
                        {
                            documentoCobranca.ErrosRegistro.Add(erroToken);
                        }
                    }
                    else
                    {
                        // Any other reply error rejects the document, recording only the first
                        // message as "codigo - mensagem".
                        documentoCobranca.StatusRegistro = StatusDeBoletoEnum.Rejeitado;
                        documentoCobranca.ErrosRegistro.Add(
                            $"{erro.mensagens.FirstOrDefault().codigo} - {erro.mensagens.FirstOrDefault().mensagem}");
                    }
                    break;
                // This type arrives from the registration branch of the converter, when the first
                // result item carries status 400.
                case ErroTornevioApiV20 erroTornevioApiV20:
                    documentoCobranca.StatusRegistro = StatusDeBoletoEnum.Rejeitado;
                    documentoCobranca.ErrosRegistro.Add(
                        $"{erroTornevioApiV20.codigo} - {erroTornevioApiV20.mensagem}");
                    break;
            }
        }

        /// <summary>
        /// Copies token, registration URI, the three authentication keys and the certificate from
        /// RegistroOnlineCobranca into ComunicadorWebService. It must run again after any token
        /// request, because that request repoints WsBaseUri.
        /// </summary>
        private void PreencherDadosParaComunicacao()
        {
            ComunicadorWebService.Token = RegistroOnlineCobranca.Token;
            ComunicadorWebService.WsBaseUri = RegistroOnlineCobranca.WsUriRegistro;
            ComunicadorWebService.ChaveAutenticacao1 = RegistroOnlineCobranca.ChaveAutenticacao1;
            ComunicadorWebService.ChaveAutenticacao2 = RegistroOnlineCobranca.ChaveAutenticacao2;
            ComunicadorWebService.ChaveAutenticacao3 = RegistroOnlineCobranca.ChaveAutenticacao3;
            ComunicadorWebService.Certificado = (X509Certificate2)RegistroOnlineCobranca.Certificado;
        }

        /// <summary>
        /// Returns null when a usable token exists or one was obtained, otherwise the error text. A
        /// token is reused only while it is non-empty and ValidadeToken is later than now.
        /// </summary>
        private string ObterEPreencherTokenSeNecessario()
        {
            if (!string.IsNullOrEmpty(RegistroOnlineCobranca.Token) && RegistroOnlineCobranca.ValidadeToken > DateTime.Now)
                return null;

            PreencherDadosParaComunicacao();
            // Overrides the registration URI just copied, so the token request goes to the token
            // endpoint.
            ComunicadorWebService.WsBaseUri = RegistroOnlineCobranca.WsUriToken;
            var token = ComunicadorWebService.ObterToken();
            // Any reply that is not a TokenTornevioApiV20 is treated as a RetornoErroTornevioApiV20.
            if (token.GetType() != typeof(TokenTornevioApiV20))
            {
                // The first message of the error reply is formatted as "codigo - mensagem".
                var erro = (RetornoErroTornevioApiV20)token;
                return $"{erro.mensagens.FirstOrDefault().codigo} - {erro.mensagens.FirstOrDefault().mensagem}";
            }
            else
            {
                var tokenTornevioApiV20 = (TokenTornevioApiV20)token;
                RegistroOnlineCobranca.Token = tokenTornevioApiV20.access_token;
                // Expiry is computed from the local clock. For example, expires_in 3600 makes the
                // token valid until one hour after this line runs.
                RegistroOnlineCobranca.ValidadeToken = DateTime.Now.AddSeconds(tokenTornevioApiV20.expires_in);
                return null;
            }
        }

        #region Json com seus objetos

        /// <summary>
        /// Builds the registration body: identifiers, PIX flag, interest, fine, discounts, issue
        /// and due dates, amount, beneficiary and payer. It records the body's text on the document
        /// and returns it wrapped in a one-element list, which is what gets posted.
        /// </summary>
        private object ObterJsonCorpoApi(DocumentoCobranca documentoCobranca)
        {
            var objCorpo = new JsonObject
            {
                {
                    "nossoNumero",
                    documentoCobranca.NossoNumero.NoSimbols()
                },
                {"numeroContrato", RegistroOnlineCobranca.ChaveAutenticacao2},
                {"modalidade", ModalidadeSimplesComRegistro},
                {"numeroContaCorrente", documentoCobranca.ContaCorrenteCedente.NumeroDaConta + documentoCobranca.ContaCorrenteCedente.DigitoVerificadorDaConta},
            };
            var objBeneficiario = new JsonObject();
            var objPagador = new JsonObject();
            // 1 requests a PIX QR code with the slip, and 2 requests none.
            var codigoCadastrarPIX = RegistroOnlineCobranca.GerarQrCodePix ? 1 : 2;
            objCorpo.Add("codigoCadastrarPIX", codigoCadastrarPIX);
            PreencherJuros(objCorpo, documentoCobranca);
            PreencherMulta(objCorpo, documentoCobranca);
            PreencherBeneficiarioFinal(objBeneficiario, documentoCobranca);
            PreencherPagador(objPagador, documentoCobranca);

            objCorpo.Add("especieDocumento", ObterEspecieTitulo(documentoCobranca));
            objCorpo.Add("dataEmissao", documentoCobranca.DataGeracaoBoleto.ToString("yyyy-MM-ddT00:00:00-03:00"));
            // Underscores become spaces and leading zeros are removed. For example, "00012_3"
            // becomes "00012 3", then "12 3".
            objCorpo.Add("seuNumero", documentoCobranca.NumeroDocumento?.Replace("_", " ").TrimStart('0'));
            objCorpo.Add("numeroParcela", documentoCobranca.NumeroDaParcelaDoCarne);
            // Both fields use "1" when the bank issues the slip, otherwise "2".
            objCorpo.Add("identificacaoEmissaoBoleto", documentoCobranca.BancoEmiteBoleto ? "1" : "2");
            objCorpo.Add("identificacaoDistribuicaoBoleto", documentoCobranca.BancoEmiteBoleto ? "1" : "2");
            objCorpo.Add("dataVencimento", documentoCobranca.DataVencimento.ToString("yyyy-MM-ddT00:00:00-03:00"));
            // Formatted in the invariant culture: 1234.5 gives "1234.50", then "0000001234.50"
            // after padding to 13 characters.
            objCorpo.Add("valor", documentoCobranca.ValorDocumento.FormatarValor().PadLeft(13, '0'));
            PreencherDescontos(objCorpo, documentoCobranca);
            objCorpo.Add("beneficiarioFinal", objBeneficiario);
            objCorpo.Add("pagador", objPagador);

            // Captured before wrapping in the list, so the stored text is the single object rather
            // than the array sent.
            documentoCobranca.JsonEnviadoNaApi = objCorpo?.ToString();
            return new List<object> { objCorpo };
        }

        /// <summary>
        /// Looks up the code by TipoDocumento. An unknown code yields a default pair whose Value is
        /// null, so the method returns null. A known code such as "04" yields its value without the
        /// trailing space.
        /// </summary>
        private string ObterEspecieTitulo(DocumentoCobranca documentoCobranca)
        {
            return _listaEspecieTitulo.FirstOrDefault(x => x.Key == documentoCobranca.TipoDocumento).Value?.Trim();
        }

        /// <summary>
        /// Uses the first message of type Multa, whatever its destination. Without one, only
        /// tipoMulta "0" is sent.
        /// </summary>
        private void PreencherMulta(JsonObject objCorpo, DocumentoCobranca documentoCobranca)
        {
            var mensagemSacado = documentoCobranca.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Multa);
            if (mensagemSacado == null)
            {
                objCorpo.Add("tipoMulta", "0");
                return;
            }
            var tipoMulta = mensagemSacado.CodigoInstrucao.To<int>();
            // A fixed-value fine sends the message's Valor, and any other fine type sends its
            // Percentual.
            var valorMulta = tipoMulta == TipoMultaEnum.ValorFixo.To<int>()
                ? mensagemSacado.Valor
                : mensagemSacado.Percentual;
            objCorpo.Add("tipoMulta", tipoMulta);
            objCorpo.Add("valorMulta", valorMulta);
            objCorpo.Add("dataMulta", mensagemSacado.Data.ToString("yyyy-MM-ddT00:00:00-03:00"));
        }
        /// <summary>
        /// Only interest messages meant for the remittance (BoletoERemessa or Remessa) count.
        /// Without one, tipoJurosMora "0" is sent with no date or value.
        /// </summary>
        private void PreencherJuros(JsonObject objCorpo, DocumentoCobranca documentoCobranca)
        {
            var destinoMensagem = new List<DestinoMensagenEnum>
                {DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa};
            var mensagemSacado = documentoCobranca.Mensagens.FirstOrDefault(d => d.TipoEnum == TipoMensagemEnum.Juros && destinoMensagem.Contains(d.DestinoEnum));
            if (mensagemSacado != null)
            {
                // Sent as the instruction code text, unlike tipoMulta, which is sent as an int.
                objCorpo.Add("tipoJurosMora", mensagemSacado.CodigoInstrucao);
                objCorpo.Add("dataJurosMora", mensagemSacado.Data.ToString("yyyy-MM-ddT00:00:00-03:00"));
                // A per-day amount sends Valor, and any other interest code sends Percentual.
                var valorJuros =
                    mensagemSacado.CodigoInstrucao ==
                    TipoJurosPorAtrasoEnum.ValorPorDia.To<int>().ToString()
                        ? mensagemSacado.Valor
                        : mensagemSacado.Percentual;
                objCorpo.Add("valorJurosMora", valorJuros);
            }
            else
            {
                objCorpo.Add("tipoJurosMora", "0");
            }
        }

        /// <summary>
        /// Takes discount messages meant for the remittance, ordered by Codigo, and sends up to
        /// three of them as first, second and third discount. Any beyond the third are ignored.
        /// </summary>
        private void PreencherDescontos(JsonObject objCorpo, DocumentoCobranca documento)
        {
            var destinoMensagem = new List<DestinoMensagenEnum>
                { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa};
            var mensagens = documento.Mensagens
                .Where(x => x.TipoEnum == TipoMensagemEnum.Desconto && destinoMensagem.Contains(x.DestinoEnum))
                .OrderBy(x=>x.Codigo).ToList();

            var primeiroDesconto = mensagens.FirstOrDefault();
            
            if (primeiroDesconto == null)
            {
                objCorpo.Add("tipoDesconto", 0);
                return;
            }
            
            // The discount type is decided by the first message only. The per-calendar-day code is
            // kept, and every other code is sent as DescontoValor.
            var tipoDesconto = primeiroDesconto.CodigoInstrucao.To<int>() ==
                               TipoDescontoGenericoEnum.DescontoValorPorDiaCorrido.To<int>()
                ? TipoDescontoGenericoEnum.DescontoValorPorDiaCorrido.To<int>()
                : TipoDescontoGenericoEnum.DescontoValor.To<int>();

            objCorpo.Add("tipoDesconto", tipoDesconto);
            objCorpo.Add("dataPrimeiroDesconto", primeiroDesconto.Data.ToString("yyyy-MM-ddT00:00:00-03:00"));
            // Rounded to two places, for example 10.456 becomes 10.46.
            objCorpo.Add("valorPrimeiroDesconto", Math.Round(primeiroDesconto.Valor, 2));

            var segundoDesconto = mensagens.Skip(1).FirstOrDefault();
            if (segundoDesconto != null)
            {
                objCorpo.Add("dataSegundoDesconto", segundoDesconto.Data.ToString("yyyy-MM-ddT00:00:00-03:00"));
                objCorpo.Add("valorSegundoDesconto", Math.Round(segundoDesconto.Valor, 2));
            }

            var terceiroDesconto = mensagens.Skip(2).FirstOrDefault();
            if (terceiroDesconto == null)
                return;

            objCorpo.Add("dataTerceiroDesconto", terceiroDesconto.Data.ToString("yyyy-MM-ddT00:00:00-03:00"));
            objCorpo.Add("valorTerceiroDesconto", Math.Round(terceiroDesconto.Valor, 2));
        }

        /// <summary>
        /// An individual (Fisica) gets an 11-character document number and any other inscription
        /// type gets 14, both zero-padded on the left. For example, "191" becomes "00000000191" for
        /// an individual.
        /// </summary>
        private void PreencherBeneficiarioFinal(JsonObject objBeneficiario, DocumentoCobranca documentoCobranca)
        {
            var cpfCnpj = documentoCobranca.Cedente.TipoDeInscricao == EnumTipoDeInscricaoGenerico.Fisica ? documentoCobranca.Cedente.CnpjCpf.NoSimbols().PadLeft(11, '0').MaxLength(11) : documentoCobranca.Cedente.CnpjCpf.NoSimbols().PadLeft(14, '0').MaxLength(14);
            objBeneficiario.Add("numeroCpfCnpj", cpfCnpj);
            // PadRight guarantees Substring(0, 30) has enough characters, so short names are not
            // rejected. Longer names are cut to 30, and Trim removes the padding again.
            objBeneficiario.Add("nome", documentoCobranca.Cedente.Nome?.ToUpper().NoSimbols().PadRight(30, ' ').Substring(0, 30).Trim());
        }

        private void PreencherPagador(JsonObject objPagador, DocumentoCobranca documentoCobranca)
        {
            var cpfCnpj = documentoCobranca.Sacado.TipoDeInscricao == EnumTipoDeInscricaoGenerico.Fisica ? documentoCobranca.Sacado.CnpjCpf.NoSimbols().PadLeft(11, '0').MaxLength(11) : documentoCobranca.Sacado.CnpjCpf.NoSimbols().PadLeft(14, '0').MaxLength(14);
            objPagador.Add("numeroCpfCnpj", cpfCnpj);
            objPagador.Add("nome", documentoCobranca.Sacado.Nome?.ToUpper().NoSimbols().PadRight(30, ' ').Substring(0, 30).Trim());
            // Address, district and city are limited to 40, 30 and 25 characters with the same
            // pad, cut and trim pattern as the name.
            objPagador.Add("endereco", documentoCobranca.Sacado.Endereco?.ToUpper().NoSimbols()?.PadRight(40, ' ').Substring(0, 40).Trim());
            objPagador.Add("bairro", documentoCobranca.Sacado.BairroDoFavorecido?.ToUpper().NoSimbols().PadRight(30, ' ').Substring(0, 30).Trim());
            objPagador.Add("cidade", documentoCobranca.Sacado.Cidade?.ToUpper().NoSimbols().PadRight(25, ' ').Substring(0, 25).Trim());
            // The state is padded to two characters but not trimmed, so a one-letter value keeps a
            // trailing space.
            objPagador.Add("uf", documentoCobranca.Sacado.Uf?.ToUpper().NoSimbols().PadRight(2, ' ').Substring(0, 2));
            objPagador.Add("cep", documentoCobranca.Sacado.Cep.NoSimbols().PadLeft(8, '0'));
            if (string.IsNullOrEmpty(documentoCobranca.Sacado.EnderecoDeEmail))
                return;
            var emailForatado = documentoCobranca.Sacado.EnderecoDeEmail
                .Replace(",", "#")
                .Replace(";", "#")
                .Replace(" ", "#");
            var listaEmail = emailForatado.Split('#');
            if (!listaEmail.IsEmpty())
                objPagador.Add("email", listaEmail);
        }
        #endregion

        /// <summary>
        /// Returns RegistroOnlineCobranca unchanged and ignores the reply. Results are already
        /// written onto each document while processing.
        /// </summary>
        protected override IRegistroOnlineCobranca ConverterRespostaRegistro(object resposta)
        {
            return RegistroOnlineCobranca;
        }

        /// <summary>
        /// Builds the exception, without throwing it, for processes that have no change handling.
        /// Callers throw it themselves.
        /// </summary>
        private Exception ExcessaoSeNecessarioParaProcessoNaoConfiguradoParaAlteracao()
        {
            return new Exception($"Processo [{ProcessoWebService.GetDescription()}] não implementado para alteraçao de cobrança nesse banco/Layout");
        }

        #region Standards
        /// <summary>
        /// Deserializes the error body when there is one. With an empty body it writes the numeric
        /// HTTP status and the client's ErrorMessage into the first message of a new
        /// RetornoErroTornevioApiV20.
        /// </summary>
        internal static RetornoErroTornevioApiV20 ConverterRetornoErro(IRestResponse restResponse)
        {
            var retornoError = new RetornoErroTornevioApiV20();
            if (!string.IsNullOrEmpty(restResponse.Content))
            {
                retornoError = new JsonDeserializer()
                                    .Deserialize<RetornoErroTornevioApiV20>(restResponse);
            }
            else
            {
                retornoError.mensagens.FirstOrDefault().codigo = restResponse.StatusCode.To<int>().ToString();
                retornoError.mensagens.FirstOrDefault().mensagem = restResponse.ErrorMessage;
            }
            return retornoError;
        }
        #endregion
    }
}
