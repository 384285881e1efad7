/*
 * Lays out the header line of a remittance file as a fixed-width FileHelpers record of 182
 * characters (1+10+6+10+155), written field by field in declaration order.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.BancoBradesco.Bradesco183.Registros
{
	using FileHelpers;

	[FixedLengthRecord]
    public class BancoBradesco183Header
	{
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string TipoDeRegistro = "0";

		/// <summary>
		/// Ten characters, the length of a date in the dd.MM.yyyy pattern that the return reader
		/// parses.
		/// </summary>
		[FieldFixedLength(10)]
		[FieldAlign(AlignMode.Right, '0')]
		public string DataDeEnvio;

		[FieldFixedLength(6)]
		[FieldAlign(AlignMode.Right, '0')]
		public int NumeroSequencialDaRemessa;

		[FieldFixedLength(10)]
		[FieldAlign(AlignMode.Right, '0')]
		public string DataDeLiquidacao;

		[FieldFixedLength(155)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos;
	}
}
