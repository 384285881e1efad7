/*
 * Maps one sale-receipt line (CV, per the inline comment) onto a fixed-width FileHelpers record
 * whose 28 fields are cut out in declaration order, 327 characters in total. Dates go through the
 * yyyyMMdd converter and the eight money fields through Convert2Decimal. Two counts are read as
 * int, and everything else, including the zero and blank filler fields, stays raw text. Widths are
 * positional, so inserting, removing or resizing any field shifts every field after it.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Belluno
{
    [FixedLengthRecord(FixedMode.AllowVariableLength)]
    public class BellunoCVComprovanteVendaV1
    {
        [FieldFixedLength(02)]
        [FieldAlign(AlignMode.Left, ' ')] //CV - REGISTRO DE VENDA
        public string TipoDeRegistro;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CnpjCliente;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroNsu;

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataTransacao;

        [FieldFixedLength(06)]
        [FieldAlign(AlignMode.Right, '0')]
        public string HoraTransacao;

        /// <summary>
        /// A single character converted to int; a non-digit here makes the line fail to parse.
        /// </summary>
        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoLancamento;

        [FieldFixedLength(08)]
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataLancamento;

        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoProduto;

        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string MeioCaptura;

        /// <summary>
        /// The 11 characters are handed to Convert2Decimal, which decides how the digits become a
        /// decimal amount; the same applies to every decimal field below.
        /// </summary>
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorBrutoVenda;

        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal TaxaAdiministracao;

        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorLiquido;

        /// <summary>
        /// Kept as a string, so leading zeros survive across all 19 characters.
        /// </summary>
        [FieldFixedLength(19)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroCartao;

        [FieldFixedLength(02)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaParcela;

        /// <summary>
        /// Read as int, unlike NumeroDaParcela just above, which stays a string and so keeps text
        /// such as "01" intact.
        /// </summary>
        [FieldFixedLength(02)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroParcelas;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros;

        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorBrutoParcela;

        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorDescontoParcela;

        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorLiquidoParcela;

        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros2;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroAutorizacao;

        /// <summary>
        /// Padded with spaces rather than zeros when written, unlike the neighbouring Produto
        /// field.
        /// </summary>
        [FieldFixedLength(03)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Bandeira;

        [FieldFixedLength(03)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Produto;

        [FieldFixedLength(55)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Brancos2;

        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorTaxaAntecipacao;

        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorLiquidoAntecipacao;

        [FieldFixedLength(51)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        /// <summary>
        /// The last six characters of the line, positions 322 to 327.
        /// </summary>
        [FieldFixedLength(06)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroSequencialRegistro;
    }
}
