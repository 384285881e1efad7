/*
 * Reads payment conditions from table OTCG and maps its columns onto SboCondicaoDePagamento
 * properties. There are lookups by one code, by a list of codes, for all rows, and a
 * selection-list search built from a field, a value and conditions. Each uses the given database,
 * or the logged company's CompanyDb when that is null. The code lookups go through the inherited
 * ObterSimplesPor and a predicate-taking ObterPor overload. The search runs its own query through
 * Executar.
 */
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo.CondicoesDePagamento;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB;
using LinqToDB.Mapping;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.CondicoesDePagamento
{
    public class TodasAsSboCondicaoDePagamento : Repositorio<SboCondicaoDePagamento>, ITodasAsSboCondicaoDePagamento, ITodasListaDeSelecao<SboCondicaoDePagamento>
    {
        private readonly IEmpresaLogada _empresaLogada;

        public TodasAsSboCondicaoDePagamento(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada) : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            // Maps each property to its column. For example, Codigo reads GroupNum and is the
            // primary key, and PercentualJuros reads LatePyChrg.
            fluentMappingBuilder.Entity<SboCondicaoDePagamento>()
                           .HasTableName("OCTG")
                           .Property(p => p.Codigo).HasColumnName("GroupNum").IsPrimaryKey()
                           .Property(p => p.Descricao).HasColumnName("PymntGroup")
                           .Property(p => p.PercentualDesconto).HasColumnName("VolumDscnt")
                           .Property(p => p.PercentualJuros).HasColumnName("LatePyChrg")
                           .Property(p => p.NumeroPrestacao).HasColumnName("InstNum")
                           .Property(p => p.CodigoDesconto).HasColumnName("DiscCode");
        }

        /// <summary>
        /// Matches by equality on Codigo, which is mapped to the GroupNum key.
        /// </summary>
        public SboCondicaoDePagamento ObterPor(int codigo, string bancoDeDados = null)
        {
            return ObterSimplesPor(bancoDeDados ?? _empresaLogada.CompanyDb,
                                  s => s.Codigo == codigo);
        }

        /// <summary>
        /// Always uses the logged company's database; there is no database parameter. The single
        /// string binds to an inherited overload, since none of this class's ObterPor overloads
        /// takes one argument.
        /// </summary>
        public List<SboCondicaoDePagamento> ObterTodas()
        {
            return ObterPor(_empresaLogada.CompanyDb).ToList();
        }

        public List<SboCondicaoDePagamento> ObterPor(string campoDePesquisa, string valorParaPesquisa, List<CondicaoListaDeSelecao> condicaoLista = null, string bancoDeDados = null)
        {
            // A null expression means the search has no filter and returns every row.
            Expression<System.Func<SboCondicaoDePagamento, bool>> expressao = ObterExpressao(campoDePesquisa, valorParaPesquisa, condicaoLista);

            return Executar(bancoDeDados ?? _empresaLogada.CompanyDb, db =>
            {
                // The identity Select keeps the query composable, so Where is added to the same
                // statement.
                var memberExpression = ObterTabela<SboCondicaoDePagamento>(db).Select(
                    sboCondicaoPagamento => sboCondicaoPagamento);

                if (expressao == null) return memberExpression.ToList();

                return memberExpression.Where(expressao).ToList();
            });
        }

        /// <summary>
        /// Matches rows whose Codigo is in codigos. For example, [1, 3, 3] returns the rows with
        /// code 1 and code 3, once each.
        /// </summary>
        public List<SboCondicaoDePagamento> ObterPor(List<int> codigos, string bancoDeDados = null)
        {
            return ObterPor(bancoDeDados ?? _empresaLogada.CompanyDb, s => codigos.Contains(s.Codigo));
        }
    }
}
