/*
 * Maps the J-52 segment of a Caixa CNAB 240 batch onto a FileHelpers fixed-length record; it holds
 * the registration type, number and name of the payer, beneficiary and drawer. The fields add up
 * to 240 columns, but FixedMode.AllowVariableLength lets reading accept lines of other lengths.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.Caixa.CNAB240.Registros.Lote2
{
    [FixedLengthRecord(FixedMode.AllowVariableLength)]
    public class Caixa240SegmentoJ52
    {
        #region Propriedades

        [FieldFixedLength(3)] [CampoObrigatorio] public string CodigoDoBanco = "104";

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;

        [FieldFixedLength(1)][CampoObrigatorio] public string TipoDeRegistro = "3";

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;

        [FieldFixedLength(1)][CampoObrigatorio] public string Segmento = "J";

        /// <summary>
        /// Right alignment with a space pads on the left, though the column is only one character
        /// wide.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string UsoFebraban;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        /// <summary>
        /// Each of the three parties takes 56 columns: a one-digit type, a 15-digit zero-padded
        /// number and a 40-column name that uses the default left alignment with spaces.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeInscricaoDoPagador;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDeInscricaoDoPagador;

        [FieldFixedLength(40)]
        public string NomeDoPagador;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeInscricaoDoBeneficiario;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDeInscricaoDoBeneficiario;

        [FieldFixedLength(40)]
        public string NomeDoBeneficiario;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeInscricaoDoSacador;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDeInscricaoDoSacador;

        [FieldFixedLength(40)]
        public string NomeDoSacador;

        /// <summary>
        /// The record code "52" sits in columns 186 and 187.
        /// </summary>
        [FieldFixedLength(2)]
        public string CodigoDoRegistro = "52";
        
        /// <summary>
        /// FieldOptional lets a read line end right after the record code, without these trailing
        /// blanks.
        /// </summary>
        [FieldFixedLength(53)]
        [FieldAlign(AlignMode.Left, ' ')]
        [FieldOptional]
        public string Brancos2;

        #endregion
    }
}
