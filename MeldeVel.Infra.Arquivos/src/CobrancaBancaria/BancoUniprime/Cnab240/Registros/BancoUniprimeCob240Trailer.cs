/*
 * Defines the record-type "9" file trailer: 240 fixed columns carrying two counts for the whole
 * file, with bank "084" and type "9" preset.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoUniprime.Cnab240.Registros
{
    [FixedLengthRecord]
    public class BancoUniprimeCob240Trailer
    {
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoBanco = "084";

        /// <summary>
        /// Padded on the left with '9' rather than '0'. A four-character value is written
        /// unchanged, but "12" becomes "9912".
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '9')]
        public string LoteServico;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoRegistro = "9";

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        /// <summary>
        /// Columns 18–23 for QtdeLotesArquivo and 24–29 for QtdeRegistroArquivo, zero-filled. The
        /// counts are supplied by the caller.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QtdeLotesArquivo;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QtdeRegistroArquivo;

        /// <summary>
        /// Columns 30–240.
        /// </summary>
        [FieldFixedLength(211)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
    }
}
