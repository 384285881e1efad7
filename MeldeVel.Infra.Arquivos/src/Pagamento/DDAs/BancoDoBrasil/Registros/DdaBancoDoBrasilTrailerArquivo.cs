/*
 * Maps the Banco do Brasil DDA file trailer line, with six-digit lot and record totals, padded
 * with blanks so the widths total 240.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.DDAs.BancoDoBrasil.Registros
{
    [FixedLengthRecordAttribute()]
    public class DdaBancoDoBrasilTrailerArquivo
    {

        #region "Campos Obrigatórios"


        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoBanco;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDeLote;
        /// <summary>
        /// The "9" set here is used only for records built in code; a read line supplies its own
        /// value.
        /// </summary>
        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "9";

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos01;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TotalLotes;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TotalRegistros;

        [FieldFixedLength(211)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos02;

        #endregion
    }
}
