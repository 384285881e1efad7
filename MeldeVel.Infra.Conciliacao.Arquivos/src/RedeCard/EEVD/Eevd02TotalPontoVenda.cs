/*
 * Binds one comma-separated totals line through FileHelpers in declaration order: two integer
 * counts, then six money columns, each parsed with Convert2Decimal.
 */
using FileHelpers;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.RedeCard.EEVD
{
    [DelimitedRecord(",")]
    public class Eevd02TotalPontoVenda
    {
        public string TipoDeRegistro;
        public string NumeroDaFilial;
        public int QuantidadeRv;
        public int QuantidadeCv;
        [FieldConverter(typeof(Convert2Decimal))] public decimal TotalBruto;
        [FieldConverter(typeof(Convert2Decimal))] public decimal TotalDesconto;
        [FieldConverter(typeof(Convert2Decimal))] public decimal TotalLiquido;
        /// <summary>
        /// The last three columns repeat the gross, discount and net trio for the pre-dated portion
        /// and are parsed the same way.
        /// </summary>
        [FieldConverter(typeof(Convert2Decimal))] public decimal ValorBrutoPredatado;
        [FieldConverter(typeof(Convert2Decimal))] public decimal ValorDescontoPredatado;
        [FieldConverter(typeof(Convert2Decimal))] public decimal ValorLiquidoPredatado;
    }
}
