/*
 * Reads shipping types from table OSHP, mapping Codigo to TrnspCode as primary key and Nome to
 * TrnspName, and exposes that same mapping to outside callers through MapearEstrutura.
 */
using System.Collections.Generic;
using System.Linq.Expressions;
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo.Documentos;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB.Mapping;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.Documentos
{
    public class TodosOsTipoDeTransporteSap :
        Repositorio<TipoDeTransporteSap>,
        ITodosOsTipoDeTransporteSap
    {
        private readonly IEmpresaLocalLogada _empresaLocalLogada;

        public TodosOsTipoDeTransporteSap(IControleDeTransacao controleDeTransacao,
            IEmpresaLocalLogada empresaLocalLogada) : base(controleDeTransacao)
        {
            _empresaLocalLogada = empresaLocalLogada;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            fluentMappingBuilder
                .Entity<TipoDeTransporteSap>()
                .HasTableName("OSHP")
                .Property(c => c.Codigo)
                 .HasColumnName("TrnspCode")
                .IsPrimaryKey()
                .Property(c => c.Nome)
                .HasColumnName("TrnspName");
        }

        public List<TipoDeTransporteSap> ObterTodosPor(string bancoDeDados = null)
        {
            // A null predicate is passed, and the database defaults to the logged local company's
            // BancoDeDados when none is given.
            return ObterPor(bancoDeDados ?? _empresaLocalLogada.BancoDeDados, null);
        }

        /// <summary>
        /// Public wrapper so another builder can receive the OSHP mapping that the protected
        /// DefinirExtrutura defines.
        /// </summary>
        public void MapearEstrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            DefinirExtrutura(fluentMappingBuilder);
        }
    }
}
