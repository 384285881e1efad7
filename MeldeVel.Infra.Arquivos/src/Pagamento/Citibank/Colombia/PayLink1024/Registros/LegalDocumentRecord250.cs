/*
 * Fixed-width layout for a legal-document line of the same payment file, read and written by
 * FileHelpers; text fields pad with spaces on the right, numbers with zeros on the left.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.Citibank.Colombia.PayLink1024.Registros
{
	using FileHelpers;

	[FixedLengthRecordAttribute]
	public class LegalDocumentRecord250
	{
		[FieldFixedLength(10)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string NumeroContaCliente;

		[FieldFixedLength(3)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string TipoRegistro = "LEG";
		
		[FieldFixedLength(15)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string ReferenciasTransacao;

		[FieldFixedLength(3)]
		[FieldAlign(AlignMode.Right, '0')]
		public string NumeroPaisCliente = "170";
		
		[FieldFixedLength(8)]
		[FieldAlign(AlignMode.Right, '0')]
		public int NumeroSequencial;

		[FieldFixedLength(4)]
		[FieldAlign(AlignMode.Right, '0')]
		public int SubSequencia;

		/// <summary>
		/// Single-character type; the sender's builder for this line sets it to "A".
		/// </summary>
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string TipoDeDocumentoLegal;

		[FieldFixedLength(65)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string DescricaoLegal;
		
		/// <summary>
		/// Pads the line to 250 characters: 10+3+15+3+8+4+1+65+141.
		/// </summary>
		[FieldFixedLength(141)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos;


	}
}
