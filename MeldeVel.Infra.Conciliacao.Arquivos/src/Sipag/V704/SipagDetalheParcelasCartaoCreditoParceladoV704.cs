/*
 * Holds one comma-separated detail line for an installment of a parcelled credit sale as fifteen
 * string fields, which FileHelpers assigns by position as it reads each line.
 */
using FileHelpers;


namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Sipag.V704
{
    [DelimitedRecord(",")]
    public class SipagDetalheParcelasCartaoCreditoParceladoV704
    {
        public string TipoDeRegistro;
        public string CodigoCliente;
        public string DataVenda;
        public string NumeroResumoVenda;
        public string NumeroComprovanteVenda;
        public string BandeiraCartao;
        public string TipoVendaComprovante;
        public string ValorDesconto;
        public string ValorLiquidoParcela;
        public string ValorLiquidoCompra;
        public string DataCreditoParcela;
        public string NumeroComprovanteParcelaVenda;
        /// <summary>
        /// The installment number and total stay as text, so comparing them numerically needs a
        /// conversion first.
        /// </summary>
        public string NumeroParcelaComprovante;
        public string TotalParcelasComprovante;
        public string SequencialRegistroArquivo;
    }
}
