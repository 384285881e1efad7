/*
 * Makes two columns of the card movements table nullable strings of length 100. Each column gets
 * its own Alter.Table statement. The table name is resolved into a field once, when the migration
 * object is built, so both statements target the same prefixed table.
 */
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using FluentMigrator;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20221118132601, "Alteracao do tamanho do campo [NumeroDoComprovante e NumeroDaAutorizacao] da tabela IV_IB_MovimentosDeCartao de 20 para 100")]
    public class _20221118132601_Alteracao_do_tamanho_do_campo_NumeroDoComprovante_NumeroDaAutorizacao_na_tabela_MovimentosDeCartao
       : Migration
    {
        #region Campos
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("MovimentosDeCartao");
        #endregion
        
        #region Métodos

        public override void Up()
        {
            // AlterColumn redefines the whole column, so the type, the length and the nullability
            // are all restated here.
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
