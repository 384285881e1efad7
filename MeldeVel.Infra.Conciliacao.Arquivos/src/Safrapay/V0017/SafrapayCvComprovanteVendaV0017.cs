/*
 * Maps a sale receipt line onto fields in declaration order. It carries the sale totals,
 * per-installment amounts, settlement bank account, card, brand and transaction ids. Amounts come
 * in two widths: the 11-character fields go through Convert2Decimal and the two 15-character
 * fields through Convert4Decimal. The declared widths add up to 342 characters.
 * AllowVariableLength lets FileHelpers read lines that are longer or shorter than that.
 */
using FileHelpers;
using System;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Safrapay.V0017
{
    [FixedLengthRecord(FixedMode.AllowVariableLength)]
    public class SafrapayCvComprovanteVendaV0017
    {
        [FieldFixedLength(2), FieldAlign( AlignMode.Left, ' ')]
        public string TipoDeRegistro;

        [FieldFixedLength(15), FieldAlign( AlignMode.Left, ' ')]
        public string CnpjCliente;

        [FieldFixedLength(12), FieldAlign( AlignMode.Right, '0')]
        public string NumeroNsu;

        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataTransacao;

        [FieldFixedLength(6), FieldAlign( AlignMode.Right, '0')]
        public string HoraTransacao;

        /// <summary>
        /// Parsed as int by FileHelpers' default conversion rather than kept as text.
        /// </summary>
        [FieldFixedLength(1), FieldAlign( AlignMode.Right, '0')]
        public int TipoLancamento;

        [FieldFixedLength(8), FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataLancamento;

        [FieldFixedLength(1), FieldAlign( AlignMode.Left, ' ')]
        public string TipoProduto;

        [FieldFixedLength(1), FieldAlign( AlignMode.Left, ' ')]
        public string MeioCaptura;

        /// <summary>
        /// These three are whole-sale amounts. The matching per-installment amounts come later,
        /// starting at ValorBrutoParcela.
        /// </summary>
        [FieldFixedLength(11), FieldAlign( AlignMode.Right, '0'), FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorVenda;

        [FieldFixedLength(11), FieldAlign( AlignMode.Right, '0'), FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorDesconto;

        [FieldFixedLength(11), FieldAlign( AlignMode.Right, '0'), FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorLiquido;

        [FieldFixedLength(19), FieldAlign( AlignMode.Right, '0')]
        public string NumeroCartao;

        [FieldFixedLength(2), FieldAlign( AlignMode.Right, '0')]
        public string NumeroDaParcela;

        /// <summary>
        /// The installment count is an int, while NumeroDaParcela just above stays a string. A
        /// count of 03 therefore reads as 3, but an installment number of 01 keeps its zero.
        /// </summary>
        [FieldFixedLength(2), FieldAlign( AlignMode.Right, '0')]
        public int NumeroParcelas;

        /// <summary>
        /// Zeros, and Zeros2 further down, are filler slices that only hold later fields at their
        /// columns. Removing either one would shift every field after it.
        /// </summary>
        [FieldFixedLength(12), FieldAlign( AlignMode.Right, '0')]
        public string Zeros;

        [FieldFixedLength(11), FieldAlign( AlignMode.Right, '0'), FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorBrutoParcela;

        [FieldFixedLength(11), FieldAlign( AlignMode.Right, '0'), FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorDescontoParcela;

        [FieldFixedLength(11), FieldAlign( AlignMode.Right, '0'), FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorLiquidoParcela;

        [FieldFixedLength(3), FieldAlign( AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(6), FieldAlign( AlignMode.Right, '0')]
        public string Agencia;

        [FieldFixedLength(11), FieldAlign( AlignMode.Right, '0')]
        public string Conta;

        [FieldFixedLength(6), FieldAlign( AlignMode.Right, '0')]
        public string Zeros2;

        [FieldFixedLength(6), FieldAlign( AlignMode.Right, '0')]
        public string NumeroAutorizacao;

        [FieldFixedLength(4), FieldAlign( AlignMode.Right, ' ')]
        public string Bandeira;

        [FieldFixedLength(3), FieldAlign( AlignMode.Right, '0')]
        public string Produto;

        [FieldFixedLength(4), FieldAlign( AlignMode.Left, ' ')]
        public string ModalidadeVenda;

        [FieldFixedLength(9), FieldAlign( AlignMode.Right, '0')]
        public string NumeroLoteAntecipacao;

        [FieldFixedLength(18), FieldAlign( AlignMode.Right, '0')]
        public string IdTransacao;
        /// <summary>
        /// Here the sequence number is followed by more fields and sits at columns 226 to 233, not
        /// at the end of the line as in the adjustment record.
        /// </summary>
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string NumeroSequencialRegistro;

        [FieldFixedLength(18), FieldAlign(AlignMode.Right, '0')]
        public string IdTransacaoEcomerce;

        /// <summary>
        /// These 15 characters go to Convert4Decimal, not Convert2Decimal. They are read separately
        /// from the 11-character discount and net amounts above, with whatever scale each converter
        /// applies.
        /// </summary>
        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(Convert4Decimal))]
        public decimal ValorDesconto4;

        [FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(Convert4Decimal))]
        public decimal ValorLiquido4;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string LocalEmisssaoCartao;

        /// <summary>
        /// These 60 filler characters close the declared layout at column 342.
        /// </summary>
        [FieldFixedLength(60), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;
    }
}
