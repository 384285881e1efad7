using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo.TransacaoBoletos;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB.Mapping;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.TransacaoBoletos
{
    public class TodosOsSboTransacaoBoletoLinha : Repositorio<SboTransacaoBoletoLinha>,ITodosOsSboTransacaoBoletoLinha
    {
        private readonly IEmpresaDoSapConectada _empresaDoSapConectada;

        public TodosOsSboTransacaoBoletoLinha(IControleDeTransacao controleDeTransacao, IEmpresaDoSapConectada empresaDoSapConectada) : base(controleDeTransacao)
        {
            _empresaDoSapConectada = empresaDoSapConectada;
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            fluentMappingBuilder.Entity<SboTransacaoBoletoLinha>()
                                .HasTableName("BOT1")
                                .Property(p => p.NumeroBoleto).HasColumnName("BOENumber").IsPrimaryKey().IsIdentity()
                                .Property(p => p.BoletoId).HasColumnName("BOEAbs")
                                .Property(p => p.TransacaoId).HasColumnName("AbsEntry");
        }
        
        public void MapearEstrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            DefinirExtrutura(fluentMappingBuilder);
        }

        /// <summary>
        /// This is an explicit interface implementation, so code that holds the concrete class must
        /// cast to ITodosOsSboTransacaoBoletoLinha before it can call this lookup.
        /// </summary>
        SboTransacaoBoletoLinha ITodosOsSboTransacaoBoletoLinha.ObterPor(int numeroBoleto)
        {
            return ObterSimplesPor(_empresaDoSapConectada.CompanyDb, c => c.NumeroBoleto == numeroBoleto);
        }
    }
}
