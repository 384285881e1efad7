/*
 * Maps the 400-character type "9" line: the type character, 393 filler characters and a
 * six-character sequence number.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab400SOF.Registros {
	[FixedLengthRecord]
	public class BancoSantanderCob400TrailerIxmevik {
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string TipoDeRegistro = "9";

		[FieldFixedLength(393)]
		[FieldAlign(AlignMode.Right, ' ')]
		public string Brancos;

		[FieldFixedLength(6)]
		[FieldAlign(AlignMode.Right, '0')]
		public string SequencialArquivo;
	}
}
