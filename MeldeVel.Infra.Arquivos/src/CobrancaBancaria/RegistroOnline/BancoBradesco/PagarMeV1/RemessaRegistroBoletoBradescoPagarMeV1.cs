/*
 * Registers and queries bank slips one document at a time through a REST payment API, using
 * RestSharp for the requests. ProcessarNoWebService loops over the documents held by
 * RegistroOnlineCobranca. For each one it builds a JSON body with ObterJsonCorpoApi and its
 * Preencher helpers, copies credentials into the shared ComunicadorWebService, then sends a POST
 * to register or a GET to query. Each HTTP reply is sorted by status code into a success or an
 * error object. A success rewrites the document's NossoNumero, barcode line, link and transaction
 * id, and a paid query also fills an OcorrenciaCobranca with dates and amounts. Errors go into
 * ErrosRegistro with status NaoAlterar, and all results are written into the documents in place.
 */
using MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.BancoBradesco.PagarMeV1.Retornos;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections.Generic;
using System.Linq;
using RestSharp;
using SimpleJson;
using Newtonsoft.Json.Linq;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.BancoBradesco.PagarMeV1;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.BancoBradesco;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.BancoBradesco.PagarMeV1
{
    public class RemessaRegistroBoletoBradescoPagarMeV1 : BaseRegistroOnlineCobranca
    {
        /// <summary>
        /// Sets the communicator and API objects that every request below goes through;
        /// ComunicadorWebService is reused and reconfigured for each document.
        /// </summary>
        public RemessaRegistroBoletoBradescoPagarMeV1()
        {
            ComunicadorWebService = new RegistroCyroNorBradescoPagarMeComunicadorV1();
            RegistroOnlineCobrancaApi = new RegistroCyroNorBradescoPagarMeApiV1();
        }
        /// <summary>
        /// Dispatches on ProcessoWebService and returns the same document collection it was given,
        /// now updated in place; any other process type throws.
        /// </summary>
        protected internal override object ProcessarNoWebService()
        {
            switch (ProcessoWebService)
            {
                case EnumTipoProcessoWebService.RegistroBoleto:
                    var documentos = RegistroOnlineCobranca.DocumentosDeCobranca;
                    foreach (var documentoCobranca in documentos)
                    {
                        object objCorpo = ObterJsonCorpoApi(documentoCobranca);
                        // The request body is kept on the document as text before sending, so it
                        // is available even if the request fails afterwards.
                        documentoCobranca.JsonEnviadoNaApi = objCorpo.ToString();
                        // The communicator is shared, and its Identificador comes from each
                        // document's cedente, so it must be set again before every request.
                        PreencherDadosParaComunicacao(documentoCobranca);
                        RegistrarBoleto(objCorpo, documentoCobranca);
                    }
                    return documentos;
                case EnumTipoProcessoWebService.ConsultarBoleto:
                    var documentosCobranca = RegistroOnlineCobranca.DocumentosDeCobranca;
                    foreach (var documentoCobranca in documentosCobranca)
                    {
                        object objCorpo = ObterJsonCorpoApi(documentoCobranca);
                        PreencherDadosParaComunicacao(documentoCobranca);
                        ConsultarBoleto(objCorpo, documentoCobranca);
                    }
                    return documentosCobranca;
                default:
                    // Only registration and query are supported; any other value of
                    // ProcessoWebService ends the whole batch with this exception.
                    throw new Exception("Erro: [" + ProcessoWebService.GetDescription() + "] não implementada para esse banco!");
            }
        }

        /// <summary>
        /// Queries by the transaction id that AtualizarNossoNumeroSeNecessario stored in TxIdPix at
        /// registration, with the API key passed in the query string.
        /// </summary>
        private void ConsultarBoleto(object objCorpo, DocumentoCobranca documentoCobranca)
        {
            var apiCompl = $"/{documentoCobranca.TxIdPix}?api_key={RegistroOnlineCobranca.ChaveAutenticacao1}";
            var retorno = ComunicadorWebService.ExecutarRequisicao(Method.GET, new object(), apiCompl);

            // A null reply is stored as an empty string rather than null.
            var responseContent = ((IRestResponse)retorno)?.Content ?? string.Empty;
            documentoCobranca.JsonRetornoApi = responseContent;
            PreencherDadosDaRespostaConsulta(objCorpo, documentoCobranca, retorno);
        }

        /// <summary>
        /// Turns a query reply into document state: waiting_payment keeps the slip confirmed, a
        /// cancelled status records an error, and paid fills a full OcorrenciaCobranca for
        /// settlement.
        /// </summary>
        private void PreencherDadosDaRespostaConsulta(object objCorpo, DocumentoCobranca documentoCobranca, object retorno)
        {
            var resposta = ConverteRetornoEmRespostaConsulta(retorno);
            switch (resposta)
            {
                case RetornoSucessoBradescoPagarMeApiV1 sucesso:
                    documentoCobranca.StatusRegistro = ObterStatusRetornoBoleto(sucesso);
                    switch (documentoCobranca.StatusRegistro)
                    {
                        case StatusDeBoletoEnum.Confirmado:
                            AtualizarNossoNumeroSeNecessario(documentoCobranca, sucesso);
                            break;
                        case StatusDeBoletoEnum.Cancelado:
                            documentoCobranca.ErrosRegistro.Add("Boleto: " + sucesso.status);
                            break;
                        case StatusDeBoletoEnum.Baixado:
                            AtualizarNossoNumeroSeNecessario(documentoCobranca, sucesso);
                            documentoCobranca.OcorrenciaCobranca.Banco = RegistroOnlineCobranca.BancoCodigo;
                            // AtualizarNossoNumeroSeNecessario always leaves StatusRegistro as
                            // Confirmado, so Baixado has to be set again after it.
                            documentoCobranca.StatusRegistro = StatusDeBoletoEnum.Baixado;
                            documentoCobranca.OcorrenciaCobranca.Pagamento = true;
                            // Removes dots, turns the T separator into a space and keeps the text
                            // before the first space, so a timestamp shaped like
                            // yyyy-MM-ddTHH:mm:ss.fff becomes just yyyy-MM-dd.
                            var dataDeCredito = sucesso.date_updated.Replace(".", "").Replace("T", " ").Split(' ')[0];
                            documentoCobranca.OcorrenciaCobranca.DataCredito = dataDeCredito.ConverteStringParaData("yyyy-MM-dd").ConverteDataParaString("dd/MM/yyyy");
                            // Uses the same date_updated value as the credit date, so
                            // DataOcorrencia and DataCredito always match.
                            var dataPagamento = sucesso.date_updated.Replace(".", "").Replace("T", " ").Split(' ')[0];
                            documentoCobranca.OcorrenciaCobranca.DataOcorrencia = dataPagamento.ConverteStringParaData("yyyy-MM-dd").ConverteDataParaString("dd/MM/yyyy");
                            documentoCobranca.OcorrenciaCobranca.OcorrenciaCodigo = "00";

                            var valorPago = sucesso.paid_amount.ConvertTo2Decimal();
                            var authorized_amount = sucesso.authorized_amount.ConvertTo2Decimal();
                            documentoCobranca.OcorrenciaCobranca.ValorPago = valorPago;
                            // Any gap between the authorized and paid amounts is recorded as a
                            // discount or as interest. For example, authorized 100.00 and paid
                            // 95.00 gives desconto 5.00 and taxa 0; paid 102.00 gives taxa 2.00,
                            // which is stored as ValorJurosPago.
                            var desconto = authorized_amount > valorPago ? authorized_amount - valorPago : 0;
                            var taxa = authorized_amount < valorPago ? valorPago - authorized_amount : 0;
                            documentoCobranca.OcorrenciaCobranca.ValorCredito = valorPago;
                            documentoCobranca.OcorrenciaCobranca.ValorJurosPago = taxa;
                            documentoCobranca.OcorrenciaCobranca.ValorMultaPaga = 0;
                            documentoCobranca.OcorrenciaCobranca.ValorDesconto = desconto;
                            documentoCobranca.OcorrenciaCobranca.ValorIof = 0;
                            documentoCobranca.OcorrenciaCobranca.ValorAbatimento = 0;
                            // Takes the first split rule that charges the processing fee, which
                            // matches the first rule ObterJsonCorpoApi sends; without one it
                            // converts the string "000" instead.
                            var split = sucesso.split_rules.FirstOrDefault(x => x.charge_processing_fee);
                            var taxaDeCobranca = (split?.amount ?? "000").ConvertTo2Decimal();
                            documentoCobranca.OcorrenciaCobranca.ValorTaxaCobranca = taxaDeCobranca;
                            documentoCobranca.OcorrenciaCobranca.ModalidadeId = (int)documentoCobranca.ModalidadeDeBoleto;
                            documentoCobranca.OcorrenciaCobranca.NossoNumero = documentoCobranca.NossoNumero;
                            documentoCobranca.OcorrenciaCobranca.NumeroControle = documentoCobranca.NumeroControle;
                            documentoCobranca.OcorrenciaCobranca.LinkUrlPix = documentoCobranca.LinkUrlPix;
                            documentoCobranca.OcorrenciaCobranca.QrCodePix = documentoCobranca.QrCodePix;
                            documentoCobranca.OcorrenciaCobranca.TxIdPix = documentoCobranca.TxIdPix;
                            documentoCobranca.OcorrenciaCobranca.NumeroDocumento = documentoCobranca.NumeroDocumento;
                            // boleto_url always overrides the occurrence's link, but the
                            // document's own LinkUrlPix is filled only when it is still empty.
                            if (!string.IsNullOrEmpty(sucesso.boleto_url))
                            {
                                documentoCobranca.OcorrenciaCobranca.LinkUrlPix = sucesso.boleto_url;
                                if (string.IsNullOrEmpty(documentoCobranca.LinkUrlPix))
                                {
                                    documentoCobranca.LinkUrlPix = sucesso.boleto_url;
                                }
                            }
                            if (!string.IsNullOrEmpty(sucesso.boleto_barcode))
                            {
                                documentoCobranca.LinhaDigitavel = sucesso.boleto_barcode;
                            }
                            documentoCobranca.OcorrenciaCobranca.HistoricoDiario = "CR Boleto API " + documentoCobranca.NossoNumero;

                            break;
                        default: break;
                    }
                    break;
                // When the reply has nested errors, each becomes its own message in the form "type
                // - message[parameter]"; otherwise the top-level fields are used once.
                case RetornoErroBradescoPagarMeApiV1 erroConsulta:
                    if (erroConsulta.errors.Any())
                    {
                        erroConsulta.errors.ForEach(erro =>
                        {
                            var mensagem = erro.type + " - " + erro.message + "[" + erro.parameter_name + "]";
                            documentoCobranca.ErrosRegistro.Add(mensagem);
                            documentoCobranca.StatusRegistro = StatusDeBoletoEnum.NaoAlterar;
                        });
                        break;
                    }
                    documentoCobranca.ErrosRegistro.Add(erroConsulta.type + " - " + erroConsulta.message + "[" + erroConsulta.parameter_name + "]");
                    documentoCobranca.StatusRegistro = StatusDeBoletoEnum.NaoAlterar;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Only 200 and 201 are read as success. Every other status is converted with
        /// ConverterRetornoErro, and its type is overwritten with the numeric status, for example
        /// "401". The 400, 401, 403 and default branches behave the same.
        /// </summary>
        private object ConverteRetornoEmRespostaConsulta(object retorno)
        {
            var restResponse = (IRestResponse)retorno;
            switch ((int)restResponse.StatusCode)
            {
                case 200:
                case 201: return new RestSharp.Deserializers.JsonDeserializer().Deserialize<RetornoSucessoBradescoPagarMeApiV1>(restResponse);
                case 400:
                    var erroConsulta = ConverterRetornoErro(restResponse);
                    erroConsulta.type = ((int)restResponse.StatusCode).ToString();
                    return erroConsulta;
                case 401:
                    var erroConsulta2 = ConverterRetornoErro(restResponse);
                    erroConsulta2.type = ((int)restResponse.StatusCode).ToString();
                    return erroConsulta2;
                case 403:
                    var erroConsulta3 = ConverterRetornoErro(restResponse);
                    erroConsulta3.type = ((int)restResponse.StatusCode).ToString();
                    return erroConsulta3;
                default:
                    var erroConsulta4 = ConverterRetornoErro(restResponse);
                    erroConsulta4.type = ((int)restResponse.StatusCode).ToString();
                    return erroConsulta4;
            }
        }
        /// <summary>
        /// Maps the API's status text to StatusDeBoletoEnum; any status not listed here, including
        /// unknown ones, becomes NaoAlterar.
        /// </summary>
        private StatusDeBoletoEnum ObterStatusRetornoBoleto(RetornoSucessoBradescoPagarMeApiV1 sucesso)
        {
            switch (sucesso.status)
            {
                case "waiting_payment": return StatusDeBoletoEnum.Confirmado;
                case "refused": return StatusDeBoletoEnum.Rejeitado;
                case "paid": return StatusDeBoletoEnum.Baixado;
                default: return StatusDeBoletoEnum.NaoAlterar;
            }
        }

        /// <summary>
        /// Does not contact the service; it only returns this message text to the caller.
        /// </summary>
        protected override object TestarComunicacaoComunicacao()
        {
            return "Erro: Teste de comunicação não implementado para esse banco!";
        }

        /// <summary>
        /// Sends the JSON body as a POST with no path suffix, so it goes to the base URI set in
        /// PreencherDadosParaComunicacao.
        /// </summary>
        private void RegistrarBoleto(object objCorpo, DocumentoCobranca documentoCobranca)
        {
            var retorno = ComunicadorWebService.ExecutarRequisicao(Method.POST, objCorpo, null);

            PreencherDadosDaResposta(documentoCobranca, retorno);
        }

        /// <summary>
        /// Same status handling as a query. On success only the slip identifiers are updated;
        /// errors use the form "Tipo: ..., Parametro: ..., Mensagem: ..." and set the status to
        /// NaoAlterar.
        /// </summary>
        private void PreencherDadosDaResposta(DocumentoCobranca documentoCobranca, object retorno)
        {
            var responseContent = ((IRestResponse)retorno)?.Content ?? string.Empty;
            documentoCobranca.JsonRetornoApi = responseContent;
            var resposta = ConverteRetornoEmRespostaConsulta(retorno);
            switch (resposta)
            {
                case RetornoSucessoBradescoPagarMeApiV1 sucesso:
                    AtualizarNossoNumeroSeNecessario(documentoCobranca, sucesso);
                    break;
                case RetornoErroBradescoPagarMeApiV1 erroConsulta:
                    if (erroConsulta.errors.Any())
                    {
                        documentoCobranca.StatusRegistro = StatusDeBoletoEnum.NaoAlterar;
                        erroConsulta.errors.ForEach(erro =>
                        {
                            documentoCobranca.ErrosRegistro.Add("Tipo: " + erro.type + ", Parametro: " + erro.parameter_name + ", Mensagem: " + erro.message);
                        });
                        break;
                    }
                    documentoCobranca.ErrosRegistro.Add("Tipo: " + erroConsulta.type + ", Parametro: " + erroConsulta.parameter_name + ", Mensagem: " + erroConsulta.message);
                    documentoCobranca.StatusRegistro = StatusDeBoletoEnum.NaoAlterar;
                    break;
                default:
                    break;
            }

        }

        /// <summary>
        /// Rebuilds NossoNumero from the returned barcode line and stores tid, the line and the
        /// URL. Every path out of this method leaves the document as Confirmado.
        /// </summary>
        private void AtualizarNossoNumeroSeNecessario(DocumentoCobranca documentoCobranca, RetornoSucessoBradescoPagarMeApiV1 sucesso)
        {
            // With no barcode line, or one shorter than 30 characters, the document is still
            // confirmed with the tid, NossoNumero is left unchanged, and a warning is added to
            // ErrosRegistro.
            if (string.IsNullOrEmpty(sucesso.boleto_barcode) || sucesso.boleto_barcode.Length < 30)
            {
                documentoCobranca.TxIdPix = sucesso.tid;
                documentoCobranca.StatusRegistro = StatusDeBoletoEnum.Confirmado;
                documentoCobranca.ErrosRegistro.Add("Não foi retornardo o código de barras no registro do boleto!");
                return;
            }
            // Splits the line on spaces. The new NossoNumero takes characters from the second
            // group starting after its first character, as many as the first group's length minus
            // one, plus the first two characters of the third group. For example, an 11-character
            // first group takes 10 characters from the second.
            var arrBankslipCode = sucesso.boleto_barcode.Split(' ');
            var codigoNossoNumero = arrBankslipCode[1].Substring(1, arrBankslipCode[0].Length - 1);
            var complementoNossonumero = arrBankslipCode[2].Substring(0, 2);
            var novoNossoNumero = (codigoNossoNumero + complementoNossonumero).NoSimbols().Trim();
            var processarBoleto = new BancoBradescoProcessarBoleto
            {
                ContaCorrenteCobranca = RegistroOnlineCobranca.ContaCorrenteCobranca
            };
            // The carteira is set to "00" on the document before CalcularNossoNumero, which
            // receives the document.
            documentoCobranca.Carteira = "00";
            // Hyphens are removed before comparing, so a stored NossoNumero without the hyphen is
            // not rewritten when the digits match.
            var nossoNumeroCalculado = processarBoleto.CalcularNossoNumero(documentoCobranca, novoNossoNumero).Replace("-", "");
            if (nossoNumeroCalculado != documentoCobranca.NossoNumero)
            {
                documentoCobranca.NossoNumero = nossoNumeroCalculado;
            }
            documentoCobranca.TxIdPix = sucesso.tid;
            documentoCobranca.LinhaDigitavel = sucesso.boleto_barcode;
            documentoCobranca.LinkUrlPix = sucesso.boleto_url;
            documentoCobranca.StatusRegistro = StatusDeBoletoEnum.Confirmado;
        }

        /// <summary>
        /// Copies connection settings from RegistroOnlineCobranca into the shared communicator; it
        /// must run before each ExecutarRequisicao call.
        /// </summary>
        private void PreencherDadosParaComunicacao(DocumentoCobranca documentoCobranca)
        {
            ComunicadorWebService.Token = RegistroOnlineCobranca.Token;
            ComunicadorWebService.WsBaseUri = RegistroOnlineCobranca.WsUriRegistro;
            ComunicadorWebService.ChaveAutenticacao1 = RegistroOnlineCobranca.ChaveAutenticacao1;
            ComunicadorWebService.ChaveAutenticacao2 = RegistroOnlineCobranca.ChaveAutenticacao2;
            ComunicadorWebService.ChaveAutenticacao3 = RegistroOnlineCobranca.ChaveAutenticacao3;
            ComunicadorWebService.TipoDeAmbiente = RegistroOnlineCobranca.TipoDeAmbiente;
            // Keeps only the cedente document's digits and left-pads them to 14, so an 11-digit
            // CPF gets three leading zeros.
            ComunicadorWebService.Identificador = documentoCobranca.Cedente.CnpjCpf.NoSimbols().PadLeft(14, '0');
            // A direct cast, so a certificate object of any other type throws InvalidCastException
            // here.
            ComunicadorWebService.Certificado = (System.Security.Cryptography.X509Certificates.X509Certificate2)RegistroOnlineCobranca.Certificado;
        }

        /// <summary>
        /// Builds the registration body: payment data, optional interest and fine, payer and
        /// billing data, and two split rules.
        /// </summary>
        private object ObterJsonCorpoApi(DocumentoCobranca documentoCobranca)
        {
            // OutrasInformacoes1 is used as the first split recipient's amount; when it is null
            // the amount is 0 and the second recipient gets the full document value.
            var percentualDeJuros = RegistroOnlineCobranca.ContaCorrenteCobranca.OutrasInformacoes1?.ConvertTo2Decimal() ?? 0;
            var objCorpo = new JsonObject
            {
                { "api_key", RegistroOnlineCobranca.ChaveAutenticacao1 },
                { "soft_descriptor", documentoCobranca.NumeroDocumento.Split(' ')[0] },
            };
            objCorpo.Add("payment_method", "boleto");
            objCorpo.Add("amount", documentoCobranca.ValorDocumento.ToString("n2").NoSimbols());
            objCorpo.Add("boleto_expiration_date", documentoCobranca.DataVencimento.ToString("yyyy-MM-dd"));
            objCorpo.Add("boleto_instructions", (documentoCobranca.InstrucoesCaixa?.RemovaQuebraDeLinha().RemoverTagHtml().Replace("\n", "")) ?? "");
            PreencherJuros(objCorpo, documentoCobranca);
            PreencherMulta(objCorpo, documentoCobranca);
            // Checks the serialized body for the interest or fine keys, so it must run after
            // PreencherJuros and PreencherMulta; boleto_rules is added only when one of them was
            // added.
            if (objCorpo.ToString().Contains("boleto_interest") || objCorpo.ToString().Contains("boleto_fine"))
            {
                JsonArray boleto_rules = new JsonArray();
                boleto_rules.Add("no_strict");
                objCorpo.Add("boleto_rules", boleto_rules);
            }
            PreencherPagador(objCorpo, documentoCobranca);

            var json1 = new JsonObject();
            json1.Add("recipient_id", RegistroOnlineCobranca.ChaveAutenticacao2);
            json1.Add("amount", percentualDeJuros.ToString("N2").NoSimbols());
            json1.Add("liable", true);
            json1.Add("charge_processing_fee", true);
            // Second recipient gets the remainder. For example, ValorDocumento 150.00 and
            // OutrasInformacoes1 of 5 gives 5.00 to ChaveAutenticacao2, which also bears the
            // processing fee, and 145.00 to ChaveAutenticacao3.
            var valor = documentoCobranca.ValorDocumento - percentualDeJuros;

            var json2 = new JsonObject();
            json2.Add("recipient_id", RegistroOnlineCobranca.ChaveAutenticacao3);
            json2.Add("amount", valor.ToString("N2").NoSimbols());
            json2.Add("liable", true);
            json2.Add("charge_processing_fee", false);
            
            var split_rules = new JsonArray();
            split_rules.Add(json1);
            split_rules.Add(json2);
            
            objCorpo.Add("split_rules", split_rules);

            return objCorpo;
        }

        /// <summary>
        /// Uses the first interest message meant for the remittance (Remessa or BoletoERemessa) and
        /// adds nothing when there is none.
        /// </summary>
        private void PreencherJuros(JsonObject objCorpo, DocumentoCobranca documentoCobranca)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            var juros = documentoCobranca.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Juros && destinoMensagenm.Contains(x.DestinoEnum));

            if (juros == null)
            {
                return;
            }

            // Instruction code 1 sends a fixed amount; any other code sends a percentage with four
            // decimals. Commas become dots, so 2.5 formatted as "2,5000" is sent as "2.5000".
            var percentual = juros.CodigoInstrucao.To<int>() != 1 ? juros.Percentual.ToString("N4").Replace(",", ".") : string.Empty;
            var valorDesconto1 = juros.CodigoInstrucao.To<int>() == 1 ? juros.Valor.ToString("N2").NoSimbols() : string.Empty;
            var json = new JsonObject();
            json.Add("days", juros.DiasAplicar.ToString());
            if (!string.IsNullOrEmpty(valorDesconto1))
            {
                json.Add("amount", valorDesconto1);
            }
            if (!string.IsNullOrEmpty(percentual))
            {
                json.Add("percentage", percentual);
            }

            objCorpo.Add("boleto_interest", json);
        }

        private void PreencherMulta(JsonObject objCorpo, DocumentoCobranca documentoCobranca)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            var multa = documentoCobranca.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Multa && destinoMensagenm.Contains(x.DestinoEnum));
            if (multa == null)
            {
                return;
            }

            // Unlike interest, a fine sends a percentage only for code 2 and an amount only for
            // code 1; any other code sends just the days.
            var percentual = multa.CodigoInstrucao.To<int>() == 2 ? multa.Percentual.ToString("N4").Replace(",", ".") : string.Empty;
            var valorDesconto1 = multa.CodigoInstrucao.To<int>() == 1 ? multa.Valor.ToString("N2").NoSimbols() : string.Empty;
            var json = new JsonObject();
            json.Add("days", multa.DiasAplicar.ToString());
            if (!string.IsNullOrEmpty(valorDesconto1))
            {
                json.Add("amount", valorDesconto1);
            }
            if (!string.IsNullOrEmpty(percentual))
            {
                json.Add("percentage", percentual);
            }

            objCorpo.Add("boleto_fine", json);
        }

        private void PreencherPagador(JsonObject objCorpo, DocumentoCobranca documentoCobranca)
        {
            var customerAddresses = new JsonObject();
            customerAddresses.Add("name", (documentoCobranca.NumeroDocumento.Split(' ')[0] + " - " + documentoCobranca.Sacado.Nome).MaxLength(70));
            // Only Cnpj maps to corporation and a cnpj document; every other inscription type is
            // sent as individual and cpf.
            var type = documentoCobranca.Sacado.TipoDeInscricao == EnumTipoDeInscricaoGenerico.Cnpj ? "corporation" : "individual";
            customerAddresses.Add("type", type);
            customerAddresses.Add("country", "br");
            customerAddresses.Add("email", documentoCobranca.Sacado.EnderecoDeEmail);
            var documents = new JsonArray();
            var document = new JsonObject();
            document.Add("type", documentoCobranca.Sacado.TipoDeInscricao == EnumTipoDeInscricaoGenerico.Cnpj ? "cnpj" : "cpf");
            document.Add("number", documentoCobranca.Sacado.CnpjCpf.NoSimbols());
            documents.Add(document);
            customerAddresses.Add("documents", documents);
            // Phone numbers are added only when Telefone is filled in.
            if (!string.IsNullOrEmpty(documentoCobranca.Sacado.Telefone))
            {
                // Both phone fields are joined into a single array entry, with Telefone2 appended
                // directly after Telefone.
                var telefones = new JsonArray { documentoCobranca.Sacado.Telefone + documentoCobranca.Sacado.Telefone2 };
                customerAddresses.Add("phone_numbers", telefones);
            }
            objCorpo.Add("customer", customerAddresses);

            var billingAddress = new JsonObject();
            billingAddress.Add("name", (documentoCobranca.NumeroDocumento.Split(' ')[0] + " - " + documentoCobranca.Sacado.Nome).MaxLength(70));
            var address = new JsonObject();
            address.Add("country", "br");
            address.Add("state", documentoCobranca.Sacado.Uf);
            address.Add("city", documentoCobranca.Sacado.Cidade);
            address.Add("neighborhood", documentoCobranca.Sacado.BairroDoFavorecido);
            // Street and complement are joined with no separator; an empty street number is sent
            // as "0".
            address.Add("street", documentoCobranca.Sacado.Endereco + documentoCobranca.Sacado.ComplementoDoEndereco);
            address.Add("street_number", !string.IsNullOrEmpty(documentoCobranca.Sacado.NumeroDoEndereco) ? documentoCobranca.Sacado.NumeroDoEndereco : "0");
            // Keeps only the CEP's digits and left-pads them to 8.
            var zipcode = documentoCobranca.Sacado.Cep.NoSimbols().PadLeft(8, '0');
            address.Add("zipcode", zipcode);
            billingAddress.Add("address", address);
            objCorpo.Add("billing", billingAddress);
        }

        /// <summary>
        /// Returns the same RegistroOnlineCobranca regardless of the response, because the
        /// documents have already been updated in place during processing.
        /// </summary>
        protected override IRegistroOnlineCobranca ConverterRespostaRegistro(object response)
        {
            return RegistroOnlineCobranca;
        }
        /// <summary>
        /// A reply with a body is deserialized as an error. An empty body yields an error whose
        /// type is the numeric status and whose parameter_name holds RestSharp's ErrorMessage, so
        /// transport failures still produce a readable entry.
        /// </summary>
        internal static RetornoErroBradescoPagarMeApiV1 ConverterRetornoErro(IRestResponse restResponse)
        {
            var erroConsulta = new RetornoErroBradescoPagarMeApiV1();
            if (!string.IsNullOrEmpty(restResponse.Content))
            {
                erroConsulta = new RestSharp.Deserializers.JsonDeserializer().Deserialize<RetornoErroBradescoPagarMeApiV1>(restResponse);
            }
            else
            {
                erroConsulta.type = ((int)restResponse.StatusCode).To<int>().ToString();
                erroConsulta.parameter_name = restResponse.ErrorMessage;
            }

            return erroConsulta;
        }
    }
}
