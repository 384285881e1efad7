/*
 * Reads the file trailer line with FileHelpers into 29 string fields in declaration order. It
 * holds counts of debit, credit, installment-credit and anticipated sales summaries, per-brand
 * payment totals, adjustment counts and values, and the file's net value. All of these are text,
 * and nothing checks that they add up. The branch trailer record has the same columns plus
 * CodigoDoClienteFilial.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Sipag.V704
{
    [DelimitedRecord(",")]
    public class SipagTrailerArquivoPagamentoV704
    {
        public String TipoDeRegistro;
        public String CodigoDoClienteMatriz;
        public String QtdeResumoVendasDebito;
        /// <summary>
        /// Debit totals cover five brands, while the credit totals below add a sixth Amex column,
        /// so the two groups are not positionally parallel.
        /// </summary>
        public String ValorPagamentosVendasDebitoMasterCard;
        public String ValorPagamentosVendasDebitoVisa;
        public String ValorPagamentosVendasDebitoCabal;
        public String ValorPagamentosVendasDebitoElo;
        public String ValorPagamentosVendasDebitoHipercard;
        public String ValorLiquidoVendasDebito;
        public String QtdeResumoVendasCredito;
        public String QtdeResumoVendasCreditoParcelado;
        public String ValorPagamentoVendasCreditoMasterCard;
        public String ValorPagamentoVendasCreditoVisa;
        public String ValorPagamentoVendasCreditoCabal;
        public String ValorPagamentoVendasCreditoElo;
        public String ValorPagamentoVendasCreditoHipercard;
        public String ValorPagamentoVendasCreditoAmex;
        public String ValorLiquidoVendasCredito;
        public String QtdeResumoVendasAntecipado;
        public String ValorAntecipado;
        public String QtdeAjustesRealizados;
        public String DC;
        public String ValorAjustesRealizados;
        public String QtdeAjustesProgramados;
        public String ValorAjustesProgramados;
        public String ValorLiquidoDoArquivo;
        public String ValorDeCompraComSaque;
        public String ReversaoDeInterCambio;
        public String NumDeSeqDoRegistro;
    }
}
