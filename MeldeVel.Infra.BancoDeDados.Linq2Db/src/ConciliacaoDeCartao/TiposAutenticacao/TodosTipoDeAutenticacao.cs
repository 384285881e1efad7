/*
 * Reads every authentication type from the logged-in company's database, after mapping Codigo as
 * primary key and Descricao as a column.
 */
using System.Collections.Generic;
using MeldeVel.Dominio.ConciliacaoDeCartao.TiposDeAutenticacao;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB.Mapping;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.ConciliacaoDeCartao.TiposAutenticacao
{
    public class TodosTipoDeAutenticacao : Repositorio<TipoDeAutenticacao>, ITodosTipoDeAutenticacao
    {
        private readonly IEmpresaLogada _empresaLogada;
        private readonly string _nomeDaTabela = "TipoDeAutenticacao".PrefixoDeTabela();

        public TodosTipoDeAutenticacao(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada) : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            fluentMappingBuilder
                .Entity<TipoDeAutenticacao>()
                    .HasTableName(_nomeDaTabela)
                    .Property(c => c.Codigo).IsPrimaryKey()
                    .Property(c => c.Descricao);
        }

        public List<TipoDeAutenticacao> ObterTodos()
        {
            // CompanyDb is read on each call rather than stored, so the same instance queries
            // whichever database the logged-in company points to at that moment.
            return ObterTodos(_empresaLogada.CompanyDb);
        }
    }
}
