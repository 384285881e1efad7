/*
 * Describes a fixed-width installment line for FileHelpers: record type, installment number, due
 * date as yyyyMMdd and three amounts converted by Convert2Decimal.
 */
namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Equals.V41
{
    using System;
    using FileHelpers;
    using MeldeVel.Infra.Tipos.Extensoes;

    /// <summary>
    /// Exact length is required, 2+2+8+15+15+15 = 57 characters; unlike the other detail lines
    /// there is no Nsr field, so the installment number starts at column 3.
    /// </summary>
    [FixedLengthRecord()]
    public class Equals21ComprovanteVendaParcelaV41
    {
        [FieldHidden]
        public int Sequencia;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public String TipoDeRegistro;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public String NumeroDaParcela;

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "yyyyMMdd")]
        public DateTime DataVencimento;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorBrutoParcela;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorComissaoParcela;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(Convert2Decimal))]
        public decimal ValorLiquidoParcela;
    }
}
