/*
 * Binds one comma-separated e-commerce sales-slip line through FileHelpers in declaration order.
 * The date uses ddMMyyyy, the amount uses Convert2Decimal, NumeroRv is parsed as int, and the rest
 * stay text.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.RedeCard.EEVD
{
    [DelimitedRecord(",")]
    public class Eevd13DetalheComprovanteVendaEc
    {
        public string TipoDeRegistro;
        public string NumeroDaFilial;
        public int NumeroRv;
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")] public DateTime DataDoCv;
        [FieldConverter(typeof(Convert2Decimal))] public decimal ValorBruto;
        public string NumeroDoCartao;
        public string NumeroCv;
        public string Tid;
        public string NumeroDoPedido;
    }
}
