/*
 * Lays out a longer segment N variant as a 240-character fixed-length FileHelpers record. Its
 * first 134 columns use the same widths as SegmentoN2. After them come the due date, state
 * registration, active debt, a month-year reference period and the installment number. A revenue,
 * interest and fine breakdown, a one-character filler and the occurrence codes close the line.
 * Dates are converted with explicit patterns, and amounts go through TwoDecimalsConverter. Bank
 * code, record type and segment letter are preset; the rest is filled by the builder of the
 * record.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Pagamento.Citibank.Cnab240;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.Citibank.Cnab240.Registros.Lote3
{
    [FixedLengthRecord()]
    public class CitiBankPag240SegmentoN4
    {
        #region Força Bruta
        #region Segmento N4
        [FieldFixedLength(3), CampoObrigatorio]
        public string CodigoDoBanco = "745";
        /// <summary>
        /// Batch number zero-padded to four digits, for example 2 becomes 0002.
        /// </summary>
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public int LoteDeServico;
        /// <summary>
        /// Right-aligned with zeros, but the one-character preset already fills the column.
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "3";
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistroNoLote;
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string Segmento = "N";
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public int TipoDeMovimento;
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string CodigoDaInstrucaoDeMovimento;
        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDoDocumentoEmpresa;
        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDoDocumentoBanco;
        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoContribuinte;
        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDoPagamento;
        /// <summary>
        /// Fifteen characters, converted by TwoDecimalsConverter like the other amounts in this
        /// record.
        /// </summary>
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDoPagamento;
        [FieldFixedLength(6), FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDaReceitaDoTributo;
        /// <summary>
        /// Declared as int, so a value of 1 becomes 01 through zero padding.
        /// </summary>
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public int TipoDeIdentificacaoDoContribuinte;
        [FieldFixedLength(14), FieldAlign(AlignMode.Right, '0')]
        public string IdentificacaoDoContribuinte;
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public int CodigoDeIdentificacaoDoTributo;
        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDeVencimento;
        /// <summary>
        /// Text zero-padded on the left to 12 characters, so leading zeros are added rather than
        /// trailing spaces.
        /// </summary>
        [FieldFixedLength(12), FieldAlign(AlignMode.Right, '0')]
        public string InscricaoEstadual;
        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0')]
        public string DividaAtiva;
        /// <summary>
        /// Month and four-digit year only, six characters; the day of the stored DateTime is not
        /// written, and reading back yields the first day of that month.
        /// </summary>
        [FieldFixedLength(6), FieldConverter(ConverterKind.Date, "MMyyyy")]
        public DateTime PeriodoDeReferencia;
        /// <summary>
        /// Text zero-padded on the left to 13 characters.
        /// </summary>
        [FieldFixedLength(13), FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaParcelaNotificacao;
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDaReceita;
        /// <summary>
        /// Interest and fine are 14 characters wide, one less than ValorDaReceita; together with
        /// the one-character UsoExclusivo they bring the line to exactly 240.
        /// </summary>
        [FieldFixedLength(14), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDosJurosEncargos;
        [FieldFixedLength(14), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorDaMulta;
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string UsoExclusivo;
        /// <summary>
        /// Right-aligned with spaces, so a short value sits at column 240 with blanks before it.
        /// </summary>
        [FieldFixedLength(10), FieldAlign(AlignMode.Right, ' ')]
        public string CodigosDasOcorrenciasParaRetorno;
        #endregion
        #endregion
    }
}
