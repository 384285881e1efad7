/*
 * Binds one comma-separated totals line through FileHelpers with the same column layout as the
 * point-of-sale totals record: two integer counts, then six money columns parsed by
 * Convert2Decimal, in declaration order.
 */
using FileHelpers;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.RedeCard.EEVD
{
    [DelimitedRecord(",")]
    public class Eevd03TotalMatriz
    {
        public string TipoDeRegistro;
        public string NumeroDaFilial;
        /// <summary>
        /// Integer columns that are not numeric fail conversion for the line.
        /// </summary>
        public int QuantidadeRv;
        public int QuantidadeCv;
        [FieldConverter(typeof(Convert2Decimal))] public decimal TotalBruto;
        [FieldConverter(typeof(Convert2Decimal))] public decimal TotalDesconto;
        [FieldConverter(typeof(Convert2Decimal))] public decimal TotalLiquido;
        [FieldConverter(typeof(Convert2Decimal))] public decimal ValorBrutoPredatado;
        [FieldConverter(typeof(Convert2Decimal))] public decimal ValorDescontoPredatado;
        [FieldConverter(typeof(Convert2Decimal))] public decimal ValorLiquidoPredatado;
    }
}
