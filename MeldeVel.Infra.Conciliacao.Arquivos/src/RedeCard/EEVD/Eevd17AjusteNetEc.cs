/*
 * Binds one comma-separated e-commerce adjustment line through FileHelpers in declaration order,
 * with two ddMMyyyy dates, one Convert2Decimal amount and one int column.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.RedeCard.EEVD
{
    [DelimitedRecord(",")]
    public class Eevd17AjusteNetEc
    {
        public string TipoDeRegistro;
        public string NumeroDoCartao;
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")] public DateTime DataTransacaoCv;
        /// <summary>
        /// Parsed as int, so leading zeros are dropped and a non-numeric value fails the line.
        /// </summary>
        public int NumeroRvOriginal;
        public string NumeroDoPvOriginal;
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")] public DateTime DataRvOriginal;
        [FieldConverter(typeof(Convert2Decimal))] public decimal ValorDaTransacao;
        public string NumeroNsu;
        public string NumeroDaAutorizacao;
        public string Tid;
        public string NumeroDoPedido;
    }
}
