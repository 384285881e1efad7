/*
 * Defines a FluentMigrator migration that creates a card movements table and can remove it again.
 * The runner calls Up to apply the migration and Down to roll it back. Both methods use one table
 * name, built once when the instance is created, so they always act on the same table.
 */
using FluentMigrator;
using static MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados.ExtencoesParaObjetosDoBancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    /// <summary>
    /// The runner applies migrations in ascending order of this numeric version and records it once
    /// applied. Changing the number makes the migration look new, so it would run again against a
    /// database that already has the table.
    /// </summary>
    [Migration(2017_02_20_17_04_30, "Criação das Tabelas [MovimentosDeCartao")]
    public class _20170220170430_Criacao_Das_Tabelas_MovimentosDeCartao: Migration
    {
        /// <summary>
        /// The name comes from the statically imported PrefixoDeTabela helper. Keeping it in a
        /// field means Down drops exactly the table that Up created.
        /// </summary>
        private readonly string _nomeDaTabelaMovimentoDeCartao = PrefixoDeTabela("MovimentosDeCartao");

        /// <summary>
        /// Creates the whole table in one statement and adds no indexes, foreign keys or default
        /// values.
        /// </summary>
        public override void Up()
        {
            // Id is an auto-numbered primary key. Any column without Nullable is NOT NULL in
            // FluentMigrator, and none has a default. An insert must therefore supply every one of
            // them, from Status through ConsolidadorCodigo and Operadora, the seven value columns
            // from ValorDaVenda to ValorCancelado, ComprovanteDeCartaoValor and AgrupadorNaBaixa.
            // Otherwise it fails. String lengths are hard limits, for example Natureza holds one
            // character and NumeroDaParcela two. Money values are stored as double.
            Create.Table(_nomeDaTabelaMovimentoDeCartao)
                .WithColumn("Id").AsInt32().Identity().PrimaryKey()
                .WithColumn("Status").AsInt32()
                .WithColumn("ImportacaoLinhaId").AsInt32()
                .WithColumn("Identificado").AsInt32()
                .WithColumn("Reconhecido").AsInt32()
                .WithColumn("Origem").AsInt32()
                .WithColumn("TipoDeMovimento").AsInt32()
                .WithColumn("ContratoCodigo").AsInt32()
                .WithColumn("ConsolidadorCodigo").AsString(5)
                .WithColumn("Operadora").AsString(100)
                .WithColumn("DataDoExtrato").AsDateTime().Nullable()
                .WithColumn("NumeroDoPvFilial").AsString(15).Nullable()
                .WithColumn("NumeroDoPvAjustado").AsString(15).Nullable()
                .WithColumn("NumeroDoResumo").AsInt32().Nullable()
                .WithColumn("NumeroResumoAjustado").AsString(15).Nullable()
                .WithColumn("DataDoResumo").AsDateTime().Nullable()
                .WithColumn("DataDoProcessamento").AsDateTime().Nullable()
                .WithColumn("DataDaTransacao").AsDateTime().Nullable()
                .WithColumn("NumeroDoComprovante").AsString(20).Nullable()
                .WithColumn("NumeroDaAutorizacao").AsString(20).Nullable()
                .WithColumn("NumeroDoCartao").AsString(20).Nullable()
                .WithColumn("NumeroDeParcelas").AsInt32().Nullable()
                .WithColumn("NumeroDaParcela").AsString(2).Nullable()
                .WithColumn("DataDeVencimento").AsDateTime().Nullable()
                .WithColumn("DataDebitoCredito").AsDateTime().Nullable()
                .WithColumn("ValorDaParcela").AsDouble().Nullable()
                .WithColumn("StatusDoCredito").AsString(100).Nullable()
                .WithColumn("Banco").AsString(5).Nullable()
                .WithColumn("Agencia").AsString(10).Nullable()
                .WithColumn("ContaCorrente").AsString(15).Nullable()
                .WithColumn("NumeroOrdemDebitoCredito").AsString(50).Nullable()
                .WithColumn("MotivoAjuste").AsString(100).Nullable()
                .WithColumn("Natureza").AsString(1).Nullable()
                .WithColumn("TipoDeAjuste").AsString(100).Nullable()
                .WithColumn("TipoDeCaptura").AsString(100).Nullable()
                .WithColumn("Bandeira").AsString(100).Nullable()
                .WithColumn("Produto").AsString(100).Nullable()
                .WithColumn("NumeroDoProcesso").AsString(50).Nullable()
                .WithColumn("NumeroDaCarta").AsString(50).Nullable()
                .WithColumn("DataDaCarta").AsString(20).Nullable()
                .WithColumn("TipoDeTransacao").AsString(100).Nullable()
                .WithColumn("NumeroTid").AsString(50).Nullable()
                .WithColumn("NumeroDoPedido").AsString(50).Nullable()
                .WithColumn("ValorDaVenda").AsDouble()
                .WithColumn("TaxaDeAdministracao").AsDouble()
                .WithColumn("PercentualTaxaAdministracao").AsDouble()
                .WithColumn("TaxaDeAntecipacao").AsDouble()
                .WithColumn("ValorLiquidoVenda").AsDouble()
                .WithColumn("ValorDoAjuste").AsDouble()
                .WithColumn("ValorCancelado").AsDouble()
                .WithColumn("ComprovanteDeCartaoCodigo").AsInt32().Nullable()
                .WithColumn("ComprovanteDeCartaoLinhaId").AsInt32().Nullable()
                .WithColumn("CodigoDoParceiro").AsString(50).Nullable()
                .WithColumn("NomeDoParceiro").AsString(50).Nullable()
                .WithColumn("ComprovanteDeCartaoValor").AsDouble()
                .WithColumn("LancamentoContabilId").AsInt32().Nullable()
                .WithColumn("DepositoFinanceiroId").AsInt32().Nullable()
                .WithColumn("AgrupadorNaBaixa").AsInt32();
        }

        /// <summary>
        /// Rolls back Up by dropping the table, which discards every stored movement.
        /// </summary>
        public override void Down()
        {
            Delete.Table(_nomeDaTabelaMovimentoDeCartao);
        }
    }
}
