/*
 * Adds thirty nullable payment columns to the BoletoComplemento table, and Down drops exactly
 * those thirty again. The columns fall into general payment fields, bill-payment data, TED/DOC
 * transfer data and tax-payment data, following the section comments in Up. Every column is
 * nullable, so the migration can run on a table that already has rows without supplying defaults.
 * Migration 20210217150701 has a higher version number, so FluentMigrator runs it after this one.
 * That later migration fills most of these columns from OBOE, so it depends on them already
 * existing.
 */
using FluentMigrator;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.EstruturaDoBanco.Migracoes
{
    /// <summary>
    /// FluentMigrator orders migrations by this version number and records it once applied, so it
    /// must stay unique and lower than 20210217150701, whose UPDATE needs these columns.
    /// </summary>
    [Migration(20210217134301, "Criação de Campos [TipoMeioPagamento,TipoTransf,CodigoBanco.......] na tabela BoletoComplemento")]
    public class _20210217134301_Criacao_de_Campo_na_Tabela_BoletoComplemento : Migration
    {
        /// <summary>
        /// Resolved once per instance through PrefixoDeTabela, so Up and Down address the same
        /// physical table; changing the name here moves both the creation and the removal.
        /// </summary>
        private readonly string _nomeDaTabelaBoletoComplemento = BancoDeDados.ExtencoesParaObjetosDoBancoDeDados.PrefixoDeTabela("BoletoComplemento");
        /// <summary>
        /// Each Create.Column call only builds an expression that the migration runner executes
        /// afterwards, in the order written; nothing touches the database while Up itself runs.
        /// </summary>
        public override void Up()
        {
            Create.Column("TipoMeioPagamento").OnTable(_nomeDaTabelaBoletoComplemento).AsInt32().Nullable();
            Create.Column("TipoTransf").OnTable(_nomeDaTabelaBoletoComplemento).AsInt32().Nullable();
            // String lengths set the limit for the copy done by 20210217150701: an OBOE
            // U_CodigoBanco value longer than 10 characters would not fit here.
            Create.Column("CodigoBanco").OnTable(_nomeDaTabelaBoletoComplemento).AsString(10).Nullable();
            
            //Pagamento de Titulo
            Create.Column("TipoBoleto").OnTable(_nomeDaTabelaBoletoComplemento).AsInt32().Nullable();
            Create.Column("NumeroDoDocumento").OnTable(_nomeDaTabelaBoletoComplemento).AsString(100).Nullable();
            // AsDate maps to a date-only type, so a value copied from U_Vencimento keeps its day
            // but no time of day.
            Create.Column("Vencimento").OnTable(_nomeDaTabelaBoletoComplemento).AsDate().Nullable();
            // Precision 19 with scale 6 leaves 13 digits before the decimal point and 6 after, so
            // the largest value is 9999999999999.999999; every decimal column in this migration
            // uses the same precision and scale.
            Create.Column("ValorDoBoleto").OnTable(_nomeDaTabelaBoletoComplemento).AsDecimal(19, 6).Nullable();
            Create.Column("VlDescAntecip1").OnTable(_nomeDaTabelaBoletoComplemento).AsDecimal(19, 6).Nullable();
            Create.Column("PrcDescAntecip1").OnTable(_nomeDaTabelaBoletoComplemento).AsDecimal(19, 6).Nullable();
            Create.Column("VlDescAntecip2").OnTable(_nomeDaTabelaBoletoComplemento).AsDecimal(19, 6).Nullable();
            Create.Column("PrcDescAntecip2").OnTable(_nomeDaTabelaBoletoComplemento).AsDecimal(19, 6).Nullable();
            Create.Column("CodigoContaDoForn").OnTable(_nomeDaTabelaBoletoComplemento).AsInt32().Nullable();
            
            //Transferencia TED/DOC
            Create.Column("NumeroDaConta").OnTable(_nomeDaTabelaBoletoComplemento).AsString(30).Nullable();
            Create.Column("NumeroDaAgencia").OnTable(_nomeDaTabelaBoletoComplemento).AsString(30).Nullable();
            Create.Column("Finalidade").OnTable(_nomeDaTabelaBoletoComplemento).AsString(30).Nullable();
            Create.Column("VlDaTransferencia").OnTable(_nomeDaTabelaBoletoComplemento).AsDecimal(19, 6).Nullable();
            Create.Column("FormaPagtoBanco").OnTable(_nomeDaTabelaBoletoComplemento).AsInt32().Nullable();
            Create.Column("SegmentoDoBoleto").OnTable(_nomeDaTabelaBoletoComplemento).AsInt32().Nullable();
            //Pagamentos Tributos
            Create.Column("CodigoDaReceita").OnTable(_nomeDaTabelaBoletoComplemento).AsString(10).Nullable();
            Create.Column("IdentificadorFgts").OnTable(_nomeDaTabelaBoletoComplemento).AsString(30).Nullable();
            Create.Column("TipoDePagamento").OnTable(_nomeDaTabelaBoletoComplemento).AsInt32().Nullable();
            Create.Column("VlrPrincipDarf").OnTable(_nomeDaTabelaBoletoComplemento).AsDecimal(19, 6).Nullable();
            Create.Column("VlrMultaDarf").OnTable(_nomeDaTabelaBoletoComplemento).AsDecimal(19, 6).Nullable();
            Create.Column("VlrJuroDarf").OnTable(_nomeDaTabelaBoletoComplemento).AsDecimal(19, 6).Nullable();
            Create.Column("DtReferenciaDarf").OnTable(_nomeDaTabelaBoletoComplemento).AsDate().Nullable();
            Create.Column("ItemDeFormulario").OnTable(_nomeDaTabelaBoletoComplemento).AsInt32().Nullable();
            Create.Column("BeneficPag").OnTable(_nomeDaTabelaBoletoComplemento).AsInt32().Nullable();
            Create.Column("CnpjContribuinte").OnTable(_nomeDaTabelaBoletoComplemento).AsString(20).Nullable();
            // DataDaTransf is created here but is not among the columns filled by migration
            // 20210217150701 (OBOE lost U_DataDaTransf in 20160922105630), so existing rows keep
            // NULL in it.
            Create.Column("BoletoMultaJuros").OnTable(_nomeDaTabelaBoletoComplemento).AsBoolean().Nullable();
            Create.Column("DataDaTransf").OnTable(_nomeDaTabelaBoletoComplemento).AsDate().Nullable();
        }

        /// <summary>
        /// Drops every column Up created, along with its data, including values copied in by
        /// 20210217150701. On rollback FluentMigrator reverts that later migration first, and its
        /// Down makes no change, so nothing preserves the copied data.
        /// </summary>
        public override void Down()
        {
            Delete.Column("TipoMeioPagamento").FromTable(_nomeDaTabelaBoletoComplemento);
            Delete.Column("TipoTransf").FromTable(_nomeDaTabelaBoletoComplemento);
            Delete.Column("CodigoBanco").FromTable(_nomeDaTabelaBoletoComplemento);
            Delete.Column("TipoBoleto").FromTable(_nomeDaTabelaBoletoComplemento);
            Delete.Column("NumeroDoDocumento").FromTable(_nomeDaTabelaBoletoComplemento);
            Delete.Column("Vencimento").FromTable(_nomeDaTabelaBoletoComplemento);
            Delete.Column("ValorDoBoleto").FromTable(_nomeDaTabelaBoletoComplemento);
            Delete.Column("VlDescAntecip1").FromTable(_nomeDaTabelaBoletoComplemento);
            Delete.Column("PrcDescAntecip1").FromTable(_nomeDaTabelaBoletoComplemento);
            Delete.Column("VlDescAntecip2").FromTable(_nomeDaTabelaBoletoComplemento);
            Delete.Column("PrcDescAntecip2").FromTable(_nomeDaTabelaBoletoComplemento);
            Delete.Column("CodigoContaDoForn").FromTable(_nomeDaTabelaBoletoComplemento);
            Delete.Column("NumeroDaConta").FromTable(_nomeDaTabelaBoletoComplemento);
            Delete.Column("NumeroDaAgencia").FromTable(_nomeDaTabelaBoletoComplemento);
            Delete.Column("Finalidade").FromTable(_nomeDaTabelaBoletoComplemento);
            Delete.Column("VlDaTransferencia").FromTable(_nomeDaTabelaBoletoComplemento);
            Delete.Column("FormaPagtoBanco").FromTable(_nomeDaTabelaBoletoComplemento);
            Delete.Column("SegmentoDoBoleto").FromTable(_nomeDaTabelaBoletoComplemento);
            Delete.Column("CodigoDaReceita").FromTable(_nomeDaTabelaBoletoComplemento);
            Delete.Column("IdentificadorFgts").FromTable(_nomeDaTabelaBoletoComplemento);
            Delete.Column("TipoDePagamento").FromTable(_nomeDaTabelaBoletoComplemento);
            Delete.Column("VlrPrincipDarf").FromTable(_nomeDaTabelaBoletoComplemento);
            Delete.Column("VlrMultaDarf").FromTable(_nomeDaTabelaBoletoComplemento);
            Delete.Column("VlrJuroDarf").FromTable(_nomeDaTabelaBoletoComplemento);
            Delete.Column("DtReferenciaDarf").FromTable(_nomeDaTabelaBoletoComplemento);
            Delete.Column("ItemDeFormulario").FromTable(_nomeDaTabelaBoletoComplemento);
            Delete.Column("BeneficPag").FromTable(_nomeDaTabelaBoletoComplemento);
            Delete.Column("CnpjContribuinte").FromTable(_nomeDaTabelaBoletoComplemento);
            Delete.Column("BoletoMultaJuros").FromTable(_nomeDaTabelaBoletoComplemento);
            Delete.Column("DataDaTransf").FromTable(_nomeDaTabelaBoletoComplemento);
        }
    }
}
