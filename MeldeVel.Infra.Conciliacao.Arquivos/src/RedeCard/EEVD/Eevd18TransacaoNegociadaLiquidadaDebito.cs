/*
 * Binds one comma-separated settled-negotiation line through FileHelpers in declaration order.
 * Only the two amount columns are converted, by Convert2Decimal; every other column, dates and RV
 * number included, stays raw text.
 */
using FileHelpers;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.RedeCard.EEVD
{
    [DelimitedRecord(",")]
    public class Eevd18TransacaoNegociadaLiquidadaDebito
    {
        public string TipoDeRegistro;
        public string NumeroDoPv;
        /// <summary>
        /// Kept as text here, unlike the int NumeroRv of other records, so it is never checked as a
        /// number at load.
        /// </summary>
        public string NumeroRv;
        public string DataRv;
        public string DataCreditoRv;
        public string TipoTransacao;
        public string Bandeira;
        public string TipoNegociacao;
        public string NumeroRvLiquidado;
        public string DataRvLiquidado;
        [FieldConverter(typeof(Convert2Decimal))] public decimal ValorRvLiquidado;
        public string ContratoNegociacao;
        public string CnpjParceiro;
        public string DocumentoNegociacao;
        [FieldConverter(typeof(Convert2Decimal))] public decimal ValorNegociacao;
        public string DataNegociacao;
        public string DataLiquidacao;
        public string Banco;
        public string Agencia;
        public string Conta;
        public string StatusCredito;
    }
}
