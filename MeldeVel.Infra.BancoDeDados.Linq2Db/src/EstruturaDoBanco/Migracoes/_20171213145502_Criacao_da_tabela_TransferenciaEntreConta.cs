/*
 * Creates the TransferenciaEntreConta table when the migration runner applies version
 * 20171213145502 and drops it when that version is rolled back. The table name is computed once
 * through PrefixoDeTabela and shared by Up and Down, so both always act on the same table.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20171213145502, "Criacao da Tabela TransferenciaEntreConta")]
    public class _20171213145502_Criacao_da_tabela_TransferenciaEntreConta : Migration
    {
        private readonly string _nomeDaTabela = "TransferenciaEntreConta".PrefixoDeTabela();

        public override void Up()
        {
            Create.Table(this._nomeDaTabela)
                .WithColumn("Id").AsInt32().PrimaryKey("PK_" + _nomeDaTabela).Identity()
                .WithColumn("DataLancamento").AsDateTime().Nullable()
                .WithColumn("DataTransferencia").AsDateTime().Nullable()
                .WithColumn("ContratoOrigem").AsInt32().Nullable()
                .WithColumn("ValorDaTransferencia").AsDecimal().Nullable()
                .WithColumn("ValorPorExtenso").AsString(250).Nullable()
                .WithColumn("MeioDePagamento").AsInt32().Nullable()
                .WithColumn("TipoDeTransfrencia").AsInt32().Nullable()
                .WithColumn("FormaDePagamentoBanco").AsInt32().Nullable()
                .WithColumn("Finalidade").AsString(30).Nullable()
                .WithColumn("ContratoDestino").AsInt32().Nullable()
                .WithColumn("Status").AsInt32().Nullable()
                .WithColumn("Situacao").AsInt32().Nullable()
                .WithColumn("AutenticacaoDoPagamento").AsString(100).Nullable()
                .WithColumn("NossoNumeroBanco").AsString(50).Nullable()
                .WithColumn("DataDoPagamento").AsDateTime().Nullable()
                .WithColumn("ContasAPagarCodigo").AsInt32().Nullable()
                ;
        }
        public override void Down()
        {
            Delete.Table(_nomeDaTabela);
        }
    }
}
