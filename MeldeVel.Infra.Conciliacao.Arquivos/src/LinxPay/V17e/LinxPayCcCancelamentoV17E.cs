/*
 * Maps one 102-character fixed-width cancellation line onto fields through FileHelpers, which
 * reads and writes fields strictly in declaration order, so reordering, removing or resizing any
 * field shifts every field after it.
 */
using FileHelpers;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.LinxPay.V17e
{
    [FixedLengthRecord]
    public class LinxPayCcCancelamentoV17E
    {
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;

        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoPv;

        [FieldFixedLength(12), FieldAlign(AlignMode.Right, '0')]
        public string NumeroNsu;

        /// <summary>
        /// Parsed with the yyyyMMdd pattern, as is DataDoCancelamento below; eight characters that
        /// don't match it make the read of the line fail.
        /// </summary>
        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public System.DateTime DataDaTransacao;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaParcela;

        [FieldFixedLength(12), FieldAlign(AlignMode.Right, '0')]
        public string NumeroNsuDoCancelamento;

        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public System.DateTime DataDoCancelamento;

        /// <summary>
        /// Kept as raw six-character text, not converted to a time value.
        /// </summary>
        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string HoraDoCancelamento;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string MeioDeCaptura;

        /// <summary>
        /// This field is 19 characters wide here but 30 in the sale record, so the same order code
        /// is read at different widths in the two layouts.
        /// </summary>
        [FieldFixedLength(19), FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDoPedido;

        [FieldFixedLength(11), FieldAlign(AlignMode.Left, ' ')]
        public string Reservado;

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public string SequenciaRegistro;
    }
}
