/*
 * Binds the whole-file totals line through FileHelpers in declaration order. Its columns match the
 * other totals records, with one extra integer at the end.
 */
using FileHelpers;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.RedeCard.EEVD
{
    [DelimitedRecord(",")]
    public class Eevd04TotalArquivo
    {
        public string TipoDeRegistro;
        public string NumeroDaFilial;
        public int QuantidadeRv;
        public int QuantidadeCv;
        [FieldConverter(typeof(Convert2Decimal))] public decimal TotalBruto;
        [FieldConverter(typeof(Convert2Decimal))] public decimal TotalDesconto;
        [FieldConverter(typeof(Convert2Decimal))] public decimal TotalLiquido;
        [FieldConverter(typeof(Convert2Decimal))] public decimal ValorBrutoPredatado;
        [FieldConverter(typeof(Convert2Decimal))] public decimal ValorDescontoPredatado;
        [FieldConverter(typeof(Convert2Decimal))] public decimal ValorLiquidoPredatado;
        /// <summary>
        /// Read as int, and it must be the final column because fields bind in declaration order.
        /// </summary>
        public int TotalRegistroArquivo;
    }
}
