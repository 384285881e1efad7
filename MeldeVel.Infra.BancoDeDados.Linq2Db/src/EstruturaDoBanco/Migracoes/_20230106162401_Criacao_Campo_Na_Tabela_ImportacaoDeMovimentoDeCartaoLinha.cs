/*
 * Adds a nullable Projeto column of up to 50 characters to ImportacaoDeMovimentoDeCartaoLinha, and
 * Down removes it.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20230106162401, "Criacao campo [Projeto] na Tabela ImportacaoDeMovimentoDeCartaoLinha")]
    public class _20230106162401_Criacao_Campo_Na_Tabela_ImportacaoDeMovimentoDeCartaoLinha : Migration
    {
        private readonly string _nomeDaTabla = "ImportacaoDeMovimentoDeCartaoLinha".PrefixoDeTabela();

        public override void Up()
        {
            // Create.Column with OnTable is the FluentMigrator equivalent of Alter.Table with
            // AddColumn. The length here is 50, while MovimentosDeCartao gets 100.
            Create.Column("Projeto").OnTable(_nomeDaTabla).AsString(50).Nullable();
        }

        public override void Down()
        {
            Delete.Column("Projeto").FromTable(_nomeDaTabla);
        }
    }
}
