/*
 * Adds two nullable string columns to the prefixed ExtratoConfiguracaoCategoria table, limited to
 * 30 and 100 characters. Down removes both, so the two directions stay symmetric.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20180619140622, "Criação de Campo [ContaTransitoria] na Tabela ExtratoConfiguracaoCategoria")]
    public class _20180619140622_Criacao_de_Campo_na_Tabela_ExtratoConfiguracaoCategoria : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ExtratoConfiguracaoCategoria");

        public override void Up()
        {
            // Both columns are nullable, so rows already in the table need no value for them.
            Create.Column("ContaTransitoria").OnTable(_nomeDaTabela).AsString(30).Nullable();

            Create.Column("ContaTransitoriaDescricao").OnTable(_nomeDaTabela).AsString(100).Nullable();
        }

        public override void Down()
        {
            Delete
                .Column("ContaTransitoria")
                .FromTable(_nomeDaTabela);

            Delete
                .Column("ContaTransitoriaDescricao")
                .FromTable(_nomeDaTabela);
        }
    }
}
