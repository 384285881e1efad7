/*
 * Models the file trailer line as a 240-character FileHelpers fixed-length record
 * (3+4+1+9+6+6+6+205) that holds the totals for the whole file.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoBradesco.MultiPag240.Registros
{
    [FixedLengthRecord]
    public class BradescoPag240PixTrailerDoArquivo
    {
        [FieldFixedLength(3), CampoObrigatorio]
        public string CodigoDoBanco = "237";

        /// <summary>
        /// Right-aligned but filled with 9s rather than zeros, so "99" is written as "9999".
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '9')]
        public string CodigoDoLote;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "9";

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        /// <summary>
        /// The lot count is an int while the record counts are strings. Both are zero-filled to six
        /// digits, so 3 becomes "000003".
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TotalDaQuantidadeDeLotes;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TotalDaQuantidadeDeRegistros;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TotalDeRegistroConciliacao;

        [FieldFixedLength(205)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
    }
}
