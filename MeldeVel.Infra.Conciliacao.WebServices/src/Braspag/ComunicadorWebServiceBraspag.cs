/*
 * Fetches a Braspag reconciliation file over SOAP and returns it as a ConciliationFile. Callers
 * set WsBaseUri and WsParams first. ObtenhaResposta reads the keys AcquirerId, WsUsuario, WsSenha,
 * LojaId and DataReferencia and requests an XML financial-movement file. It passes the decoded XML
 * to the injected IConversor. ErrosRetornoWebServiceBraspag maps the service's error codes to the
 * text of the thrown exception. WsApi, WsFormat and WsHeaders are held but not read here.
 */
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Tipos.Formatadoess;
using RestSharp;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel;

namespace MeldeVel.Infra.Conciliacao.WebServices.ConciliacaoDeCartao.Braspag {

  //https://reconciliation.braspag.com.br/WebServices/ReconciliationFilesWebService.asmx

  public class ComunicadorWebServiceBraspag : IComunicadorWebService {

    private readonly IConversor _conversor;

    /// <summary>
    /// Matches code 32 in the error table below. A failed response with this code is not treated as
    /// an error and goes on to the empty-content check.
    /// </summary>
    private readonly int erroArquivoNaoEncontrado = 32;

    public ComunicadorWebServiceBraspag(IConversor conversor) {
      _conversor = conversor;
      WsHeaders = new Dictionary<string, string>();
      WsParams = new Dictionary<string, object>();
    }

    public string WsBaseUri { get; set; }

    public string WsApi { get; set; }

    public DataFormat WsFormat { get; set; }

    public Dictionary<string, string> WsHeaders { get; set; }

    public Dictionary<string, object> WsParams { get; set; }

    public object ObtenhaResposta() {

      // Keys are matched case-sensitively. A missing key gives a null Value: Convert turns that
      // into 0 or DateTime.MinValue, while the .ToString() calls for user and password throw
      // NullReferenceException.
      var getExportedFileV2Request = new WebServiceBraspag.GetExportedFileV2Request {
        AcquirerId = Convert.ToByte(WsParams.FirstOrDefault(x => x.Key.Equals("AcquirerId")).Value),
        FileExtensionType = WebServiceBraspag.FileExtensionType.XML,
        FileType = WebServiceBraspag.FileType.MovimentacaoFinanceiraComPlanoConta,
        RequestingUserName = WsParams.FirstOrDefault(x => x.Key.Equals("WsUsuario")).Value.ToString(),
        RequestingPassword = WsParams.FirstOrDefault(x => x.Key.Equals("WsSenha")).Value.ToString(),
        MerchantId = Convert.ToInt32(WsParams.FirstOrDefault(x => x.Key.Equals("LojaId")).Value),
        RequestId = Guid.NewGuid(),
        ReferenceDate = Convert.ToDateTime(WsParams.FirstOrDefault(x => x.Key.Equals("DataReferencia")).Value)
      };

      // A new client is built per call over a BasicHttpBinding with transport security,
      // pointed at WsBaseUri.
      var client =
        new WebServiceBraspag.ReconciliationFilesWebServiceSoapClient(
          new BasicHttpBinding(BasicHttpSecurityMode.Transport), new EndpointAddress(WsBaseUri));
      // Blocks the calling thread until the asynchronous SOAP call completes.
      var getExportedFileV2Response = client.GetExportedFileV2Async(getExportedFileV2Request).ConfigureAwait(true).GetAwaiter().GetResult();

      // Only the first error report is inspected. Any other code throws, and the message lookup
      // itself throws KeyNotFoundException for a code not in the table.
      if (getExportedFileV2Response.Success == false && getExportedFileV2Response.ErrorReportCollection[0].Code != erroArquivoNaoEncontrado) {
        throw new Exception($"Erro na comunicação com o webservice [{ErrosRetornoWebServiceBraspag.ConverterErroWebService(getExportedFileV2Response.ErrorReportCollection[0].Code)}]");
      }

      // Reached on success without content and after a tolerated error 32 with no content. In both
      // cases the caller gets an empty ConciliationFile instead of an exception.
      if (getExportedFileV2Response.FileContent == null || getExportedFileV2Response.FileContent.Length == 0) {
        return new ConciliationFile();
      }

      string conteudoXml;

      using (var memoryStream = new MemoryStream(getExportedFileV2Response.FileContent))
      using (var streamReader = new StreamReader(memoryStream)) {
        conteudoXml = streamReader.ReadToEnd();
      }

      return _conversor.ConverteXmlParaObjeto<ConciliationFile>(conteudoXml);
    }

    public object ObterToken() {
      return new object();
    }
  }

  public static class ErrosRetornoWebServiceBraspag {
    public static string ConverterErroWebService(int codigoDoErro) {
      return ErrosDeRetornoDoWebServiceBraspag[codigoDoErro];
    }

    private static readonly Dictionary<int, string> ErrosDeRetornoDoWebServiceBraspag = new Dictionary<int, string> {
      {32, "Nenhum arquivo foi encontrado"},
      {39, "Erro interno do sistema."},
      {44, "Acesso não autorizado, IP não cadastrado"},
      {46, "Usuário incorreto, e/ou não tem acesso a loja."}
    };
  }
}
