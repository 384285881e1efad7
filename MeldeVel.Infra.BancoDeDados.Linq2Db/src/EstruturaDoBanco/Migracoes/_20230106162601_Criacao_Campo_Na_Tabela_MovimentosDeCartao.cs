/*
 * Adds a nullable Projeto string column of length 100 to the MovimentosDeCartao table, and Down
 * deletes it. It uses the same column name as the ImportacaoDeMovimentoDeCartaoLinha migration
 * just before it, but with a longer size.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20230106162601, "Criacao campo [Projeto] na Tabela MovimentosDeCartao")]
    public class _20230106162601_Criacao_Campo_Na_Tabela_MovimentosDeCartao : Migration
    {
        private readonly string _nomeDaTabla = "MovimentosDeCartao".PrefixoDeTabela();

        public override void Up()
        {
            Create.Column("Projeto").OnTable(_nomeDaTabla).AsString(100).Nullable();
        }

        public override void Down()
        {
            Delete.Column("Projeto").FromTable(_nomeDaTabla);
        }
    }
}
