/*
 * Maps a batch's closing line, record type 5, with its record count and summed amounts, to 240
 * columns laid out as 3+4+1+9+6+18+18+6+165+10.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.Febraban.Cnab240.Registros
{
    [FixedLengthRecord()]
    public class Febraban240TrailerDoLote
    {
        #region Campos Arquivo CNAB240
        [FieldFixedLength(3), CampoObrigatorio()]
        public string CodigoDoBanco;

        /// <summary>
        /// The lot code is an int here, while the file header keeps it as text; both are
        /// zero-filled, so lot 1 is written as "0001".
        /// </summary>
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;

        [FieldFixedLength(1), CampoObrigatorio()]
        public string TipoDeRegistro = "5";

        [FieldFixedLength(9), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string TotalDaQuantidadeDeRegistrosDoLote;

        /// <summary>
        /// These amounts are strings, not decimals, so no converter runs; callers must pass digits
        /// already formatted, and only left zero-fill is applied.
        /// </summary>
        [FieldFixedLength(18), FieldAlign(AlignMode.Right, '0')]
        public string TotalValorPagos;

        [FieldFixedLength(18), FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeMoeda;

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string NumeroAvisoDebito;

        [FieldFixedLength(165), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        /// <summary>
        /// It has no alignment attribute, so a shorter value is padded by the library default.
        /// </summary>
        [FieldFixedLength(10)]
        public string Ocorrencias;
        #endregion
    }
}
