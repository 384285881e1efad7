/*
 * Partner lookups that call RestClient.Execute directly instead of the BaseRepository helpers.
 * They still use BuildRequest's header and format suffix, but skip the error checks and
 * RequisicaoException wrapping. Failures therefore show only through the returned data.
 */
using System.Collections.Generic;
using System.Linq;
using LicenseControlLib.ApiRequests.Models;
using RestSharp;

namespace LicenseControlLib.ApiRequests.Repositories
{
    public class PartnerRepository : BaseRepository
    {
        private const string showParceiroRoute = "licensing/parceiro/{entity}";
        private const string indexParceiroRoute = "licensing/parceiro";
                
        /// <summary>
        /// Fetches one partner by id into the {entity} segment, which survives the ".json" suffix
        /// and is filled by RestSharp. Includes become one comma-separated include parameter, e.g.
        /// contatos and endereco give "contatos,endereco". An empty list sends none, and a failed
        /// call yields null data.
        /// </summary>
        public static Parceiro RequestParceiroBy(int id, List<string> includes)
        {
            var request = BuildRequest(showParceiroRoute, Method.GET);
            request.AddParameter("entity", id, ParameterType.UrlSegment);

            if (includes.Count > 0)
            {
                request.AddParameter("include", string.Join(",", includes.ToArray()));
            }

            var parceiroResponse = new RestClient(ApiConfigurations.baseUrl).Execute<Parceiro>(request);

            return parceiroResponse.Data;
        }

        /// <summary>
        /// Searches partners by one query parameter named by field. The response is read as a list
        /// of envelopes, and only the first envelope's parceiros are returned. A missing response,
        /// envelope or list yields an empty list, not null.
        /// </summary>
        public static List<Parceiro> RequestParceiroBy(string field, string value)
        {
            var request = BuildRequest(indexParceiroRoute, Method.GET);
            request.AddParameter(field, value);

            var parceiroResponse = new RestClient(ApiConfigurations.baseUrl).Execute<List<Parceiros>>(request);

            if (parceiroResponse.Data == null || parceiroResponse.Data.FirstOrDefault() == null
                || parceiroResponse.Data.FirstOrDefault().parceiros == null)
            {
                return new List<Parceiro>();
            }

            return parceiroResponse.Data.FirstOrDefault().parceiros.ToList();
        }
    }
}
