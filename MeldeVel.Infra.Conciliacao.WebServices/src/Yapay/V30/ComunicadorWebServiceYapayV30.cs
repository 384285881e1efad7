/*
 * Talks to the Yapay REST API through RestSharp, using a base address, path, format, headers and
 * parameters. ObtenhaResposta sends a GET and returns the raw RestSharp response unchanged.
 * ObterToken posts the parameters as JSON; on HTTP 200 it reads the content as XML into
 * AuthorizationYapay and flattens it into an AutorizacaoCredenciamentoApi, and on other statuses
 * it returns a message string.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Tipos.Formatadoess;
using RestSharp;
using Environment = System.Environment;

namespace MeldeVel.Infra.Conciliacao.WebServices.ConciliacaoDeCartao.Yapay.V30
{
	public class ComunicadorWebServiceYapayV30 : IComunicadorWebService
	{
		private readonly IConversor _conversor;

		public ComunicadorWebServiceYapayV30(IConversor conversor)
		{
			_conversor = conversor;
			// Both dictionaries start empty; the request builders iterate them, so they must not
			// be set to null.
			WsHeaders = new Dictionary<string, string>();
			WsParams = new Dictionary<string, object>();
		}

		public string? WsBaseUri { get; set; }
		public string? WsApi { get; set; }
		public DataFormat WsFormat { get; set; }
		public Dictionary<string, string>? WsHeaders { get; set; }
		public Dictionary<string, object>? WsParams { get; set; }

		public object ObtenhaResposta()
		{
			return ExecutarRequisicao();
		}

		private object ExecutarRequisicao()
		{
			var client = new RestClient(WsBaseUri);
			var request = new RestRequest(WsApi, Method.GET);

			// For a GET, RestSharp sends these parameters in the query string.
			foreach (var wsParam in WsParams)
			{
				request.AddParameter(wsParam.Key, wsParam.Value);
			}

			foreach (var wsHeader in WsHeaders)
			{
				request.AddHeader(wsHeader.Key, wsHeader.Value);
			}

			request.RequestFormat = WsFormat;
			// The status is not checked; an error status or a transport failure comes back inside
			// the returned response object.
			var resposta = client.Execute(request);

			return resposta;
		}

		public object ObterToken()
		{
			var client = new RestClient(WsBaseUri);
			var request = new RestRequest(WsApi, Method.POST);
			var jsonObject = new JsonObject();

			// Unlike the GET path, the parameters form the JSON body, and WsHeaders is not
			// applied.
			foreach (var wsParam in WsParams)
			{
				jsonObject.Add(wsParam.Key, wsParam.Value);
			}

			request.AddJsonBody(jsonObject);
			request.RequestFormat = WsFormat;
			var resposta = client.Execute(request);

			// The return type depends on the status: an AutorizacaoCredenciamentoApi for 200 and a
			// string otherwise, so callers must check which one they got. Unlisted codes fall
			// through to "StatusCode - StatusDescription", so 401 gives "Unauthorized - " plus the
			// server's description.
			switch (resposta.StatusCode)
			{
				case System.Net.HttpStatusCode.OK:
					return ObterAutorizacaoApi(_conversor.ConverteXmlParaObjeto<AuthorizationYapay>(resposta.Content));
				case System.Net.HttpStatusCode.BadRequest:
					return $"Erro nos dados informados para API";
				case System.Net.HttpStatusCode.NotFound:
					return $"Erro no formato da URL ou no metodo enviado";
				case System.Net.HttpStatusCode.InternalServerError:
					return $"Ocorreu um erro interno na API, por favor nos informe";
				case System.Net.HttpStatusCode.ServiceUnavailable:
					return $"Um dos sistemas da Yapay falhou, por favor nos informe";
				case System.Net.HttpStatusCode.GatewayTimeout:
					return $"Ocorreu um timeout e não foi possivel concluir o trabalho, tente novamente";
			}

			return $"{resposta.StatusCode} - {resposta.StatusDescription}";
		}

		private object ObterAutorizacaoApi(AuthorizationYapay? authorization)
		{
			// Every step is null-conditional, so a missing part leaves its fields null, and a null
			// authorization yields a result with ErroToken false and no messages. A general error
			// with Code 7 and Message m becomes the single entry "7 - m".
			var erro = authorization?.ErrorResponse?.GeneralErrors?.GeneralError;
			var autoAuthorization = authorization?.DataResponse?.Authorization;
			var autorizacaoCredenciamentoApi = new AutorizacaoCredenciamentoApi()
			{
				Token = autoAuthorization?.AccessToken,
				DataExepricaoToken = autoAuthorization?.AccessTokenExpiration?.Text,
				TokenAtualizacao = autoAuthorization?.RefreshToken,
				DataExpriracaoTokenAtualizacao = autoAuthorization?.RefreshTokenExpiration?.Text,
				ErroToken = authorization?.MessageResponse?.Message?.ToLower().Equals("error") == true,
				Mensagens = erro == null ? new List<string>() : new List<string> { $"{erro.Code} - {erro.Message}" }
			};

			return autorizacaoCredenciamentoApi;
		}
	}
}
