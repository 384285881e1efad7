/*
 * Maps a CC cancellation line of a LinxPay V4.02 file for FileHelpers as twelve consecutive
 * fixed-width fields totalling 102 characters. Unlike the adjustment record, both the transaction
 * date and the cancellation date are parsed as yyyyMMdd dates, so a malformed date in either one
 * makes the line fail to read.
 */
using System;
using FileHelpers;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.LinxPay.V402
{
    [FixedLengthRecord()]
    public class LinxPayCcCancelamentoV402
    {
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoPv;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroNsu;

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataDaTransacao;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaParcela;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroNsuDoCancelamento;

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataDoCancelamento;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string HoraDoCancelamento;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string MeioDeCaptura;

        /// <summary>
        /// The 11 reserved characters sit between the order code and the sequence number; removing
        /// them would shift SequenciaRegistro.
        /// </summary>
        [FieldFixedLength(19)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDoPedido;

        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Reservado;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequenciaRegistro;
    }
}
