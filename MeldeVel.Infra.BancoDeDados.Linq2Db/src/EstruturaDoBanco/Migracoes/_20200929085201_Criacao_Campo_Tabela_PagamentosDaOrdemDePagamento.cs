/*
 * Adds four nullable columns to the prefixed PagamentosDaOrdemDePagamento table: two integers and
 * two strings of length 100 and 1000. Down drops exactly the same four columns, so applying and
 * then rolling back leaves the table as it was.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20200929085201, "Alteração do Tamanho do Campo [FavorecidoTipoDeConta,TipoChavePix,ChavePix,QrCodePix] na Tabela PagamentosDaOrdemDePagamento")]
    public class _20200929085201_Criacao_Campo_Tabela_PagamentosDaOrdemDePagamento : FluentMigrator.Migration
    {
        /// <summary>
        /// The prefixed name is computed once per migration instance, and both Up and Down use it,
        /// so the two directions always target the same table.
        /// </summary>
        private readonly string _nomeDaTabela = "PagamentosDaOrdemDePagamento".PrefixoDeTabela();

        public override void Up()
        {
            // Every column is nullable, so it can be added to a table that already holds rows
            // without supplying a default value.
            Create.Column("FavorecidoTipoConta").OnTable(_nomeDaTabela).AsInt32().Nullable();
            Create.Column("TipoChavePix").OnTable(_nomeDaTabela).AsInt32().Nullable();
            Create.Column("ChavePix").OnTable(_nomeDaTabela).AsString(100).Nullable();
            Create.Column("QrCodePix").OnTable(_nomeDaTabela).AsString(1000).Nullable();
        }


        public override void Down()
        {
            Delete.Column("FavorecidoTipoConta")
                .FromTable(_nomeDaTabela);

            Delete.Column("TipoChavePix")
                .FromTable(_nomeDaTabela);

            Delete.Column("ChavePix")
                .FromTable(_nomeDaTabela);

            Delete.Column("QrCodePix")
                .FromTable(_nomeDaTabela);
        }
    }
}
