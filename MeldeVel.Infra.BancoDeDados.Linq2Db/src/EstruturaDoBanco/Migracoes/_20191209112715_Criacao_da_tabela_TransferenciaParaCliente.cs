/*
 * Creates the prefixed TransferenciaParaCliente table and drops it whole on rollback. Id is an
 * identity primary key whose constraint name is "PK_" followed by the prefixed table name; every
 * other column is nullable, so a row can be inserted with only the generated Id.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20191209112715, "Criacao da Tabela TransferenciaParaCliente")]
    public class _20191209112715_Criacao_da_tabela_TransferenciaParaCliente : Migration
    {
        /// <summary>
        /// Used for the table, its key constraint name and the drop, so all three stay in step.
        /// </summary>
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("TransferenciaParaCliente");

        public override void Up()
        {
            // Text columns carry fixed maximum lengths, from 25 characters for CodigoCliente up to
            // 4000 for Observacao; longer values will not fit.
            Create.Table(_nomeDaTabela)
            .WithColumn("Id").AsInt32().PrimaryKey("PK_" + _nomeDaTabela).Identity()
            .WithColumn("DataLancamento").AsDateTime().Nullable()          
            .WithColumn("DataTransferencia").AsDateTime().Nullable()
            .WithColumn("ContratoOrigem").AsInt32().Nullable()
            .WithColumn("ValorDaTransferencia").AsDecimal().Nullable()
            .WithColumn("ValorPorExtenso").AsString(250).Nullable()
            .WithColumn("TipoDeTransfrencia").AsInt32().Nullable()
            .WithColumn("FormaDePagamentoBanco").AsInt32().Nullable()
            .WithColumn("Finalidade").AsString(30).Nullable()
            .WithColumn("Status").AsInt32().Nullable()
            .WithColumn("Situacao").AsInt32().Nullable()
            .WithColumn("AutenticacaoDoPagamento").AsString(100).Nullable()
            .WithColumn("NossoNumeroBanco").AsString(50).Nullable()
            .WithColumn("DataDoPagamento").AsDateTime().Nullable()
            .WithColumn("CodigoTransferenciaSap").AsInt32().Nullable()
            .WithColumn("Observacao").AsString(4000).Nullable()
            .WithColumn("QuantidadeAssinaturas").AsInt32().Nullable()
            .WithColumn("CodigoCliente").AsString(25).Nullable()
            .WithColumn("NomeCliente").AsString(150).Nullable();
        }

        public override void Down()
        {
            // Dropping the table discards every row it holds.
            Delete.Table(_nomeDaTabela);
        }
    }
}
