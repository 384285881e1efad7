/*
 * Maps one 240-character fixed-width detail line of a CNAB240 payment file, segment J, onto public
 * fields that FileHelpers reads and writes in declaration order. The widths here add up to exactly
 * 240, so moving or resizing one field shifts every column after it. Text is padded to width by
 * the FieldAlign settings, numbers and numeric codes are zero-filled on the left, and dates use an
 * eight-character day-month-year form.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.Tornevio.CNAB240.Registros.Lote2
{
    /// <summary>
    /// Without a FixedMode option, FileHelpers expects each line to be exactly as long as the
    /// summed widths.
    /// </summary>
    [FixedLengthRecord]
    public class Tornevio240SegmentoJ
    {
        [FieldFixedLength(3)]
        public string CodigoDoBanco = "756";

        /// <summary>
        /// Right-aligned with '0', so lot 1 is written as "0001"; only 0 to 9999 fit in four
        /// characters.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int LoteDeServico;

        [FieldFixedLength(1)]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistroNoLote;

        [FieldFixedLength(1)]
        public string Segmento = "J";

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeMovimento;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDeInstrucaoParaMovimento;

        /// <summary>
        /// This field has no FieldAlign, so the library's default alignment and padding apply to
        /// the 44-character value.
        /// </summary>
        [FieldFixedLength(44)]
        public string CodigoDeBarras;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoCedente;

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDeVencimento;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorNominalDoTitulo;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDescontoMaisAbatimento;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorMultaMaisJuros;

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDoPagamento;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoPagamento;

        /// <summary>
        /// Kept as a string but zero-filled on the left, so "5" becomes fifteen characters ending
        /// in 5.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeMoeda;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDoDocumentoCliente;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDoDocumentoBanco;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDaMoeda;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Ocorrencias;
    }
}
