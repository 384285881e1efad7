/*
 * Fetches operations for a date range from the service client at WsBaseUri. Inputs are read from
 * WsParams, and the async client call is blocked on until it returns the raw response.
 */
using System;
using System.Runtime.Serialization.Json;
using System.Linq;

using System.Collections.Generic;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Tipos.Formatadoess;
using RestSharp;

namespace MeldeVel.Infra.Conciliacao.WebServices.ConciliacaoDeCartao.BancoRendimento.V10
{
    public class ComunicadorWebServiceBancoRendimentoV10 : IComunicadorWebService
    {
        private readonly IConversor _conversor;

        public ComunicadorWebServiceBancoRendimentoV10(IConversor conversor)
        {
            _conversor = conversor;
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
            // A missing key leaves Value null, and Convert.ToDateTime(null) yields
            // DateTime.MinValue rather than throwing, so an absent date becomes the minimum date.
            var dataInicial = Convert.ToDateTime(WsParams?.FirstOrDefault(x => x.Key == "dataInicial").Value);
            var dataFinal = Convert.ToDateTime(WsParams?.FirstOrDefault(x => x.Key == "dataFinal").Value);
            
            var chave = WsParams?.FirstOrDefault(x => x.Key == "chave").Value?.ToString();
            // A missing account falls back to "0"; a non-numeric value makes Convert.ToInt32 throw
            // FormatException.
            var conta = WsParams?.FirstOrDefault(x => x.Key == "conta").Value?.ToString() ?? "0";


            var _int = Convert.ToInt32(conta);

            using (var wsOperacoes = new BancoRendimentoCartao.GerenciadorOperacoesClient(WsBaseUri))
            {
                // Waits synchronously on the async call. The client is disposed only after the
                // response is in hand, and the response is returned as a plain object for the
                // caller to cast.
                var response = wsOperacoes.BuscaOperacoesAsync(_int, null, true,
                        dataInicial, dataFinal, true, chave)
                    .ConfigureAwait(true).GetAwaiter().GetResult();
                return response;
            }
        }
       

        /// <summary>
        /// No token is requested; a new empty object is returned.
        /// </summary>
        public object ObterToken()
        {
            return new object();
        }
    }
}
