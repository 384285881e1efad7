/*
 * Adds a nullable CodigoDoCompromisso text column of up to 10 characters to the
 * ContratoDePagamento table, and Down removes it.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    /// <summary>
    /// FluentMigrator orders migrations by this long version number and records it once the
    /// migration is applied.
    /// </summary>
    [Migration(20181001113201L, "Criação do Campo [CodigoDoCompromisso] na Tabela ContratoDePagamento")]
    public class _20181001113201_Criacao_de_Campo_na_Tabela_ContratoDePagamento : Migration
    {
        public override void Up()
        {
            // The column is nullable, so existing rows need no default value.
            Create.Column("CodigoDoCompromisso")
                        .OnTable(_nomeDaTabela)
                        .AsString(10)
                        .Nullable();
        }

        public override void Down()
        {
            Delete.Column("CodigoDoCompromisso").FromTable(_nomeDaTabela);
        }

        /// <summary>
        /// The physical table name is built by PrefixoDeTabela from the base name
        /// ContratoDePagamento.
        /// </summary>
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ContratoDePagamento");

    }
}
