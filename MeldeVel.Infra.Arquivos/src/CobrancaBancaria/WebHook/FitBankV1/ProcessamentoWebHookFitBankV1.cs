/*
 * Reads unread FitBank webhook messages and turns each one with a recognised status into a
 * DocumentoWebHook. ProcessarNoWebService accepts only the ConsultarWebHook process. It sets the
 * identifier kind to TxId, copies the registration URI into the communicator and then calls
 * ConsultarWebHook. ConsultarWebHook fetches the unread list, decodes each message body as
 * RetornoFitBankWebHook, maps its Status through ObterStatusRetornoBoleto and fills
 * DocumentosWebHook. A handled message is marked read with a PUT just before its document is
 * added, and messages whose status maps to NaoAlterar are neither added nor marked read. The
 * classes at the end are the JSON shapes of a message body.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Newtonsoft.Json;

using RestSharp;
using RestSharp.Deserializers;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.WebHook.FitBankV1
{
    public class ProcessamentoWebHookFitBankV1 : BaseIntegracaoWebHook
    {
        /// <summary>
        /// Parameter names are upper-cased before they are compared, so a parameter named "Id do
        /// WebHook" in any letter case supplies the queue id that both ConsultarWebHook and
        /// MarcarComoLida put into the URL.
        /// </summary>
        private const string ParametroIdWebHook = "ID DO WEBHOOK";

        /// <summary>
        /// Construtor da classe.
        /// </summary>
        public ProcessamentoWebHookFitBankV1()
        {
            // Both collaborators are fixed per instance here. The communicator still has no
            // WsBaseUri until PreencherDadosParaComunicacao runs.
            ComunicadorWebService = new IntegracaoWebHookFitBankComunicadorV1();
            IntegracaoWebHookApi = new IntegracaoWebHookFitBankApiV1();
        }

        protected override object TestarComunicacaoComunicacao()
        {
            throw new Exception("Erro: Teste de comunicação não implementado para esse banco!");
        }

        /// <summary>
        /// Processa o recebimento dos WebHook atuais
        /// </summary>
        protected internal override object ProcessarNoWebService()
        {
            // Any process other than ConsultarWebHook ends here with an exception that names its
            // description, before any request is made.
            if (ProcessoWebService != EnumTipoProcessoWebService.ConsultarWebHook) throw new Exception($"Erro: [{ProcessoWebService.GetDescription()}] não implementada para esse banco!");
            // Sets the identifier kind to TxId before the query; the Id written into each document
            // below is the body's DocumentNumber.
            IntegracaoWebHook.TipoIdentificadoWebHookTituloEnum = TipoIdentificadoWebHookTituloEnum.IdentificadorTxId;
            // Must run before ConsultarWebHook, because Path.Combine in the communicator throws
            // ArgumentNullException while WsBaseUri is null.
            PreencherDadosParaComunicacao();
            ConsultarWebHook();
            // Returns the list filled during the query; documents already in it before this call
            // are not cleared here.
            return DocumentosWebHook;
        }

        /// <summary>
        /// Consulta os WebHook
        /// </summary>
        private void ConsultarWebHook()
        {
            // A missing parameter and a null value both become an empty string, so the check below
            // treats them the same way.
            var idDoWebHook = IntegracaoWebHook.ParametrosApi.FirstOrDefault(p => p.Nome.ToUpper() == ParametroIdWebHook)?.Valor ?? "";
            if (string.IsNullOrEmpty(idDoWebHook)) throw new Exception($"O parametro [{ParametroIdWebHook}] é obrigatório no paramentro Api {IntegracaoWebHookApi.CodigoApi}-{IntegracaoWebHookApi.DescricaoApi}");

            // The communicator joins this relative path to WsBaseUri. MarcarComoLida builds the
            // same prefix with a message id added.
            var complementoUrl = $"receive/{idDoWebHook}/messages/nao_lidas";
            // RestSharp reports HTTP errors in the response rather than throwing, so the status
            // code is checked below.
            var response = (IRestResponse)((IProcessoOnlineComunicador)ComunicadorWebService).ExecutarRequisicao(Method.GET, null, complementoUrl);
            // The status is compared as an int, so any code other than 200 goes to the default
            // branch, including other 2xx codes.
            switch ((int)(response).StatusCode)
            {
                case (int)HttpStatusCode.OK:

                    var de = new JsonDeserializer();
                    // Each queue message carries its payload in body as a JSON string, which is
                    // decoded a second time inside the loop.
                    var resultadoDeserializado = de.Deserialize<List<RetornoWebHook>>(response);

                    foreach (var docsRecebidos in resultadoDeserializado)
                    {
                        var retornoDoServico = JsonConvert.DeserializeObject<RetornoFitBankWebHook>(docsRecebidos.body);

                        var documentoWebHook = new DocumentoWebHook();

                        // Registered maps to Confirmado, Paid to Baixado and Canceled to
                        // Cancelado. Any other status gives NaoAlterar, which matches no branch,
                        // so that message is neither added nor marked read.
                        var statusDeRetorno = ObterStatusRetornoBoleto(retornoDoServico);

                        if (statusDeRetorno == StatusDeBoletoEnum.Cancelado || statusDeRetorno == StatusDeBoletoEnum.Rejeitado)
                        {
                            // A cancelled document carries only its Id, its status and two error
                            // lines: the status text and "ReturnCode-ReturnMessage", for example
                            // "12-texto" for code 12.
                            documentoWebHook.Id = retornoDoServico.DocumentNumber;
                            documentoWebHook.StatusRegistro = statusDeRetorno;
                            documentoWebHook.ErrosRegistro.Add($"Boleto com Status: [{statusDeRetorno}]");
                            documentoWebHook.ErrosRegistro.Add($"{retornoDoServico.ReturnCode}-{retornoDoServico.ReturnMessage}");
                            // The message id is split on '/' and its second segment is sent. An id
                            // without '/' raises IndexOutOfRangeException, which ends the loop and
                            // leaves later messages unread.
                            MarcarComoLida(docsRecebidos.id.Split('/')[1]);
                            DocumentosWebHook.Add(documentoWebHook);
                        }
                        else if (statusDeRetorno == StatusDeBoletoEnum.Confirmado)
                        {
                            documentoWebHook.Id = retornoDoServico.DocumentNumber;
                            // Each of LinhaDigitavel and LinkUrl is copied only when the body
                            // value is non-empty and differs from the document's current value.
                            if (documentoWebHook.LinhaDigitavel != retornoDoServico.DigitableLine && !string.IsNullOrEmpty(retornoDoServico.DigitableLine)) documentoWebHook.LinhaDigitavel = retornoDoServico.DigitableLine;
                            if (documentoWebHook.LinkUrl != retornoDoServico.URL && !string.IsNullOrEmpty(retornoDoServico.URL)) documentoWebHook.LinkUrl = retornoDoServico.URL;
                            // A confirmed document gets the same two ErrosRegistro entries as the
                            // cancelled branch: the status text and the return code with its
                            // message.
                            documentoWebHook.ErrosRegistro.Add($"Boleto com Status: [{statusDeRetorno}]");
                            documentoWebHook.ErrosRegistro.Add($"{retornoDoServico.ReturnCode}-{retornoDoServico.ReturnMessage}");
                            documentoWebHook.StatusRegistro = statusDeRetorno;
                            MarcarComoLida(docsRecebidos.id.Split('/')[1]);
                            DocumentosWebHook.Add(documentoWebHook);
                        }
                        else if (statusDeRetorno == StatusDeBoletoEnum.Baixado)
                        {
                            // Keeps the date part of an ISO-style timestamp: dots are removed, T
                            // becomes a space and the text before the first space is kept, so
                            // "yyyy-MM-ddTHH:mm:ss.fff" becomes "yyyy-MM-dd". A null date throws
                            // NullReferenceException before the message is marked read.
                            var dtCredTrans = retornoDoServico.CreditDate.Replace(".", "").Replace("T", " ").Split(' ')[0];
                            var dtOcorrenciaTrans = retornoDoServico.OccurrenceDate.Replace(".", "").Replace("T", " ").Split(' ')[0];
                            // DueDate is trimmed the same way, but it is parsed below with the
                            // ddMMyyyy pattern instead of yyyy-MM-dd.
                            var dtVencTrans = retornoDoServico.DueDate.Replace(".", "").Replace("T", " ").Split(' ')[0];

                            // PaidValue arrives as text and is converted with the To<decimal>
                            // extension; the result drives both the discount and the surcharge
                            // below.
                            var valorPagoParaBaixaTxt = retornoDoServico.PaidValue.To<decimal>();
                            // The discount is DiscountValue when that is positive; otherwise it is
                            // how far the paid value falls short of TotalValue. For example,
                            // TotalValue 100 with 95 paid gives 5, and 100 or more paid gives 0.
                            var valorDesconto = retornoDoServico.DiscountValue > decimal.Zero ? retornoDoServico.DiscountValue : retornoDoServico.TotalValue > valorPagoParaBaixaTxt ? retornoDoServico.TotalValue- valorPagoParaBaixaTxt: decimal.Zero;
                            // The surcharge is FineInterest when InterestValue is positive;
                            // otherwise it is the excess of the paid value over TotalValue. For
                            // example, TotalValue 100 with 103 paid gives 3, and 100 or less paid
                            // gives 0.
                            var valorAcrescimo = 
                                retornoDoServico.InterestValue > decimal.Zero ? retornoDoServico.FineInterest: 
                                retornoDoServico.TotalValue < valorPagoParaBaixaTxt ?valorPagoParaBaixaTxt - retornoDoServico.TotalValue :decimal.Zero;

                            // Builds the payment occurrence with the fixed code "00", Pagamento
                            // true and a credit equal to the paid value. The trimmed dates are
                            // parsed and written out again as dd/MM/yyyy.
                            var ocorrenciaCobranca = new OcorrenciaCobranca
                            { OcorrenciaCodigo = "00", 
                                HistoricoDiario = $"CR Boleto API [{retornoDoServico.DocumentNumber}] Aprovado", 
                                ValorCredito = valorPagoParaBaixaTxt, 
                                DataCredito = dtCredTrans.ConverteStringParaData("yyyy-MM-dd").ConverteDataParaString("dd/MM/yyyy"), 
                                DataOcorrencia =  dtOcorrenciaTrans.ConverteStringParaData("yyyy-MM-dd").ConverteDataParaString("dd/MM/yyyy"),
                                Banco = IntegracaoWebHook.BancoCodigo, 
                                Pagamento = true,
                                ValorDesconto = valorDesconto,
                                ValorJurosPago = valorAcrescimo,
                                LinkUrlPix = retornoDoServico.URL,
                                TxIdPix = retornoDoServico.DocumentNumber,
                                DataVencimentoTitulo = dtVencTrans.ConverteStringParaData("ddMMyyyy").ConverteDataParaString("dd/MM/yyyy")
                            };
                            documentoWebHook.Id = retornoDoServico.DocumentNumber;
                            documentoWebHook.StatusRegistro = statusDeRetorno;
                            // Observacoes takes the first product's Reference; a null or empty
                            // Products list leaves it null.
                            documentoWebHook.Observacoes = retornoDoServico.Products?.FirstOrDefault()?.Reference;
                            documentoWebHook.OcorrenciaCobranca = ocorrenciaCobranca;
                            documentoWebHook.LinkUrl = retornoDoServico.URL;
                            documentoWebHook.LinhaDigitavel = retornoDoServico.DigitableLine;
                            MarcarComoLida(docsRecebidos.id.Split('/')[1]);
                            DocumentosWebHook.Add(documentoWebHook);
                        }

                    }
                    // Every message in the list has been processed, and the method leaves the
                    // switch without raising.
                    return;

                default:
                    // With no body, the only detail available is RestSharp's transport error
                    // message, such as a timeout or a refused connection.
                    if (string.IsNullOrEmpty(response.Content))
                    {
                        throw new Exception($"Erro [{response.ErrorMessage}] ao consultar WebHook");
                    }
                    var deserializer = new JsonDeserializer();
                    // Error bodies are read as a list here, unlike the other processor, and
                    // an error is raised afterwards.
                    var erro = deserializer.Deserialize<List<RetornoErroWebHook>>(response);
                    var primeiroErro = erro?.FirstOrDefault();
                    if (primeiroErro != null) primeiroErro.status = response.StatusCode.ToString();
                    // The exception includes the status code and the raw body whether or not the
                    // list decoded to any entry.
                    throw new Exception($"Erro [{response.StatusCode}] ao consultar WebHook: {response.Content}");
            }

        }

        private void MarcarComoLida(string messageId)
        {
            // Repeats the parameter lookup and check from ConsultarWebHook, so this method does
            // not depend on its caller having validated it.
            var idDoWebHook = IntegracaoWebHook.ParametrosApi.FirstOrDefault(p => p.Nome.ToUpper() == ParametroIdWebHook)?.Valor ?? "";
            if (string.IsNullOrEmpty(idDoWebHook)) throw new Exception($"O parametro [{ParametroIdWebHook}] é obrigatório no paramentro Api");
            var complementoUrl = $"receive/{idDoWebHook}/messages/nao_lidas/{messageId}";
            // The communicator does not read the PUT response, so a failed mark-read is not
            // reported here.
            ComunicadorWebService.MarcarComoLida(complementoUrl);
        }
        /// <summary>
        /// Obtém o status do Boleto com base no status de Retorno
        /// </summary>
        private StatusDeBoletoEnum ObterStatusRetornoBoleto(RetornoFitBankWebHook sucesso)
        {
            // Status is compared exactly with the StatusBoletoFitBankWebHook constants, so letter
            // case matters; a null Status falls through to default.
            switch (sucesso.Status)
            {
                case StatusBoletoFitBankWebHook.Registered:
                    return StatusDeBoletoEnum.Confirmado;
                case StatusBoletoFitBankWebHook.Paid:
                    return StatusDeBoletoEnum.Baixado;
                case StatusBoletoFitBankWebHook.Canceled:
                    return StatusDeBoletoEnum.Cancelado;
                default:
                    return StatusDeBoletoEnum.NaoAlterar;
            }
        }

        private void PreencherDadosParaComunicacao()
        {
            // WsUriRegistro from the integration becomes the base URI to which each request
            // appends its receive/ path.
            ComunicadorWebService.WsBaseUri = IntegracaoWebHook.WsUriRegistro;
        }

        protected override IIntegracaoWebHook ConverterRespostaRegistro(object respostaDoWebService)
        {
            // Returns the integration unchanged; the response object is not read.
            return IntegracaoWebHook;
        }
    }
    /// <summary>
    /// JSON shape of one message body, decoded by Json.NET from RetornoWebHook.body;
    /// ConsultarWebHook reads only some of these fields.
    /// </summary>
    public class RetornoFitBankWebHook
    {
        public string BoletoDocumentNumber { get; set; }
        public decimal InterestValue { get; set; }
        public int FineValue { get; set; }
        public string Barcode { get; set; }
        public string DueDate { get; set; }
        public string DigitableLine { get; set; }
        public System.Collections.Generic.List<string> ReturnCodes { get; set; }
        public string PayerBankCode { get; set; }
        public string PayerBankBranchCode { get; set; }
        public string ReceiverTaxNumber { get; set; }
        public string ReceiverName { get; set; }
        public string ReceiverBank { get; set; }
        public string ReceiverBankBranch { get; set; }
        public string ReceiverBankAccount { get; set; }
        public string ReceiverBankDigit { get; set; }
        public string CustomerMail { get; set; }
        public string CustomerName { get; set; }
        public string CustomerPhone { get; set; }
        public string CustomerTaxNumber { get; set; }
        public int RateValue { get; set; }
        public string AddressLine1 { get; set; }
        public string AddressLine2 { get; set; }
        public string AddressCity { get; set; }
        public string AddressState { get; set; }
        public string AddressNeighborhood { get; set; }
        public System.Collections.Generic.List<ProdutosFitBankWebHook> Products { get; set; }
        public System.Collections.Generic.List<string> Tags { get; set; }
        public int PartnerId { get; set; }
        public string DocumentNumber { get; set; }
        public string Identifier { get; set; }
        public int EntryId { get; set; }
        public string Status { get; set; }
        public decimal TotalValue { get; set; }
        public string PaymentDate { get; set; }
        public decimal FineInterest { get; set; }
        public decimal DiscountValue { get; set; }
        public decimal DiscountValue2 { get; set; }
        public decimal DiscountValue3 { get; set; }
        public string DiscountDate { get; set; }
        public string DiscountDate2 { get; set; }
        public string DiscountDate3 { get; set; }
        public decimal RebateValue { get; set; }
        public string IofValue { get; set; }
        /// <summary>
        /// Held as text; ConsultarWebHook converts it with To&lt;decimal&gt;.
        /// </summary>
        public string PaidValue { get; set; }
        public int OtherValues { get; set; }
        public string CreditDate { get; set; }
        public string OccurrenceDate { get; set; }
        public string URL { get; set; }
        public string BankCode { get; set; }
        public string BankBranch { get; set; }
        public string BankAccount { get; set; }
        public string BankAccountDigit { get; set; }
        public string ReturnCode { get; set; }
        public string ReturnMessage { get; set; }
        public string PaymentProtocol { get; set; }
        public string Method { get; set; }
        public int BusinessUnitId { get; set; }
    }

    /// <summary>
    /// Item of Products; ConsultarWebHook reads only the Reference of the first item.
    /// </summary>
    public class ProdutosFitBankWebHook
    {
        public int SellerPersonType { get; set; }
        public string SellerName { get; set; }
        public string SellerTaxNumber { get; set; }
        public int ReceiverPersonType { get; set; }
        public string ReceiverName { get; set; }
        public string ReceiverTaxNumber { get; set; }
        public string Reference { get; set; }
        public string ProductName { get; set; }
        public int ProductQty { get; set; }
        public int ProductValue { get; set; }
    }

    /// <summary>
    /// String values that ObterStatusRetornoBoleto compares with Status.
    /// </summary>
    public class StatusBoletoFitBankWebHook
    {
        public const string Registered = "Registered";
        public const string Paid = "Paid";
        public const string Canceled = "Cancel";
    }
}
