using System;
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using MeldeVel.Infra.Tipos.Extensoes;
using RestSharp;
using RestSharp.Deserializers;

namespace MeldeVel.Infra.Arquivos.AdministracoesDeCredito.OnlineApis.Serasa.V14
{
  /// <summary>
  /// Sends requests to the bureau through RestSharp. Callers must set WsBaseUri, the keys and Token
  /// before use.
  /// </summary>
  public class IntegracaoAdminCreditoOnlineSerasaComunicadorV14 : IIntegracaoAdminCreditoOnlineComunicador
  {
    /// <summary>
    /// Pega ou inicializa o Uri Base do web service
    /// </summary>
    public string WsBaseUri { get;set;}

    /// <summary>
    /// Pega ou inicializa a chave de autenticação 
    /// </summary>
    public string ChaveAutenticacao1{ get; set; }

    /// <summary>
    /// Pega ou inicializa a chave de autenticação 2
    /// </summary>
    public string ChaveAutenticacao2{ get; set; }

    /// <summary>
    /// Pega ou inicializa a chave de autenticação 3
    /// </summary>
    public string ChaveAutenticacao3{ get; set; }

    /// <summary>
    /// Pega o formato do WS (Padão Json);
    /// </summary>
    public DataFormat WsFormat { get { return DataFormat.Json; } }

	/// <summary>
	/// Pega ou  inicializa o Token
	/// </summary>
	public string Token {get;set;}

	/// <summary>
	/// Pega ou  inicializa o Identificador
	/// </summary>
	public string Identificador {get;set;}

    /// <summary>
    /// Pega ou inicializa o certificado
    /// </summary>
    public X509Certificate2 Certificado { get; set; }


    /// <summary>
    /// Pega ou inicializa o Tipo de Ambiente [Produção/Homologação]
    /// </summary>
    public EnumTipoAmbienteProcessoApi TipoDeAmbiente { get; set; }

    /// <summary>
    /// Retorna o token de autenticação do WS.
    /// </summary>
    /// <param name="obj"> Objeto opcional; não é utilizado.</param>
    public Object ObterToken(Object obj = null)
    {
      // WsBaseUri must be the full login URL here, because the request adds no path of its own.
      var client = new RestClient(WsBaseUri);
      var request = new RestRequest(Method.POST);

      // HTTP Basic credentials: key 1 and key 2 joined by a colon, then Base64 encoded. For
      // example, "a:b" becomes "YTpi".
      string authKey = this.ChaveAutenticacao1 + ":" + this.ChaveAutenticacao2;	
      string authKeyBase64 = Convert.ToBase64String(Encoding.UTF8.GetBytes(authKey));	
      request.AddHeader("Authorization", "Basic " + authKeyBase64);
      request.AddHeader("Content-Type", "application/json");
      request.RequestFormat = this.WsFormat;
      var response = client.Execute(request);

      // Only 201 Created counts as success. Any other status returns an error string instead of a
      // token, so callers must check the type of the result.
      if (response.StatusCode != HttpStatusCode.Created )
      {
        // The status is shown as a number, and double quotes in the body are replaced by spaces.
        return string.Format("Erro: na tentativa de obtenção do Token [{0} - {1}]", response.StatusCode.To<int>(), response.Content.NoSimbols().Replace("\"", " "));
        
      }
      var deserializer = new JsonDeserializer();
      return deserializer.Deserialize<TokenSerasaV14>(response);
    }

    /// <summary>
    /// Executa a requisição para o WS.
    /// </summary>
    /// <param name="method">Método GET, POST, PUT, DELT </param>
    /// <param name="corpo">Documento enviado no cabeçalho X-Document-id.</param>
    /// <param name="complementoUrl" >[Opcional] Urls extra a serem repassadas. </param>
    public Object ExecutarRequisicao(Method method,  Object corpo, string complementoUrl = null)
    {
        // complementoUrl is appended exactly as given, so it must carry its own leading slash.
        var uri = string.IsNullOrEmpty(complementoUrl) ? WsBaseUri : WsBaseUri + complementoUrl;
        var client = new RestClient(uri);

        var request = new RestRequest()
        {
            Method = method,
            RequestFormat = this.WsFormat
        };

        request.AddHeader("Content-Type", "application/json");
        // Token must already hold a value obtained through ObterToken.
        request.AddHeader("Authorization", $"Bearer {Token}");
        // corpo is sent through its ToString value, not as the request body.
        request.AddHeader("X-Document-id", corpo != null ? corpo.ToString() : null);
        request.RequestFormat = this.WsFormat;

        var response = client.Execute(request);
        // The raw response is returned without checking its status.
        return response;
    }
  }
}
