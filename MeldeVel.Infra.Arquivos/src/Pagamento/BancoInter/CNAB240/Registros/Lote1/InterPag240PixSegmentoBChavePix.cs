/*
 * Maps one 240-character segment B detail line that identifies the payee by a Pix key instead of
 * an address. It uses the same prefix as InterPag240PixSegmentoB at positions 1 to 14, the same
 * document fields at 18 to 32, and the same ISPB at 233 to 240. Positions 15 to 17 carry the key
 * type, and 33 to 232 carry the transaction id, extra information, the key and a six-character
 * block. The widths add up to exactly 240.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoInter.CNAB240.Registros.Lote1
{
    [FixedLengthRecord()]
    public class InterPag240PixSegmentoBChavePix
    {
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoBanco = "077";

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int LoteServico;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoRegistro = "3";

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int SequencialDetalhe;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDetalhe = "B";

        /// <summary>
        /// Positions 15 to 17: the key type is zero-filled on the left, so "1" becomes "001".
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoChavePix;
        
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDocumentoFavorecido;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CpfCnpj;

        /// <summary>
        /// Positions 33 to 67: the transaction id is space-padded on the right.
        /// </summary>
        [FieldFixedLength(35)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TxId;
        
        [FieldFixedLength(60)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Informacao2;

        /// <summary>
        /// Positions 128 to 226: the key is space-padded on the right up to 99 characters.
        /// </summary>
        [FieldFixedLength(99)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ChavePix;
        
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string UsoSiape;
        
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoIspb;
    }
}
