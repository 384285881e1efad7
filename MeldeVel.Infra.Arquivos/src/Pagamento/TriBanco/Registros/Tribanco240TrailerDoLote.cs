/*
 * Maps the 240-column lot trailer line (record type "5") that closes a lot. It holds the lot's
 * record count, the total paid, a currency quantity and a debit notice number. Declaration order
 * is the column order, and the widths sum to 240.
 */
using MeldeVel.Infra.Arquivos.Conversores;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.TriBanco.Registros
{
	[FixedLengthRecord]
	public class Tribanco240TrailerDoLote
	{
		[FieldFixedLength(3)]
		[CampoObrigatorio]
		public string CodigoDoBanco = "634";

		[FieldFixedLength(4)]
		[FieldAlign(AlignMode.Right, '0')]
		public int CodigoDoLote;

		[FieldFixedLength(1)]
		[CampoObrigatorio]
		public string TipoDeRegistro = "5";

		[FieldFixedLength(9)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos1;

		[FieldFixedLength(6)]
		[FieldAlign(AlignMode.Right, '0')]
		public int TotalDaQuantidadeDeRegistrosDoLote;

		/// <summary>
		/// Eighteen columns, wider than the 15-column amounts in the detail segments, written
		/// through TwoDecimalsConverter with '0' on the left.
		/// </summary>
		[FieldFixedLength(18)]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		[FieldAlign(AlignMode.Right, '0')]
		public decimal TotalValorPagos;

		[FieldFixedLength(18)]
		[FieldAlign(AlignMode.Right, '0')]
		public string QuantidadeMoeda;

		[FieldFixedLength(6)]
		[FieldAlign(AlignMode.Right, '0')]
		public string NumeroAvisoDebito;

		[FieldFixedLength(165)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos2;

		/// <summary>
		/// Has no FieldAlign, so the default applies: left-aligned with spaces filling the 10
		/// columns.
		/// </summary>
		[FieldFixedLength(10)]
		public string Ocorrencias;
	}
}
