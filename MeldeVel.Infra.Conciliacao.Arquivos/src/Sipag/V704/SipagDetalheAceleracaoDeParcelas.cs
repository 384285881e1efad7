/*
 * Describes one comma-delimited installment-acceleration detail line as nineteen text fields,
 * filled by FileHelpers in declaration order, so reordering, adding or removing a field shifts
 * every later column.
 */
using FileHelpers;


namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Sipag.V704
{
    [DelimitedRecord(",")]
    public class SipagDetalheAceleracaoDeParcelas
    {
        public string TipoDeRegistro;
        public string CodigoDoClienteMatriz;
        public string CodigoDoCliente;
        public string DataDaVenda;
        public string NumeroDoResumoDeVenda;
        public string NumeroDoComprovanteDeVenda;
        public string BandeiraDoCartao;
        public string TipoDeVendaDoComprovante;
        public string EntryMode;
        public string TipoDeCartao;
        /// <summary>
        /// Gross, discount and net amounts arrive as unconverted strings, and no arithmetic or
        /// format check happens here.
        /// </summary>
        public string ValorBruto;
        public string ValorDeDesconto;
        public string ValorLiquido;
        public string DataDeCredito;
        public string NumeroDeControleDoCliente;
        public string NumeroDoComprovanteDaParcelaDeVenda;
        public string NumeroDaParcelaDoComprovanteDeVendas;
        public string TotalDeParcelasDoComprovanteDeVendas;
        public string NumDeSeqDoRegistro;
    }
}
