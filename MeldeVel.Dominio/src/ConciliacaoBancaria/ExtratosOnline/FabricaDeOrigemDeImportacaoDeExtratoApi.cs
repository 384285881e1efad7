/*
 * Builds a dictionary of online statement import sources, one for each bank configuration that is
 * flagged for API access and whose VersaoApi matches the CodigoApi of a known online API.
 * MontaLista loads every configuration from the configuration service, optionally narrows them to
 * the one with a given Id, and passes them to MontaOrigemPorWebService. That method pairs each
 * configuration with its API from the API service and copies the credentials, URLs and token data
 * into an OrigemDeImportacaoDeExtratoApi. The constructor creates the dictionary empty, and only
 * MontaLista fills it. Entries build up across calls and nothing here removes them.
 */
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.ConciliacaoBancaria.Configuracoes;
using MeldeVel.Infra.Arquivos.ConciliacaoBancaria.OnlinePorApis;

namespace MeldeVel.Dominio.ConciliacaoBancaria.ExtratosOnline
{
    public class FabricaDeOrigemDeImportacaoDeExtratoApi: IFabricaDeOrigemDeImportacaoDeExtratoApi
    {
        private readonly IServicoDeExtratoConfiguracao _servicoDeExtratoConfiguracao;
        private readonly IServicoApiDeExtratoBancarioOnline _servicoApiDeExtratoBancarioOnline;
        
        public FabricaDeOrigemDeImportacaoDeExtratoApi(IServicoDeExtratoConfiguracao servicoDeExtratoConfiguracao,
            IServicoApiDeExtratoBancarioOnline servicoApiDeExtratoBancarioOnline)
        {
            _servicoDeExtratoConfiguracao = servicoDeExtratoConfiguracao;
            _servicoApiDeExtratoBancarioOnline = servicoApiDeExtratoBancarioOnline;
            OrigemDeImportacaoDeExtratoApi = new Dictionary<string, OrigemDeImportacaoDeExtratoApi>();
        }
        /// <summary>
        /// Keyed by bank code and API code. It stays empty until MontaLista finds at least one
        /// matching configuration.
        /// </summary>
        public Dictionary<string, OrigemDeImportacaoDeExtratoApi> OrigemDeImportacaoDeExtratoApi { get; }
        /// <summary>
        /// A null argument builds sources for every API-enabled configuration. Otherwise only the
        /// configuration with the same Id is considered, and its ExtratoOnlineApi flag, as returned
        /// by ObterTodos, must be set.
        /// </summary>
        public void MontaLista(ExtratoConfiguracao? extratoConfiguracao = null)
        {
            var extratosConfiguracoes = extratoConfiguracao is null
                ? _servicoDeExtratoConfiguracao.ObterTodos().Where(x => x.ExtratoOnlineApi).ToList()
                : _servicoDeExtratoConfiguracao.ObterTodos()
                    .Where(x => x.ExtratoOnlineApi && x.Id == extratoConfiguracao.Id).ToList();

            // When nothing matches, the dictionary is left untouched and entries from earlier
            // calls stay.
            if (!extratosConfiguracoes.Any()) return;
            
            MontaOrigemPorWebService(extratosConfiguracoes);
        }
        private void MontaOrigemPorWebService(List<ExtratoConfiguracao> extratoConfiguracaoes)
        {
            // The API list is fetched once and serves both the filter and the lookup below.
            var extratoApi = _servicoApiDeExtratoBancarioOnline.ObterTodos();
            // Repeats the ExtratoOnlineApi check and keeps only configurations whose VersaoApi
            // equals some API's CodigoApi. The list of codes is rebuilt for each configuration
            // that is tested.
            foreach (var extratoConfiguracao in extratoConfiguracaoes.Where(xc => xc.ExtratoOnlineApi 
                     && extratoApi.Select(ap => ap.CodigoApi).ToList().Contains(xc.VersaoApi)))
            {
                // When several APIs share a CodigoApi, the first one in the list is used.
                var origemDeExtratoParaApi = extratoApi.FirstOrDefault(x => x.CodigoApi == extratoConfiguracao.VersaoApi);
                if (origemDeExtratoParaApi is null) continue;
                
                // Key is bank code, a dash, then API code. A repeated key replaces the entry
                // already held, so calling MontaLista again updates a source already added.
                OrigemDeImportacaoDeExtratoApi[
                    extratoConfiguracao.BancoCodigo + "-" + origemDeExtratoParaApi.CodigoApi] = new OrigemDeImportacaoDeExtratoApi
                    {
                        TipoDeComunicacao = origemDeExtratoParaApi.TipoDeComunicacao,
                        DescricaoApi = "WebService - " + extratoConfiguracao.BancoNome,
                        ChaveAutenticacao1Api = extratoConfiguracao.ChaveAutenticacao1Api,
                        ChaveAutenticacao2Api = extratoConfiguracao.ChaveAutenticacao2Api,
                        ChaveAutenticacao3Api = extratoConfiguracao.ChaveAutenticacao3Api,
                        BancoNome = extratoConfiguracao.BancoNome,
                        BancoCodigo = extratoConfiguracao.BancoCodigo,
                        CertificadoApi = extratoConfiguracao.CertificadoApi,
                        TokenApi = extratoConfiguracao.TokenApi,
                        UrlProcessoApi = extratoConfiguracao.UrlProcessoApi,
                        VersaoApi = origemDeExtratoParaApi.CodigoApi,
                        TipoAmbienteApi = extratoConfiguracao.TipoAmbienteApi,
                        UrlTokenApi = extratoConfiguracao.UrlTokenApi,
                        ValidadeTokenApi = extratoConfiguracao.ValidadeTokenApi,
                        ExtratoBancarioOnlineApi = origemDeExtratoParaApi,
                        ExtratoConfiguracao = extratoConfiguracao
                    };
            }
        }
    }
}
