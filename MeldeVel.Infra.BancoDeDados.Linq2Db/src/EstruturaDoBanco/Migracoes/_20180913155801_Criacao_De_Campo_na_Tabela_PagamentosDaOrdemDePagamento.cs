/*
 * Adds five nullable columns to PagamentosDaOrdemDePagamento: three decimal amounts for principal,
 * fine and interest, a reference date and a document number. Down drops the same five columns in
 * the same order.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    [Migration(20180913155801L, "Creiação do Campo [ValorPrincipal, ValorMulta, ValorJuros,DataReferencia,NumeroDocumento] na Tabela PagamentosDaOrdemDePagamento")]
    public class _20180913155801_Criacao_De_Campo_na_Tabela_PagamentosDaOrdemDePagamento : Migration
    {
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("PagamentosDaOrdemDePagamento");

        public override void Up()
        {
            // No precision or scale is given, so the decimal columns take the processor's default
            // for decimal. All columns are nullable and have no default, so rows that omit them
            // hold null.
            Create.Column("ValorPrincipal").OnTable(_nomeDaTabela).AsDecimal().Nullable();
            Create.Column("ValorMulta").OnTable(_nomeDaTabela).AsDecimal().Nullable();
            Create.Column("ValorJuros").OnTable(_nomeDaTabela).AsDecimal().Nullable();
            Create.Column("DataReferencia").OnTable(_nomeDaTabela).AsDateTime().Nullable();
            // AsString(15) limits the document number to 15 characters. Longer values will not
            // fit, so writers must keep within that limit.
            Create.Column("NumeroDoDocumento").OnTable(_nomeDaTabela).AsString(15).Nullable();
        }

        public override void Down()
        {
            // Each Delete names a column exactly as Up created it; a renamed column would have to
            // change in both places.
            Delete.Column("ValorPrincipal").FromTable(_nomeDaTabela);
            Delete.Column("ValorMulta").FromTable(_nomeDaTabela);
            Delete.Column("ValorJuros").FromTable(_nomeDaTabela);
            Delete.Column("DataReferencia").FromTable(_nomeDaTabela);
            Delete.Column("NumeroDoDocumento").FromTable(_nomeDaTabela);
        }
    }
}
