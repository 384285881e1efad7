/*
 * Adds four nullable columns to ProdutosDoContrato: an account code, its description, and two
 * integer card identifiers. Down drops each of them.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20181127092058L, "Criacao_de_Campo_na_Tabela_ProdutosDoContrato")]
    public class _20181127092058_Criacao_de_Campo_na_Tabela_ProdutosDoContrato : Migration
    {
        public override void Up()
        {
            // The account code allows up to 30 characters, the same length as
            // ContaContabilCompensacao in the card contract table.
            Create.Column("ContaDeCompensacao")
                        .OnTable(_nomeDaTabelaProdutosDoContrato)
                        .AsString(30)
                        .Nullable();

            // The description column is wider, at 200 characters, and also has no default.
            Create.Column("ContaDeCompensacaoDescricao")
                        .OnTable(_nomeDaTabelaProdutosDoContrato)
                        .AsString(200)
                        .Nullable();

            // The column names CartaoCreditoId and MetodoDePagamentoCartaoId repeat those added to
            // ContratosDeCartaoDeCredito, but here they belong to the product table.
            Create.Column("CartaoCreditoId")
                       .OnTable(_nomeDaTabelaProdutosDoContrato)
                       .AsInt32()
                       .Nullable();

            Create.Column("MetodoDePagamentoCartaoId")
                       .OnTable(_nomeDaTabelaProdutosDoContrato)
                       .AsInt32()
                       .Nullable();
        }

        /// <summary>
        /// Down removes exactly the four columns that Up adds, so rolling back restores the earlier
        /// shape of the table.
        /// </summary>
        public override void Down()
        {
            Delete.Column("ContaDeCompensacao").FromTable(_nomeDaTabelaProdutosDoContrato);
            Delete.Column("ContaDeCompensacaoDescricao").FromTable(_nomeDaTabelaProdutosDoContrato);
            Delete.Column("CartaoCreditoId").FromTable(_nomeDaTabelaProdutosDoContrato);
            Delete.Column("MetodoDePagamentoCartaoId").FromTable(_nomeDaTabelaProdutosDoContrato);
        }

        /// <summary>
        /// The field is named for this table, and every Create and Delete call uses it.
        /// </summary>
        private readonly string _nomeDaTabelaProdutosDoContrato = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ProdutosDoContrato");

    }
}
