/*
 * Maps one 240-character detail line (record type 3, segment J) for FileHelpers. Each field is
 * read or written in declaration order at its fixed width, and the widths total exactly 240.
 * Amounts pass through TwoDecimalsConverter and are then zero-filled to 15 positions. Dates are
 * plain eight-character text that callers must format themselves.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoItau.CNAB240.Registros.Lote2
{
    [FixedLengthRecord()]
    public class ItauPag240PixSegmentoJ
    {
        /// <summary>
        /// FieldHidden keeps this out of the 240-character line, so setting it moves no column.
        /// </summary>
        [FieldHidden]
        public int Sequencia;

        [FieldFixedLength(3)]
        public string CodigoDoBanco = "341";

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;

        [FieldFixedLength(1)]
        public string TipoDeRegistro = "3";

        /// <summary>
        /// Five digits with zero fill, so record 7 becomes 00007.
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;

        [FieldFixedLength(1)]
        public string Segmento = "J";

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeMovimento;

        /// <summary>
        /// A shorter barcode is padded on the left with zeros up to 44 positions.
        /// </summary>
        [FieldFixedLength(44)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDeBarras;

        [FieldFixedLength(30)]
        public string NomeDoFavorecido;

        /// <summary>
        /// Held as text, so no date conversion takes place.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDeVencimento;

        /// <summary>
        /// The converter produces the text, and the alignment then fills it on the left with zeros
        /// to 15 positions.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoTitulo;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoDescontoMaisAbatimento;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoAcrescimo;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDoPagamento;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoPagamento;

        /// <summary>
        /// An empty value is filled to fifteen zeros by the zero alignment.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros;

        [FieldFixedLength(20)]
        public string SeuNumero;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        [FieldFixedLength(15)]
        public string NossoNumero;

        /// <summary>
        /// Left-aligned in the last ten positions, 231 to 240.
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Ocorrencias;
    }
}
