/*
 * Holds one sales-summary line, comma-separated and bound by FileHelpers to fields in declaration
 * order. Dates use the ddMMyyyy pattern, and the money columns go through the Convert2Decimal
 * converter.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.RedeCard.EEVD
{
    [DelimitedRecord(",")]
    public class Eevd01ResumoDeVendas
    {
        public string TipoDeRegistro;
        public string NumeroDaFilial;
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")] public DateTime DataDeCredito;
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")] public DateTime DataDoResumoDevenda;
        /// <summary>
        /// Parsed as int by FileHelpers, so a non-numeric column fails conversion for the whole
        /// line.
        /// </summary>
        public int NumeroRv;
        public int QuantidadeVenda;
        [FieldConverter(typeof(Convert2Decimal))] public decimal ValorBruto;
        [FieldConverter(typeof(Convert2Decimal))] public decimal ValorDesconto;
        [FieldConverter(typeof(Convert2Decimal))] public decimal ValorLiquido;
        public string TipoDeResumo;
        public string Banco;
        public string Agencia;
        public string ContaCorrente;
        public string Bandeira;
    }
}
