/*
 * Makes two columns of the card movement import line table nullable strings of length 100. Each
 * column gets its own Alter.Table statement. Both use the prefixed table name stored in a field
 * when the migration object is built.
 */
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using FluentMigrator;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20221118190001, "Alteracao do tamanho do campo [NumeroDoComprovante e NumeroDaAutorizacao] da tabela IV_IB_ImportacaoDeMovimentoDeCartaoLinha de 20 para 100")]
    public class _20221118190001_Alteracao_do_tamanho_do_campo_NumeroDoComprovante_NumeroDaAutorizacao_na_tabela_ImportacaoDeMovimentoDeCartaoLinha
       : Migration
    {

        #region Campos
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ImportacaoDeMovimentoDeCartaoLinha");
        #endregion
        #region Métodos

        public override void Up()
        {
            // AlterColumn restates the full column definition: its type, its length of 100 and
            // that it accepts NULL.
            Alter.Table(_nomeDaTabela)
                 .AlterColumn("NumeroDoComprovante")
                 .AsString(100)
                 .Nullable();

            Alter.Table(_nomeDaTabela)
                 .AlterColumn("NumeroDaAutorizacao")
                 .AsString(100)
                 .Nullable();
        }

        public override void Down()
        {

        }

        #endregion
    }
}
