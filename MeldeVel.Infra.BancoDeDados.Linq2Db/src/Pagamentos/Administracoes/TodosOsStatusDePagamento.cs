/*
 * Maps payment statuses to their prefixed table and returns them, read from the logged-in
 * company's database, as code and description pairs.
 */
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Pagamentos.Administracoes;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB;
using LinqToDB.Data;
using LinqToDB.Mapping;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Administracoes
{
    public class TodosOsStatusDePagamento : Repositorio<StatusDoPagamento>, ITodosOsStatusDePagamento
    {
        private readonly IEmpresaLogada _empresaLogada;
        /// <summary>
        /// The table name is computed once per instance through PrefixoDeTabela and is used by the
        /// mapping below.
        /// </summary>
        private readonly string
            _nomeDaTabelaDeStatusDoPagamento = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("StatusDoPagamento");

        public TodosOsStatusDePagamento(
            IControleDeTransacao controleDeTransacao,
            IEmpresaLogada empresaLogada) : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            fluentMappingBuilder.Entity<StatusDoPagamento>()
             .HasTableName(_nomeDaTabelaDeStatusDoPagamento)
             .HasColumn(t => t.Codigo)
             .HasColumn(t => t.Descricao)
             .Property(t => t.Codigo).HasColumnName("Codigo").IsPrimaryKey().IsIdentity()
             .Property(t => t.Descricao).HasColumnName("Descricao");
        }

        public List<KeyValuePair<short, string>> ObterTodos()
        {
            // ToDictionary would throw on a repeated Codigo, which the primary-key mapping rules
            // out; rows (1, "A") and (2, "B") become the pairs 1→"A" and 2→"B".
            return ObterTodos(_empresaLogada.CompanyDb).ToDictionary(t => t.Codigo, t => t.Descricao).ToList();
        }
    }
}
