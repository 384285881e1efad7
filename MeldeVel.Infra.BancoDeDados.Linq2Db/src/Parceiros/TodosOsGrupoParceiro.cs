/*
 * Maps GrupoParceiro onto the OCRG table, with GroupCode as primary key and GroupName as the name,
 * and returns every group row from either a named database or the logged company's database.
 */
using System.Collections.Generic;
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Parceiros;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB.Mapping;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Parceiros
{
    public class TodosOsGrupoParceiro : Repositorio<GrupoParceiro>, ITodosOsGrupoParceiro
    {
        private readonly IEmpresaLogada _empresaLogada;

        public TodosOsGrupoParceiro(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada)
            : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            // This mapping applies unconditionally, with no dependence on user fields.
            fluentMappingBuilder
                .Entity<GrupoParceiro>()
                .HasTableName("OCRG")
                .Property(c => c.Codigo)
                .HasColumnName("GroupCode")
                .IsPrimaryKey()
                .Property(c => c.Nome)
                .HasColumnName("GroupName");
        }

        /// <summary>
        /// A null name falls back to the logged company's CompanyDb, and the inherited ObterTodas
        /// is called with no filter.
        /// </summary>
        public List<GrupoParceiro> ObterTodos(string bancoDeDados = null)
        {
            return ObterTodas(bancoDeDados ?? _empresaLogada.CompanyDb);
        }
    }
}
