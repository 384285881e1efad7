/*
 * Lays out the trailer line of a remittance file: a one-character marker, a ten-digit record count
 * and 171 reserved spaces, 182 characters in all.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.BancoBradesco.Bradesco183.Registros
{
	using FileHelpers;

	[FixedLengthRecord]
    public class BancoBradesco183Trailer
	{
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '9')]
		public string IdentificacaoDoRegistro;

		[FieldFixedLength(10)]
		[FieldAlign(AlignMode.Right, '0')]
		public int QuantidadeDeRegistros;

		[FieldFixedLength(171)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Reserva;
	}
}
