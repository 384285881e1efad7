/*
 * Maps the 400-character trailer line: record type "9", 393 blanks and the six-digit sequence
 * number in columns 395 to 400.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab400.Registros
{
	[FixedLengthRecord()]	
	public class BancoItauCob400Trailer
	{
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string TipoDeRegistro = "9";
	
		[FieldFixedLength(393)]
		[FieldAlign(AlignMode.Left)]
		public string Brancos;
	
		[FieldFixedLength(6)]
		[FieldAlign(AlignMode.Right, '0')]
		public string SequencialArquivo; 
	}
}
