/*
 * Reads a trailer line for one head-office and branch pair into 30 string fields in declaration
 * order. It is the file trailer's layout with CodigoDoClienteFilial inserted after
 * CodigoDoClienteMatriz, so every later total sits one column further along than in that record.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao;
using MeldeVel.Infra.Conciliacao.ConciliacaoDeCartao.Enums;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Sipag.V704
{
    /// <summary>
    /// No field is optional or quoted, so a line needs exactly 30 comma-separated values to map
    /// under FileHelpers' default settings.
    /// </summary>
    [DelimitedRecord(",")]
    public class SipagTrailerMatrizPagamentoV704
    {
        public String TipoDeRegistro;
        public String CodigoDoClienteMatriz;
        public String CodigoDoClienteFilial;
        public String QtdeResumoVendasDebito;
        /// <summary>
        /// Debit payment totals cover five brands and credit totals six, with Amex only on the
        /// credit side. A brand column added to either group shifts every following column.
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
