/*
 * Lays out a B segment line as a 240-character FileHelpers fixed-length record holding the payee's
 * registration, address and document amounts. Unlike the N segments, every amount here is a string
 * that is only zero-padded, with no decimal conversion. The line ends in an eight-character
 * occurrences field.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoBradesco.MultiPag240.Registros.Retorno
{
    [FixedLengthRecord]
    public class BradescoPag240PixSegmentoBRetorno
    {
        [FieldFixedLength(3), CampoObrigatorio]
        public string CodigoDoBanco = "237";

        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "3";



        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Segmento = "B";

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        /// <summary>
        /// A one-digit int, followed by the registration number zero-filled to 14 digits.
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public int TipoDaInscricaoFavorecido;

        [FieldFixedLength(14), FieldAlign(AlignMode.Right, '0')]
        public string NumerodaInscricaoDoFavorecido;

        /// <summary>
        /// The street field has no FieldAlign, so the library's default padding applies. The number
        /// after it is zero-filled to five digits.
        /// </summary>
        [FieldFixedLength(30)]
        public string EnderecoDoFavorecido;

        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoFavorecido;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ComplementoDoFavorecido;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string BairroDoFavorecido;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CidadeDoFavorecido;
        
        /// <summary>
        /// Left-aligned with '0' as fill, so a short value gets zeros on its right and "1234"
        /// becomes "12340000".
        /// </summary>
        [FieldFixedLength(8), FieldAlign(AlignMode.Left, '0')]
        public string CepDoFavorecido;
        
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string EstadoDoFavorecido;
        
        [FieldFixedLength(8)]
        public string DataDoVencimento;

        /// <summary>
        /// Amounts are text, zero-filled on the left, so "1050" becomes eleven zeros followed by
        /// "1050". Any decimal formatting has to be done by the caller.
        /// </summary>
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0')]
        public string ValorDoDocumento;

        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0')]
        public string ValorDeAbatimento;

        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0')]
        public string ValorDoDesconto;

        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0')]
        public string ValorDeMora;

        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0')]
        public string ValorDeMulta;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NrDocumentoDoFavorecido;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string AvisoAoFavorecido;

        /// <summary>
        /// Right-aligned with spaces, so a short code gets leading blanks.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string CodigoUgCentraliuzadora;

        /// <summary>
        /// Eight characters in columns 233-240, shorter than the ten used by the other segments.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Ocorrencias;
    }
}
