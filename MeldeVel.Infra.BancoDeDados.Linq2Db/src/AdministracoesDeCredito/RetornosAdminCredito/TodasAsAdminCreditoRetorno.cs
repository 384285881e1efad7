/*
 * Stores and reads AdminCreditoRetorno records through the inherited Repositorio helpers. Each
 * public method fetches the connection from the injected IBancoDeDadosAddon when it is called,
 * then hands it to the base class along with a lambda predicate or an entity array. For the filter
 * overload, each filter object contributes an expression, and MontaExpressaoDeFiltro joins those
 * expressions into one predicate before the query runs. DefinirExtrutura adds nothing to the
 * fluent mapping builder.
 */
using MeldeVel.Dominio.AdministracoesDeCredito.Retornos;
using MeldeVel.Dominio.AdministracoesDeCredito.Retornos.Filtros;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.Tipos.Extensoes;
using LinqToDB;
using LinqToDB.Mapping;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.AdministracoesDeCredito.RetornosAdminCredito
{
    public class TodasAsAdminCreditoRetorno : Repositorio<AdminCreditoRetorno>, ITodasAsAdminCreditoRetorno
    {
        /// <summary>
        /// Source of the connection, read on every call rather than cached, so each operation uses
        /// whatever BancoDeDados the addon exposes at that moment.
        /// </summary>
        private IBancoDeDadosAddon _bancoDeDadosAddon;

        public TodasAsAdminCreditoRetorno(IControleDeTransacao controleDeTransacao, IBancoDeDadosAddon bancoDeDadosAddon) : base(controleDeTransacao)
        {
            _bancoDeDadosAddon = bancoDeDadosAddon;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {            
        }

        public void Atualizar(AdminCreditoRetorno retorno)
        {
            // The single entity is wrapped in a one-element array because the base Atualizar is
            // called with an array.
            Atualizar(_bancoDeDadosAddon.BancoDeDados, new AdminCreditoRetorno[] { retorno });
        }

        public int Incluir(AdminCreditoRetorno retorno)
        {
            // The value returned by IncluirComIdentity is converted with To<int>() and passed back
            // to the caller.
            return IncluirComIdentity(_bancoDeDadosAddon.BancoDeDados, retorno).To<int>();
        }

        public AdminCreditoRetorno ObterPor(int codigo)
        {
            return ObterSimplesPor(_bancoDeDadosAddon.BancoDeDados, c => c.Codigo == codigo);
        }

        public List<AdminCreditoRetorno> ObterPor(string nomeDoArquivo, DateTime dataDoArquivo)
        {
            // Matches on the stored Descricao and the exact DataArquivo value, so any time part in
            // dataDoArquivo must match too; several rows can come back.
            return ObterPor(_bancoDeDadosAddon.BancoDeDados, c => c.Descricao == nomeDoArquivo && c.DataArquivo == dataDoArquivo);
        }

        public List<AdminCreditoRetorno> ObterPor(IFiltraAdminCreditoRetorno[] filtros)
        {
            var predicado = MontaExpressaoDeFiltro(filtros);

            return ObterPor(_bancoDeDadosAddon.BancoDeDados, predicado);
        }
        public List<AdminCreditoRetorno> ObterPorTipoMovimento(int tipoMovimentoid)
        {
            return ObterPor(_bancoDeDadosAddon.BancoDeDados, c => c.TipoMovimentoId == tipoMovimentoid);
        }
        /// <summary>
        /// Folds the filters into one predicate in array order: the first non-null expression
        /// starts it and each later one is joined with CombinarComAClausulaAnd. Filters that return
        /// null are skipped. The result is null when the array is empty or no filter yields a
        /// condition, and a null array throws at the foreach.
        /// </summary>
        private Expression<Func<AdminCreditoRetorno, bool>> MontaExpressaoDeFiltro(IFiltraAdminCreditoRetorno[] filtros)
        {
            Expression<Func<AdminCreditoRetorno, bool>> predicado = null;

            foreach (var filtro in filtros)
            {
                var condicao = filtro.ObterExpressaoParaFiltro();
                if (condicao != null)
                    predicado = predicado != null ? predicado.CombinarComAClausulaAnd(condicao) : condicao;
            }

            return predicado;
        }
        public void Remover(AdminCreditoRetorno retorno)
        {
            Remover(_bancoDeDadosAddon.BancoDeDados, new AdminCreditoRetorno[] { retorno });
        }

        public bool ExisteRetornosVinculadosAoConvenio(int convenioId)
        {
            return Executar(_bancoDeDadosAddon.BancoDeDados, db =>
            {
                // Counts the rows with this ConvenioId inside the Executar callback and reports
                // true for one or more.
                return ObterTabela<AdminCreditoRetorno>(db).Count(x => x.ConvenioId == convenioId) > 0;
            });
        }
    }
}
