/*
 * Captures the comma-delimited trailer line that holds per-client totals: count, gross, fee and
 * net for debit, credit, parcelled credit, issuer-parcelled credit and crediario sales, followed
 * by cashback, interchange reversal and top-up count. FileHelpers fills the twenty-six string
 * fields in declaration order, so these groups must stay in this sequence.
 */
using FileHelpers;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Sipag.V704
{
    [DelimitedRecord(",")]
    public class SipagTrailerArquivoV704
    {
        public string TipoDeRegistro;
        public string CodigoCliente;
        /// <summary>
        /// Each sale category repeats quantity, gross value, fee total and net value in that order,
        /// and no sum is checked against detail lines here.
        /// </summary>
        public string QtdComprovanteVendaDebito;
        public string ValorBrutoVendasDebito;
        public string TotalTaxaVendasDebito;
        public string ValorLiquidoVendasDebito;
        public string QtdComprovanteVendaCedito;
        public string ValorBrutoVendasCredito;
        public string TotalTaxaVendasCredito;
        public string ValorLiquidoVendasCredito;
        public string QtdComprovanteVendaCeditoParcelado;
        public string ValorBrutoVendasCreditoParcelado;
        public string TotalTaxaVendasCreditoParcelado;
        public string ValorLiquidoVendasCreditoParcelado;
        public string QtdComprovanteVendasCreditoParceladoEmissor;
        public string ValorBrutoVendasCreditoParceladoEmissor;
        public string TotalTaxaVendaCreditoParceladoEmissor;
        public string ValorLiquidoVendasCreditoParceladoEmissor;
        public string QtdVendasCrediario;
        public string ValorBrutoVendasCrediario;
        public string ValorTaxaVendasCrediario;
        public string ValorLiquidoVendaCrediario;
        public string ValorCompraComSaque;
        public string ReversaoIntercambio;
        public string QtdTransacoesRecarga;
        public string SequencialRegistroArquivo;
    }
}
