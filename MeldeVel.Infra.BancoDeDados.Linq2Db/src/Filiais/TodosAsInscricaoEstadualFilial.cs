/*
 * Reads InscricaoEstadualFilial rows from table BPL1 through a linq2db mapping, filtered by
 * FilialId within the logged-in company's database.
 */
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Filiais;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB.Mapping;
using System.Collections.Generic;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Filiais
{
    public class TodosAsInscricaoEstadualFilial : Repositorio<InscricaoEstadualFilial>, ITodosAsInscricaoEstadualFilial
    {
        private readonly IEmpresaLogada _empresaLogada;
        private readonly string _nomeDaTabela = "BPL1";

        public TodosAsInscricaoEstadualFilial(IControleDeTransacao controleDeTransacao, IEmpresaLogada empresaLogada) : base(controleDeTransacao)
        {
            _empresaLogada = empresaLogada;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            // Maps FilialId, Uf and NumeroInscricao to the columns BPLId, DstState and IENumber.
            fluentMappingBuilder
                .Entity<InscricaoEstadualFilial>()
                .HasTableName(_nomeDaTabela)
                .Property(c => c.FilialId).HasColumnName("BPLId")
                .Property(c => c.Uf).HasColumnName("DstState")
                .Property(c => c.NumeroInscricao).HasColumnName("IENumber")
                ;
        }

        public List<InscricaoEstadualFilial> ObterPor(int filialId)
        {
            // Passes the logged-in company's CompanyDb and a FilialId filter to the base ObterPor;
            // the mapping turns that filter into a condition on BPLId.
            return ObterPor(_empresaLogada.CompanyDb, c => c.FilialId == filialId);
        }
    }
}
