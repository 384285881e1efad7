/*
 * Maps the detail line of a PagSeguro V2.01 anticipation file for FileHelpers. The fields hold
 * dates and times, two-digit event and transaction codes, identifiers, gross, installment, net and
 * anticipation amounts, installment numbering and card data. Convert2Decimal parses the amounts
 * into decimals, and dates are read with the yyyyMMdd pattern. All other fields stay text.
 */
using FileHelpers;
using MeldeVel.Infra.Tipos.Extensoes;
using System;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.PagSeguro.V201._03Antecipacao
{
    /// <summary>
    /// Fields are read in declaration order, so changing a width or reordering fields shifts every
    /// field after it; the widths total 530, the same as the trailer. For example, VendaBruta
    /// starts after 97 characters and takes positions 98 to 110.
    /// </summary>
    [FixedLengthRecord(FixedMode.AllowVariableLength)]
    public class PagSeguro1DetalheAntecipacaoV201
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Estabelecimento;

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataTransacao;

        /// <summary>
        /// Kept as a separate 6-character string and not combined with DataTransacao;
        /// HoraVendaAjuste is handled the same way.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string HoraTransacao;

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataVendaAjuste;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string HoraVendaAjuste;

        /// <summary>
        /// Two characters wide, the same width as the TipoDeEventoPagSeguro codes.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoEvento;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoTransacao;

        /// <summary>
        /// Two characters between TipoTransacao and IdTransacao that are read but given no meaning.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Filler;

        [FieldFixedLength(32)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdTransacao;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NrPedido;

        /// <summary>
        /// Convert2Decimal turns these 13 characters into a decimal. The same converter handles
        /// ValorDaParcela, ValorLiquido, TaxaAntecipacao and ValorLiquidoAntecipacao.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal VendaBruta;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorDaParcela;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Plano;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroParcela;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Parcelas;

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime PrevisaoPagamento;

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataPagamento;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorLiquido;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal TaxaAntecipacao;

        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorLiquidoAntecipacao;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string StatusPagamento;

        [FieldFixedLength(32)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroLogico;

        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroNsu;

        /// <summary>
        /// The card number fields are stored as text: six characters in CartaoBin and four in
        /// CartaoHolder, padded with zeros on the left when written.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CartaoBin;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CartaoHolder;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroAutorizacao;

        [FieldFixedLength(32)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoCvTransacao;

        /// <summary>
        /// Final reserved block that brings the record to 530 characters.
        /// </summary>
        [FieldFixedLength(250)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string UsoInternoPagSeguro;
    }
}
