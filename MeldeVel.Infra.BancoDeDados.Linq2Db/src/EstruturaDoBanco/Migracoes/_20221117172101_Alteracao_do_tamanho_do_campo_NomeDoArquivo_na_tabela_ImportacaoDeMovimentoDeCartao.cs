/*
 * Widens NomeDoArquivo on the prefixed ImportacaoDeMovimentoDeCartao table to a nullable string of
 * up to 300 characters. Rollback leaves the column at that size.
 */
using FluentMigrator;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20221117172101L, "Alteracao do tamanho do campo [NomeDoArquivo] da tabela IV_IB_ImportacaoDeMovimentoDeCartao de 100 para 300")]
    public class _20221117172101_Alteracao_do_tamanho_do_campo_NomeDoArquivo_na_tabela_ImportacaoDeMovimentoDeCartao : Migration
    {
        private readonly string _nomeDaTabela = PrefixoDeTabela("ImportacaoDeMovimentoDeCartao");

        public override void Up()
        {
            // AlterColumn restates type and nullability together, so Nullable keeps rows without a
            // file name valid.
            Alter.Table(_nomeDaTabela)
                .AlterColumn("NomeDoArquivo")
                .AsString(300)
                .Nullable();
        }

        public override void Down()
        {
        }
    }
}
