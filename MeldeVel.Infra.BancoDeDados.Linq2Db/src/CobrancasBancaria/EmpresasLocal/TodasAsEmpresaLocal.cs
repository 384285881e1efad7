/*
 * Serves EmpresaLocal rows from the database named by IBancoDeDadosAddon, both to the company
 * domain interface and to selection lists. Rows can be read by code, by a set of
 * IFiltroEmpresaLocal filters that MontaExpressaoDeFiltro folds into one AND expression, by a
 * field and value search, or by the Tax NF-e/NFS-e rule. Writes convert lists to arrays for the
 * base bulk operations, and the WhatsApp token update changes two columns of one row.
 */
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.Empresa.Filtro;
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB;
using LinqToDB.Mapping;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.ImportacoesBoletos;
using System.Linq;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.EmpresasLocal
{
    public class TodasAsEmpresaLocal : Repositorio<EmpresaLocal>, ITodasAsEmpresaLocal, ITodasListaDeSelecao<EmpresaLocal>
    {
        private readonly IBancoDeDadosAddon _bancoDeDadosAddon;

        public TodasAsEmpresaLocal(IControleDeTransacao controleDeTransacao, IBancoDeDadosAddon bancoDeDadosAddon) :
            base(controleDeTransacao)
        {
            _bancoDeDadosAddon = bancoDeDadosAddon;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
        }

        /// <summary>
        /// Public entry to the protected mapping step, which adds nothing for this entity.
        /// </summary>
        public void MapearEstrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            DefinirExtrutura(fluentMappingBuilder);
        }

        public EmpresaLocal ObterPor(int codigo)
        {
            return ObterSimplesPor(_bancoDeDadosAddon.BancoDeDados, e => e.Codigo == codigo);
        }

        public List<EmpresaLocal> ObterTodas()
        {
            return Executar(_bancoDeDadosAddon.BancoDeDados, db =>
            {
                var tabela = ObterTabela<EmpresaLocal>(db);
                return tabela.ToList();
            });
        }

        public List<EmpresaLocal> ObterPor(params IFiltroEmpresaLocal[] filtros)
        {
            // The filter is built before the database is opened; a null result means no filter
            // produced a condition, and the whole table is returned.
            Expression<Func<EmpresaLocal, bool>> filtroEmpresaLocal = MontaExpressaoDeFiltro(filtros);

            return Executar(_bancoDeDadosAddon.BancoDeDados, db =>
            {
                var tabela = ObterTabela<EmpresaLocal>(db);
                return filtroEmpresaLocal == null
                    ? tabela.ToList()
                    : tabela.Where(filtroEmpresaLocal).ToList();
            });
        }

        /// <summary>
        /// Null expressions are skipped; the first non-null one seeds the result and each later one
        /// is joined with AND. For filters A, null, B the result is A AND B; for no filters, or
        /// only nulls, the result is null.
        /// </summary>
        private static Expression<Func<EmpresaLocal, bool>> MontaExpressaoDeFiltro(IEnumerable<IFiltroEmpresaLocal> filtros)
        {
            Expression<Func<EmpresaLocal, bool>> filtroEmpresaLocal = null;
            foreach (var filtro in filtros)
            {
                var novoFiltro = filtro.ObterExpressaoLambdaParaFiltro();

                if (novoFiltro != null)
                    filtroEmpresaLocal = filtroEmpresaLocal != null ? filtroEmpresaLocal.CombinarComAClausulaAnd(novoFiltro) : novoFiltro;
            }

            return filtroEmpresaLocal;
        }
        public void Incluir(List<EmpresaLocal> empresas)
        {
            base.Incluir(_bancoDeDadosAddon.BancoDeDados, empresas.ToArray());
        }

        public void Atualizar(List<EmpresaLocal> empresas)
        {
            base.Atualizar(_bancoDeDadosAddon.BancoDeDados, empresas.ToArray());
        }

        public void Remover(List<EmpresaLocal> empresas)
        {
            base.Remover(_bancoDeDadosAddon.BancoDeDados, empresas.ToArray());
        }

        public List<EmpresaLocal> ObterTodasPorTaxNfeOuTaxNfse()
        {
            // Only these three third-party NF-e programs (the ones ServicoDeDanfeXml accepts) qualify
            // a company that uses third-party NF-e.
            var softwareTerceiroNfse = new List<int> { (int) TipoSoftwareTerceiroNfeEnum.SoftwareTerceiroT1, (int) TipoSoftwareTerceiroNfeEnum.SoftwareTerceiroB1PlusNFeNfse, (int) TipoSoftwareTerceiroNfeEnum.SoftwareTerceiroB1PlusNFe };
            // Because && binds tighter than ||, a company qualifies when UsaTaxNfe or UsaTaxNfse
            // is set, or when UsarNfeTerceiro is set and its SoftwareTerceiroNfe is one of the
            // listed codes; a listed code without UsarNfeTerceiro does not qualify.
            return base.ObterPor(_bancoDeDadosAddon.BancoDeDados, e => e.UsaTaxNfe || e.UsaTaxNfse || e.UsarNfeTerceiro && softwareTerceiroNfse.Contains(e.SoftwareTerceiroNfe));
        }

        public List<EmpresaLocal> ObterPor(string campoDePesquisa, string valorParaPesquisa,
            List<CondicaoListaDeSelecao> condicaoLista = null, string bancoDeDados = null)
        {
            Expression<Func<EmpresaLocal, bool>> expressao = ObterExpressao(campoDePesquisa, valorParaPesquisa, condicaoLista);

            var bancoDeDadosPesquisa = bancoDeDados ?? _bancoDeDadosAddon.BancoDeDados;
            return Executar(_bancoDeDadosAddon.BancoDeDados, db =>
            {
                var tabela = ObterTabela<EmpresaLocal>(db);
                // When the search field, value and conditions yield no expression, every row is
                // returned.
                return expressao == null ? tabela.ToList() : tabela.Where(expressao).ToList();
            });
        }

        /// <summary>
        /// Writes only AcessoTokenApiWhatsApp and DataExpiracaoToken of the row whose Codigo
        /// matches; other changed properties of empresaLocal are not saved, and an unknown code
        /// updates no row.
        /// </summary>
        public void AtualizarTokenApiWhatsApp(EmpresaLocal empresaLocal)
        {
            ExecutarComTabela(_bancoDeDadosAddon.BancoDeDados, tabela =>
            {
                tabela.Where(empesa => empesa.Codigo == empresaLocal.Codigo)
                    .Set(c => c.AcessoTokenApiWhatsApp, empresaLocal.AcessoTokenApiWhatsApp)
                    .Set(c => c.DataExpiracaoToken, empresaLocal.DataExpiracaoToken)
                    .Update();
                // The callback must return a value, so null is returned once the update has run.
                return null;
            });
        }
    }
}
