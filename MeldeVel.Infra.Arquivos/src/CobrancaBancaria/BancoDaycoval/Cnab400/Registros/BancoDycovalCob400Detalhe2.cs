/*
 * Maps a 400-character detail line of record type 2 holding four free-text messages of 69
 * characters each, then 116 blanks and the sequence number, laid out by FileHelpers in declaration
 * order.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDaycoval.Cnab400.Registros
{
	[FixedLengthRecord]
	public class BancoDycovalCob400Detalhe2
	{
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string TipoDeRegistro = "2";

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Left, '0')]
		public string Zeros ;


		/// <summary>
		/// Left-aligned and space-padded, so a short message starts in column 3 and blanks fill the
		/// rest up to column 71.
		/// </summary>
		[FieldFixedLength(69)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Mensagem1 ;

		[FieldFixedLength(69)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Mensagem2 ;

		[FieldFixedLength(69)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Mensagem3 ;

		[FieldFixedLength(69)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Mensagem4 ;

		[FieldFixedLength(116)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos;

		[FieldFixedLength(6)]
		[FieldAlign(AlignMode.Right, '0')]
		public string SequencialArquivo;
	}
}
