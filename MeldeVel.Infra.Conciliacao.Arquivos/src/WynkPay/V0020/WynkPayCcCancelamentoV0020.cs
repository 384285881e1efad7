/*
 * Maps one cancellation line of the WynkPay V0020 layout onto public fields that a FileHelpers
 * engine fills in declaration order, each consuming its FieldFixedLength width of a 600-character
 * line. Unlike the adjustment record, DataTransacao, DataCancelamento and DataProcessamento are
 * parsed here as yyyyMMdd dates, while DataPrevisaoPagamento stays text. Amounts go through
 * Convert2Decimal or Convert4Decimal.
 */
using FileHelpers;
using MeldeVel.Infra.Tipos.Extensoes;
using System;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.WynkPay.V0020
{
    /// <summary>
    /// AllowVariableLength accepts lines whose length differs from the 600 characters the fields
    /// sum to.
    /// </summary>
    [FixedLengthRecord(FixedMode.AllowVariableLength)]
    public class WynkPayCcCancelamentoV0020
    {
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoDeRegistro;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CnpjCliente;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroNsu;

        /// <summary>
        /// Occupies offsets 29–36, after 2+15+12 characters. As a DateTime it fails conversion
        /// unless the text is a valid yyyyMMdd date, whereas the adjustment record keeps the same
        /// field as text.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataTransacao;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaParcela;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroNsuCancelamento;

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataCancelamento;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string HoraCancelamento;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string MeioCaptura;

        [FieldFixedLength(18)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IdTransacaoOriginal;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroSequencialRegistro;

        /// <summary>
        /// ValorDesagendamento, ValorBrutoVenda and ValorBrutoParcela use 11 characters with
        /// Convert2Decimal, while ValorDesconto and VendaLiquida use 15 with Convert4Decimal. So
        /// ValorDesconto here is wider than the field of the same name in the adjustment record.
        /// </summary>
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorDesagendamento;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataPrevisaoPagamento;

        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorBrutoVenda;

        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorBrutoParcela;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert4Decimal))]
        public decimal ValorDesconto;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert4Decimal))]
        public decimal VendaLiquida;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroParcelas;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Bandeira;

        /// <summary>
        /// AVIS - AVISTA 
        /// PARC - PARCELADO CDC
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ModalidadeVenda;

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataProcessamento;

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroEcVenda;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroTerminal;

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroEcPagamento;

        [FieldFixedLength(50)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroRo;

        /// <summary>
        /// Takes the last 343 characters, offsets 257–599, bringing the line to 600. A field
        /// inserted before it must take its width from here to keep that total.
        /// </summary>
        [FieldFixedLength(343)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;
    }
}
