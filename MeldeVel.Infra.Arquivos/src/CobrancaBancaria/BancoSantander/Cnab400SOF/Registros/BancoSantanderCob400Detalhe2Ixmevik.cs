/*
 * Maps a 400-character line of record type "2": a type character, a one-character Zero field, five
 * 69-character message fields, a 47-character field and a six-character sequence number, each
 * padded as its attributes set.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab400SOF.Registros {
	[FixedLengthRecord]
	public class BancoSantanderCob400Detalhe2Ixmevik {
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string TipoDeRegistro = "2";

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string Zero;

		[FieldFixedLength(69)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Mensagem1;

		[FieldFixedLength(69)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Mensagem2;

		[FieldFixedLength(69)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Mensagem3;

		[FieldFixedLength(69)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Mensagem4;

		[FieldFixedLength(69)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Mensagem5;

		/// <summary>
		/// Left-aligned with space fill over 47 characters, which brings the running width to 394
		/// before the sequence number.
		/// </summary>
		[FieldFixedLength(47)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string ContaCorrenteDigito;

		[FieldFixedLength(6)]
		[FieldAlign(AlignMode.Right, '0')]
		public string SequencialArquivo;
	}
}
