/*
 * Binds one comma-separated settlement line for a pre-dated transaction through FileHelpers in
 * declaration order. Three columns are ddMMyyyy dates and three are money values parsed by
 * Convert2Decimal.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.RedeCard.EEVD
{
    [DelimitedRecord(",")]
    public class Eevd09TransacaoPreDatadaLiquidada
    {
        public string TipoDeRegistro;
        public string NumeroDaFilial;
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")] public DateTime DataLiquidacao;
        [FieldConverter(typeof(Convert2Decimal))] public decimal ValorLiquidado;
        /// <summary>
        /// Kept as text, so leading zeros in the column survive.
        /// </summary>
        public string NumeroNsu;
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")] public DateTime DataTransacao;
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")] public DateTime DataVencimento;
        [FieldConverter(typeof(Convert2Decimal))] public decimal ValorDesconto;
        [FieldConverter(typeof(Convert2Decimal))] public decimal ValorBruto;
        public string Bandeira;
    }
}
