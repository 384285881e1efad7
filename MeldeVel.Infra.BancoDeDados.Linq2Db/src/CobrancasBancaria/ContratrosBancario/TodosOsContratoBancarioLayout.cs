/*
 * Persists contract bank layouts, which are front and back layout bytes plus a query flag and
 * query text, through the shared Linq2Db repository base. The constructor replaces the base table
 * name with the environment-prefixed name that the fluent mapping later reads. Each public method
 * passes the add-on's current database to the matching base call. The one exception is removal by
 * id, which runs a direct delete on the mapped table.
 */
using MeldeVel.Dominio.CobrancaBancaria.Empresa;
using MeldeVel.Dominio.CobrancaBancaria.TipoDeAmbiente;
using MeldeVel.Dominio.CobrancaBancaria.ContratrosBancario;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB;
using LinqToDB.Mapping;
using System.Linq;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.CobrancasBancaria.ContratrosBancario
{
    public class TodosOsContratoBancarioLayout : Repositorio<ContratoBancarioLayout>, ITodosOsContratoBancarioLayout
    {
        private readonly IBancoDeDadosAddon _bancoDeDadosAddon;
        /// <summary>
        /// Holds only the base name until the constructor overwrites it with the
        /// environment-prefixed name.
        /// </summary>
        private readonly string _nomeDaTabela = "ContractBankLayout";

        public TodosOsContratoBancarioLayout(IControleDeTransacao controleDeTransacao,
            IBancoDeDadosAddon bancoDeDadosAddon, ITipoDeAmbiente tipoDeAmbiente) : base(controleDeTransacao)
        {
            _bancoDeDadosAddon = bancoDeDadosAddon;
            _nomeDaTabela = tipoDeAmbiente.ObterPrefixoDeTabelaCobranca(_nomeDaTabela);
        }
				
				/// <summary>
				/// The stream properties are ignored, so only the byte-array columns are stored.
				/// The back layout maps to the column spelled "LeyoutVerso", which must match the
				/// table exactly.
				/// </summary>
				protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            fluentMappingBuilder.Entity<ContratoBancarioLayout>()
                .HasTableName(_nomeDaTabela)
                .Ignore(l => l.LayoutStream)
                .Ignore(l => l.LayoutVersoStream)
                .Property<int>(l => l.Id).HasColumnName("ID")
                .IsPrimaryKey()
                .Property<byte[]>(l => l.Layout).HasColumnName("Layout")
                .Property<byte[]>(l => l.LayoutVerso).HasColumnName("LeyoutVerso")
                .Property<bool>(l => l.UsaQuery).HasColumnName("UseQuery")
                .Property<string>(l => l.Query).HasColumnName("Query");
        }
        
        public ContratoBancarioLayout ObterPor(int id)
        {
            return ObterSimplesPor(_bancoDeDadosAddon.BancoDeDados, s => s.Id == id);
        }

        public void Incluir(ContratoBancarioLayout contratoBancarioLayout)
        {
            Incluir(_bancoDeDadosAddon.BancoDeDados, contratoBancarioLayout);
        }

        public void Atualizar(ContratoBancarioLayout contratoBancarioLayout)
        {
            Atualizar(_bancoDeDadosAddon.BancoDeDados, contratoBancarioLayout);
        }

        public void Remover(ContratoBancarioLayout contratoBancarioLayout)
        {
            Remover(_bancoDeDadosAddon.BancoDeDados, contratoBancarioLayout);
        }

        /// <summary>
        /// Deletes straight from the table by key without loading the entity first, so no layout
        /// instance is needed.
        /// </summary>
        public void Remover(int id)
        {
            this.ExecutarComBancoETabela(_bancoDeDadosAddon.BancoDeDados, (bd, tabela) =>
            {
                tabela.Where(t => t.Id == id)
                    .Delete();
                // The callback must return a value, but a delete has no result to hand back.
                return null;
            });
        }
    }
}
