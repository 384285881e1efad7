/*
 * Maps the SboTransacaoBoleto entity onto the SAP table OBOT with linq2db fluent mapping, and
 * looks up one record by its transaction id. Queries run in the database named by the connected
 * SAP company's CompanyDb. DefinirExtrutura is the override the base Repositorio uses for its
 * mapping, and MapearEstrutura exposes the same mapping so outside code can apply it to a builder
 * it owns.
 */
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo.TransacaoBoletos;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB.Mapping;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.TransacaoBoletos
{
    public class TodosOsSboTransacaoBoleto : Repositorio<SboTransacaoBoleto>, ITodosOsSboTransacaoBoleto
    {
        private readonly IEmpresaDoSapConectada _empresaDoSapConectada;

        public TodosOsSboTransacaoBoleto(IControleDeTransacao controleDeTransacao, IEmpresaDoSapConectada empresaDoSapConectada) : base(controleDeTransacao)
        {
            _empresaDoSapConectada = empresaDoSapConectada;
        }

        public SboTransacaoBoleto ObterPor(int numeroTrasacao)
        {
            // The connected SAP company's CompanyDb picks the database, and the base class's
            // ObterSimplesPor takes a predicate on TransacaoId, which is the AbsEntry key.
            return ObterSimplesPor(_empresaDoSapConectada.CompanyDb,c => c.TransacaoId == numeroTrasacao);
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            fluentMappingBuilder.Entity<SboTransacaoBoleto>()
                                .HasTableName("OBOT")
                                .Ignore(p => p.BoletoId)
                                .Property(p => p.TransacaoId).HasColumnName("AbsEntry").IsPrimaryKey().IsIdentity()
                                .Property(p => p.TransacaoLcmId).HasColumnName("TransId")
                                .Property(p => p.DataLancamento).HasColumnName("PostDate")
                                .Property(p => p.DataTransacao).HasColumnName("TranDate")
                                .Property(p => p.Status).HasColumnName("StatusTo");
        }

        public void MapearEstrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            DefinirExtrutura(fluentMappingBuilder);
        }
    }
}
