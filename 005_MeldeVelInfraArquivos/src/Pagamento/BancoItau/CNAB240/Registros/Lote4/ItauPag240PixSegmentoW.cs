using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoItau.CNAB240.Registros.Lote4
{
    /// <summary>
    /// A 240-column complementary-information record: 235 data columns plus 5 fixed columns, with
    /// segment "W".
    /// </summary>
    [FixedLengthRecord()]
    public class ItauPag240PixSegmentoW
    {
        #region Campos do Registro

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        /// <summary>
        /// Four free-text lines of 40 columns each, 160 in all. Text longer than 40 columns does
        /// not fit its slot.
        /// </summary>
        [FieldFixedLength(40)]
        public string InformacaoComplementar1;

        [FieldFixedLength(40)]
        public string InformacaoComplementar2;

        [FieldFixedLength(40)]
        public string InformacaoComplementar3;

        [FieldFixedLength(40)]
        public string InformacaoComplementar4;

        /// <summary>
        /// Sixty-four filler columns pad the record out to 235 before the fixed fields.
        /// </summary>
        [FieldFixedLength(64)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        #endregion

        #region Campos Fixos

        [FieldFixedLength(3)]
        public string CodigoDoBanco = "341";

        [FieldFixedLength(1)]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(1)]
        public string Segmento = "W";

        #endregion
    }
}
