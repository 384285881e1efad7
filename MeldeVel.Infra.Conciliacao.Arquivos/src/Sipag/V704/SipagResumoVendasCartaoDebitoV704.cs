/*
 * Reads one comma-separated debit card sales summary line into twenty string fields by position
 * with FileHelpers. The layout matches the credit summary except for two extra columns after the
 * credit date.
 */
using FileHelpers;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Sipag.V704
{
    [DelimitedRecord(",")]
    public class SipagResumoVendasCartaoDebitoV704
    {
        public string TipoDeRegistro;
        public string CodigoDoClienteMatriz;
        public string CodigoDoCliente;
        public string DataVenda;
        public string NrResumoVenda;
        public string QtdeDeComprovantesDeVendas;
        public string BandeiraDoCartao;
        public string TipoTransacao;
        public string StatusTransacao;
        public string ValorBrutoDoResumoDeVendas;
        public string ValorDeDesconto;
        public string ValorLiquidoDoResumoDeVendas;
        public string DataCredito;
        /// <summary>
        /// The cashback purchase amount and the interchange reversal occupy the slots that push the
        /// bank data two columns later than in the credit summary.
        /// </summary>
        public string ValorCompraComSaque;
        public string ReversaoIntercambio;
        public string Banco;
        public string Agencia;
        public string TipoDeConta;
        public string Conta;
        public string SequencialRegistroArquivo;
    }
}
