/*
 * Represents one comma-delimited installment-acceleration summary line, whose eighteen string
 * fields FileHelpers fills in declared order to match that record's columns.
 */
using FileHelpers;


namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Sipag.V704
{
    [DelimitedRecord(",")]
    public class SipagResumoAceleracaoParcelas
    {
        public string TipoDeRegistro;
        public string CodigoDoClienteMatriz;
        public string CodigoDoCliente;
        public string DataDaVenda;
        public string NumeroDoResumoDeVenda;
        public string QtdeDeComprovante;
        public string TipoDeTransacao;
        public string StatusDaTransacao;
        public string ValorBruto;
        public string ValorDeDesconto;
        public string ValorLiquido;
        public string DataDeCredito;
        public string TotalDeParcelasDoResumoDeVendas;
        /// <summary>
        /// Bank, branch, account type and account come in as separate columns and are neither
        /// combined nor validated here.
        /// </summary>
        public string Banco;
        public string Agencia;
        public string TipoDeConta;
        public string Conta;
        public string NumDeSeqDoRegistro;
    }
}
