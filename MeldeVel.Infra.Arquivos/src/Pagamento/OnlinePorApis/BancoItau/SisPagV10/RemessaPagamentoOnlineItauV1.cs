/*
 * Sends Pix payments to the Itaú SisPag API and queries their status one document at a time,
 * writing each outcome back onto its DocumentoPagamento. ProcessarNoWebService first makes sure a
 * token is cached on PagamentoOnline. Then, for each document, it builds a JSON body, points the
 * communicator at the registration URI, and either POSTs to transferencias or GETs
 * pagamentos_sispag/{protocol}. Each HTTP response is turned into a success, query or error object
 * by its status code, and that object is mapped onto the document. A 401 clears the cached token,
 * fetches a new one and repeats the same request once, guarded by the reenvioAposErroToken field.
 */
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.Pagamento.OnlinePorApis.BancoItau.SisPagV10.Retornos;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using MeldeVel.Infra.Tipos;
using MeldeVel.Infra.Tipos.Extensoes;
using RestSharp;
using SimpleJson;
using System;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.Pagamento.OnlinePorApis.BancoItau.SisPagV10
{
    public class RemessaPagamentoOnlineItauV1 : BasePagamentoOnline
    {
        /// <summary>
        /// True only while a request is being repeated after a 401, so that the repeat cannot start
        /// another refresh. It is reset in a finally block, so each document still gets its own
        /// single retry.
        /// </summary>
        private bool reenvioAposErroToken;

        /// <summary>
        /// Wires in the Itaú V1 communicator and API description that the base class and the
        /// methods below use for all requests.
        /// </summary>
        public RemessaPagamentoOnlineItauV1()
        {
            this.ComunicadorWebService = new PagamentoOnlineItauComunicadorV1();
            this.PagamentoOnlineApi = new PagamentoOnlineItauApiV1();
        }

        /// <summary>
        /// Dispatches on ProcessoWebService and returns the same DocumentoPagamento list it
        /// received, with results, errors and raw JSON filled in on each item. Any other process
        /// type throws.
        /// </summary>
        protected internal override object ProcessarNoWebService()
        {
            switch (this.ProcessoWebService)
            {
                //Registro - Estabelecer PIX
                case EnumTipoProcessoWebService.RegistroPixPagamento:
                    {
                        // The token is fetched once for the whole batch. If fetching fails, every
                        // document gets the same error text and no payment request is sent.
                        var erroToken = ObterEPreencherTokenSeNecessario();
                        if (!string.IsNullOrEmpty(erroToken))
                        {
                            this.PagamentoOnline.DocumentosPagamento.ForEach(d => d.ErrosPagamento.Add(erroToken));
                            return this.PagamentoOnline.DocumentosPagamento;
                        }
                        var documentosPagamento = this.PagamentoOnline.DocumentosPagamento;
                        foreach (var documentoPagamento in documentosPagamento)
                        {
                            // Throws for boleto or arrecadação documents. The exception leaves the
                            // loop, so the documents after it are not processed.
                            ValidaSeNecessarioTipoDePagamento(documentoPagamento);

                            var objCorpo = this.ObterJsonCorpoApi(documentoPagamento);
                            documentoPagamento.JsonEnviadoNaApi = objCorpo.ToString();

                            // Must run after the token step, because
                            // ObterEPreencherTokenSeNecessario leaves WsBaseUri on the token URI.
                            // This call restores the registration URI and copies the current
                            // token.
                            PreencherDadosParaComunicacao(documentoPagamento);
                            this.EnviarPagamento(objCorpo, documentoPagamento);
                        }
                        return documentosPagamento;
                    }

                //Consultar Pagamento
                case EnumTipoProcessoWebService.ConsultarPixPagamento:
                    {
                        // Same token handling as for registration. The request body is also built
                        // for queries and sent with the GET.
                        var erroToken = ObterEPreencherTokenSeNecessario();
                        if (!string.IsNullOrEmpty(erroToken))
                        {
                            this.PagamentoOnline.DocumentosPagamento.ForEach(d => d.ErrosPagamento.Add(erroToken));
                            return this.PagamentoOnline.DocumentosPagamento;
                        }
                        var documentosPagamento = this.PagamentoOnline.DocumentosPagamento;
                        foreach (var documentoPagamento in documentosPagamento)
                        {
                            ValidaSeNecessarioTipoDePagamento(documentoPagamento);

                            var objCorpo = this.ObterJsonCorpoApi(documentoPagamento);
                            documentoPagamento.JsonEnviadoNaApi = objCorpo.ToString();

                            this.PreencherDadosParaComunicacao(documentoPagamento);
                            this.ConsultarPagamento(objCorpo, documentoPagamento);
                        }
                        return documentosPagamento;
                    }
                default:
                    throw new Exception($"Processo [{this.ProcessoWebService.GetDescription()}] não implementado para o banco [{this.PagamentoOnlineApi.BancoCodigo}]!");
            }
        }


        /// <summary>
        /// Only the Pix-style flows are supported here, so arrecadação and boleto documents are
        /// rejected by throwing, not by recording an error on the document.
        /// </summary>
        private void ValidaSeNecessarioTipoDePagamento(DocumentoPagamento documentoPagamento)
        {
            if (documentoPagamento.TipoPagamento == EnumTipoPagamentoOnline.PagamentoArrecadacao ||
                documentoPagamento.TipoPagamento == EnumTipoPagamentoOnline.PagamentoBoleto)
                throw new Exception($"Erro: Modalidade de pagamento [{documentoPagamento.TipoPagamento.GetDescription()}] não implementada para esse banco");
        }


        /// <summary>
        /// Queries the payment by the protocol stored from the earlier registration. The raw
        /// response body is kept on the document before it is parsed, and an empty string is stored
        /// when there is no response.
        /// </summary>
        private void ConsultarPagamento(object objCorpo, DocumentoPagamento documentoPagamento)
        {
            var relativeUri = $"pagamentos_sispag/{documentoPagamento.ProtocoloPagamentoOnline}";
            var retorno = this.ComunicadorWebService.ExecutarRequisicao(Method.GET, objCorpo, relativeUri);


            var jsonResposta = ((IRestResponse)retorno)?.Content ?? string.Empty;
            documentoPagamento.JsonRetornoApi = jsonResposta;

            this.PreencherDadosDaRespostaConsulta(objCorpo, documentoPagamento, retorno);
        }

        private void PreencherDadosDaRespostaConsulta(object objCorpo, DocumentoPagamento documentoPagamento, object retorno)
        {
            // Passing true makes a 200 or 201 response deserialize as
            // RetornoSucessoConsultaSisPagItauV10, which PreencherDadosDaResposta maps from
            // dados_pagamento.
            var strCliRetorno = ConverteRetornoEmResposta(retorno, true);
            switch (strCliRetorno)
            {
                case RetornoSucessoSisPagItauV10 _:
                case RetornoSucessoConsultaSisPagItauV10 _:
                default:
                    // The true flag makes a token retry repeat the query and not a new POST.
                    this.PreencherDadosDaResposta(objCorpo, documentoPagamento, strCliRetorno, true);
                    break;
            }
        }


        private void EnviarPagamento(object objCorpo, DocumentoPagamento documentoPagamento)
        {
            //Enviar
            var relativeUri = $"transferencias";
            // Every document is POSTed to the same transferencias path. The per-document
            // identifier goes through the communicator's Identificador set earlier.
            var retorno = this.ComunicadorWebService.ExecutarRequisicao(Method.POST, objCorpo, relativeUri);

            var jsonResposta = ((IRestResponse)retorno)?.Content ?? string.Empty;
            documentoPagamento.JsonRetornoApi = jsonResposta;

            var strCliRetorno = ConverteRetornoEmResposta(retorno);
            switch (strCliRetorno)
            {
                case RetornoSucessoSisPagItauV10 _:
                case RetornoSucessoConsultaSisPagItauV10 _:
                default:
                    this.PreencherDadosDaResposta(objCorpo, documentoPagamento, strCliRetorno);
                    break;
            }
        }

        /// <summary>
        /// Maps the HTTP status to a typed object. 200 and 201 deserialize as success, while 400,
        /// 403, 401 and any other status deserialize as RetornoErroSisPagItauV10. When the error
        /// body is empty, ErrorMessage is used as the message. codigo is always overwritten with
        /// the numeric status, so a 404 yields codigo "404".
        /// </summary>
        private object ConverteRetornoEmResposta(object retorno, bool ehConsulta = false)
        {
            var resposta = (IRestResponse)retorno;
            switch ((int)resposta.StatusCode)
            {
                case 200:
                case 201:
                    if (ehConsulta)
                    {
                        var respostaConsulta = new RestSharp.Deserializers.JsonDeserializer().Deserialize<RetornoSucessoConsultaSisPagItauV10>(resposta);
                        // If the body wraps its payload in a Data property, the inner object is
                        // returned. Otherwise the top-level object itself is used.
                        return respostaConsulta.Data ?? respostaConsulta;
                    }
                    var respostaSucesso = new RestSharp.Deserializers.JsonDeserializer().Deserialize<RetornoSucessoSisPagItauV10>(resposta);
                    return respostaSucesso.Data ?? respostaSucesso;
                case 400:
                case 403:
                    var respostaErro = new RetornoErroSisPagItauV10();
                    if (!string.IsNullOrEmpty(resposta.Content))
                    {
                        respostaErro = new RestSharp.Deserializers.JsonDeserializer().Deserialize<RetornoErroSisPagItauV10>(resposta);
                    }
                    else
                        respostaErro.mensagem = resposta.ErrorMessage;

                    respostaErro.codigo = ((int)resposta.StatusCode).ToString();
                    return respostaErro;
                case 401:
                    var respostaErroToken = new RetornoErroSisPagItauV10();
                    if (!string.IsNullOrEmpty(resposta.Content))
                    {
                        respostaErroToken = new RestSharp.Deserializers.JsonDeserializer().Deserialize<RetornoErroSisPagItauV10>(resposta);
                    }
                    else
                        respostaErroToken.mensagem = resposta.ErrorMessage;
                    // Only 401 sets ErroToken, which is what triggers the refresh-and-retry path
                    // in PreencherDadosDaResposta.
                    respostaErroToken.ErroToken = true;

                    respostaErroToken.codigo = ((int)resposta.StatusCode).ToString();
                    return respostaErroToken;
                default:
                    var respostaDefault = new RetornoErroSisPagItauV10();
                    if (!string.IsNullOrEmpty(resposta.Content))
                    {
                        respostaDefault = new RestSharp.Deserializers.JsonDeserializer().Deserialize<RetornoErroSisPagItauV10>(resposta);
                    }
                    else
                        respostaDefault.mensagem = resposta.ErrorMessage;

                    respostaDefault.codigo = ((int)resposta.StatusCode).ToString();
                    return respostaDefault;
            }
        }

        /// <summary>
        /// Writes status, message, batch, protocol, amount and date onto the document for the two
        /// success shapes. For errors it either retries after a token refresh or sets the document
        /// to Rejeitado and appends error strings.
        /// </summary>
        private void PreencherDadosDaResposta(object objCorpo, DocumentoPagamento documentoPagamento, object resposta, bool ehConsulta = false)
        {
            //Preenchendo dados de erro quando houver:
            switch (resposta)
            {
                case RetornoSucessoSisPagItauV10 respostaSucesso:
                    //Retorno Status:
                    documentoPagamento.SituacaoPagamento = ObterStatusRetornoPix(respostaSucesso.StatusPagamento);

                    documentoPagamento.MensagemPagamento = respostaSucesso.tipo_pagamento;
                    documentoPagamento.LotePagamento = respostaSucesso.numero_lote;
                    // The protocol stored here is what ConsultarPagamento later puts into the
                    // query URI.
                    documentoPagamento.ProtocoloPagamentoOnline = respostaSucesso.CodPagamento;
                    documentoPagamento.ValorPago = respostaSucesso.valor_pagamento;
                    documentoPagamento.DataPagamento = respostaSucesso.data_pagamento;
                    break;
                case RetornoSucessoConsultaSisPagItauV10 respConsulta:
                    var dadosPagamento = respConsulta.dados_pagamento;
                    //Retorno Status:
                    documentoPagamento.SituacaoPagamento = ObterStatusRetornoPix(respConsulta.dados_pagamento.status);

                    documentoPagamento.MensagemPagamento = dadosPagamento.tipo_pagamento;
                    documentoPagamento.LotePagamento = dadosPagamento.numero_lote;
                    documentoPagamento.ProtocoloPagamentoOnline = dadosPagamento.id_pagamento;
                    documentoPagamento.ValorPago = dadosPagamento.valor_pagamento;
                    documentoPagamento.DataPagamento = dadosPagamento.data_pagamento;
                    // Rejection reasons are only copied when the mapped status is Rejeitado. This
                    // includes unknown status strings, because ObterStatusRetornoPix maps those to
                    // Rejeitado too.
                    if (documentoPagamento.SituacaoPagamento == SituacaoDaOcorrenciaEnum.Rejeitado)
                    {
                        dadosPagamento.motivo_rejeicao.ForEach(m => documentoPagamento.ErrosPagamento.Add(m.descricao_motivo));
                    }

                    break;
                case RetornoErroSisPagItauV10 respostaErro:
                    if (respostaErro.ErroToken && !this.reenvioAposErroToken)
                    {
                        // The cached token is discarded so a new one is requested, and the request
                        // is repeated once; a second 401 is recorded as an error.
                        this.PagamentoOnline.Token = string.Empty;
                        var erroToken = this.ObterEPreencherTokenSeNecessario();
                        if (string.IsNullOrEmpty(erroToken))
                        {
                            // The token fetch moved WsBaseUri to the token endpoint and changed
                            // the token, so the communicator has to be refreshed before the
                            // request is repeated. The retry reuses the same objCorpo and
                            // overwrites JsonRetornoApi with the new response.
                            PreencherDadosParaComunicacao(documentoPagamento);

                            this.reenvioAposErroToken = true;
                            try
                            {
                                if (ehConsulta)
                                    ConsultarPagamento(objCorpo, documentoPagamento);
                                else
                                    this.EnviarPagamento(objCorpo, documentoPagamento);
                            }
                            finally
                            {
                                this.reenvioAposErroToken = false;
                            }
                        }
                        else
                        {
                            documentoPagamento.SituacaoPagamento = SituacaoDaOcorrenciaEnum.Rejeitado;
                            documentoPagamento.ErrosPagamento.Add(erroToken);
                        }
                    }
                    else if (respostaErro.campos != null && respostaErro.campos.Any())
                    {
                        // Each field error becomes one entry. For example, campo "agencia", valor
                        // "12" and mensagem "inválida" give "[agencia:12] - inválida".
                        respostaErro.campos.ForEach(erro =>
                        {
                            var erroStr = $"[{erro.campo}:{erro.valor}] - {erro.mensagem}";
                            documentoPagamento.SituacaoPagamento = SituacaoDaOcorrenciaEnum.Rejeitado;
                            documentoPagamento.ErrosPagamento.Add(erroStr);
                        });
                    }
                    else
                    {
                        // Used when there are no field errors, including a second 401 during the
                        // retry. For example, codigo "400" and mensagem "x" give "400 - x".
                        var erroStr = respostaErro.codigo + " - " + respostaErro.mensagem;
                        documentoPagamento.SituacaoPagamento = SituacaoDaOcorrenciaEnum.Rejeitado;
                        documentoPagamento.ErrosPagamento.Add(erroStr);
                    }
                    break;
            }
        }


        /// <summary>
        /// Translates Itaú status text into the internal situation. "Incluido" or "Inclusão Online"
        /// give Agendado, while "Efetuado", "Efetivação" or "Efetuados" give Liquidado. Any other
        /// text, including null, gives Rejeitado.
        /// </summary>
        private SituacaoDaOcorrenciaEnum ObterStatusRetornoPix(string statusPagamento)
        {
            switch (statusPagamento)
            {
                case "Incluido":
                case "Inclusão Online":
                    return SituacaoDaOcorrenciaEnum.Agendado;
                case "Efetuado":
                case "Efetivação":
                case "Efetuados":
                    return SituacaoDaOcorrenciaEnum.Liquidado;
                case "Não Efetuado":
                    return SituacaoDaOcorrenciaEnum.Rejeitado;
                default:
                    return SituacaoDaOcorrenciaEnum.Rejeitado;
            }
        }

        /// <summary>
        /// Copies the registration URI, the cached token, the three authentication keys and the
        /// document's TxIdPix into the shared communicator. This must be called before each request
        /// because the communicator is shared with the token step.
        /// </summary>
        private void PreencherDadosParaComunicacao(DocumentoPagamento documentoPagamento)
        {
            this.ComunicadorWebService.Token = this.PagamentoOnline.Token;
            this.ComunicadorWebService.WsBaseUri = this.PagamentoOnline.WsUriRegistro;

            this.ComunicadorWebService.ChaveAutenticacao1 = this.PagamentoOnline.ChaveAutenticacao1;
            this.ComunicadorWebService.ChaveAutenticacao2 = this.PagamentoOnline.ChaveAutenticacao2;
            this.ComunicadorWebService.ChaveAutenticacao3 = this.PagamentoOnline.ChaveAutenticacao3;

            this.ComunicadorWebService.Identificador = documentoPagamento.TxIdPix;
        }

        /// <summary>
        /// Builds the request body in a fixed order: value, date, then recipient key or account,
        /// recipient document, QR code, company reference and payer. A QR code on the document
        /// changes which recipient fields are sent.
        /// </summary>
        private object ObterJsonCorpoApi(DocumentoPagamento documentoPagamento)
        {
            var pix = new JsonObject();
            PreencherValor(pix, documentoPagamento);
            // The payment date is sent as yyyy-MM-dd, for example 2024-03-05 for 5 March 2024.
            pix.Add("data_pagamento", documentoPagamento.DataPagamento.ToString("yyyy-MM-dd"));

            PreencherContaOuChaveFornecedor(pix, documentoPagamento);

            PreencherDadosRecebedor(pix, documentoPagamento);

            PreencherQrCode(pix, documentoPagamento);

            pix.Add("referencia_empresa", documentoPagamento.SeuNumero);

            PreencherPagador(pix, documentoPagamento);
            return pix;
        }

        private void PreencherQrCode(JsonObject objCorpo, DocumentoPagamento documentoPagamento)
        {
            // With no QR code, neither emv nor txid is added. txid is sent only together with emv.
            if (string.IsNullOrEmpty(documentoPagamento.QrCodePix)) return;
            objCorpo.Add("emv", documentoPagamento.QrCodePix);
            if (!string.IsNullOrEmpty(documentoPagamento.TxIdPix))
            {
                objCorpo.Add("txid", documentoPagamento.TxIdPix);
            }
        }

        /// <summary>
        /// The payer block is always sent. It is built from ContaSacado and Sacado, with
        /// modulo_sispag fixed to "Fornecedores".
        /// </summary>
        private void PreencherPagador(JsonObject objCorpo, DocumentoPagamento documentoPagamento)
        {
            var voPagador = new JsonObject()
            {
                ["tipo_conta"] = ObterTipoDeConta(documentoPagamento.ContaSacado),
                ["agencia"] = ObterAgencia(documentoPagamento.ContaSacado),
                ["conta"] = ObterConta(documentoPagamento.ContaSacado),
                ["tipo_pessoa"] = ObterTipoInscricao(documentoPagamento.Sacado),
                ["documento"] = ObterInscricao(documentoPagamento.Sacado),
                ["modulo_sispag"] = "Fornecedores"
            };
            objCorpo.Add("pagador", voPagador);
        }

        private void PreencherDadosRecebedor(JsonObject objCorpo, DocumentoPagamento documentoPagamento)
        {
            // When paying by QR code the recipient comes from the EMV payload, so the recipient's
            // person type and document are omitted.
            if (!string.IsNullOrEmpty(documentoPagamento.QrCodePix)) return;

            objCorpo.Add("tipo_de_identificacao_do_recebedor", ObterTipoInscricao(documentoPagamento.Cendente));
            objCorpo.Add("identificacao_recebedor", ObterInscricao(documentoPagamento.Cendente));
        }

        /// <summary>
        /// Strips CNPJ or CPF formatting according to the registration type. Anything that is not
        /// Cnpj is treated as a CPF.
        /// </summary>
        private string ObterInscricao(IEntidadeBancaria entidadeBancaria)
        {
            return entidadeBancaria.TipoDeInscricao == EnumTipoDeInscricaoGenerico.Cnpj ?
                entidadeBancaria.CnpjCpf.LimparCnpj().NoSimbols() : entidadeBancaria.CnpjCpf.LimparCpf().NoSimbols();
        }

        private string ObterTipoInscricao(IEntidadeBancaria entidadeBancaria)
        {
            //"J" para pessoa jurídica; 
            //"F" para pessoa física. 
            return entidadeBancaria.TipoDeInscricao == EnumTipoDeInscricaoGenerico.Cnpj ?
                "J" : "F";
        }

        /// <summary>
        /// Without a QR code, a Pix key is preferred. Only when ChavePix is empty are the ISPB,
        /// account type, branch and account of ContaCedente sent instead.
        /// </summary>
        private void PreencherContaOuChaveFornecedor(JsonObject objCorpo, DocumentoPagamento documentoPagamento)
        {
            if (!string.IsNullOrEmpty(documentoPagamento.QrCodePix)) return;

            if (!string.IsNullOrEmpty(documentoPagamento.ContaCedente.ChavePix))
            {
                objCorpo.Add("chave", documentoPagamento.ContaCedente.ChavePix);
            }
            else
            {
                objCorpo.Add("ispb", ObterBancoIspb(documentoPagamento.ContaCedente));
                objCorpo.Add("tipo_identificacao_conta", ObterTipoDeConta(documentoPagamento.ContaCedente));
                objCorpo.Add("agencia_recebedor", ObterAgencia(documentoPagamento.ContaCedente));
                objCorpo.Add("conta_recebedor", ObterConta(documentoPagamento.ContaCedente));
            }
        }

        /// <summary>
        /// Either way, the account and its check digit are joined. "12345-6" contains a hyphen, so
        /// it goes through NoSimbols. "12345" with check digit "6" becomes "123456", and with no
        /// check digit the result stays "12345".
        /// </summary>
        private string ObterConta(IIdentificacaoDaContaCorrente contaBancaria)
        {
            var split = contaBancaria.NumeroDaConta.Split('-');
            if (split.Length > 1)
            {
                return contaBancaria.NumeroDaConta.NoSimbols();
            }
            return !string.IsNullOrEmpty(contaBancaria.DigitoVerificadorDaConta) ?
                    contaBancaria.NumeroDaConta + contaBancaria.DigitoVerificadorDaConta
                    : contaBancaria.NumeroDaConta;
        }

        /// <summary>
        /// Same rule as ObterConta, applied to the branch number and its check digit.
        /// </summary>
        private string ObterAgencia(IIdentificacaoDaContaCorrente contaBancaria)
        {
            var split = contaBancaria.NumeroDaAgencia.Split('-');
            if (split.Length > 1)
            {
                return contaBancaria.NumeroDaAgencia.NoSimbols();
            }
            return !string.IsNullOrEmpty(contaBancaria.DigitoVerificadorDaAgencia) ? contaBancaria.NumeroDaAgencia + contaBancaria.DigitoVerificadorDaAgencia
                    : contaBancaria.NumeroDaAgencia;
        }


        /// <summary>
        /// "CP" is used for payment accounts and "PP" for savings accounts. Every other type,
        /// checking included, is sent as "CC".
        /// </summary>
        private string ObterTipoDeConta(IIdentificacaoDaContaCorrente contaBancaria)
        {
            string tipoConta;
            switch (contaBancaria.TipoConta)
            {
                case TipoContaBancariaEnum.ContaPagamento:
                    tipoConta = "CP";
                    break;
                case TipoContaBancariaEnum.ContaPoupanca:
                    tipoConta = "PP";
                    break;
                default:
                    tipoConta = "CC";
                    break;
            }

            return tipoConta;
        }


        private string ObterBancoIspb(IIdentificacaoDaContaCorrente contaBancaria)
        {
            // Only the part before the first hyphen is used as the bank code, so "341-7" looks up
            // "341". A null CodigoDoBanco passes null to BancoIspb.ObterPor.
            return BancoIspb.ObterPor(contaBancaria.CodigoDoBanco?.Split('-')[0]).CodigoIspb;
        }


        private void PreencherValor(JsonObject objCorpo, DocumentoPagamento documentoPagamento)
        {
            // FormatarValor is called with 2, and the resulting string is sent as valor_pagamento.
            var valor = documentoPagamento.ValorPagamento.FormatarValor(2);
            objCorpo.Add("valor_pagamento", valor);
        }

        protected override object TestarComunicacaoComunicacao()
        {
            // Clearing both the token and its validity forces ObterEPreencherTokenSeNecessario to
            // request a new token instead of returning the cached one.
            this.PagamentoOnline.Token = string.Empty;
            this.PagamentoOnline.ValidadeToken = DateTime.MinValue;
            var erro = ObterEPreencherTokenSeNecessario();
            return string.IsNullOrEmpty(erro) ?
                 $"Teste de comunicação realizado com sucesso! Token Gerado:[{this.PagamentoOnline.Token}]" : erro;
        }


        /// <summary>
        /// Returns null when a non-empty token is still valid or a new one was obtained. Otherwise
        /// it returns the error text. As a side effect it leaves the communicator pointed at the
        /// token URI.
        /// </summary>
        private string ObterEPreencherTokenSeNecessario()
        {
            if (!string.IsNullOrEmpty(this.PagamentoOnline.Token) && (this.PagamentoOnline.ValidadeToken) > DateTime.Now)
                return null;

            this.ComunicadorWebService.WsBaseUri = this.PagamentoOnline.WsUriToken;
            this.ComunicadorWebService.ChaveAutenticacao1 = this.PagamentoOnline.ChaveAutenticacao1;
            this.ComunicadorWebService.ChaveAutenticacao2 = this.PagamentoOnline.ChaveAutenticacao2;
            this.ComunicadorWebService.ChaveAutenticacao3 = this.PagamentoOnline.ChaveAutenticacao3;

            var respToken = this.ComunicadorWebService.ObterToken(null);
            // Any result other than TokenItauSisPag is treated as an error, and its ToString
            // becomes the message.
            if (respToken.GetType() != typeof(TokenItauSisPag))
            {
                return respToken.ToString();
            }


            var token = (TokenItauSisPag)respToken;
            // The stored token already includes its type. For example, token_type "Bearer" and
            // access_token "abc" give "Bearer abc", and expires_in 3600 makes the token valid
            // until one hour from now.
            this.PagamentoOnline.Token = token.token_type + " " + token.access_token;
            this.PagamentoOnline.ValidadeToken = DateTime.Now.AddSeconds(token.expires_in);
            return null;
        }

        /// <summary>
        /// Results are written onto the documents during processing, so the response object is
        /// ignored and PagamentoOnline is returned as is.
        /// </summary>
        protected override IPagamentoOnline ConverterRespostaRegistro(object respostaDoWebService)
        {
            return this.PagamentoOnline;
        }
    }
}
