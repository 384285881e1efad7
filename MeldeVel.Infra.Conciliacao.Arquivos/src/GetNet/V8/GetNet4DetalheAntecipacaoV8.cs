/*
 * Declares the fixed-width layout of a GetNet V8.0 record carrying two dates, a document number,
 * three amounts, a monthly rate and bank account data, read by FileHelpers field by field in
 * declaration order. Lines may vary in length, and the trailing filler starting at position 136 is
 * optional, so a line that ends after StatusPagamento still reads.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.GetNet.V8
{
    [FixedLengthRecord(FixedMode.AllowVariableLength)]
    public class GetNet4DetalheAntecipacaoV8
    {
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDaFilial;

        /// <summary>
        /// Positions 17 to 24, ddMMyyyy; an unparseable value fails the read since the field is a
        /// non-nullable DateTime.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataOperacao;

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDoCredito;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDocAntecipacao;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorBrutoAntecipacao;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorTaxaAntecipacao;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorLiquidoAntecipacao;

        /// <summary>
        /// The only field using Convert7Decimal rather than Convert2Decimal, so its twelve
        /// characters go through a different converter than the amounts above it.
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert7Decimal))]
        public decimal TaxaAoMesOperacao;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroPv;

        /// <summary>
        /// Banco, Agencia and ContaCorrente stay text, so leading zeros in their 3, 6 and 11
        /// characters are kept.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaCorrente;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CanalAntecipacao;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string StatusPagamento;

        [FieldFixedLength(266)]
        [FieldAlign(AlignMode.Left, ' ')]
		[FieldOptional]
        public string UsoGetNet;
    }
}
