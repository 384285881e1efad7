/*
 * Describes one 240-column fixed-width line of the BancoAbcPag240SegmentoNDarfPix kind, read and
 * written through FileHelpers as a segment "N" detail record. FileHelpers maps the public fields
 * to columns in declaration order, so each field starts right after the summed widths of the
 * fields above it. Initializers preset the bank code, record type, segment letter and tax
 * identification code on a new instance, and reading a line replaces them with the parsed text.
 * Amounts go through TwoDecimalsConverter, and every field is padded to its width with the
 * character given in its FieldAlign.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoAbc.Registros.Lote4
{
    /// <summary>
    /// With this attribute's default mode, FileHelpers expects each line to match the summed
    /// widths, so changing any width or reordering fields moves every later column and breaks the
    /// 240 total.
    /// </summary>
    [FixedLengthRecord()]
    public class BancoAbcPag240SegmentoNDarfPix
    {
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoBanco = "246";

        /// <summary>
        /// Integers are zero-padded on the left, so lot 1 is written as 0001.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Segmento = "N";

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeMovimento;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int InstrucaoDeMovimento;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SeuNumero;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NossoNumero;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeContribuinte;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDoPagamento;

        /// <summary>
        /// The converter supplies the amount's text, which is then zero-padded on the left to fill
        /// columns 96 to 110.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoPagamento;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDeReceita;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDaInscricaoDoContribuinte;

        /// <summary>
        /// Preset to "02"; it fills columns 119 and 120, right after the two-digit inscription
        /// type.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoIdentificacaoTributo = "02";

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IdentificacaoTributo;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string PeriodoDeApuracao;

        [FieldFixedLength(17)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDeReferencia;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorPrincipal;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDaMulta;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDosJurosEncargos;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDeVencimento;

        /// <summary>
        /// The filler is left null unless set. The 18 columns before the return codes end at column
        /// 230.
        /// </summary>
        [FieldFixedLength(18)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string OcorrenciasDeRetorno;
    }
}
