/*
 * Maps one segment Q line of a CNAB 240 file to a FileHelpers fixed-length record, built the same
 * way as segment P, with widths summing to 240. It shares its first 17 columns with P and R. Two
 * blocks with identical widths follow, one for the Sacado and one for the Sacador, and blanks and
 * zeros fill the rest.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab240.Registros
{
    /// <summary>
    /// Segmento Q
    /// </summary>
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoItauCob240SegmentoQ
    {
        #region atributos

        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistroLote;

        /// <summary>
        /// "Q" marks this layout, in column 14.
        /// </summary>
        [FieldFixedLength(1)]
        public string Segmento = "Q";

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string AcaoRemessa;

        /// <summary>
        /// TipoInscricaoSacado (column 18) and InscricaoSacado (columns 19 to 33) are zero-padded
        /// on the left. A short number such as 12345 gets ten leading zeros.
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoInscricaoSacado;

        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0')]
        public string InscricaoSacado;

        /// <summary>
        /// Text fields such as NomeDoSacado (columns 34 to 63) are left-aligned and end in trailing
        /// spaces.
        /// </summary>
        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoSacado;

        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        [FieldFixedLength(40), FieldAlign(AlignMode.Left, ' ')]
        public string EnderecoDoSacado;

        [FieldFixedLength(15), FieldAlign(AlignMode.Left, ' ')]
        public string BairroSacado;

        /// <summary>
        /// CepSacado, at columns 129 to 136, is zero-padded on the left, so 1234567 is written as
        /// 01234567.
        /// </summary>
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string CepSacado;

        [FieldFixedLength(15), FieldAlign(AlignMode.Left, ' ')]
        public string CidadeSacado;

        [FieldFixedLength(2), FieldAlign(AlignMode.Left, ' ')]
        public string UfSacado;

        /// <summary>
        /// The Sacador block repeats the 1, 15 and 30 column widths of the Sacado block, at columns
        /// 154 to 199.
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoInscricaoSacador;

        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0')]
        public string InscricaoSacador;

        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoSacador;

        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;

        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string Zeros4;

        /// <summary>
        /// The final 28 blanks fill columns 213 to 240.
        /// </summary>
        [FieldFixedLength(28), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos5;
        #endregion

        #region construtores
        public BancoItauCob240SegmentoQ() { }
        #endregion
    }
}
