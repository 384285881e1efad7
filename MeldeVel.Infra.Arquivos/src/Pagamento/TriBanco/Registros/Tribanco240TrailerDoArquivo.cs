/*
 * Maps the 240-column file trailer line (record type "9"). It carries the lot count, record count
 * and conciliation count, each in six columns, followed by 205 blanks.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.TriBanco.Registros
{
	[FixedLengthRecord]
	public class Tribanco240TrailerDoArquivo
	{
		[FieldFixedLength(3)]
		[CampoObrigatorio]
		public string CodigoDoBanco = "634";

		/// <summary>
		/// Padded with '9' rather than '0', so an empty value becomes "9999" and "1" becomes
		/// "9991".
		/// </summary>
		[FieldFixedLength(4)]
		[FieldAlign(AlignMode.Right, '9')]
		public string CodigoDoLote;

		[FieldFixedLength(1)]
		[CampoObrigatorio]
		public string TipoDeRegistro = "9";

		[FieldFixedLength(9)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos1;

		/// <summary>
		/// Right-aligned with '0', so 2 lots are written as "000002".
		/// </summary>
		[FieldFixedLength(6)]
		[FieldAlign(AlignMode.Right, '0')]
		public int TotalDaQuantidadeDeLotes;

		[FieldFixedLength(6)]
		[FieldAlign(AlignMode.Right, '0')]
		public string TotalDaQuantidadeDeRegistros;

		[FieldFixedLength(6)]
		[FieldAlign(AlignMode.Right, '0')]
		public string TotalDeRegistroConciliacao;

		[FieldFixedLength(205)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos2;
	}
}
