/*
 * Maps the cancellation record with FileHelpers: twelve fields over 102 characters in declaration
 * order. Both dates are parsed as yyyyMMdd into DateTime, so a malformed date fails the read of
 * the line, while hour, NSU and other numeric codes stay as text.
 */
using System;
using FileHelpers;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.LinxPay.V40
{
    [FixedLengthRecord()]
    public class LinxPayCcCancelamentoV40
    {
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro; //Numeric 2

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoPv; //Numeric 2

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroNsu; //Numeric 2

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataDaTransacao; //Data 2

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaParcela; //Numeric 2

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroNsuDoCancelamento; //Numeric 2

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataDoCancelamento; //Data 2

        /// <summary>
        /// Six characters of text; this record does not combine it with DataDoCancelamento.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string HoraDoCancelamento; //Hora 2

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string MeioDeCaptura; //Numeric 2

        [FieldFixedLength(19)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDoPedido; //Alfanumérico 2

        /// <summary>
        /// Padding only, but it must stay declared so SequenciaRegistro remains the last six of the
        /// 102 characters, at zero-based offset 96.
        /// </summary>
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Reservado; //Alfanumérico 2

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequenciaRegistro; //Numeric 2
    }
}
