/*
 * Maps one comma-delimited credit receipt line (prefix 013) for FileHelpers, which fills these
 * string fields from the columns in declaration order. Reordering, adding or removing a field
 * therefore shifts every later column.
 */
using FileHelpers;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Sipag.V704
{
    [DelimitedRecord(",")]
    public class SipagComprovanteVendaCreditoV704
    {
		public string TipoDeRegistro;
		public string CodigoCliente;
		/// <summary>
		/// DataVenda and NumeroResumoVenda are the keys the reader uses to pair this receipt with
		/// its credit summary.
		/// </summary>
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
		public string TipoCartao;
		public string ValorBruto;
		public string ValorDeDesconto;
		public string ValorDeInterchangePlus;
		public string ValorLiquido;
		public string DataDeCredito;
		public string NomeDaOperadoraRecarga;
		public string CodigoDoClienteRecarga;
		public string TerminalRecarga;
		public string CodigoDaRecarga;
		public string TaxaPercentual;
		public string ValorBase;
		public string ValorMinimoTaxa;
		public string ValorMaximoTaxa;
		public string SequenciaDoRegistro;
    }
}
