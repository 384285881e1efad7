/*
 * Maps the fixed-width RO detail line (record type 1) onto public fields that FileHelpers fills in
 * declaration order, each from the next FieldFixedLength columns. The required fields end at
 * column 235 with Produto. The four FieldOptional fields after it extend the line to 250, and
 * AllowLessChars lets a line stop early so those fields may be absent. Every monetary amount is
 * paired with a one-column sign field just before it, so the amount columns carry digits only and
 * the sign must be read separately. FieldAlign settings matter only when records are written back
 * out.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Ralnodex.V13
{
    /// <summary>
    /// AllowLessChars lets a line end before column 250, as happens when the optional trailing
    /// fields are left out.
    /// </summary>
    [FixedLengthRecord(FixedMode.AllowLessChars)]
    public class Registro1DetalheRoV13
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaFilial;
        /// <summary>
        /// Columns 12 to 18, parsed as an int, so they must hold digits; leading zeros vanish, e.g.
        /// 0001234 becomes 1234.
        /// </summary>
        [FieldFixedLength(7)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroRo;
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaParcela;
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string FillerParcela;
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string PlanoParcela;
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeTransacao;
        /// <summary>
        /// Dates in this record use two-digit years (yyMMdd), unlike the yyyyMMdd dates of the
        /// header.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "yyMMdd")]
        public DateTime DataEmissaoRo;
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "yyMMdd")]
        public DateTime DataPrevisaoDePagamento;
        /// <summary>
        /// Kept as text instead of being converted, so a zeroed or blank send date loads without a
        /// conversion failure.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataEnvioAoBanco;
        /// <summary>
        /// Sign of the following ValorBruto; Convert2Decimal receives only the 13 amount columns,
        /// not this character.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SinalValorBruto;
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorBruto;
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SinalTaxaAdministracao;
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorTaxaAdministracao;
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SinalValorRejeitado;
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorRejeitado;
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SinalValorLiquido;
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorLiquido;
        /// <summary>
        /// Bank, branch and account of the credit are kept as strings, so their leading zeros
        /// survive as read.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string BancoCredito;
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaCredito;
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaCorrenteCredito;
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string StatusDoPagamento;
        /// <summary>
        /// The counts are ints, so 000012 is read as 12.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public int QuantidadeCvAceito;
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public int QuantidadeCvRejeitado;
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdentificaAceleracao;
        [FieldFixedLength(6)]
        [FieldConverter(ConverterKind.Date, "yyMMdd")]
        public DateTime DataDeCapturaTransacao;
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, '0')]
        public string MotivoAjuste;
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorComplementar;
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoAntecipacao;
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroOrdemAntecipacao;
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SinalValorBrutoAntecipado;
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorBrutoAntecipado;
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Bandeira;
        /// <summary>
        /// Twenty-two columns are held as text; a value this wide can exceed the range of long.
        /// </summary>
        [FieldFixedLength(22)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroIdRo;
        /// <summary>
        /// The rates and the per-transaction fee come from only 4 or 5 columns each, narrower than
        /// the 13-column amounts, and go through the same Convert2Decimal converter.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal PercentualTaxaAdmin;
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorTarifaPorTransacao;
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal TaxaRecebaRapido;
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string MeiodeCaptura;
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoTerminal;
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Produto;
        /// <summary>
        /// From here on every field is FieldOptional: columns 236 to 250 may be missing, and the
        /// fields are then left at their default.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldOptional]
        public string MatrizPagamento;
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        [FieldOptional]
        public string ReenvioDePagamento;
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        [FieldOptional]
        public string ConceitoAplicado;
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        [FieldOptional]
        public string UsoRalnodex;
    }
}
