/*
 * Maps the final 240-character file trailer of type "9", which holds zero-padded counts of batches
 * and records.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.DDAs.Tribanco240.Registros
{
    [FixedLengthRecord]
    public class DdaTribanco240TrailerDoArquivo
    {
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoBanco;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDeLote;

        [CampoObrigatorio]
        [FieldFixedLength(1)]
        public string TipoDeRegistro = "9";

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos01;

        /// <summary>
        /// Six digits each, so a count above 999999 no longer fits its 6 positions.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TotalLotes;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TotalRegistros;

        /// <summary>
        /// 3+4+1+9+6+6 = 29 characters precede this 211-blank filler, giving 240.
        /// </summary>
        [FieldFixedLength(211)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos02;
    }
}
