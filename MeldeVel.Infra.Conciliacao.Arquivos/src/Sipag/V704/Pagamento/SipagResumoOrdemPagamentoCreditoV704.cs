/*
 * Maps one comma-separated credit payment-order summary line onto fourteen string fields, which
 * FileHelpers fills by position in declaration order, so all values stay raw text.
 */
using FileHelpers;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Sipag.V704.Pagamento
{
    [DelimitedRecord(",")]
    public class SipagResumoOrdemPagamentoCreditoV704
    {
        public string TipoDeRegistro;
        public string BandeiraDoCartao;
        public string DataDoPagamento;
        public string CodigoDoCliente;
        public string CodigoDaCentralizadoraPagto;
        public string OCDOC;
        /// <summary>
        /// The payment amount is kept as text, so any decimal or sign format is applied by whoever
        /// consumes the record.
        /// </summary>
        public string ValorDePagamento;
        public string Banco;
        public string Agencia;
        public string TipoDeConta;
        public string Conta;
        public string DataDaGeracaoDaTransacao;
        public string Qtde_SOC;
        public string NumDeSeqDoRegistro;
    }
}
