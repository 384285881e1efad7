/*
 * Lays out the trailer line of a return file, chosen when a line starts with "9". Its
 * 187-character filler makes it 198 characters long, and its record count is copied into an extra
 * payment entry.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.BancoBradesco.Bradesco183.Registros.Retorno
{
	using FileHelpers;

	[FixedLengthRecord]
	public class BancoBradesco183TrailerRetorno
	{
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '9')]
		public string IdentificacaoDoRegistro;

		[FieldFixedLength(10)]
		[FieldAlign(AlignMode.Right, '0')]
		public int QuantidadeDeRegistros;

		[FieldFixedLength(187)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Reserva;
	}
}
