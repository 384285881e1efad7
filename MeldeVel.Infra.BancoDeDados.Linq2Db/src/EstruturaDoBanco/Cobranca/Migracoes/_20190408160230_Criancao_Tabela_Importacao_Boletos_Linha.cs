/*
 * Defines a versioned FluentMigrator schema migration that creates one table of imported boleto
 * line data with an identity key and drops it again on rollback. FluentMigrator calls Up when
 * migrating forward past this version and Down when rolling back below it. Both methods read the
 * same instance field for the table name, so they always act on the same table.
 */
using System;
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Cobranca.Migracoes
{
    /// <summary>
    /// FluentMigrator orders migrations by this numeric version and records it once applied, so Up
    /// runs only on databases that have not yet reached this version, and migrations with lower
    /// numbers run first.
    /// </summary>
    [Migration(20190408160230, "Criação tabela ImportacaoBoletosLinha")]
    public class _20190408160230_Criancao_Tabela_Importacao_Boletos_Linha : Migration
    {
        /// <summary>
        /// The name is built once per migration instance from the base text through
        /// PrefixoDaCobranca, and both Up and Down use it. Changing the base text after this
        /// migration has been applied would make Down target a different table from the one Up
        /// created.
        /// </summary>
        private readonly string _nomeDaTabela = ExtencoesParaObjetosDoBancoDeDados.PrefixoDaCobranca($"BoletosImportacaoLinha");

        /// <summary>
        /// Identity makes the database generate Codigo, so inserts leave it out. AsString columns
        /// such as NossoNumero and CodigoParceiro map to Unicode string types, while AsAnsiString
        /// columns such as LinhaDigitavel and Observacoes map to non-Unicode types. Each AsDecimal
        /// column is given no precision or scale here, so it takes the generator's default for the
        /// target database.
        /// </summary>
        public override void Up()
        {
            // The primary key constraint name includes the prefixed table name, which keeps it
            // distinct from keys on other tables. Apart from the Codigo key, Situacao and DocOrigem
            // are the only columns created without Nullable, so every inserted row must supply both.
            Create.Table(_nomeDaTabela)
                .WithColumn("Codigo").AsInt32().PrimaryKey($"PK_{_nomeDaTabela}_Id").Identity().NotNullable()
                .WithColumn("NossoNumero").AsString(200).Nullable()
                .WithColumn("Status").AsInt32().Nullable()
                .WithColumn("Situacao").AsInt32()
                .WithColumn("DocOrigem").AsInt32()
                .WithColumn("CodigoParceiro").AsString(150).Nullable()
                .WithColumn("ContratoBancario").AsInt32().Nullable()
                .WithColumn("CodigoEmpresa").AsInt32().Nullable()
                .WithColumn("CodigoMeioPagamento").AsAnsiString(100).Nullable()
                .WithColumn("VencimentoBoleto").AsDateTime().Nullable()
                .WithColumn("DataDocumentoOrigem").AsDateTime().Nullable()
                .WithColumn("CodigoParcela").AsInt32().Nullable()
                .WithColumn("ValorParcela").AsDecimal().Nullable()
                .WithColumn("ValorCorrecao").AsDecimal().Nullable()
                .WithColumn("JurosContratual").AsDecimal().Nullable()
                .WithColumn("JurosMoraContrato").AsDecimal().Nullable()
                .WithColumn("MultaContratual").AsDecimal().Nullable()
                .WithColumn("ValorAbatimento").AsDecimal().Nullable()
                .WithColumn("ValorDesconto").AsDecimal().Nullable()
                .WithColumn("MultaAtraso").AsDecimal().Nullable()
                .WithColumn("JurosMoraAtraso").AsDecimal().Nullable()
                .WithColumn("OutrasTaxas").AsDecimal().Nullable()
                .WithColumn("ValorDocumento").AsDecimal().Nullable()
                .WithColumn("LinhaDigitavel").AsAnsiString(200).Nullable()
                .WithColumn("SerialNF").AsAnsiString(100).Nullable()
                .WithColumn("NumControle").AsAnsiString(100).Nullable()
                .WithColumn("TipoDocumento").AsInt32().Nullable()
                .WithColumn("ModalidadeCobranca").AsInt32().Nullable()
                .WithColumn("Observacoes").AsAnsiString(4000).Nullable()
                .WithColumn("CodigoContaReceber").AsInt32().Nullable()
                .WithColumn("SituacaoManual").AsBoolean().Nullable()
                .WithColumn("ParcelasAgrupadas").AsBoolean().Nullable()
                .WithColumn("NumImpressao").AsInt32().Nullable()
                .WithColumn("NumEmailsEnviados").AsInt32().Nullable()
                .WithColumn("MoedaBoleto").AsAnsiString(10).Nullable()
                .WithColumn("MoedaEstrangeira").AsBoolean().Nullable()
                .WithColumn("BoletoGeradoPor").AsInt32().Nullable()
                .WithColumn("NumBoletosEnviados").AsInt32().Nullable()
                .WithColumn("DanfesEnviados").AsInt32().Nullable()
                .WithColumn("NumXmlEnviados").AsInt32().Nullable()
                .WithColumn("BoletoSalvoServicoMeldeVel").AsBoolean().Nullable()
                .WithColumn("NomeParceiro").AsAnsiString(255).Nullable()
                .WithColumn("ImpostoRetinoPagamento").AsDecimal().Nullable()
                .WithColumn("DataGeracaoBoleto").AsDateTime().Nullable()
                .WithColumn("Projeto").AsAnsiString(255).Nullable()
                .WithColumn("NomeFantasiaParceiro").AsAnsiString(255).Nullable()
                .WithColumn("CodigoAdiantamento").AsInt32().Nullable()
                .WithColumn("Uf").AsAnsiString(10).Nullable()
                .WithColumn("DataDeEnvio").AsDateTime().Nullable()
                .WithColumn("LinhaDigitavelRecalculada").AsAnsiString(200).Nullable()
                .WithColumn("SituacaoImportacao").AsInt32().Nullable()
                .WithColumn("LogValidacao").AsAnsiString(4000).Nullable()
                .WithColumn("CodigoImportacaoBoleto").AsInt32().Nullable();
        }

        /// <summary>
        /// Rolling back removes the whole table together with every imported line in it; nothing is
        /// copied elsewhere first.
        /// </summary>
        public override void Down()
        {
            // Dropping the table also removes the primary key constraint created in Up, so no
            // separate constraint delete is needed.
            Delete.Table(_nomeDaTabela);
        }
    }
}
