/*
 * Trailer line of the Bradesco CNAB400 debit file: 400 fixed characters made of type '9', 393
 * blanks and a six-digit sequence.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400DebitoCC.Registros
{
	[FixedLengthRecord()]
	public class BancoBradescoCob400DebitoCcTrailer
	{
		[FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
		public string TipoDeRegistro = "9";

		[FieldFixedLength(393), FieldAlign(AlignMode.Left, ' ')]
		public string Brancos;
		[FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
		public string SequencialArquivo;
	}
}
