/*
 * Defines the 71-character fixed-width cancellation record that FileHelpers fills in declaration
 * order. It pairs NumeroNsu, DataTransacao and NumeroParcela with a separate NumeroNsuCancelamento
 * and DataCancelamento.
 */
namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.SoftwareExpress.Gold.V16B
{
    using System;
    using FileHelpers;

    [FixedLengthRecord]
    public class SoftwareExpressGoldCardCcCancelamentoV16B
    {
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoDeRegistro;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroPv;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroNsu;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataTransacao;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroParcela;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroNsuCancelamento;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataCancelamento;

        /// <summary>
        /// Left-aligned and space-padded, whereas HoraTransacao in the sale and adjustment records
        /// is right-aligned with zeros. It stays as text and gets no time conversion.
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
