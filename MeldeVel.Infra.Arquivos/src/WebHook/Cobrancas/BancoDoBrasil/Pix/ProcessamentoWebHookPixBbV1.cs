using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using MeldeVel.Infra.Tipos.Extensoes;
using Newtonsoft.Json;
using RestSharp.Deserializers;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.WebHook.Cobrancas.BancoDoBrasil.Pix
{
    /// <summary>
    /// Reads unread PIX messages for Banco do Brasil. One relay message can hold several PIX
    /// payments, and each payment becomes its own settled document.
    /// </summary>
    public class ProcessamentoWebHookPixBbV1 : BaseIntegracaoWebHook
    {
        private const string ParametroIdWebHook = "ID DO WEBHOOK";

        public ProcessamentoWebHookPixBbV1()
        {
            ComunicadorWebService = new IntegracaoWebHookPixBbComunicadorV1();
            IntegracaoWebHookApi = new IntegracaoWebHookPixBbApiV1();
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

            // The base URI must be set before ConsultarWebHook builds its request from it.
            PreencherDadosParaComunicacao();

            ConsultarWebHook();

            return DocumentosWebHook;
        }

        private void ConsultarWebHook()
        {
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

            var lstRetorno = new RestSharp.Deserializers.JsonDeserializer()
                .Deserialize<List<RetornoWebHook>>(retorno);

            // Messages are marked as read only after every message has parsed, so a message that
            // throws leaves the whole poll unread and no read payment is lost.
            var mensagensLidas = new List<string>();
            foreach (var item in lstRetorno)
            {
                var obj = Newtonsoft.Json.JsonConvert
                    .DeserializeObject<RetornoBbWebHookPix>(item.body, new JsonSerializerSettings
                    {
                        DateFormatHandling = DateFormatHandling.IsoDateFormat,
                        DateTimeZoneHandling = DateTimeZoneHandling.Local
                    });

                // A body with no pix list throws here.
                foreach (var pix in obj.pix)
                {
                    DocumentoWebHook baixaRetornoItems = new DocumentoWebHook();

                    baixaRetornoItems.JsonRetorno = item.body;

                    // The PIX time is used for both the credit date and the occurrence date.
                    DateTime dataCredito = pix.horario;
                    DateTime dataOcorrencia = pix.horario;

                    decimal valorPago = pix.valor;
                    // componentesValor and original must be present; only juros and multa may be
                    // missing, and those count as zero.
                    decimal vlTituloOriginal = pix.componentesValor.original.valor;

                    // A discount is inferred only from underpayment: original 100, paid 90 gives
                    // 10. Overpayment is not counted as interest here; only juros and multa are.
                    decimal vlDesconto = vlTituloOriginal > valorPago ? vlTituloOriginal - valorPago : 0;

                    decimal vlJuros = pix.componentesValor.juros?.valor ?? 0;
                    decimal vlMulta = pix.componentesValor.multa?.valor ?? 0;

                    OcorrenciaCobranca ocorrenciaCobranca = new OcorrenciaCobranca()
                    {
                        OcorrenciaCodigo = "00",
                        HistoricoDiario = "CR Boleto API PIX [" + pix.txid +"] Aprovado",
                        ValorCredito = valorPago,
                        DataCredito = dataCredito.ConverteDataParaString("dd/MM/yyyy"),
                        DataOcorrencia = dataOcorrencia.ConverteDataParaString("dd/MM/yyyy"),
                        Banco = this.IntegracaoWebHook.BancoCodigo,
                        Pagamento = true,
                        ValorDesconto = vlDesconto,
                        ValorJurosPago = vlJuros,
                        ValorMultaPaga = vlMulta,
                    };

                    baixaRetornoItems.Id = pix.txid;
                    baixaRetornoItems.StatusRegistro = StatusDeBoletoEnum.Baixado;
                    baixaRetornoItems.Observacoes = ocorrenciaCobranca.HistoricoDiario;
                    baixaRetornoItems.OcorrenciaCobranca = ocorrenciaCobranca;

                    // Runs once for each PIX entry, so a message holding several payments is
                    // marked as read several times with the same id.
                    mensagensLidas.Add(item.id.Split('/')[1]);

                    DocumentosWebHook.Add(baixaRetornoItems);
                }
            }

            mensagensLidas.ForEach(MarcarComoLida);
        }

        private void MarcarComoLida(string messageId)
        {
            String id = this.IntegracaoWebHook.ParametrosApi.FirstOrDefault(p => p.Nome.ToUpper() == ParametroIdWebHook)?.Valor ?? "";

            if (String.IsNullOrEmpty(id))
                throw new Exception($"O parametro [{ParametroIdWebHook}] é obrigatório no paramentro Api");

            String complementoUrl = $"receive/{id}/messages/nao_lidas/{messageId}";
            ComunicadorWebService.MarcarComoLida(complementoUrl);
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
