/*
 * Lays out the header line of a return file, chosen by RetornoBradescoPag183 when a line starts
 * with "0". It mirrors the remittance header, but its filler is 171 characters, giving 198 in all.
 */
namespace MeldeVel.Infra.Arquivos.Pagamento.BancoBradesco.Bradesco183.Registros.Retorno
{
	using FileHelpers;
	
	[FixedLengthRecord]
	public class BancoBradesco183HeaderRetorno
	{
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string TipoDeRegistro;

		[FieldFixedLength(10)]
		[FieldAlign(AlignMode.Right, '0')]
		public string DataDeEnvio;

		[FieldFixedLength(6)]
		[FieldAlign(AlignMode.Right, '0')]
		public int NumeroSequencialDaRemessa;

		[FieldFixedLength(10)]
		[FieldAlign(AlignMode.Right, '0')]
		public string DataDeLiquidacao;

		[FieldFixedLength(171)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos;
	}
}
