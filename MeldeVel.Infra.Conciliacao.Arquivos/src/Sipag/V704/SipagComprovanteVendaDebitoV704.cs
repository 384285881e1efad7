/*
 * Maps one comma-delimited debit receipt line (prefix 011) for FileHelpers, which fills these
 * string fields from the columns in declaration order, so the field order must follow the file.
 */
using FileHelpers;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Sipag.V704
{
    [DelimitedRecord(",")]
    public class SipagComprovanteVendaDebitoV704
    {
		public string TipoDeRegistro;
		public string CodigoCliente;
		public string DataVenda;
		public string NumeroResumoVenda;
		public string NumeroComprovanteVenda;
		public string BandeiraCartao;
		public string TipoVendaComprovante;
		public string NumeroCartao;
		public string NumeroControleCliente;
		public string Autorizacao;
		public string HorarioDaTransacao;
		public string NumeroDoTerminal;
		public string TipoDeCaptura;
		public string EntryMode;
		public string EmissorDoCartao;
		public string TipoDoCartao;
		public string ValorBruto;
		public string ValorDeDesconto;
		public string ValorDeInterchangePlus;
		public string ValorLiquido;
		public string DataDeCredito;
		public string NomeDaOperadoraRecarga;
		public string CodigoDoClienteRecarga;
		public string TerminalRecarga;
		public string CodigoDaRecarga;
		/// <summary>
		/// These two columns appear only in the debit receipt, giving it 32 fields against the
		/// credit receipt's 30. The fields after them sit two positions later than in the credit
		/// layout.
		/// </summary>
		public string ValorDeCompraComSaque;
		public string ReversaoDeIntercambio;
		public string TaxaPercentual;
		public string ValorBase;
		public string ValorMinimoTaxa;
		public string ValorMaximoTaxa;
		public string SequenciaDoRegistro;
    }
}
