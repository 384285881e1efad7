/*
 * Adds two nullable columns to the prefixed MovimentosDeCartao table, the Boolean AlteracaoManual
 * and the 50-character string UsuarioAlteracaoManual, and Down drops both.
 */
using FluentMigrator;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20190610112701, "Criação de campo [AlteracaoManual, UsuarioAlteracaoManual] na Tabela [MovimentosDeCartao")]
    public class _20190610112701_Criacao_de_Campo_na_Tabela_MovimentoDeCartao : Migration
    {
        private readonly string _nomeDaTabelaMovimentoDeCartao = PrefixoDeTabela("MovimentosDeCartao");

        public override void Up()
        {
            Create.Column("AlteracaoManual").OnTable(_nomeDaTabelaMovimentoDeCartao)
            .AsBoolean()
            .Nullable();

            // AsString yields a Unicode string type, so the limit of 50 counts characters.
            // Existing rows get null in both new columns.
            Create.Column("UsuarioAlteracaoManual").OnTable(_nomeDaTabelaMovimentoDeCartao)
           .AsString(50)
           .Nullable();
        }

        public override void Down()
        {
            Delete.Column("AlteracaoManual").FromTable(_nomeDaTabelaMovimentoDeCartao);
            Delete.Column("UsuarioAlteracaoManual").FromTable(_nomeDaTabelaMovimentoDeCartao);
        }
    }
}
