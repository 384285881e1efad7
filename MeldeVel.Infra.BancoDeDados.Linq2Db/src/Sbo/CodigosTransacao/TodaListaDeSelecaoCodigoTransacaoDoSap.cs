/*
 * Serves a selection-list search over transaction codes in table OTRC. ObterPor turns the search
 * field, value and extra conditions into a filter expression. It then queries either the named
 * database or, when none is given, the logged company's CompanyDb. Each row is projected to just
 * Codigo and Descricao. When no expression comes back, the whole table is returned.
 * DefinirExtrutura maps the entity to the same table with Codigo as primary key.
 */
using MeldeVel.Dominio.Comum.ListaDeSelecao;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo.CodigosTransacao;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB;
using LinqToDB.Mapping;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.CodigosTransacao
{
    public class TodaListaDeSelecaoCodigoTransacaoDoSap : Repositorio<CodigoTransacao>, ITodasListaDeSelecao<CodigoTransacao>
    {
        private readonly IEmpresaLogada _empresaLogada;
        /// <summary>
        /// The mapping and the explicit TableName call in the query both read this field, so they
        /// always name the same table.
        /// </summary>
        private string _nomeDaTabela = "OTRC";

        public TodaListaDeSelecaoCodigoTransacaoDoSap(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada) : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            fluentMappingBuilder.Entity<CodigoTransacao>()
                .HasTableName(_nomeDaTabela)
                .Property(x => x.Codigo).IsPrimaryKey();
        }

        public List<CodigoTransacao> ObterPor(string campoDePesquisa, string valorParaPesquisa, List<CondicaoListaDeSelecao> condicaoLista = null, string bancoDeDados = null)
        {
            // The expression is built before Executar, outside the database callback. A null
            // result means no filter.
            var expressao = ObterExpressao(campoDePesquisa, valorParaPesquisa, condicaoLista);


            return Executar(bancoDeDados ?? _empresaLogada.CompanyDb, db =>
            {
                // The query still composes, so the optional Where below joins the same statement.
                var memberExpression = ObterTabela<CodigoTransacao>(db).TableName(_nomeDaTabela).Select(
                    trns => new CodigoTransacao
                    {
                        Codigo = trns.Codigo,
                        Descricao = trns.Descricao
                    });

                // With no filter, every row of OTRC is returned.
                if (expressao == null) return memberExpression.ToList();

                return memberExpression.Where(expressao).ToList();
            });
        }
    }
}
