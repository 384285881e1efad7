/*
 * Maps the PIX variant of Caixa's J-52 segment onto a FileHelpers record that must be exactly 240
 * characters long. Columns 18 to 129 hold the payer and beneficiary in the same layout as
 * Caixa240SegmentoJ52. The drawer fields there are replaced by a 77-column PIX link and a
 * 32-column TxId, which moves the record code "52" to columns 239 and 240.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.Caixa.CNAB240.Registros.Lote2
{
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class Caixa240SegmentoJ52ChavePix
    {
        #region Propriedades

        [FieldFixedLength(3)] public string CodigoDoBanco = "104";

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;

        [FieldFixedLength(1)] public string TipoDeRegistro = "3";

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;

        [FieldFixedLength(1)] public string Segmento = "J";

        /// <summary>
        /// An int in three columns aligned left with spaces, so movement 0 is written as "0"
        /// followed by two spaces.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public int TipoDeMovimento;

        /// <summary>
        /// This one-column int and the two 40-column names have no FieldAlign, so the default left
        /// alignment with spaces applies.
        /// </summary>
        [FieldFixedLength(1)] public int TipoDeInscricaoDoPagador;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDeInscricaoDoPagador;

        [FieldFixedLength(40)]public string NomeDoPagador;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeInscricaoDoBeneficiario;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDeInscricaoDoBeneficiario;

        [FieldFixedLength(40)]public string NomeDoBeneficiario;

        [FieldFixedLength(77)]
        [FieldAlign(AlignMode.Left, ' ')]public string LinkUrlPix;

        [FieldFixedLength(32)]
        [FieldAlign(AlignMode.Left, ' ')]public string TxId;
        
        [FieldFixedLength(2)]
        public string CodigoDoRegistro = "52";
        
        #endregion
    }
}
