using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab240JALRAVIO.Registros.Retorno
{
    /// <summary>
    /// Segmento Y03 do Banco Santander para RETORNO
    /// </summary>
    [FixedLengthRecord()]
    public class BancoSantanderJalravioCob240SegmentoY03Retorno
    {
        #region Segmento Y03  -PIX Boleto Híbrido PSK

        /// <summary>
        /// Return version of Y03. It has the same 240-column frame as the remittance, but columns
        /// 20 to 81 form one 62-column field with no separate key-type column.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco = "033";

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "3"; //3-  ⇒ O segmento de detalhe é identificado com o número 3

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistroLote;

        [FieldFixedLength(1)]
        public string Segmento = "Y"; //Y - ⇒ Definição do código Y no campo Segmento

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoRegistroOpcional = "03"; //03 ⇒ Código que define o PIX

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMovimentoRemessa;

        /// <summary>
        /// Zero-padded here, unlike the space-padded blanks in the remittance segment.
        /// </summary>
        [FieldFixedLength(62)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Brancos2;

        /// <summary>
        /// Occupies the same 77 columns that carry ChavePix in the remittance.
        /// </summary>
        [FieldFixedLength(77)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LinkUrlPix;  // Link de identificação do título para conciliação das recebíveis de vendas realizadas no ponto de venda Fixo

        [FieldFixedLength(35)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TxIdPix; // Texto de identificação para conciliação das recebíveis de vendas realizadas no ponto de venda Fixo

        [FieldFixedLength(47)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        #endregion
    }
}
