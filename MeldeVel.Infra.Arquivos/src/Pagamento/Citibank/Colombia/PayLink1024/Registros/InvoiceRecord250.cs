/*
 * Describes one invoice line of the payment file as a fixed-width layout that FileHelpers writes
 * and parses, with text fields space-padded on the right and numeric fields zero-padded on the
 * left.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.Citibank.Colombia.PayLink1024.Registros
{
	using FileHelpers;

	[FixedLengthRecordAttribute]
	public class InvoiceRecord250
	{
		/// <summary>
		/// Widths add up to 250 characters (10+3+15+3+8+4+75+132), the exact length the return
		/// reader demands for a VOI line.
		/// </summary>
		[FieldFixedLength(10)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string NumeroContaCliente;

		[FieldFixedLength(3)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string TipoRegistro = "VOI";

		[FieldFixedLength(15)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string ReferenciasTransacao;

		[FieldFixedLength(3)]
		[FieldAlign(AlignMode.Right, '0')]
		public string NumeroPaisCliente = "170";

		/// <summary>
		/// Holds the same running number as the PAY line this invoice line follows.
		/// </summary>
		[FieldFixedLength(8)]
		[FieldAlign(AlignMode.Right, '0')]
		public int NumeroSequencial;

		[FieldFixedLength(4)]
		[FieldAlign(AlignMode.Right, '0')]
		public int SubSequencia;

		[FieldFixedLength(75)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string DetalhesDoPagamento;

		[FieldFixedLength(132)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos;
	}
}
