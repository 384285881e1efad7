/*
 * Sends bank-slip operations to a JSON web API one document at a time and writes each answer back
 * onto the same DocumentoCobranca. ProcessarNoWebService picks the operation from
 * ProcessoWebService. Registration builds a full payload with payer, issuer, product and fine,
 * interest and discount data. Query, cancellation and due-date change build a short body keyed by
 * the document's stored TxIdPix. Every request is a POST through ComunicadorWebService, whose base
 * URI and keys are copied from RegistroOnlineCobranca before each call. Responses are deserialized
 * into one return type and mapped into status, error texts and, for settled slips, the
 * OcorrenciaCobranca data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.BancoFitBank.ApiV10.Retornos;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using MeldeVel.Infra.Tipos.Extensoes;
using RestSharp;
using RestSharp.Deserializers;
using SimpleJson;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.BancoFitBank.ApiV10
{
    /// <summary>
    /// Online bank-slip processor built on BaseRegistroOnlineCobranca; all per-document results are
    /// stored on the documents themselves, not in a separate result object.
    /// </summary>
    public class RemessaRegistroBoletoFitBankApiV10 : BaseRegistroOnlineCobranca
    {
        /// <summary>
        /// Looked up in ParametrosApi by exact Nome match and parsed to int for the PartnerId field
        /// of every request body.
        /// </summary>
        private const string ParametroPartnerId = "PARTNERID";
        /// <summary>
        /// Same lookup as the partner id, feeding BusinessUnitId in every request body.
        /// </summary>
        private const string ParametroBusinessUnitId = "BUSINESSUNITID";
        /// <summary>
        /// Sent as DocumentNumber when TxIdPix is null, which is the case for a document that never
        /// went through a successful registration.
        /// </summary>
        private const string NumeroZero = "0";
        /// <summary>
        /// Fallback occurrence code when a settled-slip query returns no occurrence motive or a
        /// motive with a null code.
        /// </summary>
        private const string CodigoOcorrencia = "00";

        public RemessaRegistroBoletoFitBankApiV10()
        {
            // Both collaborators are created here, so ProcessarNoWebService can call
            // ComunicadorWebService without any further setup call.
            ComunicadorWebService = new RegistroCyroNorFitBankApiComunicadorV10();
            RegistroOnlineCobrancaApi = new RegistroCyroNorFitBankApiV10();
        }

        /// <summary>
        /// Communication testing is unsupported for this API; a message string is returned instead
        /// of an exception being thrown.
        /// </summary>
        protected override object TestarComunicacaoComunicacao()
        {
            return "Erro: Teste de comunicação não implementado para esse banco!";
        }

        /// <summary>
        /// Each branch walks DocumentosDeCobranca in order and mutates every item in place, then
        /// returns that same collection. Any process type not listed throws, with the enum
        /// description in the message.
        /// </summary>
        protected internal override object ProcessarNoWebService()
        {
            switch (ProcessoWebService)
            {
                case EnumTipoProcessoWebService.RegistroBoleto:
                    {
                        var documentosDeCobranca = RegistroOnlineCobranca.DocumentosDeCobranca;

                        foreach (var documentoCobranca in documentosDeCobranca)
                        {
                            // The body is built and stored in JsonEnviadoNaApi before the request
                            // is sent, so the payload is kept on the document even if the request
                            // throws.
                            var objCorpo = ObterJsonCorpoApiRegistro(documentoCobranca);
                            documentoCobranca.JsonEnviadoNaApi = objCorpo?.ToString();
                            // Re-copies URI and keys before every document; the values come from
                            // the same RegistroOnlineCobranca each time.
                            PreencherDadosParaComunicacao();
                            RegistrarBoleto(objCorpo, documentoCobranca);
                        }

                        return documentosDeCobranca;
                    }
                case EnumTipoProcessoWebService.ConsultarBoleto:
                    {
                        var documentosDeCobranca = RegistroOnlineCobranca.DocumentosDeCobranca;

                        foreach (var documentoCobranca in documentosDeCobranca)
                        {
                            // Query bodies carry only ids and DocumentNumber, built by the shared
                            // short-body helper with the GetBoletoById method name.
                            var objCorpo = ObterJsonCorpoApi(documentoCobranca, "GetBoletoById");
                            PreencherDadosParaComunicacao();
                            ConsultarBoleto(objCorpo, documentoCobranca);
                        }

                        return documentosDeCobranca;
                    }
                case EnumTipoProcessoWebService.PedidoDeBaixaDeCobranca:
                case EnumTipoProcessoWebService.AlteracaoCobrancaVencimento:
                    {
                        // Both change operations share one loop; only the Method value differs,
                        // and ObterJsonCorpoApi adds NewDueDate for the due-date change.
                        var metodo = ProcessoWebService == EnumTipoProcessoWebService.AlteracaoCobrancaVencimento ? "ChangeDueDateBoleto" : "CancelBoleto";
                        var documentosDeCobranca = RegistroOnlineCobranca.DocumentosDeCobranca;
                        foreach (var documentoCobranca in documentosDeCobranca)
                        {
                            var objCorpo = ObterJsonCorpoApi(documentoCobranca, metodo);
                            documentoCobranca.JsonEnviadoNaApi = objCorpo?.ToString();
                            PreencherDadosParaComunicacao();
                            AlterarBoleto(objCorpo, documentoCobranca);
                        }

                        return documentosDeCobranca;
                    }
                default:
                    throw new Exception($"Erro: [{ProcessoWebService.GetDescription()}] não implementada para esse banco!");
            }
        }

        private void RegistrarBoleto(object objCorpo, DocumentoCobranca documentoCobranca)
        {
            // A null response or null Content leaves an empty string in JsonRetornoApi rather than
            // null. A non-null object that is not an IRestResponse makes the cast throw.
            object response = ComunicadorWebService.ExecutarRequisicao(Method.POST, objCorpo, null);
            var retorno = ((IRestResponse)response)?.Content ?? string.Empty;
            documentoCobranca.JsonRetornoApi = retorno;

            PreencherDadosDaResposta(documentoCobranca, response);
        }

        private void ConsultarBoleto(object objCorpo, DocumentoCobranca documentoCobranca)
        {
            object response = ComunicadorWebService.ExecutarRequisicao(Method.POST, objCorpo, null);
            var retorno = ((IRestResponse)response)?.Content ?? string.Empty;
            documentoCobranca.JsonRetornoApi = retorno;

            PreencherDadosDaRespostaConsulta(documentoCobranca, response);
        }

        private void AlterarBoleto(object objCorpo, DocumentoCobranca documentoCobranca)
        {
            // Unlike registration and query, the raw answer text is not stored on the document
            // here.
            object response = ComunicadorWebService.ExecutarRequisicao(Method.POST, objCorpo, null);

            PreencherDadosDaRespostaAlteracaoCancelamento(documentoCobranca, response);
        }

        /// <summary>
        /// A failed registration adds the API Message and marks the document Rejeitado. A
        /// successful one copies the slip data and marks it Confirmado. If deserialization yields
        /// null, the type test fails and the document is left untouched.
        /// </summary>
        private void PreencherDadosDaResposta(DocumentoCobranca documentoCobranca, object retorno)
        {
            var resposta = ConverteRetornoEmRespostaConsulta(retorno, true);

            if (resposta is RetornoFitBankApiV10 sucesso)
            {
                if (!sucesso.Success)
                {
                    documentoCobranca.ErrosRegistro.Add(sucesso.Message);
                    documentoCobranca.StatusRegistro = StatusDeBoletoEnum.Rejeitado;
                }
                else
                {
                    // Reduces a timestamp shaped like yyyy-MM-ddTHH:mm:ss.fff to its date part.
                    // Removing dots gives yyyy-MM-ddTHH:mm:ssfff, replacing T gives a space, and
                    // splitting on the space keeps yyyy-MM-dd.
                    var dataProcessamento = sucesso.InformacaoBoletoRegistro.DataProcessamento.Replace(".", "").Replace("T", " ").Split(' ')[0];

                    // Round-trips through the extensions to dd/MM/yyyy, which is then parsed back
                    // into a date for DataProcessamento below.
                    dataProcessamento = dataProcessamento.ConverteStringParaData("yyyy-MM-dd").ConverteDataParaString("dd/MM/yyyy");

                    var nossoNumeroIntSplit = sucesso.InformacaoBoletoRegistro.NossoNumero.Split('/');

                    // A returned value such as 109/12345678 keeps only 12345678. A value without a
                    // slash is kept whole, and with a check digit of 5 it is stored as 12345678-5.
                    string nossoNumeroInt = nossoNumeroIntSplit.Length > 1 ? nossoNumeroIntSplit[1] : sucesso.InformacaoBoletoRegistro.NossoNumero;

                    // The returned DocumentNumber becomes TxIdPix. Later query, cancel and
                    // due-date bodies send it back as DocumentNumber, so those operations rely on
                    // this assignment.
                    documentoCobranca.TxIdPix = sucesso.DocumentNumber.ToString();
                    documentoCobranca.LinkUrlPix = sucesso.Url;
                    documentoCobranca.Carteira = sucesso.InformacaoBoletoRegistro.Carteira;
                    // The stored our-number is the kept part with the returned check digit
                    // appended after a "-" separator.
                    documentoCobranca.NossoNumero = $"{nossoNumeroInt}-{sucesso.InformacaoBoletoRegistro.DigitoNossoNumero}";
                    documentoCobranca.DataProcessamento = dataProcessamento.ConverteStringParaData("dd/MM/yyyy");
                    documentoCobranca.ValorCobrado = sucesso.InformacaoBoletoRegistro.ValorCobrado;
                    documentoCobranca.CodigoDeBarras = sucesso.InformacaoBoletoRegistro.CodigoBarra.Code;
                    documentoCobranca.LinhaDigitavel = sucesso.InformacaoBoletoRegistro.CodigoBarra.TypefulLine;
                    documentoCobranca.LocalPagamento = sucesso.InformacaoBoletoRegistro.LocalPagamento;
                    documentoCobranca.StatusRegistro = StatusDeBoletoEnum.Confirmado;
                }
            }
        }

        /// <summary>
        /// The API Message is recorded whether or not the change succeeded. Failure marks
        /// NaoAlterar. Success marks Confirmado, which is then overwritten with Cancelado when the
        /// process was a cancellation request.
        /// </summary>
        private void PreencherDadosDaRespostaAlteracaoCancelamento(DocumentoCobranca documentoCobranca, object retorno)
        {
            var resposta = ConverteRetornoEmRespostaConsulta(retorno);

            if (resposta is RetornoFitBankApiV10 sucesso)
            {
                if (!sucesso.Success)
                {
                    documentoCobranca.ErrosRegistro.Add(sucesso.Message);
                    documentoCobranca.StatusRegistro = StatusDeBoletoEnum.NaoAlterar;
                }
                else
                {
                    documentoCobranca.ErrosRegistro.Add(sucesso.Message);
                    documentoCobranca.StatusRegistro = StatusDeBoletoEnum.Confirmado;
                    if (ProcessoWebService == EnumTipoProcessoWebService.PedidoDeBaixaDeCobranca) documentoCobranca.StatusRegistro = StatusDeBoletoEnum.Cancelado;
                }
            }

        }

        /// <summary>
        /// A failed query records every validation entry as Key - Value, or the plain Message when
        /// there are none. Either way the status becomes NaoAlterar. A successful query sets the
        /// status from the API's numeric code and then refines the document by that status.
        /// </summary>
        private void PreencherDadosDaRespostaConsulta(DocumentoCobranca documentoCobranca, object retorno)
        {
            var resposta = ConverteRetornoEmRespostaConsulta(retorno);

            if (resposta is RetornoFitBankApiV10 sucesso)
            {
                if (!sucesso.Success)
                {
                    if (sucesso.Validation.Any())
                    {
                        sucesso.Validation.ForEach(x => documentoCobranca.ErrosRegistro.Add($"{x.Key} - {x.Value}"));
                        documentoCobranca.StatusRegistro = StatusDeBoletoEnum.NaoAlterar;
                    }
                    else
                    {
                        documentoCobranca.ErrosRegistro.Add(sucesso.Message);
                        documentoCobranca.StatusRegistro = StatusDeBoletoEnum.NaoAlterar;
                    }
                }
                else
                {
                    documentoCobranca.StatusRegistro = ObterStatusRetornoBoleto(sucesso);

                    switch (documentoCobranca.StatusRegistro)
                    {
                        case StatusDeBoletoEnum.Cancelado:
                            // The enum name goes into the text, for example Boleto: Cancelado.
                            documentoCobranca.ErrosRegistro.Add($"Boleto: {documentoCobranca.StatusRegistro}");
                            break;
                        case StatusDeBoletoEnum.Confirmado:
                            // The digitable line is replaced only when the API returns a non-empty
                            // value that differs from the stored one.
                            if (documentoCobranca.LinhaDigitavel != sucesso.InformacaoBoletoConsulta.DigitableLine && !string.IsNullOrEmpty(sucesso.InformacaoBoletoConsulta.DigitableLine)) documentoCobranca.LinhaDigitavel = sucesso.InformacaoBoletoConsulta.DigitableLine;
                            // Only the part before "-" is compared, so a stored 12345678-5 matches
                            // a returned 12345678. A different non-empty value replaces the whole
                            // field as returned, with no check-digit suffix added.
                            if (documentoCobranca.NossoNumero.Split('-')[0] != sucesso.InformacaoBoletoConsulta.OurNumber && !string.IsNullOrEmpty(sucesso.InformacaoBoletoConsulta.OurNumber)) documentoCobranca.NossoNumero = sucesso.InformacaoBoletoConsulta.OurNumber;
                            break;
                        // A settled slip fills OcorrenciaCobranca as a payment occurrence with the
                        // bank code, dates, amounts and the document identifiers.
                        case StatusDeBoletoEnum.Baixado:
                            documentoCobranca.OcorrenciaCobranca.Banco = RegistroOnlineCobranca.BancoCodigo;
                            documentoCobranca.StatusRegistro = StatusDeBoletoEnum.Baixado;
                            documentoCobranca.OcorrenciaCobranca.Pagamento = true;
                            documentoCobranca.LinhaDigitavel = sucesso.InformacaoBoletoConsulta.DigitableLine;
                            documentoCobranca.CodigoDeBarras = sucesso.InformacaoBoletoConsulta.Barcode;

                            // Credit and payment dates use the same trim-to-date and dd/MM/yyyy
                            // conversion as registration, but are stored as strings here.
                            var creditData = sucesso.InformacaoBoletoConsulta.CreditDate.Replace(".", "").Replace("T", " ").Split(' ')[0];
                            documentoCobranca.OcorrenciaCobranca.DataCredito = creditData.ConverteStringParaData("yyyy-MM-dd").ConverteDataParaString("dd/MM/yyyy");

                            var paymentData = sucesso.InformacaoBoletoConsulta.PaymentDate.Replace(".", "").Replace("T", " ").Split(' ')[0];
                            documentoCobranca.OcorrenciaCobranca.DataOcorrencia = paymentData.ConverteStringParaData("yyyy-MM-dd").ConverteDataParaString("dd/MM/yyyy");

                            // The first listed motive wins; an empty list or a null code falls
                            // back to 00.
                            documentoCobranca.OcorrenciaCobranca.OcorrenciaCodigo = sucesso.InformacaoBoletoConsulta.OccurrenceMotive.FirstOrDefault()?.OccurrenceCode ?? CodigoOcorrencia;

                            var pago = sucesso.InformacaoBoletoConsulta.PaidValue;
                            var valorDocumento = sucesso.InformacaoBoletoConsulta.TotalValue;

                            documentoCobranca.OcorrenciaCobranca.ValorPago = pago;
                            // Discount is the shortfall of paid against total. A total of 100.00
                            // with 95.00 paid gives 5.00; with 102.00 paid it gives zero, and the
                            // excess is not recorded anywhere except in ValorPago.
                            var desconto = valorDocumento > pago ? valorDocumento - pago : decimal.Zero;
                            // The credited value is taken as the full paid value; IOF and rebate
                            // are always zero for this API.
                            documentoCobranca.OcorrenciaCobranca.ValorCredito = pago;
                            documentoCobranca.OcorrenciaCobranca.ValorJurosPago = sucesso.InformacaoBoletoConsulta.InterestValue;
                            documentoCobranca.OcorrenciaCobranca.ValorMultaPaga = sucesso.InformacaoBoletoConsulta.FineValue;
                            documentoCobranca.OcorrenciaCobranca.ValorDesconto = desconto;
                            documentoCobranca.OcorrenciaCobranca.ValorIof = decimal.Zero;
                            documentoCobranca.OcorrenciaCobranca.ValorAbatimento = decimal.Zero;
                            // The modality, our-number, control number, TxIdPix, LinkUrlPix,
                            // QrCodePix and document number are copied from the document as they
                            // stand after the updates above.
                            documentoCobranca.OcorrenciaCobranca.ModalidadeId = (int)documentoCobranca.ModalidadeDeBoleto;
                            documentoCobranca.OcorrenciaCobranca.NossoNumero = documentoCobranca.NossoNumero;
                            documentoCobranca.OcorrenciaCobranca.NumeroControle = documentoCobranca.NumeroControle;
                            documentoCobranca.OcorrenciaCobranca.LinkUrlPix = documentoCobranca.LinkUrlPix;
                            documentoCobranca.OcorrenciaCobranca.QrCodePix = documentoCobranca.QrCodePix;
                            documentoCobranca.OcorrenciaCobranca.TxIdPix = documentoCobranca.TxIdPix;
                            documentoCobranca.OcorrenciaCobranca.NumeroDocumento = documentoCobranca.NumeroDocumento;
                            // History text with the our-number appended, for example CR Boleto API
                            // 12345678-5.
                            documentoCobranca.OcorrenciaCobranca.HistoricoDiario = "CR Boleto API " + documentoCobranca.NossoNumero;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Short body for query, cancel and due-date change. Partner and business-unit ids come
        /// from ParametrosApi, where a null parameter list gives null values before conversion.
        /// </summary>
        private object ObterJsonCorpoApi(DocumentoCobranca documentoCobranca, string metodo)
        {
            var partnerId = RegistroOnlineCobranca.ParametrosApi?.FirstOrDefault(p => p.Nome == ParametroPartnerId)?.Valor;
            var businessUnitId = RegistroOnlineCobranca.ParametrosApi?.FirstOrDefault(p => p.Nome == ParametroBusinessUnitId)?.Valor;

            var objCorpo = new JsonObject
            {
                { "Method", metodo },
                { "PartnerId", partnerId.To<int>() },
                { "BusinessUnitId", businessUnitId.To<int>() },
                { "DocumentNumber", documentoCobranca.TxIdPix ?? NumeroZero },
            };

            // Only the due-date change carries the new date, formatted yyyy/MM/dd from the
            // document's current DataVencimento.
            if (ProcessoWebService == EnumTipoProcessoWebService.AlteracaoCobrancaVencimento) objCorpo.Add("NewDueDate", documentoCobranca.DataVencimento.ToString("yyyy/MM/dd"));

            return objCorpo;
        }

        /// <summary>
        /// Builds the registration body in a fixed sequence: ids, payer, issuer, rate, external
        /// number, identifier, optional comments, products, due date, total, then fine, interest
        /// and discounts. Each key is added exactly once across these helpers.
        /// </summary>
        private object ObterJsonCorpoApiRegistro(DocumentoCobranca documentoCobranca)
        {
            var mktPlaceId = RegistroOnlineCobranca.ParametrosApi?.FirstOrDefault(p => p.Nome == "MKTPLACEID")?.Valor;
            var partnerId = RegistroOnlineCobranca.ParametrosApi?.FirstOrDefault(p => p.Nome == ParametroPartnerId)?.Valor;
            var businessUnitId = RegistroOnlineCobranca.ParametrosApi?.FirstOrDefault(p => p.Nome == ParametroBusinessUnitId)?.Valor;

            var objCorpo = new JsonObject
            {
                { "Method", "GenerateBoleto" },
                { "MktPlaceId", mktPlaceId.To<int>() },
                { "PartnerId", partnerId.To<int>() },
                { "BusinessUnitId", businessUnitId.To<int>() },
                { "GroupTemplate", "2" },
            };

            PreencherPagador(objCorpo, documentoCobranca);
            PreencherEmissorDoBoleto(objCorpo, documentoCobranca);

            // RateValue comes from the TAXA DO BOLETO parameter, and is zero when the parameter
            // list or the parameter is missing.
            var valorRateio = RegistroOnlineCobranca.ParametrosApi?.FirstOrDefault(p => p.Nome == "TAXA DO BOLETO")?.Valor.To<decimal>() ?? decimal.Zero;

            objCorpo.Add("RateValue", valorRateio);
            // Left-pads to 8 and keeps the first 8 characters. 1234 becomes 00001234, and
            // 1234567890 becomes 12345678, so longer our-numbers keep their leftmost digits.
            objCorpo.Add("ExternalNumber", documentoCobranca.NossoNumero.PadLeft(8, '0').Substring(0, 8));
            // A fresh GUID per call, so every registration request carries a distinct Identifier.
            objCorpo.Add("Identifier", ObterIdentifier());

            if (!string.IsNullOrEmpty(documentoCobranca.Demonstrativo)) objCorpo.Add("Comments", documentoCobranca.Demonstrativo);

            PreencherProduto(objCorpo, documentoCobranca);

            objCorpo.Add("DueDate", documentoCobranca.DataVencimento.ConverteDataParaString("yyyy/MM/dd"));
            objCorpo.Add("TotalValue", documentoCobranca.ValorDocumento);

            PreencherJurosMultaDesconto(objCorpo, documentoCobranca);

            return objCorpo;
        }

        private void PreencherPagador(JsonObject objCorpo, DocumentoCobranca documentoCobranca)
        {
            // Telefone2 is used only when Telefone is null; an empty Telefone is kept, and the
            // phone field is then omitted.
            string telefone = documentoCobranca.Sacado.Telefone ?? documentoCobranca.Sacado.Telefone2;

            objCorpo.Add("CustomerName", documentoCobranca.Sacado.Nome);
            // Tax numbers are sent digits-only after stripping symbols and spaces, as everywhere
            // else in the payload.
            objCorpo.Add("CustomerTaxNumber", documentoCobranca.Sacado.CnpjCpf.RemovaSimbolos().RemovaEspacos());

            if (!string.IsNullOrEmpty(documentoCobranca.Sacado.EnderecoDeEmail)) objCorpo.Add("CustomerMail", documentoCobranca.Sacado.EnderecoDeEmail);

            if (!string.IsNullOrEmpty(telefone)) objCorpo.Add("CustomerPhone", telefone?.RemovaSimbolos().RemovaEspacos());

            // Neighborhood and AddressLine1 both receive the street address field. MailToSend is
            // always added, even when CustomerMail was skipped for an empty e-mail.
            objCorpo.Add("Neighborhood", documentoCobranca.Sacado.Endereco);
            objCorpo.Add("City", documentoCobranca.Sacado.Cidade);
            objCorpo.Add("State", documentoCobranca.Sacado.Uf);
            objCorpo.Add("ZipCode", documentoCobranca.Sacado.Cep);
            objCorpo.Add("AddressLine1", documentoCobranca.Sacado.Endereco);
            if (!string.IsNullOrEmpty(documentoCobranca.Sacado.ComplementoDoEndereco)) objCorpo.Add("AddressLine2", documentoCobranca.Sacado.ComplementoDoEndereco);
            objCorpo.Add("MailToSend", documentoCobranca.Sacado.EnderecoDeEmail);
        }

        /// <summary>
        /// Issuer data: the same Nome fills the full, trading and legal names. Bank fields are sent
        /// only when present. The phone comes from the TELEFONE parameter, not from the Cedente
        /// record.
        /// </summary>
        private void PreencherEmissorDoBoleto(JsonObject objCorpo, DocumentoCobranca documentoCobranca)
        {
            var phone = RegistroOnlineCobranca.ParametrosApi?.FirstOrDefault(p => p.Nome == "TELEFONE")?.Valor;

            objCorpo.Add("SupplierTaxNumber", documentoCobranca.Cedente.CnpjCpf.RemovaSimbolos().RemovaEspacos());
            objCorpo.Add("SupplierFullName", documentoCobranca.Cedente.Nome);
            objCorpo.Add("SupplierTradingName", documentoCobranca.Cedente.Nome);
            objCorpo.Add("SupplierLegalName", documentoCobranca.Cedente.Nome);

            if (!string.IsNullOrEmpty(documentoCobranca.ContaCorrenteCedente.CodigoDoBanco)) objCorpo.Add("SupplierBank", documentoCobranca.ContaCorrenteCedente.CodigoDoBanco);
            if (!string.IsNullOrEmpty(documentoCobranca.ContaCorrenteCedente.NumeroDaAgencia)) objCorpo.Add("SupplierBankBranch", documentoCobranca.ContaCorrenteCedente.NumeroDaAgencia);
            if (!string.IsNullOrEmpty(documentoCobranca.ContaCorrenteCedente.NumeroDaConta)) objCorpo.Add("SupplierBankAccount", documentoCobranca.ContaCorrenteCedente.NumeroDaConta);
            // The account digit is gated on NumeroDaConta being present, so it is sent alongside
            // the account number.
            if (!string.IsNullOrEmpty(documentoCobranca.ContaCorrenteCedente.NumeroDaConta)) objCorpo.Add("SupplierBankAccountDigit", documentoCobranca.ContaCorrenteCedente.DigitoVerificadorDaConta);

            if (!string.IsNullOrEmpty(documentoCobranca.Cedente.EnderecoDeEmail)) objCorpo.Add("SupplierMail", documentoCobranca.Cedente.EnderecoDeEmail);

            if (!string.IsNullOrEmpty(phone)) objCorpo.Add("SupplierPhone", phone?.RemovaSimbolos().RemovaEspacos());
        }

        /// <summary>
        /// Sends a single-item Products array. Both parties' person types and tax numbers come from
        /// the document, ProductValue equals the document value, and text parameters missing from
        /// ParametrosApi are sent as null.
        /// </summary>
        private void PreencherProduto(JsonObject objCorpo, DocumentoCobranca documentoCobranca)
        {
            var reference = RegistroOnlineCobranca.ParametrosApi?.FirstOrDefault(p => p.Nome == "DESCRICAO DA TRANSACAO")?.Valor;
            var productCode = RegistroOnlineCobranca.ParametrosApi?.FirstOrDefault(p => p.Nome == "CODIGO DO PRODUTO")?.Valor;
            var productName = RegistroOnlineCobranca.ParametrosApi?.FirstOrDefault(p => p.Nome == "NOME DO PRODUTO")?.Valor;
            var productQty = RegistroOnlineCobranca.ParametrosApi?.FirstOrDefault(p => p.Nome == "QUANTIDADE DO PRODUTO")?.Valor;

            var products = new List<JsonObject>
            {
                new JsonObject
                {
                    { "SellerPersonType", ObterTipoDeInscricao(documentoCobranca.Cedente.TipoDeInscricao) },
                    { "SellerName", documentoCobranca.Cedente.Nome },
                    { "SellerTaxNumber", documentoCobranca.Cedente.CnpjCpf.RemovaSimbolos().RemovaEspacos() },
                    { "ReceiverPersonType", ObterTipoDeInscricao(documentoCobranca.Sacado.TipoDeInscricao) },
                    { "ReceiverName", documentoCobranca.Sacado.Nome },
                    { "ReceiverTaxNumber", documentoCobranca.Sacado.CnpjCpf.RemovaSimbolos().RemovaEspacos() },
                    { "Reference", reference },
                    { "ProductCode", productCode },
                    { "ProductName", productName },
                    { "ProductQty", productQty.To<decimal>() },
                    { "ProductValue", documentoCobranca.ValorDocumento },
                },
            };

            objCorpo.Add("Products", products);
        }

        /// <summary>
        /// Only messages aimed at BoletoERemessa or Remessa count. The fine uses the first match,
        /// with date and value. Interest sends only a value. The first discount slot takes the
        /// first matching discount in list order, whatever its Codigo, while slots 2 and 3 are
        /// picked by Codigo 2 and 3.
        /// </summary>
        private void PreencherJurosMultaDesconto(JsonObject objCorpo, DocumentoCobranca documentoCobranca)
        {
            var destinos = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            var multa = documentoCobranca.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Multa && destinos.Contains(x.DestinoEnum));
            var juros = documentoCobranca.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Juros && destinos.Contains(x.DestinoEnum));
            var descontos = documentoCobranca.Mensagens.Where(x => destinos.Contains(x.DestinoEnum) && x.TipoEnum == TipoMensagemEnum.Desconto).ToList();

            if (multa != null)
            {
                objCorpo.Add("FineDate", multa.Data.ConverteDataParaString("yyyy/MM/dd"));
                objCorpo.Add("FineValue", multa.Valor);
            }

            if (juros != null)
            {
                objCorpo.Add("InterestValue", juros.Valor);
            }

            var desconto1 = descontos.FirstOrDefault();

            if (desconto1 != null)
            {
                objCorpo.Add("DiscountDate", desconto1.Data.ConverteDataParaString("yyyy/MM/dd"));
                objCorpo.Add("DiscountValue", desconto1.Valor);
            }

            var desconto2 = descontos.FirstOrDefault(x => x.Codigo == 2);

            if (desconto2 != null)
            {
                objCorpo.Add("DiscountDate2", desconto2.Data.ConverteDataParaString("yyyy/MM/dd"));
                objCorpo.Add("DiscountValue2", desconto2.Valor);
            }

            var desconto3 = descontos.FirstOrDefault(x => x.Codigo == 3);

            if (desconto3 != null)
            {
                objCorpo.Add("DiscountDate3", desconto3.Data.ConverteDataParaString("yyyy/MM/dd"));
                objCorpo.Add("DiscountValue3", desconto3.Valor);
            }
        }

        /// <summary>
        /// Deserializes the response Content with RestSharp's JSON deserializer into the single
        /// return type shared by all operations.
        /// </summary>
        private object ConverteRetornoEmRespostaConsulta(object retorno, bool ehRegistro = false)
        {
            var response = (IRestResponse)retorno;
            var cmClick = new JsonDeserializer();

            return cmClick.Deserialize<RetornoFitBankApiV10>(response);
        }

        /// <summary>
        /// Maps the API's numeric status: 0 to 3 give Confirmado, 4 gives Rejeitado, 5 gives
        /// Baixado and 7 gives Cancelado. Any other value, 6 included, gives NaoAlterar.
        /// </summary>
        private StatusDeBoletoEnum ObterStatusRetornoBoleto(RetornoFitBankApiV10 sucesso)
        {
            switch (sucesso.InformacaoBoletoConsulta.Status)
            {
                case 0:
                case 1:
                case 2:
                case 3:
                    return StatusDeBoletoEnum.Confirmado;
                case 4:
                    return StatusDeBoletoEnum.Rejeitado;
                case 5:
                    return StatusDeBoletoEnum.Baixado;
                case 7:
                    return StatusDeBoletoEnum.Cancelado;
                default:
                    return StatusDeBoletoEnum.NaoAlterar;
            }
        }

        /// <summary>
        /// Cnpj maps to 1 and Cpf to 0; any other inscription type also falls through to 1.
        /// </summary>
        private string ObterTipoDeInscricao(EnumTipoDeInscricaoGenerico cendenteTipoDeInscricao)
        {
            switch (cendenteTipoDeInscricao)
            {
                case EnumTipoDeInscricaoGenerico.Cnpj:
                    return "1";
                case EnumTipoDeInscricaoGenerico.Cpf:
                    return "0";
            }

            return "1";
        }

        /// <summary>
        /// Copies the registration URI and both authentication keys onto the communicator; it must
        /// run before each ExecutarRequisicao call in the loops above.
        /// </summary>
        private void PreencherDadosParaComunicacao()
        {
            ComunicadorWebService.WsBaseUri = this.RegistroOnlineCobranca.WsUriRegistro;
            ComunicadorWebService.ChaveAutenticacao1 = this.RegistroOnlineCobranca.ChaveAutenticacao1;
            ComunicadorWebService.ChaveAutenticacao2 = this.RegistroOnlineCobranca.ChaveAutenticacao2;
        }

        private string ObterIdentifier()
        {
            return Guid.NewGuid().ToString();
        }

        /// <summary>
        /// Returns the registration unchanged, because each document was already updated from its
        /// own response inside ProcessarNoWebService.
        /// </summary>
        protected override IRegistroOnlineCobranca ConverterRespostaRegistro(object respostaDoWebService)
        {
            return RegistroOnlineCobranca;
        }
    }
}
