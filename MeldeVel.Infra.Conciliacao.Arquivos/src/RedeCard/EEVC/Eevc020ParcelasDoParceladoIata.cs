/*
 * Reads one installment line through FileHelpers, cutting the fields in declaration order. The
 * layout is identical to Eevc014ParcelasDoParceladoSemJuros: 92 fixed characters plus an optional
 * 932-character tail.
 */
using FileHelpers;
using MeldeVel.Infra.Tipos.Extensoes;
using System;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.RedeCard.EEVC
{
    [FixedLengthRecord]
    public class Eevc020ParcelasDoParceladoIata
    {
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro;

        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoPv;

        /// <summary>
        /// A nine-digit value parsed as int; the maximum, 999999999, fits.
        /// </summary>
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroDoRvRo;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDoRvRo;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Brancos;

        /// <summary>
        /// Kept as two-character text, so a value like 01 keeps its leading zero instead of
        /// becoming the int 1.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaParcela;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorDaParcela;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal DescontoDaParcela;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorLiquidoParcela;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDoCredito;

        /// <summary>
        /// If the line ends after DataDoCredito, this optional field is left unset instead of
        /// failing the parse.
        /// </summary>
        [FieldFixedLength(932)]
        [FieldAlign(AlignMode.Left, ' ')]
        [FieldOptional]
        public string Livre;
    }
}
