using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoItau.CNAB240.Registros.Lote4
{
    /// <summary>
    /// A 240-column complementary-information record, its fixed bank code, record type and segment
    /// letter "W" at columns 1-3, 8 and 14.
    /// </summary>
    [FixedLengthRecord()]
    public class ItauPag240PixSegmentoW
    {
        [FieldFixedLength(3)]
        public string CodigoDoBanco = "341";
        #region Campos do Registro

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;
        [FieldFixedLength(1)]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;
        [FieldFixedLength(1)]
        public string Segmento = "W";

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
        /// Sixty-four filler columns pad the record out to 240.
        /// </summary>
        [FieldFixedLength(64)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        #endregion

        #region Campos Fixos




        #endregion
    }
}
