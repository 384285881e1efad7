/*
 * Binds one comma-separated adjustment line through FileHelpers, each field taking the next column
 * in declaration order. The number and order of fields must therefore match the file exactly.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.RedeCard.EEVD
{
    [DelimitedRecord(",")]
    public class Eevd11AjusteNet
    {
        public string TipoDeRegistro;
        public string NumeroDoPvAjustado;
        public string NumerpDoRvAjustado;
        /// <summary>
        /// Only this date is parsed as ddMMyyyy. The other date-like columns below are kept as raw
        /// strings and are not checked at load.
        /// </summary>
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")] public DateTime DataDoAjuste;
        [FieldConverter(typeof(Convert2Decimal))] public decimal ValorDoAjuste;
        public string NaturezaDebito;
        public string MotivoDoAjuste;
        public string DescricaoDoAjuste;
        public string NumeroDoCartao;
        public string DataDaTransacaoCv;
        /// <summary>
        /// This is the only integer column; a non-numeric value fails conversion for the whole
        /// line.
        /// </summary>
        public int NumeroRv;
        public string NumeroReferenciaCarta;
        public string DataCarta;
        public string MesReferencia;
        public string NumeroPvOriginal;
        public string DataRvOriginal;
        [FieldConverter(typeof(Convert2Decimal))] public decimal ValorDaTransacao;
        public string Net;
        public string DataDoCredito;
        [FieldConverter(typeof(Convert2Decimal))] public decimal ValorBrutoRvOriginal;
        [FieldConverter(typeof(Convert2Decimal))] public decimal ValorCancelamentoSolicitado;
        public string NumeroNsu;
        public string NumeroAutorizacao;
        public string TipoDeDebito;
        public string NumeroOrdemDebito;
        [FieldConverter(typeof(Convert2Decimal))] public decimal ValorTotalDebito;
        [FieldConverter(typeof(Convert2Decimal))] public decimal ValorPendente;
        public string BandeiraRvOrigem;
        public string BandeiraRvAjustado;
        /// <summary>
        /// Bound to the final column and separate from MotivoDoAjuste earlier; each is filled from
        /// its own position.
        /// </summary>
        public string MotivoDoAjsute;
    }
}
