/*
 * Binds one comma-separated sales-slip detail line to these fields through FileHelpers, in
 * declaration order: dates as ddMMyyyy, money through Convert2Decimal, counts as int, and
 * everything else as raw text.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.RedeCard.EEVD
{
    [DelimitedRecord(",")]
    public class Eevd05DetalheComprovanteVenda
    {
        public string TipoDeRegistro;
        public string NumeroDaFilial;
        public int NumeroRv;
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")] public DateTime DataDoCv;
        [FieldConverter(typeof(Convert2Decimal))] public decimal ValorBruto;
        [FieldConverter(typeof(Convert2Decimal))] public decimal ValorDesconto;
        [FieldConverter(typeof(Convert2Decimal))] public decimal ValorLiquido;
        /// <summary>
        /// Kept as text, so whatever the file carries in this column is stored unchanged, leading
        /// zeros included.
        /// </summary>
        public string NumeroDoCartao;
        public string TipoDeTransacao;
        public string NumeroCv;
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")] public DateTime DataDoCredito;
        public string StatusDaTransacao;
        public string HoraDaTransacao;
        public string NumeroDoTerminal;
        public string TipoDeCaptura;
        /// <summary>
        /// Parsed as int, so this column must be numeric for the line to convert.
        /// </summary>
        public int Reservado;
        [FieldConverter(typeof(Convert2Decimal))] public decimal ValorDaCompra;
        [FieldConverter(typeof(Convert2Decimal))] public decimal ValorDoSaque;
        public string Bandeira;
        public string CodigoAutorizacao;
        public string CodigoServico;
    }
}
