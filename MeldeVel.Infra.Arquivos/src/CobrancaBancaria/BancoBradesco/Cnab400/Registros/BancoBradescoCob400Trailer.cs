/*
 * Maps the last line, type "9": 393 characters of filler sit between the type code and the
 * six-digit sequence field, 400 characters in all.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400.Registros
{
	[FixedLengthRecord(FixedMode.ExactLength)]
	public class BancoBradescoCob400Trailer
	{
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string TipoDeRegistro = "9";

		[FieldFixedLength(393)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos;

		[FieldFixedLength(6)]
		[FieldAlign(AlignMode.Right, '0')]
		public string SequencialArquivo;
	}
}
