/*
 * Maps transfer types to their prefixed table and returns every row, read from the logged-in
 * company's database, as entity objects.
 */
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Pagamentos.Administracoes.Transferencia;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB.Data;
using LinqToDB.Mapping;
using System.Collections.Generic;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Pagamentos.Administracoes.Transferencias
{
    public class TodosOsTipoDeTransferencia : Repositorio<TiposDeTransferencia>, ITodosTipoDeTransferencia
    {
        private readonly IEmpresaLogada _empresaLogada;
        /// <summary>
        /// Built once per instance from PrefixoDeTabela; the mapping in DefinirExtrutura uses it as
        /// the table name.
        /// </summary>
        private readonly string
            _nomeDaTabeladeTipoDeTransferencia = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("TiposDeTransferencia");

        public TodosOsTipoDeTransferencia(
               IControleDeTransacao controleDeTransacao,
               IEmpresaLogada empresaLogada) : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            fluentMappingBuilder.Entity<TiposDeTransferencia>()
           .HasTableName(_nomeDaTabeladeTipoDeTransferencia)
           .HasColumn(t => t.Codigo)
           .HasColumn(t => t.Descricao)
           .Property(t => t.Codigo).HasColumnName("Codigo").IsPrimaryKey().IsIdentity()
           .Property(t => t.Descricao).HasColumnName("Descricao");
        }

        public List<TiposDeTransferencia> ObterTodos()
        {
            // Unlike the status repository, rows are returned whole instead of being turned into
            // code and description pairs.
            return ObterTodos(_empresaLogada.CompanyDb);
        }
    }
}
