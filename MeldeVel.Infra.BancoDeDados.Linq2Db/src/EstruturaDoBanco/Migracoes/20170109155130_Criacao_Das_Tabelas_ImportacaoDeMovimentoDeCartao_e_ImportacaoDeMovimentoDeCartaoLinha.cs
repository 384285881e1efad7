/*
 * Defines a FluentMigrator migration that stores card-movement imports in two tables: one row per
 * imported file, and one row per line of that file, linked by the line's ImportacaoId. Both table
 * names pass through PrefixoDeTabela and are kept in fields, so Up and Down use exactly the same
 * names. Up creates the file table and then the line table, and Down drops them in the reverse
 * order.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using System;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    /// <summary>
    /// FluentMigrator applies pending migrations in ascending order of this number and records it
    /// once applied, so changing the number makes the runner treat this migration as new.
    /// </summary>
    [Migration(20170109155130, "Criação das Tabelas [ImportacaoDeMovimentoDeCartao e ImportacaoDeMovimentoDeCartaoLinha")]
    public class _20170109155130_Criacao_Das_Tabelas_ImportacaoDeMovimentoDeCartao_e_ImportacaoDeMovimentoDeCartaoLinha : Migration
    {
        /// <summary>
        /// Computed once per instance from the base name, and Down relies on it matching the name
        /// that Up created.
        /// </summary>
        private readonly string _nomeDaTabelaImportacaoDeMovimentoDeCartao = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ImportacaoDeMovimentoDeCartao");

        private readonly string _nomeDaTabelaImportacaoDeMovimentoDeCartaoLinha = ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("ImportacaoDeMovimentoDeCartaoLinha");

        public override void Up()
        {
            // One row per imported file. Codigo is an identity key, so the database assigns it on
            // insert. FluentMigrator columns are NOT NULL unless marked Nullable, so every column
            // in this table must be filled on insert.
            Create.Table(_nomeDaTabelaImportacaoDeMovimentoDeCartao)
                .WithColumn("Codigo").AsInt32().PrimaryKey().Identity()
                .WithColumn("NomeDoArquivo").AsString(100)
                .WithColumn("DataDoArquivo").AsDateTime()
                .WithColumn("Status").AsInt32()
                .WithColumn("ConsolidadorCodigo").AsString(5)
                .WithColumn("LayoutDoArquivo").AsString(10)
                .WithColumn("TipoDeConciliacao").AsInt32()
                .WithColumn("TipoDeProcessamento").AsInt32()
                .WithColumn("DataDeCriacao").AsDateTime()
                .WithColumn("UsuarioDoProcesso").AsString(50);

            // One row per file line, where ImportacaoId holds the owning file row's Codigo, though
            // no foreign key is declared on it. The descriptive fields from NumeroDoPvFilial
            // through NumeroDoPedido may be null. The value columns from ValorDaVenda onward and
            // AgrupadorNaBaixa are NOT NULL, so every insert must supply them, even for a line
            // type that has no such amount.
            Create.Table(_nomeDaTabelaImportacaoDeMovimentoDeCartaoLinha)
               .WithColumn("Id").AsInt32().PrimaryKey().Identity()
               .WithColumn("ImportacaoId").AsInt32()
               .WithColumn("Status").AsInt32()
               .WithColumn("TipoDeMovimento").AsInt32()
               .WithColumn("Operadora").AsString(100)
               .WithColumn("ContratoCodigo").AsInt32()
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
               .WithColumn("AgrupadorNaBaixa").AsInt32();
        }

        public override void Down()
        {
            // The line table is dropped first, reversing the creation order in Up, so the table
            // that points at file rows through ImportacaoId goes before the file table.
            Delete.Table(_nomeDaTabelaImportacaoDeMovimentoDeCartaoLinha);
            Delete.Table(_nomeDaTabelaImportacaoDeMovimentoDeCartao);
        }
    }
}
