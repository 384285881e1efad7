/*
 * Polls a webhook inbox for unread messages, turns each message into a DocumentoWebHook and then
 * acknowledges the handled ones. ProcessarNoWebService accepts only the ConsultarWebHook process.
 * It marks documents as identified by TxId, copies the registration URI into the communicator and
 * runs ConsultarWebHook, which fills the inherited DocumentosWebHook list it returns. Both reading
 * and acknowledging need the parameter ID DO WEBHOOK. Registered, paid and canceled notifications
 * become documents, and paid ones also carry an OcorrenciaCobranca.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using MeldeVel.Infra.Arquivos.WebHook.Cobrancas.FitBankV1;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using Newtonsoft.Json;
using RestSharp.Deserializers;

namespace MeldeVel.Infra.Arquivos.WebHook.Cobrancas.FitBankV1
{
    public class ProcessamentoWebHookFitBankV1 : BaseIntegracaoWebHook
    {
        private const string ParametroIdWebHook = "ID DO WEBHOOK";

        public ProcessamentoWebHookFitBankV1()
        {
            ComunicadorWebService = new IntegracaoWebHookFitBankComunicadorV1();
            IntegracaoWebHookApi = new IntegracaoWebHookFitBankApiV1();
        }

        protected override object TestarComunicacaoComunicacao()
        {
            throw new Exception("Erro: Teste de comunicação não implementado para esse banco!");
        }

        protected internal override object ProcessarNoWebService()
        {
            if (ProcessoWebService != EnumTipoProcessoWebService.ConsultarWebHook)
            {
                throw new Exception(
                    $"Erro: [{ProcessoWebService.GetDescription()}] não implementada para esse banco!");
            }

            this.IntegracaoWebHook.TipoIdentificadoWebHookTituloEnum = TipoIdentificadoWebHookTituloEnum.IdentificadorTxId;

            // Must run before ConsultarWebHook, because the communicator builds its request URL
            // from WsBaseUri, which is assigned only here.
            PreencherDadosParaComunicacao();
            ConsultarWebHook();
            return DocumentosWebHook;
        }

        private void ConsultarWebHook()
        {
            // The parameter name is upper-cased before the comparison, so "id do webhook" also
            // matches. The result is empty when the parameter is missing or its value is null.
            String id = this.IntegracaoWebHook.ParametrosApi.FirstOrDefault(p => p.Nome.ToUpper() == ParametroIdWebHook)?.Valor ?? "";

            if (String.IsNullOrEmpty(id))
                throw new Exception($"O parametro [{ParametroIdWebHook}] é obrigatório no paramentro Api {IntegracaoWebHookApi.CodigoApi}-{IntegracaoWebHookApi.DescricaoApi}");

            String complementoUrl = $"receive/{id}/messages/nao_lidas";
            var retorno = (RestSharp.IRestResponse)((IProcessoOnlineComunicador)ComunicadorWebService).ExecutarRequisicao(RestSharp.Method.GET, null, complementoUrl);

            // Only HTTP 200 goes on to parsing. Any other status with a body raises an error with
            // the status code and the body.
            switch ((int)retorno.StatusCode)
            {
                case 200:
                    break;
                default:

                    if (String.IsNullOrEmpty(retorno.Content))
                    {
                        throw new Exception($"Erro [{retorno.ErrorMessage}] ao consultar WebHook");
                    }
                    var erros = new RestSharp.Deserializers.JsonDeserializer()
                        .Deserialize<List<RetornoErroWebHook>>(retorno);
                    var erro = erros?.FirstOrDefault();
                    if (erro != null)
                        erro.status = retorno.StatusCode.ToString();

                    throw new Exception($"Erro [{(int)retorno.StatusCode}] ao consultar WebHook: {retorno.Content}");
            }

            // Reached only on status 200. The response must be a JSON array of envelopes whose
            // body field is the notification itself, held as a JSON string.
            var lstRetorno = new RestSharp.Deserializers.JsonDeserializer()
                .Deserialize<List<RetornoWebHook>>(retorno);

            var mensagensLidas = new List<string>();
            foreach (var item in lstRetorno)
            { 
                var obj = Newtonsoft.Json.JsonConvert
                    .DeserializeObject<RetornoFitBankWebHook>(item.body, new JsonSerializerSettings
                    {
                        DateFormatHandling = DateFormatHandling.IsoDateFormat,
                        DateTimeZoneHandling = DateTimeZoneHandling.Local
                    });

                DocumentoWebHook baixaRetornoItems = new DocumentoWebHook();

                baixaRetornoItems.JsonRetorno = item.body;

                var status = ObterStatusRetornoBoleto(obj);

                // A status of NaoAlterar matches no case, so that message yields no document and
                // is not marked as read; it remains unread for the next poll.
                switch (status)
                {
                case StatusDeBoletoEnum.Cancelado:
                case StatusDeBoletoEnum.Rejeitado:

                    baixaRetornoItems.Id = obj.DocumentNumber;
                    baixaRetornoItems.StatusRegistro = status;
                    baixaRetornoItems.ErrosRegistro.Add($"Boleto com Status: [{status}]");
                    baixaRetornoItems.ErrosRegistro.Add(obj.ReturnCode + "-" + obj.ReturnMessage);

                    // The message id is the second segment of the envelope id, so prefix/123
                    // yields 123. An id without a slash throws IndexOutOfRangeException and aborts
                    // the whole poll.
                    mensagensLidas.Add(item.id.Split('/')[1]);

                    DocumentosWebHook.Add(baixaRetornoItems);

                    continue;
                case StatusDeBoletoEnum.Confirmado:

                    baixaRetornoItems.Id = obj.DocumentNumber;

                    if (baixaRetornoItems.LinhaDigitavel != obj.DigitableLine && !string.IsNullOrEmpty(obj.DigitableLine))
                        baixaRetornoItems.LinhaDigitavel = obj.DigitableLine;

                    if (baixaRetornoItems.LinkUrl != obj.URL && !string.IsNullOrEmpty(obj.URL))
                        baixaRetornoItems.LinkUrl = obj.URL;

                    baixaRetornoItems.ErrosRegistro.Add($"Boleto com Status: [{status}]");
                    baixaRetornoItems.ErrosRegistro.Add(obj.ReturnCode + "-" + obj.ReturnMessage);

                    baixaRetornoItems.StatusRegistro = status;

                    mensagensLidas.Add(item.id.Split('/')[1]);

                    DocumentosWebHook.Add(baixaRetornoItems);
                    break;
                case StatusDeBoletoEnum.Baixado:

                    // Removing dots and turning T into a space leaves the date as the first
                    // space-separated piece: a value shaped yyyy-MM-ddTHH:mm:ss.fff becomes
                    // yyyy-MM-dd, the format parsed below.
                    string creditDate = obj.CreditDate.Replace(".", "").Replace("T", " ").Split(' ')[0];
                    string occurrenceDate = obj.OccurrenceDate.Replace(".", "").Replace("T", " ").Split(' ')[0];
                    // The due date goes through the same stripping and is later parsed as
                    // ddMMyyyy, so a due date shaped dd.MM.yyyy fits that format.
                    string dueDate = obj.DueDate.Replace(".", "").Replace("T", " ").Split(' ')[0];

                    decimal paidValue = obj.PaidValue.To<decimal>();
                    decimal totalValue = obj.TotalValue;

                    // When no discount is reported, the shortfall is used instead: total 100.00,
                    // paid 95.00 and DiscountValue 0 give 5.00, and the result is 0 when paid is
                    // not below total.
                    decimal desconto = obj.DiscountValue > 0 ? obj.DiscountValue : totalValue > paidValue ? totalValue - paidValue : 0;
                    // Interest mirrors this with the excess: total 100.00, paid 103.50 and
                    // InterestValue 0 give 3.50. When InterestValue is positive, the value taken
                    // is FineInterest.
                    decimal juros = obj.InterestValue > 0 ? obj.FineInterest : totalValue < paidValue ? paidValue - totalValue : 0;

                    OcorrenciaCobranca ocorrenciaCobranca = new OcorrenciaCobranca()
                    {
                        OcorrenciaCodigo = "00",
                        HistoricoDiario = "CR Boleto API [" + obj.DocumentNumber +"] Aprovado",
                        ValorCredito = paidValue,
                        DataCredito = creditDate.ConverteStringParaData("yyyy-MM-dd").ConverteDataParaString("dd/MM/yyyy"),
                        DataOcorrencia = occurrenceDate.ConverteStringParaData("yyyy-MM-dd").ConverteDataParaString("dd/MM/yyyy"),
                        Banco = this.IntegracaoWebHook.BancoCodigo,
                        Pagamento = true,
                        ValorDesconto = desconto,
                        ValorJurosPago = juros,
                        LinkUrlPix = obj.URL,
                        TxIdPix = obj.DocumentNumber,
                        DataVencimentoTitulo = dueDate.ConverteStringParaData("ddMMyyyy").ConverteDataParaString("dd/MM/yyyy")
                    };

                    baixaRetornoItems.Id = obj.DocumentNumber;
                    baixaRetornoItems.StatusRegistro = status;
                    // This reads the first product's reference, so an empty or null product list
                    // throws here and aborts the poll.
                    baixaRetornoItems.Observacoes = obj.Products.FirstOrDefault().Reference;
                    baixaRetornoItems.OcorrenciaCobranca = ocorrenciaCobranca;
                    baixaRetornoItems.LinkUrl = obj.URL;
                    baixaRetornoItems.LinhaDigitavel = obj.DigitableLine;

                    // Messages are marked as read only after every message has parsed, so a
                    // message that fails to parse leaves the whole poll unread.
                    mensagensLidas.Add(item.id.Split('/')[1]);

                    DocumentosWebHook.Add(baixaRetornoItems);
                    break;
                }
            }

            // Each collected id is acknowledged by its own request, in order. If one request
            // throws, the later ids stay unread and the exception leaves ProcessarNoWebService
            // before the documents are returned.
            mensagensLidas.ForEach(MarcarComoLida);
        }

        private void MarcarComoLida(string messageId)
        {
            String id = this.IntegracaoWebHook.ParametrosApi.FirstOrDefault(p => p.Nome.ToUpper() == ParametroIdWebHook)?.Valor ?? "";

            if (String.IsNullOrEmpty(id))
                throw new Exception($"O parametro [{ParametroIdWebHook}] é obrigatório no paramentro Api");

            // For webhook id 42 and message 123, this targets receive/42/messages/nao_lidas/123
            // under WsBaseUri, and the communicator sends it as a PUT.
            String complementoUrl = $"receive/{id}/messages/nao_lidas/{messageId}";
            ComunicadorWebService.MarcarComoLida(complementoUrl);
        }

        private StatusDeBoletoEnum ObterStatusRetornoBoleto(RetornoFitBankWebHook sucesso)
        {
            // The status text is compared case-sensitively against the constants. Registered, Paid
            // and the text Cancel map to Confirmado, Baixado and Cancelado, and anything else, a
            // null status included, becomes NaoAlterar.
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
            ComunicadorWebService.WsBaseUri = IntegracaoWebHook.WsUriRegistro;
        }

        protected override IIntegracaoWebHook ConverterRespostaRegistro(object respostaDoWebService)
        {
            return IntegracaoWebHook;
        }
    }
}
