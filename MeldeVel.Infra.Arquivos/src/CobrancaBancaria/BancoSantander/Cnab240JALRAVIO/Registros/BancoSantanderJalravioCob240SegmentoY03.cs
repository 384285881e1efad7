using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab240JALRAVIO.Registros
{
    /// <summary>
    /// PIX segment Y03 of the remittance, 240 columns wide. Columns 20 to 81 are blanks, and the
    /// key type sits in column 81.
    /// </summary>
    [FixedLengthRecord()]
    public class BancoSantanderJalravioCob240SegmentoY03
    {
        #region Segmento Y03  -PIX Boleto Híbrido PSK

        /// <summary>
        /// Defaults to the bank code 033, so a new instance already identifies the bank.
        /// </summary>
        [FieldFixedLength(03)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco = "033";

        [FieldFixedLength(04)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "3"; //3-  ⇒ O segmento de detalhe é identificado com o número 3

        [FieldFixedLength(05)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistroLote;

        [FieldFixedLength(01)]
        public string Segmento = "Y"; //Y - ⇒ Definição do código Y no campo Segmento

        /// <summary>
        /// Code 03 marks this optional record as the PIX one. The other fixed values (3 and Y) come
        /// before it.
        /// </summary>
        [FieldFixedLength(02)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoRegistroOpcional = "03"; //03 ⇒ Código que define o PIX

        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(02)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMovimentoRemessa;

        [FieldFixedLength(61)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        /// <summary>
        /// One letter, P, E, C or A, that says how the bank should read ChavePix. It must match the
        /// key's format.
        /// </summary>
        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoChave; // Tipo da chave P – Chave pública telefone+DDI+DDD [+55119xxxxxxxx];| E – Chave pública e-mail [email protected]| C – Chave pública CPF/CNPJ [00000000000000]| A – Chave aleatória [410bb111-83c2-46af-a764-3ebbe7f656fb]

        /// <summary>
        /// Holds up to 77 columns; a longer key would not fit in the field.
        /// </summary>
        [FieldFixedLength(77)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ChavePix;  // chave para recebimento do PIX

        [FieldFixedLength(35)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TxIdPix; // Texto de identificação para conciliação das recebíveis de vendas realizadas no ponto de venda Fixo

        [FieldFixedLength(47)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        #endregion
    }
}
