/*
 * Describes one fixed-width cancellation line of 72 characters (2+15+12+8+2+12+8+6+1+6).
 * FileHelpers reads the fields in declaration order, so each width sets where the next field
 * starts.
 */
using FileHelpers;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.SoftwareExpress.ValeCard.V16B
{
    [FixedLengthRecord]
    public class SoftwareExpressValeCardCcCancelamentoV16B
    {
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoDeRegistro;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroPv;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroNsu;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataTransacao;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroParcela;

        /// <summary>
        /// The cancellation's own NSU, date and time come after the original sale's NSU, date and
        /// parcel, at columns 40–51, 52–59 and 60–65.
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroNsuCancelamento;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataCancelamento;

        /// <summary>
        /// HoraCancelamento is left-aligned with spaces, not zero-padded like the other numeric
        /// fields.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string HoraCancelamento;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string MeioCaptura;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;
    }
}
