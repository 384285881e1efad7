/*
 * Adds the nullable string column ContaTransitoria, up to 30 characters, to the prefixed
 * ExtratoConfiguracaoCategoriaConta table. Down deletes it.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20180619140901, "Criação de Campo [ContaTransitoria] na Tabela ExtratoConfiguracaoCategoriaConta")]
    public class _20180619140901_Criacao_de_Campo_na_Tabela_ExtratoConfiguracaoCategoriaConta : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ExtratoConfiguracaoCategoriaConta");

        public override void Up()
        {
            // Nullable with no default, so existing rows keep working without a value.
            Create.Column("ContaTransitoria").OnTable(_nomeDaTabela).AsString(30).Nullable();
        }

        public override void Down()
        {
            Delete
                .Column("ContaTransitoria")
                .FromTable(_nomeDaTabela);
        }
    }
}
