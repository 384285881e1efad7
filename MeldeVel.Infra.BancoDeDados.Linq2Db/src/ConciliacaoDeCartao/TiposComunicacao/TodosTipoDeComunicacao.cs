/*
 * Reads every communication type from the logged-in company's database, with Codigo mapped as
 * primary key and Descricao as a column. The entity type comes from the common domain namespace
 * through the alias above.
 */
using System.Collections.Generic;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB.Mapping;
using TipoDeComunicacao = MeldeVel.Dominio.Comum.TiposDeComunicacao.TipoDeComunicacao;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.ConciliacaoDeCartao.TiposComunicacao
{
    public class TodosTipoDeComunicacao : Repositorio<TipoDeComunicacao>, Dominio.Comum.TiposDeComunicacao.ITodosTipoDeComunicacao
    {
        private readonly IEmpresaLogada _empresaLogada;
        /// <summary>
        /// An instance field initializer runs before the base constructor, so this name is already
        /// set even if the mapping override is invoked during base construction.
        /// </summary>
        private readonly string _nomeDaTabela = "TipoDeComunicacao".PrefixoDeTabela();    

        public TodosTipoDeComunicacao(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada) : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            fluentMappingBuilder
                .Entity<TipoDeComunicacao>()
                    .HasTableName(_nomeDaTabela)
                    .Property(c => c.Codigo).IsPrimaryKey()
                    .Property(c => c.Descricao);
        }

        public List<TipoDeComunicacao> ObterTodos()
        {
            return ObterTodos(_empresaLogada.CompanyDb);
        }

    }
}
