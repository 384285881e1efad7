/*
 * Fetches a statement for a date range from the bank's web service, using the sandbox client when
 * TipoDeAmbiente is Teste and the production client otherwise. Callers set the properties first
 * and then call ExecutarRequisicao with the dates. It blocks until the asynchronous query
 * completes and returns the service's statement object untyped.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;
using RestSharp;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.OnlinePorApis.BancoRendimento.ExtratoV10
{
    public class ExtratoBancarioOnlineBancoRendimentoComunicadorV1 : IExtratoBancarioOnlineComunicador
    {
        public string WsBaseUri { get; set; }
        public string ChaveAutenticacao1 { get; set; }
        public string ChaveAutenticacao2 { get; set; }
        public string ChaveAutenticacao3 { get; set; }
        public DataFormat WsFormat => DataFormat.Json;
        public string Token { get; set; }
        public string Identificador { get; set; }
        public X509Certificate2 Certificado { get; set; }
        public EnumTipoAmbienteProcessoApi TipoDeAmbiente { get; set; }
        public List<IParametroApi> ParametrosApi { get; set; }
        public List<ContasApi> ContasApi { get; set; }
        /// <summary>
        /// Always throws, because this layout has no token step, so callers must not request a
        /// token.
        /// </summary>
        public object ObterToken(object obj = null)
        {
            throw new NotImplementedException("Metodo Não implementado para esse Layout");
        }

        /// <summary>
        /// corpo must be a Dictionary&lt;string, DateTime&gt; holding DataInicial and DataFinal.
        /// Any other type throws InvalidCastException, and a missing key throws
        /// KeyNotFoundException. Times of day are dropped through .Date.
        /// </summary>
        public object ExecutarRequisicao(Method method, object corpo, string complementoUrl = null)
        {
            var data = (Dictionary<string, DateTime>)corpo;

            var dataInicial = data["DataInicial"].Date;
            var dataFinal = data["DataFinal"].Date;

            // The sandbox and production branches use separate client types, and each client is
            // disposed when its using block ends.
            if (this.TipoDeAmbiente == EnumTipoAmbienteProcessoApi.Teste) {
                using (var client = new BancoRendimentoExtratoApiH.ExtratoClient())
                {
                    BancoRendimentoExtratoApiH.ConsultaParametroDTO consulta = new BancoRendimentoExtratoApiH.ConsultaParametroDTO()
                    {
                        DataInicial = dataInicial,
                        DataFinal = dataFinal
                    };
                    // This waits for the query to finish before the using block disposes the client,
                    // so the caller gets the statement DTO.
                    BancoRendimentoExtratoApiH.ExtratoDTO retorno = client.ConsultaAsync(consulta, ChaveAutenticacao1).GetAwaiter().GetResult();

                    return retorno;
                }
            }
            using (var client = new BancoRendimentoExtratoApi.ExtratoClient())
            {
                BancoRendimentoExtratoApi.ConsultaParametroDTO consulta = new BancoRendimentoExtratoApi.ConsultaParametroDTO()
                {
                    DataInicial = dataInicial,
                    DataFinal = dataFinal
                };
                // ChaveAutenticacao1 is passed as the query's second argument, and none of the
                // other keys is sent.
                BancoRendimentoExtratoApi.ExtratoDTO retorno = client.ConsultaAsync(consulta, ChaveAutenticacao1).GetAwaiter().GetResult();

                return retorno;
            }
        }
    }
}
