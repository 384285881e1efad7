/*
 * Maps the closing line of the file, record type 9, holding the batch and record totals, across
 * 240 columns laid out as 3+4+1+9+6+6+6+205.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.Febraban.Cnab240.Registros
{
    [FixedLengthRecord()]
    public class Febraban240TrailerDoArquivo
    {
        #region Campos Arquivo CNAB240
        [FieldFixedLength(3), CampoObrigatorio()]
        public string CodigoDoBanco;

        /// <summary>
        /// It is left-filled with 9 instead of 0, so an empty value becomes "9999" and "1" becomes
        /// "9991".
        /// </summary>
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '9')]
        public string CodigoDoLote;

        [FieldFixedLength(1), CampoObrigatorio()]
        public string TipoDeRegistro = "9";

        [FieldFixedLength(9), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        /// <summary>
        /// This total is an int, while the two totals after it are strings; all three are
        /// zero-filled to six characters.
        /// </summary>
        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public int TotalDaQuantidadeDeLotes;

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string TotalDaQuantidadeDeRegistros;

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string TotalDeRegistroConciliacao;

        [FieldFixedLength(205), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
        #endregion
    }
}
