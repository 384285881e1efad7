/*
 * Describes the S segment variant that carries five 40-column message lines, Mensagem5 to
 * Mensagem9, as one 240-column FileHelpers fixed-width record. After the shared 17-column prefix
 * and TipoImpressao at column 18, the messages fill columns 19 to 218, and 22 blank columns close
 * the line.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoCaixa.Cnab240.Registros
{
	[FixedLengthRecord]
	public class BancoCaixaCob240SegmentoS3
	{
		#region Campos específicos

		[FieldFixedLength(3)]
		[FieldAlign(AlignMode.Right, '0')]
		public string Banco; // Preencher com 104

		[FieldFixedLength(4)]
		[FieldAlign(AlignMode.Right, '0')]
		public string LoteDeServico;

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string TipoDeRegistro = "3";

		[FieldFixedLength(5)]
		[FieldAlign(AlignMode.Right, '0')]
		public string SequencialRegistroLote;

		[FieldFixedLength(1)]
		public string Segmento = "S";

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos;

		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Right, '0')]
		public string CodigoMovimentoRemessa;

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string TipoImpressao;

		/// <summary>
		/// Left alignment with space fill pads short text on the right, so a short message ends in
		/// spaces rather than zeros.
		/// </summary>
		[FieldFixedLength(40)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Mensagem5;

		[FieldFixedLength(40)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Mensagem6;

		[FieldFixedLength(40)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Mensagem7;

		[FieldFixedLength(40)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Mensagem8;

		[FieldFixedLength(40)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Mensagem9;

		[FieldFixedLength(22)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos2;
		#endregion
	}
}
