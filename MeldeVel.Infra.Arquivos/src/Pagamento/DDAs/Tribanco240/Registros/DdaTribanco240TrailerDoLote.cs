/*
 * Maps a 240-character batch trailer line of type "5", which carries the batch code and the
 * batch's record count.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.DDAs.Tribanco240.Registros
{
    [FixedLengthRecord]
    public class DdaTribanco240TrailerDoLote
    {
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoBanco;

        /// <summary>
        /// Unlike the other records here, the batch code is an int, zero-padded to four digits, so
        /// 1 is written as 0001.
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;
        [CampoObrigatorio]
        [FieldFixedLength(1)]
        public string TipoDeRegistro = "5";
        /// <summary>
        /// Left alignment puts the padding spaces on the right, unlike the right-aligned fillers
        /// elsewhere.
        /// </summary>
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TotalDaQuantidadeDeRegistrosDoLote;
        /// <summary>
        /// 3+4+1+9+6 = 23 characters precede these 217 blanks, completing 240.
        /// </summary>
        [FieldFixedLength(217)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
    }
}
