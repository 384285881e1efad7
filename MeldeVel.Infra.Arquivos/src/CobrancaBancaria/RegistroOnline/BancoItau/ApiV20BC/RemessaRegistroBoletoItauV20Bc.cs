/*
 * Registers bank slips with an online charging API over REST, one POST per document, and writes
 * the outcome back onto each document. ProcessarNoWebService first makes sure a bearer token is
 * cached, then for each document builds a JSON body, points the shared communicator at the
 * registration endpoint and sends it. The response is classified as success or error. Success
 * fills in the typeable line, the number returned by the bank and the PIX data; an error records
 * messages and, on a first 401, renews the token and resends once. Token, validity and connection
 * settings live on the inherited RegistroOnlineCobranca and ComunicadorWebService objects, which
 * every step reads and overwrites.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.BancoItau.ApiV20.Retornos;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using MeldeVel.Infra.Tipos.Extensoes;
using RestSharp;
using RestSharp.Deserializers;
using SimpleJson;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.BancoItau.ApiV20BC
{
    /// <summary>
    /// Implements the base online-registration contract for one specific API version. The
    /// communicator and API objects are fixed in the constructor, and all per-call settings are
    /// copied onto the communicator just before it is used.
    /// </summary>
    public class RemessaRegistroBoletoItauV20Bc : BaseRegistroOnlineCobranca
    {
        /// <summary>
        /// Known two-digit species codes. ObterEspecieTitulo matches only the keys, so the padded
        /// descriptions do not affect the request body.
        /// </summary>
        private readonly Dictionary<string, string> _listaEspecieTitulo = new Dictionary<string, string>
        {
            {"01", "DM Duplicata Mercantil                                                           "},
            {"02", "NP Nota Promissoria                                                              "},
            {"03", "NS Nota de Seguro                                                                "},
            {"04", "ME Mensalidade Escolar                                                           "},
            {"05", "RC Recibo                                                                        "},
            {"06", "CT Contrato                                                                      "},
            {"07", "Cosseguros                                                                       "},
            {"08", "DS Duplicata de Serviço                                                          "},
            {"09", "LC Letra de Câmbio                                                               "},
            {"13", "Nota de débitos                                                                  "},
            {"15", "DD Documento de Dívida                                                           "},
            {"16", "EC Encargos condominiais                                                         "},
            {"17", "Prestação de Serviços                                                            "},
            {"18", "BDP Boleto proposta                                                              "},
            {"88", "CBI Cedula de credito Bancario por Indicacao                                     "},
            {"89", "CC Contrato de Cambio                                                            "},
            {"90", "CCB Cedula de Credito Bancario                                                   "},
            {"91", "CD Confissao de Divida apenas para falencia uma declaracao do devedor            "},
            {"92", "CH Cheque 93 - CM Contrato de Mutuo                                              "},
            {"94", "CPS Conta de Prestacao de Servicos de prof. liberal ou declaracao do profissional"},
            {"95", "DMI Duplicata de venda Mercantil por Indicacao                                   "},
            {"96", "DSI Duplicata de prestacao de Servicos por Indicacao de comprovante              "},
            {"97", "RA Recibo de Aluguel para pessoa juridica (contrato aluguel e recibo)            "},
            {"98", "TA Termo de Acordo - Ex. acao trabalhista \t                                   "},
            {"99", "Diversos\t                                                                       "},
        };

        /// <summary>
        /// True only while a retry with a freshly renewed token is in flight, so a second 401
        /// during that retry is reported instead of triggering another renewal.
        /// </summary>
        private bool _reenvioComNovoToken;

        /// <summary>
        /// Binds the instance to its own communicator and API implementations;
        /// ProcessarNoWebService and the token logic depend on these exact types being present.
        /// </summary>
        public RemessaRegistroBoletoItauV20Bc()
        {
            ComunicadorWebService = new RegistroCyroNorItauComunicadorV20Bc();
            RegistroOnlineCobrancaApi = new RegistroCyroNorItauApiV20Bc();
        }

        /// <summary>
        /// Returns the same document list it received, mutated in place with status, errors and
        /// response data.
        /// </summary>
        protected internal override object ProcessarNoWebService()
        {
            // Any process type other than boleto registration is rejected before a token request
            // or any network call is made.
            if (ProcessoWebService != EnumTipoProcessoWebService.RegistroBoleto)
            {
                throw new Exception("Erro: [" + ProcessoWebService.GetDescription() + "] não implementada para esse banco!");
            }

            // A null or empty result means a usable token is cached; any other value is an error
            // text from the token endpoint.
            string erroToken = ObterEPreencherTokenSeNecessario();
            if (!string.IsNullOrEmpty(erroToken))
            {
                // Without a token nothing is sent: every document gets the same error and keeps
                // its current status.
                RegistroOnlineCobranca.DocumentosDeCobranca.ForEach(d => d.ErrosRegistro.Add(erroToken));
                return RegistroOnlineCobranca.DocumentosDeCobranca;
            }
            var listaDocs = RegistroOnlineCobranca.DocumentosDeCobranca;
            foreach (var documentoCobranca in listaDocs)
            {
                // The body is built before the communication settings are applied because it
                // depends only on the document and the environment type.
                object objCorpo = ObterJsonCorpoApi(documentoCobranca);
                documentoCobranca.JsonEnviadoNaApi = objCorpo.ToString();
                // Must run after the token step on every iteration. Fetching a token repoints
                // WsBaseUri at the token URI, and this call restores the registration URI and the
                // cedente identifier for the current document.
                PreencherDadosParaComunicacao(documentoCobranca);
                RegistrarBoleto(objCorpo, documentoCobranca);
            }
            return listaDocs;
        }

        /// <summary>
        /// Only token acquisition is exercised. A cached, unexpired token counts as success without
        /// any network call.
        /// </summary>
        protected override object TestarComunicacaoComunicacao()
        {
            var resultadoToken = ObterEPreencherTokenSeNecessario();
            return string.IsNullOrEmpty(resultadoToken) ? "Teste de comunicação realizado com sucesso!" : resultadoToken;
        }

        /// <summary>
        /// Posts the body to the relative path under the base URI set by
        /// PreencherDadosParaComunicacao. The raw response text is stored before interpretation, so
        /// it is kept even when the response is an error.
        /// </summary>
        private void RegistrarBoleto(object objCorpo, DocumentoCobranca documentoCobranca)
        {
            var uri = "boletos_pix";

            var retorno = (IRestResponse)ComunicadorWebService.ExecutarRequisicao(Method.POST, objCorpo, uri);
            // A null response or null content is stored as an empty string rather than null.
            var jsonRetorno = retorno?.Content ?? string.Empty;
            documentoCobranca.JsonRetornoApi = jsonRetorno;
            PreencherDadosDaResposta(objCorpo, documentoCobranca, retorno);
        }

        /// <summary>
        /// Maps the HTTP status to a typed result. 200 and 204 are deserialized as success; 401
        /// becomes an error flagged ErroToken; every other status, listed or not, becomes a plain
        /// error through ObterRetornoErro.
        /// </summary>
        private object ConverteRetornoEmResposta(object retorno)
        {
            var restResponse = (IRestResponse)retorno;

            switch ((HttpStatusCode) restResponse.StatusCode)
            {
                case HttpStatusCode.OK:
                case HttpStatusCode.NoContent:
                    var json = new JsonDeserializer();
                    return json.Deserialize<RetornoSucessoItauApiV20>(restResponse);
                case HttpStatusCode.Unauthorized:
                    var tokenInvalido = ObterRetornoErro(restResponse);
                        // The flag is what PreencherDadosDaResposta checks to decide whether to
                        // renew the token and resend.
                        tokenInvalido.ErroToken = true;
                    return tokenInvalido;
                case HttpStatusCode.BadRequest:
                case HttpStatusCode.Forbidden:
                case (HttpStatusCode) 422:
                case (HttpStatusCode) 423:
                case HttpStatusCode.InternalServerError:

                    var resposta = ObterRetornoErro(restResponse);
                    return resposta;
            }

            return ObterRetornoErro(restResponse);
        }

        /// <summary>
        /// Applies the typed result to the document. objCorpo is passed through unchanged so that a
        /// token retry can resend exactly the same body.
        /// </summary>
        private void PreencherDadosDaResposta(object objCorpo, DocumentoCobranca documentoCobranca, object retorno)
        {
            var respostaGenerica = ConverteRetornoEmResposta(retorno);

            switch (respostaGenerica)
            {
                case RetornoSucessoItauApiV20 resposta:
                    var dadosSucesso = resposta.data;
                    var nossoNumeroRetorno = string.Empty;
                    // The returned number is only taken when the bank emits the slip or generates
                    // the number. Otherwise the document keeps the number it sent.
                    if(documentoCobranca.BancoEmiteBoleto || documentoCobranca.BancoGeraNossoNumero)
                        nossoNumeroRetorno = ObterNossoNumeroRegistro(dadosSucesso);
                    var qrCodeRetorno = dadosSucesso?.dados_qrcode;
                    var linhaDigitavelRetorno = ObterLinhaDigitavelRegistro(dadosSucesso);
                    if (!string.IsNullOrEmpty(linhaDigitavelRetorno))
                    {
                        // An empty typeable line in the response leaves the document's existing
                        // value untouched.
                        documentoCobranca.LinhaDigitavel = documentoCobranca.LinhaDigitavel != linhaDigitavelRetorno ? linhaDigitavelRetorno : documentoCobranca.LinhaDigitavel;
                    }
                    documentoCobranca.StatusRegistro = StatusDeBoletoEnum.Confirmado;
                    // The number is replaced only when the response supplied one and it differs
                    // from the current value.
                    if (!string.IsNullOrEmpty(nossoNumeroRetorno) && nossoNumeroRetorno != documentoCobranca.NossoNumero)
                    {
                        documentoCobranca.NossoNumero = nossoNumeroRetorno;
                    }
                    // The PIX fields are set only when the response has a QR code block; otherwise
                    // earlier values remain.
                    if (qrCodeRetorno != null)
                    {
                        documentoCobranca.TxIdPix = qrCodeRetorno.txid;
                        documentoCobranca.QrCodePix = qrCodeRetorno.emv;
                        documentoCobranca.LinkUrlPix = qrCodeRetorno.location;
                    }

                    var teste = (IRestResponse)retorno;
                    break;
                case RetornoErroItauApiV20 erroBoleto:
                    if (erroBoleto.ErroToken && !_reenvioComNovoToken)
                    {
                        // On a 401 a new token is requested and the same body is resent once for
                        // this document only. The cached token is marked as expired first, so
                        // ObterEPreencherTokenSeNecessario always requests a new one.
                        RegistroOnlineCobranca.ValidadeToken = DateTime.MinValue;
                        // With ValidadeToken reset this always contacts the token endpoint, which
                        // also moves WsBaseUri to the token URI.
                        var erroToken = ObterEPreencherTokenSeNecessario();
                        if (string.IsNullOrEmpty(erroToken))
                        {
                            // Restores the registration URI and places the new token on the
                            // communicator before the resend.
                            PreencherDadosParaComunicacao(documentoCobranca);
                            _reenvioComNovoToken = true;
                            try
                            {
                                // Recursive call. It goes through PreencherDadosDaResposta again,
                                // where the flag stops a second renewal.
                                RegistrarBoleto(objCorpo, documentoCobranca);
                            }
                            finally
                            {
                                _reenvioComNovoToken = false;
                            }
                        }
                        else
                        {
                            documentoCobranca.ErrosRegistro.Add(erroToken);
                        }
                        break;
                    }
                    // Each field error is added after the general code and message, in the form
                    // "campo-mensagem". A token refused again after renewal is reported without
                    // rejecting the slip, as a failed renewal is.
                    if (!erroBoleto.ErroToken)
                        documentoCobranca.StatusRegistro = StatusDeBoletoEnum.Rejeitado;

                    documentoCobranca.ErrosRegistro.Add(erroBoleto.codigo + "-" + erroBoleto.mensagem);
                    erroBoleto.campos?.ForEach(c =>
                    {
                        documentoCobranca.ErrosRegistro.Add(c.campo + "-" + c.mensagem);
                    });
                    break;
                default:
                    // Any other result object is recorded through its ToString text, and the
                    // status is not changed.
                    documentoCobranca.ErrosRegistro.Add(respostaGenerica.ToString());
                    break;
            }
        }

        /// <summary>
        /// Reads the typeable line from the first individual slip entry of the response; returns
        /// null if any level is missing.
        /// </summary>
        private string ObterLinhaDigitavelRegistro(RetornoSucessoItauApiV20 dadosSucesso)
        {
            var boleto = ObterDadoIndividualBoleto(dadosSucesso);
            return boleto?.numero_linha_digitavel;

        }
        /// <summary>
        /// Only the first entry is used, matching the single entry PreencherDadoIndividualBoleto
        /// puts in the request.
        /// </summary>
        private RetornoSucessoDadoIndividualBoletoItauApiV20 ObterDadoIndividualBoleto(RetornoSucessoItauApiV20 dadosSucesso)
        {
            return dadosSucesso?.dado_boleto?.dados_individuais_boleto?.FirstOrDefault();
        }

        /// <summary>
        /// Appends dac_titulo to numero_nosso_numero. For example "12345678" and "9" give
        /// "123456789". If both are null, += on a null string yields an empty string, which the
        /// caller treats as "no number".
        /// </summary>
        private string ObterNossoNumeroRegistro(RetornoSucessoItauApiV20 dadosSucesso)
        {
            var boleto = ObterDadoIndividualBoleto(dadosSucesso);
            var nossoNumero = boleto?.numero_nosso_numero;
            var dac = boleto?.dac_titulo;
            nossoNumero += dac;
            return nossoNumero;

        }

        /// <summary>
        /// Copies the current token, registration URI, keys, certificate and environment onto the
        /// shared communicator. The identifier is the cedente's document number with symbols
        /// removed, left-padded with zeros to 14 characters.
        /// </summary>
        private void PreencherDadosParaComunicacao(DocumentoCobranca documentoCobranca)
        {
            ComunicadorWebService.Token = RegistroOnlineCobranca.Token;
            ComunicadorWebService.WsBaseUri = RegistroOnlineCobranca.WsUriRegistro;
            ComunicadorWebService.ChaveAutenticacao1 = RegistroOnlineCobranca.ChaveAutenticacao1;
            ComunicadorWebService.ChaveAutenticacao2 = RegistroOnlineCobranca.ChaveAutenticacao2;
            ComunicadorWebService.ChaveAutenticacao3 = RegistroOnlineCobranca.ChaveAutenticacao3;
            ComunicadorWebService.Identificador = documentoCobranca.Cedente.CnpjCpf.NoSimbols().PadLeft(14,'0');
            ComunicadorWebService.Certificado = (X509Certificate2) RegistroOnlineCobranca.Certificado;
            ComunicadorWebService.TipoDeAmbiente = RegistroOnlineCobranca.TipoDeAmbiente;
        }

        /// <summary>
        /// Returns null when a token is available afterwards, or the error text from the token
        /// endpoint. A token is reused only if it is non-empty and its validity lies in the future.
        /// </summary>
        private string ObterEPreencherTokenSeNecessario()
        {
            if (!string.IsNullOrEmpty(RegistroOnlineCobranca.Token) &&
                (RegistroOnlineCobranca.ValidadeToken > DateTime.Now))
                return null;
            // The base URI is switched to the token endpoint here, and the registration URI must
            // be set again before the next POST.
            ComunicadorWebService.WsBaseUri = RegistroOnlineCobranca.WsUriToken;
            ComunicadorWebService.ChaveAutenticacao1 = RegistroOnlineCobranca.ChaveAutenticacao1;
            ComunicadorWebService.ChaveAutenticacao2 = RegistroOnlineCobranca.ChaveAutenticacao2;
            ComunicadorWebService.ChaveAutenticacao3 = RegistroOnlineCobranca.ChaveAutenticacao3;
            ComunicadorWebService.Certificado = (X509Certificate2)RegistroOnlineCobranca.Certificado;
            ComunicadorWebService.TipoDeAmbiente = RegistroOnlineCobranca.TipoDeAmbiente;
            var tokenResposta = ComunicadorWebService.ObterToken(null);
            // Any response object that is not exactly TokenItauApi is treated as an error and
            // returned as text.
            if (tokenResposta.GetType() != typeof(TokenItauApi))
            {
                return tokenResposta.ToString();
            }

           var tokenRecebido = (TokenItauApi) tokenResposta;
            // Stored already combined as "<token_type> <access_token>", ready to be used as an
            // authorization value.
            RegistroOnlineCobranca.Token = tokenRecebido.token_type + " " + tokenRecebido.access_token;
            // Expiry is local time plus expires_in seconds; a value of 3600 makes the token valid
            // for one hour from now.
            RegistroOnlineCobranca.ValidadeToken = DateTime.Now.AddSeconds(tokenRecebido.expires_in);
            return null;
        }

        /// <summary>
        /// Builds the request body with top-level keys in this order: etapa_processo_boleto,
        /// beneficiario, dado_boleto, dados_qrcode.
        /// </summary>
        private object ObterJsonCorpoApi(DocumentoCobranca documentoCobranca)
        {
            var objCorpo = new JsonObject();
            // Only the Teste environment sends "simulacao"; every other environment sends
            // "efetivacao".
            var etapaProc = RegistroOnlineCobranca.TipoDeAmbiente == EnumTipoAmbienteProcessoApi.Teste ? "simulacao" : "efetivacao";
            objCorpo.Add("etapa_processo_boleto", etapaProc);
            PreencherBeneficiario(documentoCobranca, objCorpo);
            PreencherDadosBoleto(documentoCobranca, objCorpo);
            PreencherDadosQrCode(documentoCobranca, objCorpo);

            return objCorpo;
        }

        private void PreencherDadosQrCode(DocumentoCobranca documentoCobranca, JsonObject objCorpo)
        {
            var dadosQrCode = new JsonObject();
            // The document's PIX key is sent as it is, with no validation or formatting.
            dadosQrCode.Add("chave", ObterChavePix(documentoCobranca));
            objCorpo.Add("dados_qrcode", dadosQrCode);
        }

        private string ObterChavePix(DocumentoCobranca documentoCobranca)
        {
            return documentoCobranca.ChavePix;
        }

        /// <summary>
        /// Fills dado_boleto. Optional sections such as protesto, negativacao, pagador data, juros,
        /// desconto and messages add their keys only when their helper finds data; valor_abatimento
        /// is always added.
        /// </summary>
        private void PreencherDadosBoleto(DocumentoCobranca documentoCobranca, JsonObject objCorpo)
        {
            var objDadoBoleto = new JsonObject();
            var tipoBoleto = "a vista";
            objDadoBoleto.Add("tipo_boleto", tipoBoleto);
            // The carteira is zero-padded to three characters, so "9" becomes "009".
            objDadoBoleto.Add("codigo_carteira", documentoCobranca.Carteira.PadLeft(3,'0'));
            objDadoBoleto.Add("valor_total_titulo", FormatarValor(documentoCobranca.ValorDocumento, 17));
            objDadoBoleto.Add("codigo_especie", ObterEspecieTitulo(documentoCobranca));
            objDadoBoleto.Add("data_emissao", documentoCobranca.DataDocumento.ToString("yyyy-MM-dd"));
            PreencherProtesto(documentoCobranca, objDadoBoleto);
            PreencherNegativacao(documentoCobranca, objDadoBoleto);
            PreencherDadosPagador(documentoCobranca, objDadoBoleto);
            PreencherDadosSacadorAvalista(documentoCobranca, objDadoBoleto);
            PreencherDadoIndividualBoleto(documentoCobranca, objDadoBoleto);
            PreencherInstrucaoJuros(objDadoBoleto, documentoCobranca);
            PreencherInstrucaoMulta(objDadoBoleto, documentoCobranca);
            PreencherDescontos(objDadoBoleto, documentoCobranca);
            PreencherMensagens(objDadoBoleto, documentoCobranca);
            PreencherRecebimentoDivergente(objDadoBoleto);
            PreencherAbatimento(documentoCobranca, objDadoBoleto);

            objCorpo.Add("dado_boleto", objDadoBoleto);
        }

        /// <summary>
        /// Formats with N and the given number of decimals in the current culture, removes symbols
        /// and left-pads with zeros. If NoSimbols strips the separators, 1234.5 with width 17
        /// becomes "00000000000123450", and 2.5 with width 12 and 5 decimals becomes
        /// "000000250000".
        /// </summary>
        private string FormatarValor(decimal valor, int tamanhoCampo, int casasDecimais = 2)
        {
            var formatacaoValor = $"N{casasDecimais}";
            return valor.ToString(formatacaoValor).NoSimbols().PadLeft(tamanhoCampo, '0');
        }

        private void PreencherAcoesPermitidas(JsonObject objDadoBoleto)
        {
            var acaoPermitidas = new JsonObject
            {
                {"emitir_segunda_via", false},
                {"comandar_instrucao_alterar_dados_cobranca", false}
            };
            objDadoBoleto.Add("acoes_permitidas", acaoPermitidas);
        }

        private void PreencherInstrucoesCobranca(DocumentoCobranca documentoCobranca, JsonObject objDadoBoleto)
        {
           var instrucCobrancas = new JsonArray();
            objDadoBoleto.Add("instrucao_cobranca", instrucCobrancas);

        }

        /// <summary>
        /// Only messages aimed at both the slip and the remittance are sent, with HTML tags and
        /// accents removed; the key is left out when there are none.
        /// </summary>
        private void PreencherMensagens(JsonObject objDadoIndividualBoleto, DocumentoCobranca documentoCobranca)
        {
            var mensagens = documentoCobranca.Mensagens.Where(m => m.DestinoEnum == DestinoMensagenEnum.BoletoERemessa).ToList();
            if (!mensagens.Any()) return;
            var objListaMensagem = new JsonArray();
            mensagens.ForEach(m =>
            {
                var mensagemParaEnviar = m.Descricao.RemoverTagHtml().RemoverAcentos();
                var objMensagem = new JsonObject {{"mensagem", mensagemParaEnviar}};
                objListaMensagem.Add(objMensagem);
            });
            objDadoIndividualBoleto.Add("lista_mensagem_cobranca", objListaMensagem);
        }

        /// <summary>
        /// Always sends exactly one individual slip entry.
        /// </summary>
        private void PreencherDadoIndividualBoleto(DocumentoCobranca documentoCobranca, JsonObject objDadoBoleto)
        {
            var listaDadoIndivBoleto = new JsonArray();
            var objDadoIndvBoleto = new JsonObject();
            var nossoNumeroLimpo = "";
            // The number is sent only when the company generates it. The last character is dropped
            // after removing symbols, mirroring ObterNossoNumeroRegistro, which appends
            // dac_titulo. For example, if NoSimbols yields "123456789", then "12345678" is sent.
            // In every other case an empty string is sent.
            if (!documentoCobranca.BancoEmiteBoleto && !documentoCobranca.BancoGeraNossoNumero)
            {
                nossoNumeroLimpo = documentoCobranca.NossoNumero?.NoSimbols()?.Substring(0, documentoCobranca.NossoNumero.NoSimbols().Length - 1);
            }

            objDadoIndvBoleto.Add("numero_nosso_numero", nossoNumeroLimpo);
            objDadoIndvBoleto.Add("data_vencimento", documentoCobranca.DataVencimento.ToString("yyyy-MM-dd"));
            objDadoIndvBoleto.Add("valor_titulo", FormatarValor(documentoCobranca.ValorDocumento, 17));
            objDadoIndvBoleto.Add("texto_uso_beneficiario", documentoCobranca.NumeroControle);
            // Spaces and underscores become "p" before truncating to 11 characters, so "NF 12_3"
            // becomes "NFp12p3".
            objDadoIndvBoleto.Add("texto_seu_numero", documentoCobranca.NumeroDocumento.Replace(" ", "p").Replace("_", "p").MaxLength(11));
            // A payment deadline is sent only for a positive day count, as the due date plus that
            // many days.
            if(documentoCobranca.DiaLimitePagamento > 0)
                objDadoIndvBoleto.Add("data_limite_pagamento", documentoCobranca.DataVencimento.AddDays(documentoCobranca.DiaLimitePagamento).ToString("yyyy-MM-dd"));

            listaDadoIndivBoleto.Add(objDadoIndvBoleto);
            objDadoBoleto.Add("dados_individuais_boleto", listaDadoIndivBoleto);
        }

        private void PreencherAbatimento(DocumentoCobranca documentoCobranca, JsonObject objDadoBoleto)
        {
            // Always present, so a zero rebate is sent as a zero-filled 17-digit string.
            objDadoBoleto.Add("valor_abatimento", FormatarValor(documentoCobranca.ValorAbatimento, 17));

        }

        /// <summary>
        /// Sends a constant authorization type and does not depend on the document.
        /// </summary>
        private static void PreencherRecebimentoDivergente(JsonObject objCorpo)
        {
            var jsonObject = new JsonObject {{"codigo_tipo_autorizacao", "03"}};
            objCorpo.Add("recebimento_divergente", jsonObject);
        }

        /// <summary>
        /// Collects discount messages aimed at the remittance, with or without the slip. The key is
        /// left out when there are none.
        /// </summary>
        private void PreencherDescontos(JsonObject objDadoBoleto, DocumentoCobranca documentoCobranca)
        {
            var destinosAceitos = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            var descontos = documentoCobranca.Mensagens.Where(x => destinosAceitos.Contains(x.DestinoEnum) && x.TipoEnum == TipoMensagemEnum.Desconto).ToList();
            var descontosArray = new JsonArray();
            if (!descontos.Any()) return;

            var desconto = descontos.FirstOrDefault();

            // The type code comes from the first discount only and is zero-padded to two digits.
            // Every discount in the array is sent under that one code.
            var objDesconto = new JsonObject {{"codigo_tipo_desconto", desconto?.CodigoInstrucao.PadLeft(2, '0')}};
            foreach (var d in descontos)
            {
                var objDescontoIndividual = new JsonObject
                {
                    {"data_desconto",d.Data.ToString("yyyy-MM-dd") },
                    { "valor_desconto", FormatarValor(d.Valor, 17)}
                };
                descontosArray.Add(objDescontoIndividual);
            }

            objDesconto.Add("descontos", descontosArray);
            objDadoBoleto.Add("desconto", objDesconto);
        }

        /// <summary>
        /// Uses the first message of type Multa. When the code matches the fixed-value enum, the
        /// value is formatted as money with width 17; otherwise it is a percentage with width 12
        /// and 5 decimals.
        /// </summary>
        private void PreencherInstrucaoMulta(JsonObject objCorpo, DocumentoCobranca documentoCobranca)
        {
            var multa = documentoCobranca.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Multa);
            var objMulta = new JsonObject();
            var codigoMulta = multa?.CodigoInstrucao.To<int>();
            var descTipoMulta = codigoMulta == (int) TipoMultaEnum.ValorFixo.To<int>();
            var valor = multa == null ? "0" : descTipoMulta ? FormatarValor(multa.Valor, 17) : FormatarValor(multa.Percentual, 12, 5);
            // With no multa, or a formatted value that parses to zero, only the type code "03" is
            // sent. The "multa" key is therefore always present, unlike "juros".
            if (multa == null || valor.To<int>() <= 0)
            {
                objMulta.Add("codigo_tipo_multa", "03");
                objCorpo.Add("multa", objMulta);
                return;
            }

            var aplicarMultaSeAposDiaDoVencimento =
                (documentoCobranca.AplicarMultaAposDiaDoVencimento > 0) ? documentoCobranca.AplicarMultaAposDiaDoVencimento : 1;
            var descTipo = descTipoMulta ? "valor_multa" : "percentual_multa";

            // The numeric code is re-emitted with two digits, so an instruction code "2" is sent
            // as "02".
            objMulta.Add("codigo_tipo_multa", codigoMulta?.ToString("00"));
            objMulta.Add("data_multa", multa.Data.ToString("yyyy-MM-dd"));
            objMulta.Add(descTipo, valor);
            objCorpo.Add("multa", objMulta);

        }

        /// <summary>
        /// Uses the first message of type Juros. A per-day value selects code "93" and valor_juros;
        /// any other code selects "90" and percentual_juros.
        /// </summary>
        private void PreencherInstrucaoJuros(JsonObject objDadoBoleto, DocumentoCobranca documentoCobranca)
        {
            var juros = documentoCobranca.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Juros);
            var objJuros = new JsonObject();
            var codigoJuros = juros?.CodigoInstrucao.To<int>();
            var descTipoJuros = codigoJuros == (int) TipoJurosPorAtrasoEnum.ValorPorDia.To<int>();
            var valor = juros == null ? "0" : descTipoJuros ? FormatarValor(juros.Valor, 17) : FormatarValor(juros.Percentual, 12, 5);
            // With no juros message, or a zero value, the "juros" key is left out of the body
            // entirely.
            if(juros == null || valor.To<int>() <= 0)
                return;
            var codigo = descTipoJuros ? "93" : "90";
            var parametroJuros = descTipoJuros ? "valor_juros" : "percentual_juros";


            objJuros.Add("codigo_tipo_juros", codigo);
            objJuros.Add(parametroJuros, valor);
            objJuros.Add("data_juros", juros.Data.ToString("yyyy-MM-dd"));

            objDadoBoleto.Add("juros", objJuros);

        }

        /// <summary>
        /// Only the first Protesto message counts, and its DiasAplicar is sent as the number of
        /// days.
        /// </summary>
        private static void PreencherProtesto(DocumentoCobranca documentoCobranca, JsonObject objDadoBoleto)
        {
            var protesto = documentoCobranca.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Protesto);
            var objProtesto = new JsonObject();
            if(protesto == null)
                return;
            objProtesto.Add("protesto", true);
            objProtesto.Add("quantidade_dias_protesto", protesto.DiasAplicar);
            objDadoBoleto.Add("protesto", objProtesto);
        }

        /// <summary>
        /// Sent only when the document is set to Negativar, with a constant code 2 and the
        /// document's DiasProtesto as the number of days.
        /// </summary>
        private static void PreencherNegativacao(DocumentoCobranca documentoCobranca, JsonObject objDadoBoleto)
        {
            var objNegativacao = new JsonObject();
            if (documentoCobranca.ProtestoNegativacao != TipoProtestoNegativacaoEnum.Negativar) return;
            const int codigoNegativacao = 2;
            objNegativacao.Add("negativacao", codigoNegativacao);
            objNegativacao.Add("quantidade_dias_negativacao", documentoCobranca.DiasProtesto);
            objDadoBoleto.Add("negativacao", objNegativacao);
        }


        /// <summary>
        /// The beneficiary is identified only by the agency, account and digit string built by
        /// ObterIdBeneficiario.
        /// </summary>
        private static void PreencherBeneficiario(DocumentoCobranca documentoCobranca, JsonObject objCorpo)
        {
            var jsonObject = new JsonObject {{"id_beneficiario", ObterIdBeneficiario(documentoCobranca)}};
            objCorpo.Add("beneficiario", jsonObject);
        }

        private string ObterId()
        {
            return Guid.NewGuid().ToString().NoSimbols().ToUpper();
        }

        /// <summary>
        /// Builds the payer block. A CPF payer gets "F" and an 11-digit number; any other
        /// inscription type gets "J" and a 14-digit number. A trade name is added only for an exact
        /// Cnpj, and it repeats the payer name.
        /// </summary>
        private void PreencherDadosPagador(DocumentoCobranca documentoCobranca, JsonObject objDadoBoleto)
        {
            var dadoSacado = new JsonObject();
            var jsonObjectPessoa = new JsonObject
            {
                {"nome_pessoa", documentoCobranca.Sacado.Nome?.ToUpper().NoSimbols().MaxLength(50)}
            };
            var jsonObjectIdentificador = new JsonObject();
            jsonObjectIdentificador.Add("codigo_tipo_pessoa",
                documentoCobranca.Sacado.TipoDeInscricao == EnumTipoDeInscricaoGenerico.Cpf ? "F" : "J");
            var cpfCnpjSacado = documentoCobranca.Sacado.TipoDeInscricao == EnumTipoDeInscricaoGenerico.Cpf
                ? documentoCobranca.Sacado?.CnpjCpf?.NoSimbols()?.PadLeft(11, '0')
                : documentoCobranca.Sacado?.CnpjCpf?.NoSimbols()?.PadLeft(14, '0');
            var identificadorSacado = documentoCobranca.Sacado.TipoDeInscricao == EnumTipoDeInscricaoGenerico.Cpf ? "numero_cadastro_pessoa_fisica" : "numero_cadastro_nacional_pessoa_juridica";
            jsonObjectIdentificador.Add(identificadorSacado, cpfCnpjSacado);
            jsonObjectPessoa.Add("tipo_pessoa", jsonObjectIdentificador);
            if (documentoCobranca.Sacado.TipoDeInscricao == EnumTipoDeInscricaoGenerico.Cnpj)
                jsonObjectPessoa.Add("nome_fantasia", documentoCobranca.Sacado.Nome?.ToUpper().NoSimbols().MaxLength(50));
            dadoSacado.Add("pessoa", jsonObjectPessoa);
            // Each address field is truncated before symbols and accents are removed, so its final
            // length is at most 45, 15, 20, 2 and 8 characters.
            var enderecoSacado = new JsonObject
            {
                {"nome_logradouro", ObterEnderecoPagador(documentoCobranca).MaxLength(45).RemovaSimbolos().RemovaAcentos()},
                {"nome_bairro", documentoCobranca.Sacado.BairroDoFavorecido?.ToUpper().NoSimbols().MaxLength(15).RemovaSimbolos().RemovaAcentos()},
                {"nome_cidade", documentoCobranca.Sacado?.Cidade?.ToUpper().NoSimbols().MaxLength(20).RemovaSimbolos().RemovaAcentos()},
                {"sigla_UF", documentoCobranca.Sacado.Uf?.ToUpper().NoSimbols().MaxLength(2).RemovaAcentos()},
                {"numero_CEP", documentoCobranca.Sacado.Cep.NoSimbols().PadLeft(8, '0').MaxLength(8)}
            };
            dadoSacado.Add("endereco", enderecoSacado);
            objDadoBoleto.Add("pagador", dadoSacado);
        }

        /// <summary>
        /// Joins type, street, number and complement with fixed separators; null parts become
        /// empty. "RUA", "FLORES", "10" and no complement give "RUA FLORES, 10 -" after Trim,
        /// before NoSimbols is applied.
        /// </summary>
        private static string ObterEnderecoPagador(DocumentoCobranca documento)
        {
            var strings = new[]
            {
                documento.Sacado.TipoDeEndereco?.NoAccents(),
                " ",
                documento.Sacado?.Endereco?.NoAccents(),
                ", ",
                documento.Sacado.NumeroDoEndereco?.NoAccents(),
                " - ",
                documento.Sacado.ComplementoDoEndereco?.NoAccents()
            };
            var enderecoEmpresaPagadora = string.Concat(strings).Trim();
            enderecoEmpresaPagadora = enderecoEmpresaPagadora.TrimStart().ToUpper().NoSimbols();
            return enderecoEmpresaPagadora;
        }

        private static string ObterEnderecoBeneficiario(DocumentoCobranca documento)
        {
            var strings = new[]
            {
                documento.Cedente.TipoDeEndereco?.NoAccents(),
                " ",
                documento.Cedente?.Endereco?.NoAccents(),
                ", ",
                documento.Cedente.NumeroDoEndereco?.NoAccents(),
                " - ",
                documento.Cedente.ComplementoDoEndereco?.NoAccents()
            };
            var enderecoEmpresaPagadora = string.Concat(strings).Trim();
            enderecoEmpresaPagadora = enderecoEmpresaPagadora.TrimStart().ToUpper();
            return enderecoEmpresaPagadora;
        }

        /// <summary>
        /// Leaves the block out when the guarantor has no name. The tipo_pessoa part is added only
        /// if a CPF or CNPJ is present, and the address part only if a street is present, with the
        /// street limited to 40 characters.
        /// </summary>
        private static void PreencherDadosSacadorAvalista(DocumentoCobranca documentoCobranca, JsonObject objDadoBoleto)
        {
            var sacadorAvalista = new JsonObject();
            if (string.IsNullOrEmpty(documentoCobranca.SacadorAvalista.Nome)) return;
            var pessoa = new JsonObject
            {
                {"nome_pessoa", documentoCobranca.SacadorAvalista?.Nome?.ToUpper().NoSimbols().MaxLength(50)}
            };
            if (!string.IsNullOrEmpty(documentoCobranca.SacadorAvalista?.CnpjCpf))
            {
                var tipoPessoa = new JsonObject();
                tipoPessoa.Add("codigo_tipo_pessoa",
                    documentoCobranca.SacadorAvalista.TipoDeInscricao == EnumTipoDeInscricaoGenerico.Cpf ? "F" : "J");
                var cpfCnpj = documentoCobranca.SacadorAvalista.TipoDeInscricao == EnumTipoDeInscricaoGenerico.Cpf
                    ? documentoCobranca.SacadorAvalista?.CnpjCpf?.NoSimbols()?.PadLeft(11, '0')
                    : documentoCobranca.SacadorAvalista?.CnpjCpf?.NoSimbols()?.PadLeft(14, '0');
                var identCpfCnpj = documentoCobranca.SacadorAvalista.TipoDeInscricao == EnumTipoDeInscricaoGenerico.Cpf ? "numero_cadastro_pessoa_fisica" : "numero_cadastro_nacional_pessoa_juridica";
                tipoPessoa.Add(identCpfCnpj, cpfCnpj);
                pessoa.Add("tipo_pessoa", tipoPessoa);
            }
            sacadorAvalista.Add("pessoa", pessoa);
            var endereco = new JsonObject();
            if (!string.IsNullOrEmpty(documentoCobranca.SacadorAvalista?.Endereco))
            {
                endereco.Add("nome_logradouro", documentoCobranca.SacadorAvalista?.Endereco?.ToUpper().NoSimbols().MaxLength(40).RemovaSimbolos());
                endereco.Add("nome_bairro", documentoCobranca.SacadorAvalista?.BairroDoFavorecido?.ToUpper().NoSimbols().MaxLength(15).RemovaSimbolos());
                endereco.Add("nome_cidade", documentoCobranca.SacadorAvalista?.Cidade?.ToUpper().NoSimbols().MaxLength(20).RemovaSimbolos());
                endereco.Add("sigla_UF", documentoCobranca.SacadorAvalista?.Uf?.ToUpper().NoSimbols().MaxLength(2));
                sacadorAvalista.Add("endereco", endereco);
            }

            objDadoBoleto.Add("sacador_avalista", sacadorAvalista);
        }

        /// <summary>
        /// Prefers the explicit check digit field when it holds non-blank text. Otherwise it takes
        /// the text after the first hyphen in the account number, and an empty string if there is
        /// no hyphen.
        /// </summary>
        private static string ObterDigitoVerificadorContaBeneficiario(DocumentoCobranca documentoCobranca)
        {
            var numeroContaDv = documentoCobranca.ContaCorrenteCedente.DigitoVerificadorDaConta ?? "";
            if (!string.IsNullOrEmpty(numeroContaDv.Trim()))
                return numeroContaDv;

            var numeroContaSplitArray = documentoCobranca.ContaCorrenteCedente?.NumeroDaConta?.Split('-');
            var comHifen = numeroContaSplitArray?.Length ?? 0;
            if (comHifen > 1)
                numeroContaDv = numeroContaSplitArray?[1];
            return numeroContaDv;
        }

        /// <summary>
        /// Concatenates the agency (part before the hyphen, padded to 4), the account (part before
        /// the hyphen, padded to 7, or seven zeros if null) and the digit. Agency "123-4" and
        /// account "45678-9" with no digit field give "0123" + "0045678" + "9" = "012300456789".
        /// </summary>
        private static string ObterIdBeneficiario(DocumentoCobranca documentoCobranca)
        {
            var agencia = documentoCobranca.ContaCorrenteCedente.NumeroDaAgencia?.Split('-')[0].PadLeft(4, '0');
            var conta = documentoCobranca.ContaCorrenteCedente.NumeroDaConta?.Split('-')[0].PadLeft(7, '0') ?? "0".PadLeft(7, '0');
            var dv = ObterDigitoVerificadorContaBeneficiario(documentoCobranca);
            return agencia + conta + dv;
        }

        /// <summary>
        /// A code that is not a key yields a default pair whose Key is null, so unknown or null
        /// TipoDocumento values fall back to "99".
        /// </summary>
        private string ObterEspecieTitulo(DocumentoCobranca documentoCobranca)
        {
            return _listaEspecieTitulo.FirstOrDefault(x => x.Key == documentoCobranca.TipoDocumento).Key?.Trim() ?? "99";
        }

        private string ObterEspecieTituloDescricao(DocumentoCobranca documentoCobranca)
        {

            return _listaEspecieTitulo.FirstOrDefault(x => x.Key == documentoCobranca.TipoDocumento).Value?.Trim() ?? "Diversos";
        }

        /// <summary>
        /// The response argument is not read; the shared registration object is returned as it is.
        /// </summary>
        protected override IRegistroOnlineCobranca ConverterRespostaRegistro(object resposta)
        {
            return RegistroOnlineCobranca;
        }

        /// <summary>
        /// Builds an error result from any response. A body with a non-empty mensagem is used as
        /// deserialized. Otherwise codigo is the numeric status text, such as "500", and mensagem
        /// is the transport error, or the status description when the body is empty and no
        /// transport error exists.
        /// </summary>
        internal static RetornoErroItauApiV20 ObterRetornoErro(IRestResponse restResponse)
        {
            var erro = new RetornoErroItauApiV20();
            if (!string.IsNullOrEmpty(restResponse.Content))
            {
                erro = new JsonDeserializer().Deserialize<RetornoErroItauApiV20>(restResponse);
                if (!string.IsNullOrEmpty(erro.mensagem))
                    return erro;
                erro.codigo = restResponse.StatusCode.To<int>().ToString();
                erro.mensagem = restResponse.ErrorMessage;
            }
            else
            {
                erro.codigo = restResponse.StatusCode.To<int>().ToString();
                erro.mensagem = restResponse.ErrorMessage ?? restResponse.StatusDescription ;
            }

            return erro;
        }
    }
}
