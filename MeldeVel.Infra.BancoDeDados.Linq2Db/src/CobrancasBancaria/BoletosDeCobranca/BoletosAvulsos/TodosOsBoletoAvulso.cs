/*
 * Stores, updates, deletes and reads BoletoAvulso rows through the base Repositorio helpers, each
 * call going to the database exposed by the injected IBancoDeDadosAddon. The constructor resolves
 * an environment-specific table name once. The filtered ObterPor first folds each filter's
 * predicate into a single AND expression with MontaExpressaoDeFiltro. It then runs the query
 * inside Executar and adds a Where clause only when at least one filter produced a predicate.
 */
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.BoletosAvulsos;
using MeldeVel.Dominio.CobrancaBancaria.BoletosCobranca.BoletosAvulsos.Filtros;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.TipoDeAmbiente;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using MeldeVel.Infra.Tipos.Extensoes;
using LinqToDB.Mapping;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.BoletosDeCobranca.BoletosAvulsos
{
    public class TodosOsBoletoAvulso : Repositorio<BoletoAvulso>, ITodosOsBoletoAvulso
    {
        /// <summary>
        /// Supplies the BancoDeDados instance passed to every base helper call in this class.
        /// </summary>
        private readonly IBancoDeDadosAddon _bancoDeDadosAddon;
        /// <summary>
        /// Starts as the base name and is replaced in the constructor by the environment-specific
        /// name.
        /// </summary>
        private readonly string _nomeTabela = "BoletoAvulso";

        public TodosOsBoletoAvulso(
            IControleDeTransacao controleDeTransacao,
            IBancoDeDadosAddon bancoDeDadosAddon,
            ITipoDeAmbiente tipoDeAmbiente) : base(controleDeTransacao)
        {
            _bancoDeDadosAddon = bancoDeDadosAddon;

            // The initializer value is the input here, so the prefixed name depends on the
            // ambiente injected at construction.
            _nomeTabela = tipoDeAmbiente.ObterPrefixoDeTabelaCobranca(_nomeTabela);
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
        }

        public void Adicionar(List<BoletoAvulso> boletoAvulsos)
        {
            // The list is copied to an array and handed to IncluirBook in one call.
            IncluirBook(_bancoDeDadosAddon.BancoDeDados, boletoAvulsos.ToArray());
        }

        public int Adicionar(BoletoAvulso boletoAvulso)
        {
            // IncluirComIdentity returns the generated identity value, which the To<int> extension
            // converts to int for the caller.
            return IncluirComIdentity(_bancoDeDadosAddon.BancoDeDados, boletoAvulso).To<int>();
        }

        public void Atualizar(List<BoletoAvulso> boletoAvulsos)
        {
            Atualizar(_bancoDeDadosAddon.BancoDeDados, boletoAvulsos.ToArray());
        }

        /// <summary>
        /// Retorna os boletos por filtro.
        /// </summary>
        /// <param name="filtros">Filtros de retorno do boleto</param>
        public List<BoletoAvulso> ObterPor(IFiltraBoletoAvulso[] filtros)
        {
            var expressaoDeFiltros = MontaExpressaoDeFiltro(filtros);

            return Executar(_bancoDeDadosAddon.BancoDeDados, db =>
            {
                // The identity Select leaves the rows unchanged; Where and ToList run inside the
                // Executar callback, so the database work happens there.
                var query = ObterTabela<BoletoAvulso>(db)
                    .Select(boletoAvulsos => boletoAvulsos);

                // When no filter contributed a predicate, the whole table is returned.
                if (expressaoDeFiltros != null)
                    return query.Where(expressaoDeFiltros).ToList();

                return query.ToList();
            });
        }


        /// <summary>
        /// Monta as consultas de filtros dinamicos
        /// </summary>
        /// <param name="filtros">Filtros para serem executados</param>
        private Expression<Func<BoletoAvulso, bool>> MontaExpressaoDeFiltro(IFiltraBoletoAvulso[] filtros)
        {
            // Stays null until the first filter that returns a non-null predicate.
            Expression<Func<BoletoAvulso, bool>> expressaoDeFiltro = null;

            foreach (var filtro in filtros)
            {
                Expression<Func<BoletoAvulso, bool>> novaExpressaoDeFiltro = filtro.ObterExpressaoParaFiltro();

                if (novaExpressaoDeFiltro != null)
                    expressaoDeFiltro = expressaoDeFiltro != null ? expressaoDeFiltro.CombinarComAClausulaAnd(novaExpressaoDeFiltro) : novaExpressaoDeFiltro;
            }

            // Null when the array is empty or every filter returned null, which ObterPor treats as
            // no restriction.
            return expressaoDeFiltro;
        }

        public BoletoAvulso ObterPor(int id)
        {
            // Single-row lookup by the Codigo key.
            return ObterSimplesPor(_bancoDeDadosAddon.BancoDeDados, c => c.Codigo == id);
        }

        public void RemoverPor(List<int> ids)
        {
            // Deletes every row whose Codigo is in ids.
            Remover(_bancoDeDadosAddon.BancoDeDados, c => ids.Contains(c.Codigo));
        }

        public void RemoverPor(List<BoletoAvulso> boletoAvulsos)
        {
            // Select is deferred, so this holds an unevaluated sequence of Codigo values that the
            // Remover predicate enumerates when it is used.
            var boletoAvulsoIds = boletoAvulsos.Select(c => c.Codigo);

            Remover(_bancoDeDadosAddon.BancoDeDados, c => boletoAvulsoIds.Contains(c.Codigo));
        }

        public List<BoletoAvulso> ObterPor(List<int> ids)
        {
            // Returns all rows whose Codigo is in ids.
            return ObterPor(_bancoDeDadosAddon.BancoDeDados, c => ids.Contains(c.Codigo));
        }
    }
}
