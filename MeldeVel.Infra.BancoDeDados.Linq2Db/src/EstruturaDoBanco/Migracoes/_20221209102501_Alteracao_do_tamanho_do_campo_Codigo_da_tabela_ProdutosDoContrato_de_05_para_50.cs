/*
 * Makes the Codigo column of the contract products table a nullable string of length 50.
 */
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using FluentMigrator;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20221209102501, "Alteracao do tamanho do campo [Codigo] da tabela IV_IB_ProdutosDoContrato de 05 para 50")]
    public class _20221209102501_Alteracao_do_tamanho_do_campo_Codigo_da_tabela_ProdutosDoContrato_de_05_para_50
       : Migration
    {
        #region Campos
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ProdutosDoContrato");
        #endregion
        
        #region Métodos

        public override void Up()
        {
            // AlterColumn restates the whole column, so length 50 and nullability are set
            // together. Existing values must fit within 50 characters.
            Alter.Table(_nomeDaTabela)
                 .AlterColumn("Codigo")
                 .AsString(50)
                 .Nullable();
        }

        public override void Down()
        {

        }

        #endregion
    }
}
