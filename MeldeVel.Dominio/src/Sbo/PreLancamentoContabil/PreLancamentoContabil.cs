/*
 * Maps draft journal batches to table OBTF and their lines to BTF1. These classes mirror the
 * journal-entry classes column for column but are keyed by batch as well as by transaction.
 * Linhas, CamposDeUsuario and each line's ContaContabilNome and ItemDeFormularioPadrao are
 * unmapped, so LinqToDB leaves them untouched and separate code must attach and fill them. A
 * header links to its lines through NumeroLote and TransacaoId.
 */
using LinqToDB.Mapping;
using System;
using System.Collections.Generic;

namespace MeldeVel.Dominio.Sbo.PreLancamentoContabil
{
    [Table("OBTF")]
    public class PreLancamentoContabil
    {
        /// <summary>
        /// Only Linhas is created here; CamposDeUsuario stays null until assigned, unlike the
        /// journal-entry header.
        /// </summary>
        public PreLancamentoContabil()
        {
            Linhas = new List<PreLancamentoContabilLinha>();
        }

        /// <summary>
        /// NumeroLote and TransacaoId both carry PrimaryKey without an order, forming a two-column
        /// key for the header.
        /// </summary>
        [Column("BatchNum")]
        [PrimaryKey]
        public int NumeroLote { get; set; }

        [Column("TransId")]
        [PrimaryKey]
        public int TransacaoId { get; set; }

        [Column("ObjType")]
        public int TipoObjeto { get; set; }

        [Column("Number")]
        public int Numero { get; set; }

        [Column("TaxDate")]
        public DateTime DataLancamento { get; set; }

        [Column("DueDate")]
        public DateTime DataVencimento { get; set; }

        [Column("RefDate")]
        public DateTime DataReferencia { get; set; }

        [Column("BaseRef")]
        public string Referencia { get; set; }

        [Column("Ref1")]
        public string Ref1Lancamento { get; set; }

        [Column("Ref2")]
        public string Ref2Lancamento { get; set; }

        [Column("Ref3")]
        public string Ref3Lancamento { get; set; }

        [Column("Memo")]
        public string Historico { get; set; }

        [Column("TransType")]
        public int TipoDocumento { get; set; }

        [Column("CreatedBy")]
        public int DocumentoId { get; set; }

        [Column("LocTotal")]
        public decimal Total { get; set; }

        [Column("Project")]
        public string Projeto { get; set; }

        /// <summary>
        /// Unmapped, so a header loaded from OBTF has an empty list until its BTF1 rows are added.
        /// </summary>
        [NotColumn]
        public List<PreLancamentoContabilLinha> Linhas { get; set; }

        [Column("OrignCurr")]
        public string MoedaCodigo { get; set; }

        [Column("BtfStatus")]
        public string Status { get; set; }

        /// <summary>
        /// Unmapped dictionary of extra field values; the dynamic values skip compile-time type
        /// checks.
        /// </summary>
        [NotColumn]
        public Dictionary<string, dynamic> CamposDeUsuario { get; set; }
        [Column("DataSource")]
        public string DataSource { get; set; }
    }

    /// <summary>
    /// Has no constructor, so a line's CamposDeUsuario is null until a caller sets it.
    /// </summary>
    [Table("BTF1")]
    public class PreLancamentoContabilLinha
    {
        /// <summary>
        /// Each line belongs to a batch through NumeroLote, which is also part of the line's key.
        /// </summary>
        [Column("BatchNum")]
        [PrimaryKey(0)]
        public int NumeroLote { get; set; }

        [Column("TransId")]
        [PrimaryKey(1)]
        public int TransacaoId { get; set; }

        [Column("ObjType")]
        public int TipoObjeto { get; set; }

        [Column("Line_ID")]
        [PrimaryKey(1)]
        public int LinhaId { get; set; }

        [Column("TransType")]
        public int TipoDocumento { get; set; }

        [Column("CreatedBy")]
        public int DocumentoId { get; set; }

        [Column("Account")]
        public string ContaContabil { get; set; }

        /// <summary>
        /// Unmapped display name for ContaContabil; no BTF1 column fills it.
        /// </summary>
        [NotColumn]
        public string ContaContabilNome { get; set; }

        /// <summary>
        /// Debit and credit are separate decimal columns; BalDueDeb and BalDueCred below hold the
        /// open balances.
        /// </summary>
        [Column("Debit")]
        public decimal ValorDebito { get; set; }

        [Column("Credit")]
        public decimal ValorCredito { get; set; }

        [Column("BalDueDeb")]
        public decimal SaldoDebito { get; set; }

        [Column("BalDueCred")]
        public decimal SaldoCredito { get; set; }

        [Column("TaxDate")]
        public DateTime DataLancamento { get; set; }

        [Column("DueDate")]
        public DateTime DataVencimento { get; set; }

        [Column("RefDate")]
        public DateTime DataReferencia { get; set; }

        [Column("BaseRef")]
        public string Referencia { get; set; }

        [Column("LineMemo")]
        public string Historico { get; set; }

        [Column("Project")]
        public string Projeto { get; set; }

        [Column("BPLId")]
        public int FilialId { get; set; }

        [Column("ProfitCode")]
        public string CentroDeCusto { get; set; }

        [Column("OcrCode2")]
        public string CentroDeCusto2 { get; set; }

        [Column("OcrCode3")]
        public string CentroDeCusto3 { get; set; }

        [Column("OcrCode4")]
        public string CentroDeCusto4 { get; set; }

        [Column("OcrCode5")]
        public string CentroDeCusto5 { get; set; }

        [Column("ExtrMatch")]
        public int ExtratoCodigo { get; set; }

        [Column("ShortName")]
        public string ParceiroCodigo { get; set; }

        [Column("DebCred")]
        public string Natureza { get; set; }

        [Column("ContraAct")]
        public string ContaContrapartida { get; set; }

        /// <summary>
        /// Unmapped integer, zero unless code sets it.
        /// </summary>
        [NotColumn]
        public int ItemDeFormularioPadrao { get; set; }

        [Column("SourceLine")]
        public int LinhaOrigem { get; set; }

        [NotColumn]
        public Dictionary<string, dynamic> CamposDeUsuario { get; set; }

        [Column("Closed")]
        public string Fechado { get; set; }

        [Column("LineType")]
        public int TipoLinha { get; set; }

        [Column("Ref1")]
        public string Referencia1 { get; set; }

        [Column("Ref2")]
        public string Referencia2 { get; set; }

        /// <summary>
        /// Reads column Ref3Line, while Referencia1 and Referencia2 read Ref1 and Ref2.
        /// </summary>
        [Column("Ref3Line")]
        public string Referencia3 { get; set; }
    }
}
