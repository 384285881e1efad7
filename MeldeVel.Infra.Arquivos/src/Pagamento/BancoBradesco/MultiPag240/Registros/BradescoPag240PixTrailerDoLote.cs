/*
 * Describes the lot trailer line as a 240-character FileHelpers record (3+4+1+9+6+18+18+6+165+10).
 * It carries the lot's record count and its total paid amount.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoBradesco.MultiPag240.Registros
{
    [FixedLengthRecord]
    public class BradescoPag240PixTrailerDoLote
    {
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoBanco = "237";

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "5";

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TotalDaQuantidadeDeRegistrosDoLote;

        /// <summary>
        /// The decimal total goes through TwoDecimalsConverter, and the text it yields is then
        /// zero-filled on the left to 18 characters.
        /// </summary>
        [FieldFixedLength(18)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal TotalValorPagos;
        
        /// <summary>
        /// Quantity and debit-notice number are strings that are only zero-padded, with no numeric
        /// conversion.
        /// </summary>
        [FieldFixedLength(18)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeMoeda;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroAvisoDebito;

        [FieldFixedLength(165)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        /// <summary>
        /// This last 10-character field has no FieldAlign, so the library's default alignment and
        /// padding apply.
        /// </summary>
        [FieldFixedLength(10)]
        public string Ocorrencias;
    }
}
