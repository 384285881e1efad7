/*
 * Holds the comma-delimited trailer for a head-office client and branch. It uses the same totals
 * layout as the per-client trailer, with an extra branch code column after the head-office code.
 * FileHelpers assigns its twenty-seven string fields by position, so every total sits one column
 * later than in the other trailer.
 */
using FileHelpers;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Sipag.V704
{
    [DelimitedRecord(",")]
    public class SipagTrailerMatrizV704
    {
        public string TipoDeRegistro;
        public string CodigoClienteMatriz;
        /// <summary>
        /// The branch code column is the only layout difference from the other trailer, and
        /// removing it would shift every following total one slot earlier.
        /// </summary>
        public string CodigoClienteFilial;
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
        /// <summary>
        /// The top-up field is a transaction count rather than an amount, though it is stored as
        /// text like the rest.
        /// </summary>
        public string QtdTransacoesRecarga;
        public string SequencialRegistroArquivo;
    }
}
