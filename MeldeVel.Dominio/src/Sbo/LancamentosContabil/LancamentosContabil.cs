/*
 * Maps journal-entry headers to table OJDT and their lines to JDT1 through LinqToDB attributes,
 * with unmapped members for data kept outside those columns. LancamentoContabil carries its lines
 * in Linhas and its extra fields in CamposDeUsuario. The mapping neither reads nor writes either
 * collection, so lines must be loaded and attached separately. Lines point back to their header by
 * TransacaoId, and each line is identified by the pair TransacaoId and LinhaId.
 */
using System;
using System.Collections.Generic;
using LinqToDB.Mapping;
using MeldeVel.Dominio.Sbo.CamposDeUsuario;

namespace MeldeVel.Dominio.Sbo.LancamentosContabil
{
    [Table("OJDT")]
    public class LancamentoContabil : IComCampoDeUsuario
    {
        /// <summary>
        /// Starts both collections empty so callers can add lines or fields without a null check.
        /// </summary>
        public LancamentoContabil()
        {
            Linhas = new List<LancamentoContabilLinha>();
            CamposDeUsuario = new Dictionary<string, dynamic>();
        }

        /// <summary>
        /// Sole primary key of the header; the same value is also the first part of each line's
        /// key.
        /// </summary>
        [Column("TransId")]
        [PrimaryKey]
        public int TransacaoId { get; set; }

        [Column("ObjType")]
        public int TipoObjeto { get; set; }

        [Column("Number")]
        public int Numero { get; set; }

        [Column("RefDate")]
        public DateTime DataLancamento { get; set; }

        [Column("TaxDate")]
        public DateTime DataDocumento { get; set; }

        [Column("DueDate")]
        public DateTime DataVencimento { get; set; }

        [Column("RefDate")]
        public DateTime DataReferencia { get; set; }

        [Column("BaseRef")]
        public string Referencia { get; set; }

        [Column("Ref1")]
        public string Ref1Lancamento { get; set; }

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
        /// Unmapped: LinqToDB neither fills nor saves this list, so a header read from OJDT has an
        /// empty Linhas until its JDT1 rows are attached.
        /// </summary>
        [NotColumn]
        public List<LancamentoContabilLinha> Linhas { get; set; }

        [Column("OrignCurr")]
        public string MoedaCodigo { get; set; }

        [Column("BtfStatus")]
        public string Status { get; set; }

        /// <summary>
        /// Unmapped bag of extra field values keyed by name; the values are dynamic, so their types
        /// are not checked at compile time.
        /// </summary>
        [NotColumn]
        public Dictionary<string, dynamic> CamposDeUsuario { get; set; }
        [Column("DataSource")]
        public string DataSource { get; set; }
        [Column("BatchNum")]
        public int NumeroLote { get; set; }
        [Column("AtcEntry")]
        public int AnexoId { get; set; }
        [Column("StornoToTr")]
        public int TransacaoEstorno { get; set; }
        [Column("TransCode")]
        public string CodigoTransacao { get; set; }

        /// <summary>
        /// A U_-prefixed column mapped to a named property, unlike the values kept in the unmapped
        /// CamposDeUsuario.
        /// </summary>
        [Column("U_IB_NumeroFaturaDDA")]
        public string NumeroDaFatura { get; set; }

    }

    /// <summary>
    /// Unlike the header, this class has no constructor, so CamposDeUsuario is null until a caller
    /// assigns a dictionary.
    /// </summary>
    [Table("JDT1")]
    public class LancamentoContabilLinha : IComCampoDeUsuario
    {
        /// <summary>
        /// Order 0 of the composite key; with LinhaId at order 1, it identifies one line within one
        /// transaction.
        /// </summary>
        [Column("TransId")]
        [PrimaryKey(0)]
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
        /// Unmapped: holds the account's name, which no JDT1 column supplies here, so it stays null
        /// unless filled in separately.
        /// </summary>
        [NotColumn]
        public string ContaContabilNome { get; set; }

        [Column("Debit")]
        public decimal ValorDebito { get; set; }

        [Column("Credit")]
        public decimal ValorCredito { get; set; }

        /// <summary>
        /// Open balances, kept apart from the posted Debit and Credit amounts above.
        /// </summary>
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

        [Column("Ref3Line")]
        public string Referencia3 { get; set; }
        [Column("U_InformacaoCobranca")]
        public string InformacaoCobranca { get; set; }

        [Column("U_IB_TipoImposto")]
        public int TipoImposto { get; set; }
    }
}
