/*
 * Maps one 240-character segment A detail line for the TED variant. Positions 1 to 177 are
 * identical to InterPag240PixSegmentoA, with the same widths, defaults and padding. The tail is
 * different: after a blank block come the account type, a second blank block, the purpose code and
 * its complement, and the occurrence codes. Because FileHelpers places fields by declaration order
 * and width, changing any width here shifts everything after it. The widths add up to exactly 240.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoInter.CNAB240.Registros.Lote1
{

    [FixedLengthRecord()]
    public class InterPag240PixSegmentoATed
    {
        [FieldFixedLength(3)] public string CodigoDoBanco = "077";
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int LoteServico;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoRegistro = "3";

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int SequencialDetalhe;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDetalhe = "A";
        /// <summary>
        /// Position 15: the value must be a single digit to fit its one-character width.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoMovimento;
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMovimento;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoCamara;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoBancoFavorecido;
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaFavorecido;
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoAgenciaFavorecido;
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroContaFavorecido;
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoContaFavorecido;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoAgenciaContaFavorecido;
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeFavorecido;
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SeuNumero;
        /// <summary>
        /// Positions 94 to 101: the date string is zero-filled on the left if it is shorter than
        /// eight characters.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataPagamento;
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoMoeda;
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeMoeda;
        /// <summary>
        /// Positions 120 to 134: the amount goes through TwoDecimalsConverter, then is zero-filled
        /// on the left. ValorRealPagamento uses the same format at 163 to 177.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorPagamento;
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDocumentoBanco;
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataRealPagamento;
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorRealPagamento;
        /// <summary>
        /// Positions 178 to 199 are blank here, while segment A puts the document number and the
        /// ISPB in this range.
        /// </summary>
        [FieldFixedLength(22)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;
        /// <summary>
        /// Positions 200 to 201: this field is a non-nullable int, so an unset account type is
        /// written as "00".
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeConta;
        /// <summary>
        /// Positions 202 to 219 are filler, space-padded on the right.
        /// </summary>
        [FieldFixedLength(18)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
        /// <summary>
        /// Right alignment pads on the left: with '0' as the fill, "123" becomes "00123".
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoFinalidadeTed;
        /// <summary>
        /// Positions 225 to 230 follow the five-character purpose code at 220 to 224. The
        /// occurrence codes fill the last ten characters, 231 to 240.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ComplementoFinalidadePagamento;
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoOcorrencias;
    }
}
