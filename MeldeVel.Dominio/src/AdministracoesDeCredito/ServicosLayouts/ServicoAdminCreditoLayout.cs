/*
 * Picks admin-credit layouts and online APIs out of the fixed catalogues in LayoutsDeAdminCredito
 * and IntegracaoAdminCreditoOnlineApis. The company's country is read once in the constructor, and
 * every layout query keeps only layouts whose Paises contain it. ObterBanco turns entity enum
 * values into bank codes, which then filter layouts by CodigosDeBanco and APIs by BancoCodigo.
 * Each query builds a fresh catalogue object and returns new dictionaries or lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Dominio.AdministracoesDeCredito.Enums;
using MeldeVel.Dominio.AdministracoesDeCredito.ConveniosAdminCredito;
using MeldeVel.Dominio.DetalhesDaEmpresas;
using MeldeVel.Infra.Arquivos.AdministracoesDeCredito;
using MeldeVel.Infra.Arquivos.AdministracoesDeCredito.OnlineApis;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.ProcessamentoOnline;

namespace MeldeVel.Dominio.AdministracoesDeCredito.ServicosLayouts
{
    public class ServicoAdminCreditoLayout : IServicoAdminCreditoLayout
    {
        private readonly DetalheDaEmpresa _detalheEmpresa;

        public ServicoAdminCreditoLayout(IDetalhesDaEmpresa detalhesDaEmpresa)
        {
            // The company details fetched here supply the Pais that every layout query filters on;
            // the API queries do not use it.
            _detalheEmpresa = detalhesDaEmpresa.Obter(null);
        }

        /// <summary>
        /// Keys are the layout codes boxed as object and values are their descriptions; two
        /// matching layouts with the same code would make ToDictionary throw.
        /// </summary>
        public Dictionary<object, string> ObterLayouties()
        {
            var layoutDeAdminCredito = new LayoutsDeAdminCredito();
            return layoutDeAdminCredito.ObterTodosOsLayouts().Where(x => x.Paises.Contains(_detalheEmpresa.Pais)).ToDictionary(c => (object)c.CodigoDoLayout, d => d.DescricaoDoLayout);
        }

        public Dictionary<object, string> ObterLayouties(List<int> tipoLayout)
        {
            var layoutDeAdminCredito = new LayoutsDeAdminCredito();
            return layoutDeAdminCredito.ObterTodosOsLayouts().Where(x => tipoLayout.Contains(x.TipoLayout) && x.Paises.Contains(_detalheEmpresa.Pais)).ToDictionary(c => (object)c.CodigoDoLayout, d => d.DescricaoDoLayout);
        }

        /// <summary>
        /// Adds a bank filter on top of type and country; an entity without a bank code makes
        /// ObterBanco throw before any filtering.
        /// </summary>
        public Dictionary<object, string> ObterLayouties(List<int> tipoLayout, EntidadeAdminEnum entidade)
        {
            var layoutDeAdminCredito = new LayoutsDeAdminCredito();
            var banco = ObterBanco(entidade);
            return layoutDeAdminCredito.ObterTodosOsLayouts()
                .Where(x => tipoLayout.Contains(x.TipoLayout) && x.CodigosDeBanco.Contains(banco) && x.Paises.Contains(_detalheEmpresa.Pais))
                .ToDictionary(c => (object)c.CodigoDoLayout, d => d.DescricaoDoLayout);
        }

        /// <summary>
        /// Maps the three configured entities to the bank codes the layout and API catalogues are
        /// keyed by; for example Serasa yields "90001", which is then matched against each layout's
        /// CodigosDeBanco or each API's BancoCodigo.
        /// </summary>
        public string ObterBanco(EntidadeAdminEnum entidade)
        {
            switch (entidade)
            {
                case EntidadeAdminEnum.Assertiva: return "90000";
                case EntidadeAdminEnum.Serasa: return "90001";
                case EntidadeAdminEnum.SpcBrasil: return "90002";
                default: throw new Exception("Entidade não configurada no banco /Layout");
            }
        }

        /// <summary>
        /// Returns null when no layout has this code for the company's country.
        /// </summary>
        public ILayoutDeAdminCredito ObterPor(string codigo)
        {
            var layoutDeAdminCredito = new LayoutsDeAdminCredito();
            return layoutDeAdminCredito.ObterTodosOsLayouts().FirstOrDefault(x => x.CodigoDoLayout == codigo && x.Paises.Contains(_detalheEmpresa.Pais));
        }

        public List<ILayoutDeAdminCredito> ObterPor(List<int> tipoLayout, EntidadeAdminEnum entidade)
        {
            var banco = ObterBanco(entidade);
            var layoutDeAdminCredito = new LayoutsDeAdminCredito();
            return layoutDeAdminCredito.ObterTodosOsLayouts().Where(x => tipoLayout.Contains(x.TipoLayout) && x.CodigosDeBanco.Contains(banco) && x.Paises.Contains(_detalheEmpresa.Pais)).ToList();
        }

        public List<ILayoutDeAdminCredito> ObterTodosPor(List<int> tipoLayout)
        {
            var layoutDeAdminCredito = new LayoutsDeAdminCredito();
            return layoutDeAdminCredito.ObterTodosOsLayouts().Where(x => tipoLayout.Contains(x.TipoLayout) && x.Paises.Contains(_detalheEmpresa.Pais)).ToList();
        }

        public List<ConvenioAdminCreditoLayout> ObterPorEntidade(EntidadeAdminEnum entidadeEnum)
        {
            // Only layout type 90 is taken; each match becomes a convenio layout copying its code,
            // description, movement type and default remittance file name.
            var layoutDeCobranca = ObterPor(new List<int>() { 90 }, entidadeEnum);
            var layoutDoConvenio = new List<ConvenioAdminCreditoLayout>();
            layoutDoConvenio.AddRange(layoutDeCobranca.Where(f => !layoutDoConvenio.Exists(x => x.Layout == f.CodigoDoLayout)).Select(l => new ConvenioAdminCreditoLayout()
            {
                Layout = l.CodigoDoLayout,
                Descricao = l.DescricaoDoLayout,
                TipoMovimento = l.TipoMovimento,
                NomeDoArquivoDeRemessa = l.ArquivoDeRemessaPadrao
            }));
            return layoutDoConvenio;
        }

        public List<IIntegracaoAdminCreditoOnlineApi> ObterApisPor(EntidadeAdminEnum entidade)
        {
            var todasAsApisDaEntidade = new Infra.Arquivos.AdministracoesDeCredito.OnlineApis.IntegracaoAdminCreditoOnlineApis();
            // ObterBanco runs inside the filter once per API, so an unconfigured entity throws
            // only when the catalogue has at least one API to test.
            return todasAsApisDaEntidade.ObterTodasAsApis().Where(x => x.BancoCodigo == ObterBanco(entidade)).ToList();
        }

        public IIntegracaoAdminCreditoOnlineApi ObterApiPor(EntidadeAdminEnum entidade, string codigoApi)
        {
            // Null when the entity has no API with this code.
            return ObterApisPor(entidade).FirstOrDefault(x => x.CodigoApi == codigoApi);
        }
    }
}
