/*
 * Builds the list of VAN API integration origins from three sources, each kept only when flagged
 * IntegracaoVanApi: payment contracts, collection contracts of the connected company, and
 * statement configurations. MontaLista collects their VanApiCodigo values and loads the matching
 * VanOnlineApi records in one call. It then turns every source entry with a matching API into an
 * OrigemDeIntegracaoVanApi, carrying the API's settings, the source object, today as both
 * operation dates, and the process kind. The list lives in one property and is rebuilt on each
 * MontaLista call, so it is meaningful only after that call.
 */
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.ConciliacaoBancaria.Configuracoes;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.IntegracaosVanOnline.Vans;
using MeldeVel.Dominio.Pagamentos.Contratos;
using System;
using System.Collections.Generic;
using System.Linq;
using VansOnlinePorApiArquivos = MeldeVel.Infra.Arquivos.VansOnlinePorApi;

namespace MeldeVel.Dominio.IntegracaosVanOnline.Layouts
{
    public class FabricaDeOrigemIntegracaoVanApi : IFabricaDeOrigemIntegracaoVanApi
    {
        private readonly IServicoDoContrato _servicoDoContrato;
        private readonly IServicoDeContratoBancario _servicoDeContratoBancario;
        private readonly IServicoDeExtratoConfiguracao _servicoDeExtratoConfiguracao;
        private readonly IEmpresaDoSapConectada _empresaDoSapConectada;
        private readonly IServicoVanOnlineApi _servicoVanOnlineApi;

        public FabricaDeOrigemIntegracaoVanApi(IServicoDoContrato servicoDoContrato,
            IServicoDeContratoBancario servicoDeContratoBancario,
            IServicoDeExtratoConfiguracao servicoDeExtratoConfiguracao,
            IEmpresaDoSapConectada empresaDoSapConectada,
            IServicoVanOnlineApi servicoVanOnlineApi)
        {
            _servicoDoContrato = servicoDoContrato;
            _servicoDeContratoBancario = servicoDeContratoBancario;
            _servicoDeExtratoConfiguracao = servicoDeExtratoConfiguracao;
            _empresaDoSapConectada = empresaDoSapConectada;
            _servicoVanOnlineApi = servicoVanOnlineApi;

            OrigemDeIntegracaoVanApi = new List<OrigemDeIntegracaoVanApi>();
            OrigemDeIntegracaoVanApi.Clear();
        }

        /// <summary>
        /// Same list instance for the object's lifetime. MontaLista empties and refills it rather
        /// than replacing it, so a reference held by a caller sees the new contents.
        /// </summary>
        public List<OrigemDeIntegracaoVanApi> OrigemDeIntegracaoVanApi { get; }

        public void MontaLista()
        {
            // Cleared first, so if either exception below is thrown the list is left empty rather
            // than holding a previous run's origins.
            OrigemDeIntegracaoVanApi.Clear();

            // Only contracts with IntegracaoVanApi set take part; the same flag filters the other
            // two sources.
            var contratosDePagamento = _servicoDoContrato.ObterTodos()
                .Where(x =>
                    x.IntegracaoVanApi)
                .ToList();

            // Collection contracts are queried with the connected company's CompanyDb.
            var contratosDeCobranca = _servicoDeContratoBancario.ObterPor(_empresaDoSapConectada.CompanyDb, true)
                .Where(x =>
                    x.IntegracaoVanApi)
                .ToList();

            var extratoConfiguracao = _servicoDeExtratoConfiguracao.ObterTodos(true, true, false)
                .Where(x =>
                    x.IntegracaoVanApi)
                .ToList();

            // Codes from all three sources are concatenated without removing duplicates. A
            // contract and a configuration that use the same API add its code twice.
            var listaVanOnlineApi = contratosDePagamento.Select(x => x.VanApiCodigo).ToList();
            listaVanOnlineApi.AddRange(contratosDeCobranca.Select(x => x.VanApiCodigo).ToList());
            listaVanOnlineApi.AddRange(extratoConfiguracao.Select(x => x.VanApiCodigo).ToList());

            // If no source is flagged at all, the run stops here.
            if (!listaVanOnlineApi.Any())
            {
                throw new Exception("Nenhum contrato / banco configurado para o processo de integração de VAN via API");
            }

            var vanOnlineApis = _servicoVanOnlineApi.ObterPor(listaVanOnlineApi);

            // Codes that match no registered API leave this empty and raise the same message, so
            // the two cases cannot be told apart by text.
            if (!vanOnlineApis.Any())
            {
                throw new Exception("Nenhum contrato / banco configurado para o processo de integração de VAN via API");
            }

            // The fill order sets the list order: payment origins first, then collection, then
            // statement.
            PreencherComContratoDePagamento(contratosDePagamento, vanOnlineApis);
            PreencherComContratoDeCobranca(contratosDeCobranca, vanOnlineApis);
            PreencherComExtratoConfiguracao(extratoConfiguracao, vanOnlineApis);
        }

        private void PreencherComExtratoConfiguracao(List<ExtratoConfiguracao> extratoConfiguracao, List<VanOnlineApi> vanOnlineApis)
        {
            extratoConfiguracao.ForEach(extratoConfig =>
            {
                // The first API whose Id equals the configuration's code is used; without one, the
                // configuration is skipped without error.
                var vanApi = vanOnlineApis.FirstOrDefault(x => x.Id == extratoConfig.VanApiCodigo);

                if (vanApi == null) return;

                // Statement configurations are tagged DDA. The token, its validity and the other
                // settings are read from vanApi at this moment, and the API object itself is also
                // kept in VanOnlineApi.
                var origem = new OrigemDeIntegracaoVanApi
                {
                    BancoCodigo = extratoConfig.BancoCodigo,
                    BancoNome = extratoConfig.BancoNome,
                    DescricaoApi = vanApi.DescricaoApi,
                    TipoAmbienteApi = vanApi.TipoAmbienteApi,
                    VersaoApi = vanApi.VersaoApi,
                    ChaveAutenticacao1Api = vanApi.ChaveAutenticacao1Api,
                    ChaveAutenticacao2Api = vanApi.ChaveAutenticacao2Api,
                    ChaveAutenticacao3Api = vanApi.ChaveAutenticacao3Api,
                    UrlTokenApi = vanApi.UrlTokenApi,
                    UrlProcessoApi = vanApi.UrlProcessoApi,
                    TokenApi = vanApi.TokenApi,
                    ValidadeTokenApi = vanApi.ValidadeTokenApi,
                    CertificadoApi = vanApi.CertificadoApi,
                    IntegracaoVanOnlineApi = vanApi.IntegracaoVanOnlineApi,
                    OrigemIntegracao = extratoConfig,
                    DataDeOperacaoInicial = DateTime.Today,
                    DataDeOperacaoFinal = DateTime.Today,
                    ProcessoVanEnum = VansOnlinePorApiArquivos.ProcessoVanEnum.DDA,
                    VanOnlineApi = vanApi
                };
                OrigemDeIntegracaoVanApi.Add(origem);
            });
        }

        private void PreencherComContratoDeCobranca(List<ContratoBancario> contratosCobranca, List<VanOnlineApi> vanOnlineApis)
        {
            contratosCobranca.ForEach(contratoCobranca =>
            {
                // Same lookup and skipping as for statement configurations; here the bank code
                // comes from BancoNumero.
                var vanApi = vanOnlineApis.FirstOrDefault(x => x.Id == contratoCobranca.VanApiCodigo);

                if (vanApi == null) return;

                // OrigemIntegracao holds the ContratoBancario itself, and the process kind is
                // Cobranca.
                var origem = new OrigemDeIntegracaoVanApi
                {
                    BancoCodigo = contratoCobranca.BancoNumero,
                    BancoNome = contratoCobranca.BancoNome,
                    DescricaoApi = vanApi.DescricaoApi,
                    TipoAmbienteApi = vanApi.TipoAmbienteApi,
                    VersaoApi = vanApi.VersaoApi,
                    ChaveAutenticacao1Api = vanApi.ChaveAutenticacao1Api,
                    ChaveAutenticacao2Api = vanApi.ChaveAutenticacao2Api,
                    ChaveAutenticacao3Api = vanApi.ChaveAutenticacao3Api,
                    UrlTokenApi = vanApi.UrlTokenApi,
                    UrlProcessoApi = vanApi.UrlProcessoApi,
                    TokenApi = vanApi.TokenApi,
                    ValidadeTokenApi = vanApi.ValidadeTokenApi,
                    CertificadoApi = vanApi.CertificadoApi,
                    IntegracaoVanOnlineApi = vanApi.IntegracaoVanOnlineApi,
                    OrigemIntegracao = contratoCobranca,
                    DataDeOperacaoInicial = DateTime.Today,
                    DataDeOperacaoFinal = DateTime.Today,
                    ProcessoVanEnum = VansOnlinePorApiArquivos.ProcessoVanEnum.Cobranca,
                    VanOnlineApi = vanApi
                };
                OrigemDeIntegracaoVanApi.Add(origem);
            });
        }

        private void PreencherComContratoDePagamento(List<ContratoBancarioDePagamento> contratosPagamento, List<VanOnlineApi> vanOnlineApis)
        {
            contratosPagamento.ForEach(contrato =>
            {
                // Same lookup by VanApiCodigo; an unmatched payment contract adds nothing.
                var vanApi = vanOnlineApis.FirstOrDefault(x => x.Id == contrato.VanApiCodigo);

                if (vanApi == null) return;

                // Tagged Pagamento, with the ContratoBancarioDePagamento as OrigemIntegracao;
                // CodigoDoBanco fills both bank fields.
                var origem = new OrigemDeIntegracaoVanApi
                {
                    BancoCodigo = contrato.CodigoDoBanco,
                    BancoNome = contrato.CodigoDoBanco,
                    DescricaoApi = vanApi.DescricaoApi,
                    TipoAmbienteApi = vanApi.TipoAmbienteApi,
                    VersaoApi = vanApi.VersaoApi,
                    ChaveAutenticacao1Api = vanApi.ChaveAutenticacao1Api,
                    ChaveAutenticacao2Api = vanApi.ChaveAutenticacao2Api,
                    ChaveAutenticacao3Api = vanApi.ChaveAutenticacao3Api,
                    UrlTokenApi = vanApi.UrlTokenApi,
                    UrlProcessoApi = vanApi.UrlProcessoApi,
                    TokenApi = vanApi.TokenApi,
                    ValidadeTokenApi = vanApi.ValidadeTokenApi,
                    CertificadoApi = vanApi.CertificadoApi,
                    IntegracaoVanOnlineApi = vanApi.IntegracaoVanOnlineApi,
                    OrigemIntegracao = contrato,
                    DataDeOperacaoInicial = DateTime.Today,
                    DataDeOperacaoFinal = DateTime.Today,
                    ProcessoVanEnum = VansOnlinePorApiArquivos.ProcessoVanEnum.Pagamento,
                    VanOnlineApi = vanApi
                };
                OrigemDeIntegracaoVanApi.Add(origem);
            });
        }
    }
}
