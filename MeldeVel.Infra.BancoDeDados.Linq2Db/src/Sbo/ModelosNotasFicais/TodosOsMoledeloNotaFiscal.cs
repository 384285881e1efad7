/*
 * Reads nota fiscal model rows from the ONFM table in the database of the connected company. The
 * fluent mapping ties Codigo to the AbsEntry primary key column and codigoModelo to NfmCode.
 * ObterPor depends on that mapping when it filters by Codigo and passes the query to the base
 * repository with the company's database name.
 */
using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo.ModelosNotasFiscais;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB.Mapping;
using System.Linq.Expressions;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.ModelosNotasFicais
{
    public class TodosOsMoledeloNotaFiscal : Repositorio<MoledeloNotaFiscal>, ITodosOsMoledeloNotaFiscal
    {
        private readonly IEmpresaDoSapConectada _empresaDoSapConectada;
        private readonly string _nomeTabelaModeloNotaFicalSbo = "ONFM";
        public TodosOsMoledeloNotaFiscal(IControleDeTransacao controleDeTransacao, IEmpresaDoSapConectada empresaDoSapConectada)
            : base(controleDeTransacao)
        {
            _empresaDoSapConectada = empresaDoSapConectada;
        }

        public MoledeloNotaFiscal ObterPor(string codigo)
        {
            // CompanyDb is read on every call, not once at construction.
            return ObterSimplesPor(_empresaDoSapConectada.CompanyDb, c => c.Codigo == codigo);
        }

        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            fluentMappingBuilder
                .Entity<MoledeloNotaFiscal>()
                .HasTableName(_nomeTabelaModeloNotaFicalSbo)
                .Property(c => c.Codigo).HasColumnName("AbsEntry")
                .IsPrimaryKey(-1)
                .Property(c => c.codigoModelo).HasColumnName("NfmCode");
        }
        /// <summary>
        /// Public wrapper over the protected override, so outside code can apply this same mapping
        /// to a builder it owns.
        /// </summary>
        public void MapearEstrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            DefinirExtrutura(fluentMappingBuilder);
        }
    }
}
