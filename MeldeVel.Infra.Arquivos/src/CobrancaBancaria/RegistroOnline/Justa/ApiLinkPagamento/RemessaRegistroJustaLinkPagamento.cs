/*
 * Registers, queries and onboards payment links against a REST API through RestSharp, and writes
 * every result straight onto the DocumentoCobranca objects held by RegistroOnlineCobranca.
 * ProcessarNoWebService first makes sure a bearer token is cached, then branches on
 * ProcessoWebService. Credentialing posts one establishment JSON and reads back its credentials,
 * registration posts one checkout per document, and querying reads each checkout by the id saved
 * at registration. Fetching a token points the shared ComunicadorWebService at the token URI, so
 * PreencherDadosParaComunicacao must run again before each API call to restore the registration
 * URI and keys. ConverteRetornoEmResposta turns each HTTP response into a typed success or error
 * object, and the Preencher…Resposta methods switch on that object.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.Justa.ApiLinkPagamento
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using MeldeVel.Infra.Arquivos.Bancos;
    using MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.Justa.ApiLinkPagamento.Retornos;
    using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
    using MeldeVel.Infra.Tipos.Extensoes;

    using RestSharp;
    using RestSharp.Deserializers;

    /// <summary>
    /// Supplies the web-service steps to the flow of BaseRegistroOnlineCobranca; the token and its
    /// expiry live on RegistroOnlineCobranca, so a still-valid token is reused by later calls.
    /// </summary>
    public class RemessaRegistroJustaLinkPagamento : BaseRegistroOnlineCobranca
    {
        /// <summary>
        /// Multiplier that turns the decimal ValorDocumento into the integer totalValue of the
        /// checkout, e.g. 12.34 × 100 = 1234.
        /// </summary>
        private const int NumeroCem = 100;

        /// <summary>
        /// API parameter read both as the establishment's constitutionDate and as the owner's
        /// birthdate during credentialing.
        /// </summary>
        private const string ParametroDataCriacao = "DATA DE CRIACAO DA EMPRESA";
        /// <summary>
        /// API parameter that supplies the owner phone in credentialing and the customer phone in
        /// link registration; both uses strip symbols and spaces and cut it to 10 characters.
        /// </summary>
        private const string ParametroTelefone = "TELEFONE";

        /// <summary>
        /// True only while the single retry of a query after a 401 is running, so a second 401
        /// inside that retry goes to ordinary error handling instead of recursing again.
        /// </summary>
        private bool consultaRepetida;

        /// <summary>
        /// Every request in this class goes through ComunicadorWebService, whose URI, token and
        /// keys are overwritten before each use.
        /// </summary>
        public RemessaRegistroJustaLinkPagamento()
        {
            this.ComunicadorWebService = new RegistroOnlineJustaComunicadorLinkPagamento();
            this.RegistroOnlineCobrancaApi = new RegistroOnlineJustaApiLinkPagamento();
        }

        /// <summary>
        /// Returns the shared RegistroOnlineCobranca and ignores the response, because results were
        /// already written onto its documents while ProcessarNoWebService ran.
        /// </summary>
        protected override IRegistroOnlineCobranca ConverterRespostaRegistro(object respostaDoWebService)
        {
            return this.RegistroOnlineCobranca;
        }

        /// <summary>
        /// Clearing the token and setting its expiry to DateTime.MinValue makes
        /// ObterEPreencherTokenSeNecessario request a new token instead of reusing a cached one, so
        /// the test always reaches the token endpoint and returns either a success text with the
        /// new token or the error text.
        /// </summary>
        protected override object TestarComunicacaoComunicacao()
        {
            this.RegistroOnlineCobranca.Token = string.Empty;
            this.RegistroOnlineCobranca.ValidadeToken = DateTime.MinValue;
            var erroToken = this.ObterEPreencherTokenSeNecessario();
            return string.IsNullOrEmpty(erroToken) ? "Teste de comunicação realizado com sucesso! Token Gerado:[" + this.RegistroOnlineCobranca.Token + "]" : erroToken;
        }

        /// <summary>
        /// The token is checked before any branch, so it is fetched even for credentialing, which
        /// does not look at the token error. Only one branch runs per call; credentialing has no
        /// return of its own and ends at the final return.
        /// </summary>
        protected internal override object ProcessarNoWebService()
        {
            var erroToken = this.ObterEPreencherTokenSeNecessario();

            if (this.ProcessoWebService == EnumTipoProcessoWebService.CredenciarEstabelecimento)
            {
                // Only the first document is credentialed; its Cedente and ContaCorrenteCedente
                // provide the establishment data.
                var doc = this.RegistroOnlineCobranca.DocumentosDeCobranca.FirstOrDefault();
                // The body is built before any request, so a missing required API parameter throws
                // here and nothing is sent.
                var objCorpo = this.ObterJsonCorpoCredenciar(doc);
                this.PreencherDadosParaComunicacao();
                this.CredenciarEstabelecimento(objCorpo, doc);
            }

            if (this.ProcessoWebService == EnumTipoProcessoWebService.RegistroLink)
            {
                // Without a token, every document gets the same error text and nothing is posted;
                // statuses are left untouched.
                if (!string.IsNullOrEmpty(erroToken))
                {
                    this.RegistroOnlineCobranca.DocumentosDeCobranca.ForEach(d => d.ErrosRegistro.Add(erroToken));
                    return this.RegistroOnlineCobranca.DocumentosDeCobranca;
                }

                var documentosDeCobranca = this.RegistroOnlineCobranca.DocumentosDeCobranca;
                foreach (var documentoCobranca in documentosDeCobranca)
                {
                    var objCorpo = this.ObterJsonCorpoApi(documentoCobranca);
                    // The body is stored on the document before sending, so it is kept even when
                    // the request fails.
                    documentoCobranca.JsonEnviadoNaApi = objCorpo?.ToString();
                    // Called inside the loop because a token fetch repoints the communicator at
                    // the token URI; this restores WsUriRegistro, the current token and the keys
                    // before each post.
                    this.PreencherDadosParaComunicacao();
                    this.RegistrarBoleto(objCorpo, documentoCobranca);
                }
                return documentosDeCobranca;
            }

            if (this.ProcessoWebService == EnumTipoProcessoWebService.ConsultarLink)
            {
                if (!string.IsNullOrEmpty(erroToken))
                {
                    // Same early exit as registration: a token failure marks every document and
                    // skips all queries.
                    this.RegistroOnlineCobranca.DocumentosDeCobranca.ForEach(d => d.ErrosRegistro.Add(erroToken));
                    return this.RegistroOnlineCobranca.DocumentosDeCobranca;
                }

                var documentosDeCobranca = this.RegistroOnlineCobranca.DocumentosDeCobranca;
                foreach (var documentoCobranca in documentosDeCobranca)
                {
                    // Refreshed per document, since a 401 retry for an earlier document may have
                    // fetched a new token and changed the base URI.
                    this.PreencherDadosParaComunicacao();
                    this.ConsultarBoletoLink(documentoCobranca);
                }

                return documentosDeCobranca;
            }

            // Reached after credentialing and for any process type not handled above.
            return this.DocumentosDeCobranca;
        }

        private void PreencherDadosParaComunicacao()
        {
            // ChaveAutenticacao3 and the registration URI are copied here but not for the token
            // request, so this must follow every token fetch.
            this.ComunicadorWebService.Token = this.RegistroOnlineCobranca.Token;
            this.ComunicadorWebService.WsBaseUri = this.RegistroOnlineCobranca.WsUriRegistro;
            this.ComunicadorWebService.ChaveAutenticacao1 = this.RegistroOnlineCobranca.ChaveAutenticacao1;
            this.ComunicadorWebService.ChaveAutenticacao2 = this.RegistroOnlineCobranca.ChaveAutenticacao2;
            this.ComunicadorWebService.ChaveAutenticacao3 = this.RegistroOnlineCobranca.ChaveAutenticacao3;
            this.ComunicadorWebService.ParametrosApi = this.RegistroOnlineCobranca.ParametrosApi;
        }

        private void RegistrarBoleto(object objCorpo, DocumentoCobranca documentoCobranca)
        {
            var resource = "api/checkout/";
            var retorno = this.ComunicadorWebService.ExecutarRequisicao(Method.POST, objCorpo, resource);
            // The raw response text is stored before parsing, so the document holds it even when
            // the response is an error.
            var corpoDaResponse = ((IRestResponse)retorno)?.Content ?? string.Empty;
            documentoCobranca.JsonRetornoApi = corpoDaResponse;
            this.PreencherDadosDaResposta(documentoCobranca, retorno);
        }

        private void ConsultarBoletoLink(DocumentoCobranca documentoCobranca)
        {
            var txId = documentoCobranca.TxIdPix;    // o TxId foi preenchido no Identificador do cobrança ao efetuar o registro online.
            // The id in the path is the checkoutId that PreencherDadosDaResposta stored in
            // TxIdPix; an empty TxIdPix gives the path "api/checkout/".
            var resource = $"api/checkout/{txId}";
            var retorno = this.ComunicadorWebService.ExecutarRequisicao(Method.GET, new object(), resource);
            var corpoDaResponse = ((IRestResponse)retorno)?.Content ?? string.Empty;
            documentoCobranca.JsonRetornoApi = corpoDaResponse;
            this.PreencherDadosDaRespostaConsulta(documentoCobranca, retorno);
        }

        private void CredenciarEstabelecimento(object objCorpo, DocumentoCobranca documentoCobranca)
        {
            var resource = "api/establishment";
            var retorno = this.ComunicadorWebService.ExecutarRequisicao(Method.POST, objCorpo, resource);
            // The response decides whether credentials are fetched or an exception is thrown.
            this.PreencherDadosDaRespostaCredenciar(retorno, documentoCobranca);
        }

        private void PreencherDadosDaResposta(DocumentoCobranca documentoCobranca, object retorno)
        {
            var resposta = this.ConverteRetornoEmResposta(retorno);
            switch (resposta)
            {
                // Only the first element of the success list is used: shortLink becomes LinkUrlPix
                // and checkoutId becomes TxIdPix, which later queries put in their path.
                case List<RetornoSucessoJustaLinkPagamento> sucesso:
                    documentoCobranca.StatusRegistro = StatusDeBoletoEnum.Confirmado;
                    documentoCobranca.LinkUrlPix = sucesso.FirstOrDefault().shortLink;
                    documentoCobranca.TxIdPix = sucesso.FirstOrDefault().checkoutId;
                    break;
                case RetornoErroJustaLinkPagamento erro:
                    // Adds "codigo - mensagem", e.g. "400 - " plus the API message, and rejects
                    // the document.
                    documentoCobranca.ErrosRegistro.Add(erro.codigo + " - " + erro.mensagem);
                    documentoCobranca.StatusRegistro = StatusDeBoletoEnum.Rejeitado;
                    break;
            }
        }

        private void PreencherDadosDaRespostaCredenciar(object retorno, DocumentoCobranca documentoCobranca)
        {
            var resposta = this.ConverteRetornoEmResposta(retorno, ehCredenciar: true);
            switch (resposta)
            {
                // A success leads straight to reading the new establishment's credentials with the
                // integratorId and id it returned.
                case RetornoSucessoCredenciarJustaOnBoarding sucesso:
                    this.ConsultarTokenEstabelecimento(sucesso);
                    break;
                case RetornoErroJustaLinkPagamento erro:
                    // A null message becomes "" so Contains can run; an already-registered message
                    // is handled like a success, any other error is thrown with its code and
                    // message.
                    var msg = erro.mensagem ?? "";
                    if (msg.Contains("Este estabelecimento já foi cadastrado!"))
                        this.ConsultarTokenEstabelecimento(null, documentoCobranca);
                    else
                        throw new Exception("Erro: [" + erro.codigo + " - " + msg + "] ao credenciar o estabelecimento");
                    break;
            }
        }

        private void ConsultarTokenEstabelecimento(RetornoSucessoCredenciarJustaOnBoarding retorno, DocumentoCobranca documentoCobranca = null)
        {
            // With a credentialing response the path uses its integratorId and id; with null it
            // falls back to the fixed integrator id literal and the cedente's CNPJ/CPF without
            // symbols. For integratorId "A" and id "B" the resource is
            // "api/establishment/A/B/credentials".
            var integratorId = retorno == null ? "<INTEGRATOR_ID>" : retorno?.integratorId;
            var id = retorno == null ? documentoCobranca?.Cedente?.CnpjCpf?.RemovaSimbolos() : retorno?.id;
            var resource = $"api/establishment/{integratorId}/{id}/credentials";
            var retorno2 = this.ComunicadorWebService.ExecutarRequisicao(Method.GET, null, resource);
            this.PreencherDadosDaRespostaConsultaTokenEstabelecimento(retorno2);
        }

        private void PreencherDadosDaRespostaConsultaTokenEstabelecimento(object retorno)
        {
            // The result is written to RegistroOnlineCobranca.ChaveAutenticacao3 as "token -
            // status", or "reasonError - status" when no token came back. It reaches the
            // communicator only at the next PreencherDadosParaComunicacao call, and any error
            // response aborts credentialing with an exception.
            var resposta = this.ConverteRetornoEmResposta(retorno, ehTokenEstabelecimento: true);
            switch (resposta)
            {
                case TokenEstabelecimentoJustaOnBoarding token:
                    if(string.IsNullOrEmpty(token.token))
                        this.RegistroOnlineCobranca.ChaveAutenticacao3 = token.reasonError + " - " + token.status;
                    else
                        this.RegistroOnlineCobranca.ChaveAutenticacao3 = token.token + " - " + token.status;
                    break;
                case RetornoErroJustaLinkPagamento erro:
                    throw new Exception("Erro: [" + erro.codigo + " - " + erro.mensagem + "] ao credenciar o estabelecimento");
            }
        }

        private void PreencherDadosDaRespostaConsulta(DocumentoCobranca documentoCobranca, object retorno)
        {
            var resposta = this.ConverteRetornoEmResposta(retorno, true);
            switch (resposta)
            {
                case RetornoSucessoConsultaJustaLinkPagamento sucesso:
                    // The checkout status is mapped by ObterStatusRetorno; canceled, expired or
                    // blocked links also get an error line with the raw status.
                    documentoCobranca.StatusRegistro = this.ObterStatusRetorno(sucesso);
                    if (documentoCobranca.StatusRegistro == StatusDeBoletoEnum.Cancelado || documentoCobranca.StatusRegistro == StatusDeBoletoEnum.Rejeitado)
                        documentoCobranca.ErrosRegistro.Add("Link de Pagamento com Status: [" + sucesso.status + "]");
                    if(documentoCobranca.StatusRegistro == StatusDeBoletoEnum.Baixado)
                    {
                        // The first payment's completionDateTime is cut to its date part: dots
                        // removed, T replaced by a space, text before the first space kept, so
                        // "yyyy-MM-ddTHH:mm:ss.fff" yields "yyyy-MM-dd", later reformatted as
                        // dd/MM/yyyy. The same value serves as credit and occurrence date.
                        var dataPagamento = sucesso.payments?.FirstOrDefault()?.completionDateTime.Replace(".", "").Replace("T", " ").Split(' ')[0];
                        var dataCredito = sucesso.payments?.FirstOrDefault()?.completionDateTime.Replace(".", "").Replace("T", " ").Split(' ')[0];
                        var valorPago = sucesso.payments.FirstOrDefault().payedValue;
                        var totalValue = sucesso.totalValue;
                        // The gap between link total and amount paid is split by sign: total 100
                        // and paid 95 give discount 5 and interest 0; total 100 and paid 103 give
                        // discount 0 and interest 3.
                        var descontoOuDevolucao = totalValue > valorPago ? totalValue - valorPago : decimal.Zero;
                        var jurosOuMulta = totalValue < valorPago ? valorPago - totalValue : decimal.Zero;

                        // Fixed occurrence code "00" marks the settlement; the other fields come
                        // from the document and the payment.
                        documentoCobranca.OcorrenciaCobranca.OcorrenciaCodigo = "00";
                        documentoCobranca.OcorrenciaCobranca.ValorCredito = valorPago;
                        documentoCobranca.OcorrenciaCobranca.LinkUrlPix = sucesso.url ?? "";
                        documentoCobranca.OcorrenciaCobranca.TxIdPix = sucesso.checkoutId ?? "";
                        documentoCobranca.OcorrenciaCobranca.DataCredito = dataPagamento.ConverteStringParaData("yyyy-MM-dd").ConverteDataParaString("dd/MM/yyyy");
                        documentoCobranca.OcorrenciaCobranca.DataOcorrencia = dataCredito.ConverteStringParaData("yyyy-MM-dd").ConverteDataParaString("dd/MM/yyyy");
                        documentoCobranca.OcorrenciaCobranca.NumeroDocumento = documentoCobranca.NumeroDocumento;
                        documentoCobranca.OcorrenciaCobranca.ValorJurosPago = jurosOuMulta;
                        documentoCobranca.OcorrenciaCobranca.ValorDesconto = descontoOuDevolucao;
                        documentoCobranca.OcorrenciaCobranca.ModalidadeId = (int)documentoCobranca.ModalidadeDeBoleto;
                        documentoCobranca.OcorrenciaCobranca.NossoNumero = documentoCobranca.NossoNumero;
                        documentoCobranca.OcorrenciaCobranca.NumeroControle = documentoCobranca.NumeroControle;
                        documentoCobranca.OcorrenciaCobranca.Banco = this.RegistroOnlineCobranca.BancoCodigo;

                        // Link and id from the query fill the document only when registration left
                        // them empty, so stored values are kept.
                        if(string.IsNullOrEmpty(documentoCobranca.LinkUrlPix))
                            documentoCobranca.LinkUrlPix = sucesso.url;
                        if (string.IsNullOrEmpty(documentoCobranca.TxIdPix))
                            documentoCobranca.TxIdPix = sucesso.checkoutId;
                        documentoCobranca.StatusRegistro = StatusDeBoletoEnum.Baixado;
                        documentoCobranca.OcorrenciaCobranca.Pagamento = true;
                        // Built after the fallbacks above, so the history text uses the final id
                        // and link.
                        documentoCobranca.OcorrenciaCobranca.HistoricoDiario = "Liquidação do Link de Pagamento " + documentoCobranca.TxIdPix + " - " + documentoCobranca.LinkUrlPix;
                    }
                    break;
                case RetornoErroJustaLinkPagamento erro:
                    // A 401 triggers a new token and a single retry of the query; a second 401
                    // is reported like any other error, and a failed renewal flags the document
                    // NaoAlterar with the token error.
                    if (erro.ErroToken && !this.consultaRepetida)
                    {
                        // MinValue forces the next call to fetch a token even though one is
                        // cached.
                        this.RegistroOnlineCobranca.ValidadeToken = DateTime.MinValue;
                        var erroToken = this.ObterEPreencherTokenSeNecessario();
                        if (string.IsNullOrEmpty(erroToken))
                        {
                            this.PreencherDadosParaComunicacao();
                            // Set before the recursive query and cleared in finally, so it is
                            // reset even if the query throws and the next document can retry on
                            // its own 401. The recursive call overwrites JsonRetornoApi and runs
                            // this method again for the same document.
                            this.consultaRepetida = true;
                            try
                            {
                                this.ConsultarBoletoLink(documentoCobranca);
                            }
                            finally
                            {
                                this.consultaRepetida = false;
                            }
                        }
                        else
                        {
                            documentoCobranca.StatusRegistro = StatusDeBoletoEnum.NaoAlterar;
                            documentoCobranca.ErrosRegistro.Add(erroToken);
                        }
                    }
                    else if (erro.Erros.Any())
                    {
                        // When the body lists several errors, each becomes its own line on the
                        // document, and the status is NaoAlterar.
                        erro.Erros.ForEach(
                            item =>
                                {
                                    var msg = item.Codigo + " - " + item.Mensagem;
                                    documentoCobranca.ErrosRegistro.Add(msg);
                                    documentoCobranca.StatusRegistro = StatusDeBoletoEnum.NaoAlterar;
                                });
                    }
                    else
                    {
                        // Fallback message, e.g. "500 - " plus the API message or the transport
                        // error text.
                        var msg = erro.codigo + " - " + erro.mensagem;
                        documentoCobranca.ErrosRegistro.Add(msg);
                        documentoCobranca.StatusRegistro = StatusDeBoletoEnum.NaoAlterar;
                    }
                    break;
            }
        }

        private StatusDeBoletoEnum ObterStatusRetorno(RetornoSucessoConsultaJustaLinkPagamento sucesso)
        {
            // Maps the API status text: PAYED to Baixado; PENDING and PROCESSING to Confirmado;
            // CANCELED and EXPIRED to Cancelado; BLOCKED to Rejeitado; anything else, including
            // null, to NaoAlterar, which leaves the document as it was.
            switch (sucesso.status)
            {
                case "PAYED": return StatusDeBoletoEnum.Baixado;
                case "PENDING": case "PROCESSING": return StatusDeBoletoEnum.Confirmado;
                case "CANCELED": case "EXPIRED": return StatusDeBoletoEnum.Cancelado;
                case "BLOCKED": return StatusDeBoletoEnum.Rejeitado;
                default: return StatusDeBoletoEnum.NaoAlterar;
            }
        }

        private object ConverteRetornoEmResposta(object retorno, bool ehConsulta = false, bool ehCredenciar = false, bool ehTokenEstabelecimento = false)
        {
            // Turns the response into one typed object by status code.
            var resposta = (IRestResponse)retorno;
            switch (((int)resposta.StatusCode))
            {
                case 200:
                case 201:
                    {
                        // For 200 and 201 the flags pick the success type, checked in the order
                        // query, credentialing, establishment token; with no flag set the body is
                        // read as a list of checkout results.
                        if (ehConsulta)
                            return new JsonDeserializer().Deserialize<RetornoSucessoConsultaJustaLinkPagamento>(resposta);
                        if (ehCredenciar)
                            return new JsonDeserializer().Deserialize<RetornoSucessoCredenciarJustaOnBoarding>(resposta);
                        if (ehTokenEstabelecimento)
                            return new JsonDeserializer().Deserialize<TokenEstabelecimentoJustaOnBoarding>(resposta);
                        return new JsonDeserializer().Deserialize<List<RetornoSucessoJustaLinkPagamento>>(resposta);
                    }
                // 400, 403 and 404 give an error object read from the body, or carrying
                // RestSharp's ErrorMessage when the body is empty.
                case 400:
                case 403:
                case 404:
                    {
                        var erro = new RetornoErroJustaLinkPagamento();
                        if (!string.IsNullOrEmpty(resposta.Content))
                        {
                            erro = new JsonDeserializer().Deserialize<RetornoErroJustaLinkPagamento>(resposta);
                        }
                        else
                        {
                            erro.mensagem = resposta.ErrorMessage;
                        }
                        // codigo is always replaced by the HTTP status, so a code from the body is
                        // lost.
                        erro.codigo = ((int)resposta.StatusCode).ToString();
                        return erro;
                    }
                case 401:
                    {
                        var erro = new RetornoErroJustaLinkPagamento();
                        if (!string.IsNullOrEmpty(resposta.Content))
                        {
                            erro = new JsonDeserializer().Deserialize<RetornoErroJustaLinkPagamento>(resposta);
                        }
                        else
                        {
                            erro.mensagem = resposta.ErrorMessage;
                        }
                        // A 401 is built like the 4xx cases but flagged ErroToken, which lets the
                        // query path renew the token and retry once.
                        erro.ErroToken = true;
                        erro.codigo = ((int)resposta.StatusCode).ToString();
                        return erro;
                    }
                // Any other status, such as 500: an HTML body is thrown with the whole page as
                // message instead of being read as JSON; otherwise it is handled like the 4xx
                // cases.
                default:
                    {
                        var erro = new RetornoErroJustaLinkPagamento();
                        if (!string.IsNullOrEmpty(resposta.Content))
                        {
                            if (resposta.Content.Contains("<html>"))
                            {
                                throw new Exception(resposta.Content);
                            }
                            erro = new JsonDeserializer().Deserialize<RetornoErroJustaLinkPagamento>(resposta);
                        }
                        else
                        {
                            erro.mensagem = resposta.ErrorMessage;
                        }
                        erro.codigo = ((int)resposta.StatusCode).ToString();
                        return erro;
                    }
            }
        }

        public object ObterJsonCorpoCredenciar(DocumentoCobranca documentoCobranca)
        {
            // Every required parameter that is missing or blank throws before any request, naming
            // the parameter and the process; the first missing one stops the build.
            var aliasName = this.RegistroOnlineCobranca.ParametrosApi?.FirstOrDefault(p => p.Nome == "TIPO DE ESTABELECIMENTO")?.Valor;
            if (string.IsNullOrEmpty(aliasName))
                throw new Exception(string.Format("O parametro Api [{0}] não pode ser nulo ou em branco no {1}", "TIPO DE ESTABELECIMENTO", this.ProcessoWebService));

            var cnfg = new JsonObject {
                { "tradeName", documentoCobranca.Cedente?.Nome?.RemovaAcentos() },
                { "aliasName", aliasName },
                { "corporateName", documentoCobranca.Cedente?.Nome?.RemovaAcentos() },
                { "legalDocument", documentoCobranca.Cedente?.CnpjCpf?.RemovaSimbolos() },
            };
            this.PreencherCnae(cnfg);
            // type is the enum name of TipoDeInscricao, or null without a cedente.
            cnfg.Add("type", documentoCobranca.Cedente?.TipoDeInscricao.ToString());

            this.PreencherDataCriacaoEmpresa(cnfg);
            this.PreencherEnderecoCredenciar(cnfg, documentoCobranca);
            this.PreencherOwner(cnfg, documentoCobranca);
            this.PreencherContaBancaria(cnfg, documentoCobranca);

            // The same fixed integrator id literal used in ConsultarTokenEstabelecimento's
            // fallback path, so both requests address the same integrator.
            cnfg.Add("integratorId", "<INTEGRATOR_ID>");
            return cnfg;
        }

        private void PreencherCnae(JsonObject objCorpo)
        {
            var cnae = this.RegistroOnlineCobranca.ParametrosApi?.FirstOrDefault(p => p.Nome == "CNAE")?.Valor;
            if (string.IsNullOrEmpty(cnae))
                throw new Exception(string.Format("O parametro Api [{0}] não pode ser nulo ou em branco no {1}", "CNAE", this.ProcessoWebService));

            objCorpo.Add("cnae", cnae);
        }

        private void PreencherDataCriacaoEmpresa(JsonObject objCorpo)
        {
            var dataCriacao = this.RegistroOnlineCobranca.ParametrosApi?.FirstOrDefault(p => p.Nome == ParametroDataCriacao)?.Valor;
            if (string.IsNullOrEmpty(dataCriacao))
                throw new Exception(string.Format("O parametro Api [{0}] não pode ser nulo ou em branco no {1}", ParametroDataCriacao, this.ProcessoWebService));

            objCorpo.Add("constitutionDate", dataCriacao);
        }

        /// <summary>
        /// Cedente address with street and complement cut to 50 characters and district and city to
        /// 30; the city also loses accents.
        /// </summary>
        private void PreencherEnderecoCredenciar(JsonObject objCorpo, DocumentoCobranca documentoCobranca)
        {
            var address = new JsonObject {
                {"street", documentoCobranca.Cedente?.Endereco?.MaxLength(50) },
                {"number", documentoCobranca.Cedente?.NumeroDoEndereco },
                {"postalCode", documentoCobranca.Cedente?.Cep?.NoSimbols()},
                {"district", documentoCobranca.Cedente?.BairroDoFavorecido?.MaxLength(30) },
                {"cityName", documentoCobranca.Cedente?.Cidade?.RemovaAcentos().MaxLength(30)},
                {"stateName", documentoCobranca.Cedente?.Uf },
                {"complement", documentoCobranca.Cedente?.ComplementoDoEndereco?.MaxLength(50) },
            };
            objCorpo.Add("address", address);
        }

        private void PreencherOwner(JsonObject objCorpo, DocumentoCobranca documentoCobranca)
        {
            // Four parameters are required and checked in this order, so the first missing one is
            // reported. The birthdate reuses the company creation date parameter, and the cell
            // number fills both cellphone and whatsapp.
            var birthdate = this.RegistroOnlineCobranca.ParametrosApi?.FirstOrDefault(p => p.Nome == ParametroDataCriacao)?.Valor;
            if (string.IsNullOrEmpty(birthdate))
                throw new Exception(string.Format("O parametro Api [{0}] não pode ser nulo ou em branco no {1}", ParametroDataCriacao, this.ProcessoWebService));
            var rg = this.RegistroOnlineCobranca.ParametrosApi?.FirstOrDefault(p => p.Nome == "RG")?.Valor;
            if (string.IsNullOrEmpty(rg))
                throw new Exception(string.Format("O parametro Api [{0}] não pode ser nulo ou em branco no {1}", "RG", this.ProcessoWebService));
            var cellPhone = this.RegistroOnlineCobranca.ParametrosApi?.FirstOrDefault(p => p.Nome == "TELEFONE CELULAR")?.Valor;
            if (string.IsNullOrEmpty(cellPhone))
                throw new Exception(string.Format("O parametro Api [{0}] não pode ser nulo ou em branco no {1}", "TELEFONE CELULAR", this.ProcessoWebService));
            var phone = this.RegistroOnlineCobranca.ParametrosApi?.FirstOrDefault(p => p.Nome == ParametroTelefone)?.Valor;
            if (string.IsNullOrEmpty(phone))
                throw new Exception(string.Format("O parametro Api [{0}] não pode ser nulo ou em branco no {1}", ParametroTelefone, this.ProcessoWebService));

            var owner = new JsonObject {
                { "name", documentoCobranca.Cedente?.Nome?.RemovaAcentos() },
                { "legalDocument", documentoCobranca.Cedente?.CnpjCpf?.RemovaSimbolos() },
                { "email", documentoCobranca.Cedente?.EnderecoDeEmail },
                { "cellphone", cellPhone.RemovaSimbolos().RemovaEspacos() },
                { "phone", phone.RemovaSimbolos().RemovaEspacos().MaxLength(10) },
                { "birthdate", birthdate },
                { "rg", rg.RemovaSimbolos() },
                { "whatsapp", cellPhone.RemovaSimbolos().RemovaEspacos() },
            };
            objCorpo.Add("owner", owner);
        }

        private void PreencherContaBancaria(JsonObject objCorpo, DocumentoCobranca documentoCobranca)
        {
            var backCode = this.RegistroOnlineCobranca.ParametrosApi?.FirstOrDefault(p => p.Nome == "CODIGO DO BANCO")?.Valor;
            if (string.IsNullOrEmpty(backCode))
                throw new Exception(string.Format("O parametro Api [{0}] não pode ser nulo ou em branco no {1} do link", "CODIGO DO BANCO", this.ProcessoWebService));

            // SAVING only for ContaPoupanca, CHECKING for any other account type.
            var type = documentoCobranca.ContaCorrenteCedente.TipoConta == TipoContaBancariaEnum.ContaPoupanca ? "SAVING" : "CHECKING";
            // Account number and check digit are joined by a dash, each replaced by "0" when empty
            // after symbol removal: account 12345 with digit 6 gives "12345-6", with no digit
            // "12345-0".
            var number = ((string.IsNullOrEmpty(documentoCobranca.ContaCorrenteCedente?.NumeroDaConta?.RemovaSimbolos()))
                ? decimal.Zero.ToString()
                : documentoCobranca.ContaCorrenteCedente?.NumeroDaConta?.RemovaSimbolos())
                        + "-"
                        + ((string.IsNullOrEmpty(documentoCobranca.ContaCorrenteCedente?.DigitoVerificadorDaConta?.RemovaSimbolos()))
                            ? decimal.Zero.ToString()
                            : documentoCobranca.ContaCorrenteCedente?.DigitoVerificadorDaConta?.RemovaSimbolos());

            var accountBank = new JsonObject {
                { "legalDocument", documentoCobranca.Cedente?.CnpjCpf?.RemovaSimbolos() },
                { "bankCode", backCode },
                { "type", type },
                { "agency", documentoCobranca.ContaCorrenteCedente?.NumeroDaAgencia?.RemovaSimbolos().Substring(0, 4) },
                { "ownerName", documentoCobranca.Cedente?.Nome?.RemovaAcentos() },
                { "number", number },
            };
            objCorpo.Add("accountBank", accountBank);
        }

        private object ObterJsonCorpoApi(DocumentoCobranca documentoCobranca)
        {
            // Due date as yyyy-MM-dd; order and reference both hold the document number without
            // spaces; message is the first document message or empty.
            var expirationDate = documentoCobranca.DataVencimento.ConverteDataParaString("yyyy-MM-dd");
            var amountToPay = documentoCobranca.ValorDocumento * NumeroCem;
            var objCorpo = new JsonObject
            {
                { "expirationDate", expirationDate },
                { "totalValue", amountToPay.To<int>() },
                { "message", documentoCobranca.Mensagens?.FirstOrDefault()?.Descricao ?? "" },
                { "order", documentoCobranca.NumeroDocumento.RemovaEspacos() },
                { "reference", documentoCobranca.NumeroDocumento.RemovaEspacos() },
                { "installments", documentoCobranca.ParcelamentoCartao },
                { "softDescriptor", documentoCobranca.Cedente.Nome }                
            };
            this.PreencherProdutos(objCorpo);
            this.PreencherCustomer(objCorpo, documentoCobranca);
            this.PreencherUrlDeRedirecionamento(objCorpo);
            // Credit card is the only payment method offered on the link.
            objCorpo.Add("paymentMethods", new List<string> { "CREDIT_CARD" });
            this.PreencherLogoUrlEmpresa(objCorpo);
            return objCorpo;
        }

        private void PreencherProdutos(JsonObject objCorpo)
        {
            // Uses "LinkDePagamento" when the NOME DO PRODUTO parameter is absent; value and
            // amount go as empty strings.
            var nomeDoProduto = this.RegistroOnlineCobranca.ParametrosApi?.FirstOrDefault(p => p.Nome == "NOME DO PRODUTO")?.Valor ?? "LinkDePagamento";
            var listaProdutos = new List<JsonObject> {
                new JsonObject {
                    { "name", nomeDoProduto },
                    { "value", "" },
                    { "amount", "" }
                },
            };
            objCorpo.Add("Products", listaProdutos);
        }

        private void PreencherCustomer(JsonObject objCorpo, DocumentoCobranca documentoCobranca)
        {
            // TELEFONE is required even when no customer is sent, since it is checked before the
            // sacado name.
            var fone = this.RegistroOnlineCobranca.ParametrosApi?.FirstOrDefault(p => p.Nome == ParametroTelefone)?.Valor;
            if (string.IsNullOrEmpty(fone))
                throw new Exception(string.Format("O parametro Api [{0}] não pode ser nulo ou em branco no {1}", ParametroTelefone, this.ProcessoWebService));

            if (string.IsNullOrEmpty(documentoCobranca.Sacado.Nome))
            {
                // A sacado with an empty name produces "customer": null and no address.
                objCorpo.Add("customer", null);
                return;
            }

            // A one-element list whose phone comes from the API parameter rather than the sacado,
            // with name, email, street and city cut to the lengths shown.
            var listaCustomer = new List<JsonObject> {
                new JsonObject {
                    { "name", documentoCobranca.Sacado?.Nome.NoSimbols().MaxLength(255) },
                    { "phone", fone.RemovaSimbolos().RemovaEspacos().MaxLength(10) },
                    { "email", documentoCobranca.Sacado?.EnderecoDeEmail.MaxLength(100) },
                    { "legalDocument", documentoCobranca.Sacado?.CnpjCpf.NoSimbols() },
                    { "address", new JsonObject {
                            { "type", "COMERCIAL" },
                            { "street", documentoCobranca.Sacado?.Endereco.MaxLength(50) },
                            { "number", documentoCobranca.Sacado?.NumeroDoEndereco },
                            { "complement", documentoCobranca.Sacado?.ComplementoDoEndereco.MaxLength(50) },
                            { "district", documentoCobranca.Sacado?.BairroDoFavorecido.MaxLength(30) },
                            { "zipCode", documentoCobranca.Sacado?.Cep.NoSimbols() },
                            { "city", documentoCobranca.Sacado?.Cidade.RemovaAcentos().MaxLength(30) },
                            { "state", documentoCobranca.Sacado?.Uf },
                            { "country", "Brasil" }
                        }
                    },
                },
            };

            objCorpo.Add("customer", listaCustomer);
        }

        private void PreencherUrlDeRedirecionamento(JsonObject objCorpo)
        {
            // The redirect URL is required; a blank value throws before the checkout is posted.
            var paramUrlRedirecionamento = this.RegistroOnlineCobranca.ParametrosApi?.FirstOrDefault(p => p.Nome == "URL DE REDIRECIONAMENTO")?.Valor;
            if (string.IsNullOrEmpty(paramUrlRedirecionamento))
                throw new Exception(string.Format("O parametro Api [{0}] não pode ser nulo ou em branco no {1} do link", "URL DE REDIRECIONAMENTO", this.ProcessoWebService));

            objCorpo.Add("redirectUrl", paramUrlRedirecionamento);
        }

        private void PreencherLogoUrlEmpresa(JsonObject objCorpo)
        {
            // The logo is optional and goes as an empty string when absent.
            var urlLogoEmpresa = this.RegistroOnlineCobranca.ParametrosApi?.FirstOrDefault(p => p.Nome == "URL LOGO")?.Valor ?? string.Empty;
            objCorpo.Add("logoUrl", urlLogoEmpresa);
        }

        private string ObterEPreencherTokenSeNecessario()
        {
            // Returns null when the cached token is non-empty and not yet expired, or after
            // storing a fresh one; otherwise returns the error text.
            if (!string.IsNullOrEmpty(this.RegistroOnlineCobranca.Token) && this.RegistroOnlineCobranca.ValidadeToken > DateTime.Now)
                return null;

            // Only the token URI, the first two keys and the parameters are set, and the
            // communicator is left pointed at the token URI.
            this.ComunicadorWebService.WsBaseUri = this.RegistroOnlineCobranca.WsUriToken;
            this.ComunicadorWebService.ChaveAutenticacao1 = this.RegistroOnlineCobranca.ChaveAutenticacao1;
            this.ComunicadorWebService.ChaveAutenticacao2 = this.RegistroOnlineCobranca.ChaveAutenticacao2;
            this.ComunicadorWebService.ParametrosApi = this.RegistroOnlineCobranca.ParametrosApi;
            var json = this.ComunicadorWebService.ObterToken();
            var tipo = json.GetType();

            // Any object other than TokenJustaLinkPagamento counts as failure, and its ToString
            // becomes the error text.
            if (tipo != typeof(TokenJustaLinkPagamento))
            {
                var erro = json.ToString();
                return erro;
            }

            var tokenInfo = (TokenJustaLinkPagamento)json;
            this.RegistroOnlineCobranca.Token = tokenInfo.access_token;
            // expires_in is counted in seconds from now: 3600 keeps the token for one hour.
            this.RegistroOnlineCobranca.ValidadeToken = DateTime.Now.AddSeconds(tokenInfo.expires_in);
            return null;
        }
    }
}
