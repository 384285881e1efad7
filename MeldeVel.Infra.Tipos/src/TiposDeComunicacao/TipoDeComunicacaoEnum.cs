using System.ComponentModel;

namespace MeldeVel.Infra.Tipos.TiposDeComunicacao
{
    /// <summary>
    /// How an origin (card consolidator, bank statement or DDA API) delivers its data. The numbers
    /// are the codes of the TipoDeComunicacao table (0 text file, 1 SOAP web service, 2 REST web
    /// service) that ConsolidadorDeCartao stores; the other names the callers use are aliases of
    /// those three.
    /// </summary>
    public enum TipoDeComunicacaoEnum
    {
        [Description("Arquivo Texto")] Arquivo = 0,
        [Description("Web Service - SOAP")] WebService = 1,
        [Description("Web Service - REST")] WebServiceRest = 2,

        Texto = Arquivo,
        ArquivoTextoCnab240 = Arquivo,
        SemComunicacao = Arquivo,
        NaoUsada = Arquivo,
        us_WebService = WebService,
        WS_XML = WebService,
        Xml = WebService,
        WS_JSON = WebServiceRest,
        Json = WebServiceRest,
        Rest = WebServiceRest,
        REST = WebServiceRest,
        RestFul = WebServiceRest,
        Api = WebServiceRest,
        WebApiClient = WebServiceRest,
    }
}
