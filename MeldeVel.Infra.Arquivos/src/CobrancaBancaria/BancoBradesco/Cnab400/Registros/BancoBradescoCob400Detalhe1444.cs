/*
 * Extends the detail record with the 44-character zero-padded ChaveNfe field, so under ExactLength
 * the line is 444 characters long.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400.Registros
{
	[FixedLengthRecord(FixedMode.ExactLength)]
	public class BancoBradescoCob400Detalhe1444 : BancoBradescoCob400Detalhe1
	{
		[FieldFixedLength(44)]
		[FieldAlign(AlignMode.Right, '0')]
		public string ChaveNfe;
	}
}
