/*
 * Binds one comma-delimited credit card sales summary line to eighteen text fields, which
 * FileHelpers fills in declaration order.
 */
using FileHelpers;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Sipag.V704
{
    [DelimitedRecord(",")]
    public class SipagResumoVendasCartaoCreditoV704
    {
        public string TipoDeRegistro;
        public string CodigoDoClienteMatriz;
        public string CodigoDoCliente;
        public string DataVenda;
        public string NrResumoVenda;
        public string QtdeDeComprovantesDeVendas;
        public string BandeiraDoCartao;
        /// <summary>
        /// Transaction type and status are kept as raw codes, and nothing here filters or
        /// interprets them.
        /// </summary>
        public string TipoTransacao;
        public string StatusTransacao;
        /// <summary>
        /// Gross, discount and net totals for the summary stay as strings.
        /// </summary>
        public string ValorBrutoDoResumoDeVendas;
        public string ValorDeDesconto;
        public string ValorLiquidoDoResumoDeVendas;
        public string DataCredito;
        public string Banco;
        public string Agencia;
        public string TipoDeConta;
        public string Conta;
        public string SequencialRegistroArquivo;
    }
}
