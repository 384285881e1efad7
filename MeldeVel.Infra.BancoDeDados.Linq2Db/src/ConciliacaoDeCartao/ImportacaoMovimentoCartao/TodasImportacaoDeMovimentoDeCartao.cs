/*
 * Stores and reads card movement import records through linq2db, always against the database of
 * the logged-in company taken from `_empresaLogada.CompanyDb`. `DefinirExtrutura` maps the entity
 * to a prefixed table name and leaves `Linhas` and the three enum properties out of the column
 * mapping. Each query method runs inside `Executar` with that company database and selects the
 * table by the same stored name. The filtered lookup first folds a list of filter objects into one
 * AND-combined expression, then applies it to the table.
 */
using MeldeVel.Dominio.ConciliacaoDeCartao.ImportacaoMovimentoCartao;
using MeldeVel.Dominio.ConciliacaoDeCartao.ImportacaoMovimentoCartao.Filtro;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB;
using LinqToDB.Mapping;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.ConciliacaoDeCartao.ImportacaoMovimentoCartao
{
    public class TodasImportacaoDeMovimentoDeCartao : Repositorio<ImportacaoDeMovimentoDeCartao>, ITodasImportacaoDeMovimentoDeCartao
    {
        private readonly IEmpresaLogada _empresaLogada;
        /// <summary>
        /// Computed once per instance from the entity type name, and shared by the mapping and
        /// every query so both point at the same table.
        /// </summary>
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela(nameof(ImportacaoDeMovimentoDeCartao));

        public TodasImportacaoDeMovimentoDeCartao(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada) : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
        }

        /// <summary>
        /// The ignored members get no columns, and `Codigo` is the identity key, so the database
        /// generates its value on insert.
        /// </summary>
        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            fluentMappingBuilder.Entity<ImportacaoDeMovimentoDeCartao>()
                .HasTableName(_nomeDaTabela)
                .Ignore(c => c.Linhas)
                .Ignore(c => c.StatusEnum)
                .Ignore(c => c.TipoDeConciliacaoEnum)
                .Ignore(c => c.TipoDeProcessamentoEnum)
                .Property(c => c.Codigo).IsPrimaryKey().IsIdentity();
        }

        public int Incluir(ImportacaoDeMovimentoDeCartao importacaoDeMovimento)
        {
            // The generated identity comes back boxed as an object, and `Convert.ToInt32` turns it
            // into an int; a value beyond the int range throws `OverflowException`.
            object codigo = IncluirComIdentity(_empresaLogada.CompanyDb, importacaoDeMovimento);

            return System.Convert.ToInt32(codigo);
        }

        public bool ExisteMovimentoComNomeDeArquivoEConsolidador(string consolidadorCodigo, string fileName)
        {
            // True when at least one row matches both the consolidator code and the file name
            // exactly.
            return Executar<bool>(_empresaLogada.CompanyDb, db =>
                 ObterTabela(db)
                .TableName(_nomeDaTabela)
                .Count(x => x.ConsolidadorCodigo == consolidadorCodigo && x.NomeDoArquivo == fileName) > 0);
        }

        public ImportacaoDeMovimentoDeCartao ObterPor(int codigo)
        {
            return Executar(_empresaLogada.CompanyDb, db => 
            {
                var query = ObterTabela(db)
               .TableName(_nomeDaTabela)
               .Where(x => x.Codigo == codigo);

                // Yields null when no row has that code.
                return query.FirstOrDefault();
            });
        }

        public List<ImportacaoDeMovimentoDeCartao> ObterPor(List<int> codigos)
        {
            return Executar(_empresaLogada.CompanyDb, db =>
            {
                var query = ObterTabela(db)
               .TableName(_nomeDaTabela)
               .Where(x => codigos.Contains(x.Codigo));

                return query.ToList();
            });
        }

        public List<ImportacaoDeMovimentoDeCartao> ObterTodas()
        {
            return Executar(_empresaLogada.CompanyDb, db =>
            {
                var query = ObterTabela(db)
                .TableName(_nomeDaTabela);

                return query.ToList();
            });
        }

        public void Remover(ImportacaoDeMovimentoDeCartao importacaoDeMovimento)
        {
            Remover(_empresaLogada.CompanyDb, importacaoDeMovimento);
        }

        public void Atualizar(ImportacaoDeMovimentoDeCartao importacaoDeMovimento)
        {
            Atualizar(_empresaLogada.CompanyDb, importacaoDeMovimento);
        }

        public List<ImportacaoDeMovimentoDeCartao> ObterPor(params IFiltraImportacaoDeMovimentoDeCartao[] filtros)
        {
            // The expression is built before the query runs and is null when no filter
            // contributes, in which case every row of the table is returned.
            var todosOsFiltros = MontaExpressaoDeFiltroParaConciliacao(filtros);

            return Executar(_empresaLogada.CompanyDb, db =>
            {
                var query = ObterTabela(db)
                .TableName(_nomeDaTabela);

                return  todosOsFiltros != null ? query.Where(todosOsFiltros).ToList() : query.ToList();
            });
        }

        /// <summary>
        /// Each filter is cast to the concrete `Filtros.FiltraImportacaoDeMovimentoDeCartao`, so
        /// any other implementation of the interface throws `InvalidCastException`. Filters
        /// returning null are skipped and the rest are chained with AND in array order. For
        /// example, if A gives an expression, B gives null and C gives one, the result is A AND C;
        /// with no filters the result is null.
        /// </summary>
        private static Expression<System.Func<ImportacaoDeMovimentoDeCartao, bool>> MontaExpressaoDeFiltroParaConciliacao(params IFiltraImportacaoDeMovimentoDeCartao[] filtros)
        {
            Expression<System.Func<ImportacaoDeMovimentoDeCartao, bool>> filtrosGeral = null;

            foreach (var filtro in filtros)
            {
                var filtraImportacaoDeMovimentoDeCartao = (Filtros.FiltraImportacaoDeMovimentoDeCartao)filtro;

                var lambdaExpression = filtraImportacaoDeMovimentoDeCartao.ObterExpressaoLambdaParaFiltro();

                if (lambdaExpression != null)
                    filtrosGeral = filtrosGeral != null ? filtrosGeral.CombinarComAClausulaAnd(lambdaExpression) : lambdaExpression;
            }

            return filtrosGeral;
        }
    }
}
