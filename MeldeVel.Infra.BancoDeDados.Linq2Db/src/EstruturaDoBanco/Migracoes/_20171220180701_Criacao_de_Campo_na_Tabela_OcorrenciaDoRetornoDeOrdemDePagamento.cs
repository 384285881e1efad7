/*
 * Adds four nullable columns, TecId, ContratoOrigem, ContratoDestino and NrTransferencia, to
 * OcorrenciaDoRetornoDeOrdemDePagamento, each through its own Create.Column call. Down drops the
 * same four in the same order.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20171220180701, "Criacao do Campo [TecID] na Tabela OcorrenciaDoRetornoDeOrdemDePagamento")]
    public class _20171220180701_Criacao_de_Campo_na_Tabela_OcorrenciaDoRetornoDeOrdemDePagamento : Migration
    {
        private readonly string _nomeDaTabela = "OcorrenciaDoRetornoDeOrdemDePagamento".PrefixoDeTabela();

        public override void Up()
        {
            // Nullable lets each column be added to existing rows, which are left holding null.
            Create.Column("TecId")
                    .OnTable(_nomeDaTabela)
                    .AsInt32()
                    .Nullable();
            Create.Column("ContratoOrigem")
                  .OnTable(_nomeDaTabela)
                  .AsInt32()
                  .Nullable();
            Create.Column("ContratoDestino")
                  .OnTable(_nomeDaTabela)
                  .AsInt32()
                  .Nullable();

            // NrTransferencia uses the same 20-character length as the NrTransferencia column
            // added to PagamentosDaOrdemDePagamento, so a value that fits one column fits the
            // other.
            Create.Column("NrTransferencia")
                  .OnTable(_nomeDaTabela)
                  .AsString(20)
                  .Nullable();
        }
        public override void Down()
        {
            Delete.Column("TecId").FromTable(_nomeDaTabela);
            Delete.Column("ContratoOrigem").FromTable(_nomeDaTabela);
            Delete.Column("ContratoDestino").FromTable(_nomeDaTabela);
            Delete.Column("NrTransferencia").FromTable(_nomeDaTabela);
        }
    }
}
