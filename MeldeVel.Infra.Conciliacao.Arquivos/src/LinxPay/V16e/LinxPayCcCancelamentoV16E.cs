/*
 * Describes a 102-character fixed-length line read in declaration order, with both dates parsed as
 * yyyyMMdd and every other field, the time included, left as text. Its first 39 columns (type, PV,
 * NSU, transaction date, parcel) have the same widths as the start of the adjustment record.
 */
using System;
using FileHelpers;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.LinxPay.V16e {
    [FixedLengthRecord()]
    public class LinxPayCcCancelamentoV16E {
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right,'0')]
        public string TipoDeRegistro;
        
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right,'0')]
        public string NumeroDoPv;
        
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right,'0')]
        public string NumeroNsu;
        
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataDaTransacao;
        
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right,'0')]
        public string NumeroDaParcela;
        
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right,'0')]
        public string NumeroNsuDoCancelamento;
        
        /// <summary>
        /// A blank or zero-filled value is not a valid date for the yyyyMMdd converter and stops
        /// the line from converting.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataDoCancelamento;
        
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right,'0')]
        public string HoraDoCancelamento;
        
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right,'0')]
        public string MeioDeCaptura;
        
        /// <summary>
        /// Columns 67–85; only 19 wide here, against 30 in the sale record.
        /// </summary>
        [FieldFixedLength(19)]
        [FieldAlign(AlignMode.Left,' ')]
        public string CodigoDoPedido;
        
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Left,' ')]
        public string Reservado;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right,'0')]
        public string SequenciaRegistro;
    }
}
