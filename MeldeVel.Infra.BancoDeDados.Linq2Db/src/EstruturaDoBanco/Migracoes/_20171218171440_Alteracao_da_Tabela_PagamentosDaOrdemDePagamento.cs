/*
 * Redefines eleven existing columns of PagamentosDaOrdemDePagamento as nullable, restating each
 * one's type and length. Down does nothing, so rolling back past this version keeps the columns
 * nullable and only removes the recorded version.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20171218171440, "Alteracao da Tabela PagamentosDaOrdemDePagamento")]
    public class _20171218171440_Alteracao_da_Tabela_PagamentosDaOrdemDePagamento : Migration
    {
        private readonly string _nomeDaTabela = "PagamentosDaOrdemDePagamento".PrefixoDeTabela();

        public override void Up()
        {
            // AlterColumn replaces the whole column definition, so the type and length must be
            // repeated on each line. The lengths listed become the new limits, for example 1
            // character for Origem and 254 for Observacoes and Endereco.
            Alter.Table(_nomeDaTabela).AlterColumn("NumeroBoleto").AsInt32().Nullable();
            Alter.Table(_nomeDaTabela).AlterColumn("CodigoDoFornecedor").AsString(15).Nullable();
            Alter.Table(_nomeDaTabela).AlterColumn("NomeDoFornecedor").AsString(100).Nullable();
            Alter.Table(_nomeDaTabela).AlterColumn("NumeroPagamento").AsInt32().Nullable();
            Alter.Table(_nomeDaTabela).AlterColumn("Observacoes").AsString(254).Nullable();
            Alter.Table(_nomeDaTabela).AlterColumn("CodigoFormaDePagamento").AsString(15).Nullable();
            Alter.Table(_nomeDaTabela).AlterColumn("NomeFormaDePagamento").AsString(100).Nullable();
            Alter.Table(_nomeDaTabela).AlterColumn("TotalBoletoMoedaEstrangeira").AsDecimal().Nullable();
            Alter.Table(_nomeDaTabela).AlterColumn("UsuarioAssinado").AsString(155).Nullable();
            Alter.Table(_nomeDaTabela).AlterColumn("Endereco").AsString(254).Nullable();
            Alter.Table(_nomeDaTabela).AlterColumn("Origem").AsString(1).Nullable();
        }

        public override void Down()
        {
            // Este Método Propositalmente deve ficar em Branco.
        }
    }
}
