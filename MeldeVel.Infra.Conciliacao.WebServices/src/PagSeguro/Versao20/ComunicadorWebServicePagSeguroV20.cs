/*
 * Sends one GET request to a URL built from WsBaseUri and WsApi, attaching every entry of
 * WsHeaders and WsParams, and returns the raw RestSharp response typed as object. Callers set
 * these properties before calling ObtenhaResposta.
 */
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Tipos.Formatadoess;
using RestSharp;
using IO = System.IO;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.Conciliacao.WebServices.ConciliacaoDeCartao.PagSeguro.Versao20
{
	public class ComunicadorWebServicePagSeguroV20 : IComunicadorWebService
	{
		private readonly IConversor _conversor;
		public ComunicadorWebServicePagSeguroV20(IConversor conversor)
		{
			_conversor = conversor;
			// Both dictionaries start empty, so ObtenhaResposta can enumerate them even when a
			// caller adds nothing.
			WsHeaders = new Dictionary<string, string>();
			WsParams = new Dictionary<string, object>();
		}


		public string WsBaseUri { get; set; }
		public string WsApi { get; set; }
		public DataFormat WsFormat { get; set; }
		public Dictionary<string, string> WsHeaders { get; set; }
		public Dictionary<string, object> WsParams { get; set; }

		public object ObtenhaResposta()
		{
			var _client = new RestClient(IO.Path.Combine(WsBaseUri, WsApi));
			var _request = new RestRequest()
			{
				Method = Method.GET,
				RequestFormat = DataFormat.Json
			};

			if (WsHeaders.Any())
			{
				foreach (var item in WsHeaders)
				{
					// Any "#" is removed from the key before sending, so a key "#Authorization"
					// goes out as "Authorization".
					_request.AddHeader(item.Key?.Replace("#", ""), item.Value);
				}
			}

			if (WsParams.Any())
			{
				foreach (var item in WsParams)
				{
					_request.AddParameter(item.Key?.Replace("#", ""), item.Value);
				}
			}

			var response = _client.Execute(_request);
			// The response is returned uncast, so callers must cast it to read the status and
			// content.
			return response;
		}
		public object ObterToken()
		{
			return new object();
		}
	}
}
