/*
 * Maps the closing line of a file: record type 9 in column 1, then 393 blanks, then the sequence
 * number, for 400 characters in all.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDaycoval.Cnab400.Registros
{
	[FixedLengthRecord]
	public class BancoDycovalCob400Trailer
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
