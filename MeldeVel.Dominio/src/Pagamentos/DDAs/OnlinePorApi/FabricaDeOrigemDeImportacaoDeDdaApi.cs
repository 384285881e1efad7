/*
 * Builds the DDA import origins for contracts that use an online API and keeps them in a
 * dictionary exposed to callers. MontaLista loads contracts from IServicoDoContrato, either all of
 * them or only the one with the given Codigo, and keeps those with DdaOnlineApi set.
 * MontaOrigemPorWebService then pairs each contract with the API from IServicoApiDeDdaOnline whose
 * CodigoApi equals its DdaVersaoApi, and stores one OrigemDeImportacaoDeDdaApi per bank and API
 * pair. The dictionary is filled only through MontaLista, so callers must call it before reading
 * OrigemDeImportacaoDeDdaApi.
 */
using MeldeVel.Dominio.Pagamentos.Contratos;
using MeldeVel.Infra.Arquivos.Pagamento.DDAs.DdaOnlinePorApis;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Dominio.Pagamentos.DDAs.OnlinePorApi
{
    public class FabricaDeOrigemDeImportacaoDeDdaApi : IFabricaDeOrigemDeImportacaoDeDdaApi
    {
        private readonly IServicoDoContrato _servicoDoContrato;
        private readonly IServicoApiDeDdaOnline _servicoApiDeDdaOnline;

        public FabricaDeOrigemDeImportacaoDeDdaApi(IServicoDoContrato servicoDoContrato, IServicoApiDeDdaOnline servicoApiDeDdaOnline)
        {
            this._servicoDoContrato = servicoDoContrato;
            this._servicoApiDeDdaOnline = servicoApiDeDdaOnline;

            // Keyed by bank code and API code joined with a hyphen, for example "001-V2". The
            // dictionary is never cleared, so building twice for the same contract replaces the
            // entry under its key.
            this.OrigemDeImportacaoDeDdaApi = new Dictionary<string, OrigemDeImportacaoDeDdaApi>();

        }
        public Dictionary<string, OrigemDeImportacaoDeDdaApi> OrigemDeImportacaoDeDdaApi { get; }
        /// <summary>
        /// Only Codigo of the argument is used; the contract itself is reloaded from the service,
        /// so unsaved changes on the passed object are not seen. If nothing matches, the method
        /// returns and the dictionary keeps whatever earlier calls put there.
        /// </summary>
        public void MontaLista(ContratoBancarioDePagamento contrato = null)
        {
            var contratos = (contrato == null) ?
                                this._servicoDoContrato.ObterTodos().Where(x => x.DdaOnlineApi).ToList() :
                                this._servicoDoContrato.ObterTodos().Where(x => x.DdaOnlineApi && x.Codigo == contrato.Codigo).ToList();

            if (!contratos.Any()) return;
            MontaOrigemPorWebService(contratos);
        }


        private void MontaOrigemPorWebService(List<ContratoBancarioDePagamento> contratos)
        {
            List<IDdaOnlineApi> ddaApis = this._servicoApiDeDdaOnline.ObterTodos();
            // A contract whose DdaVersaoApi equals no CodigoApi is dropped without notice and gets
            // no entry. The API list is fetched once per call and searched for each contract.
            foreach (var contrato in contratos.Where(xc => xc.DdaOnlineApi && ddaApis.Select(ap => ap.CodigoApi).ToList().Contains(xc.DdaVersaoApi)))
            {
                var webService = ddaApis.FirstOrDefault(x => x.CodigoApi == contrato.DdaVersaoApi);
                if (webService == null) continue;

                // Two contracts with the same bank and API version produce the same key, and the
                // later one replaces the earlier.
                this.OrigemDeImportacaoDeDdaApi[contrato.CodigoDoBanco + "-" + webService.CodigoApi] = new OrigemDeImportacaoDeDdaApi()
                {
                    TipoDeComunicacao = webService.TipoDeComunicacaoEnum,
                    DescricaoApi = "WebService - " + webService.DescricaoApi,
                    ChaveAutenticacao1Api = contrato.DdaChaveAutenticacao1Api,
                    ChaveAutenticacao2Api = contrato.DdaChaveAutenticacao2Api,
                    ChaveAutenticacao3Api = contrato.DdaChaveAutenticacao3Api,
                    BancoNome = webService.DescricaoApi,
                    BancoCodigo = contrato.CodigoDoBanco,
                    CertificadoApi = contrato.DdaCertificadoApi,
                    TokenApi = contrato.DdaTokenApi,
                    UrlProcessoApi = contrato.DdaUrlProcessoApi,
                    VersaoApi = webService.CodigoApi,
                    TipoAmbienteApi = contrato.DdaTipoAmbienteApi,
                    UrlTokenApi = contrato.DdaUrlTokenApi,
                    ValidadeTokenApi = contrato.DdaValidadeTokenApi,
                    DdaOnlineApi = webService,
                    Contrato = contrato,
                    NrUltimoRegistro = contrato.DdaNrUltimoRegistroApi

                };
            }
        }
    }
}
