/*
 * Maps the 240-character lot trailer, record type 5, with the lot's record count, total amount
 * paid and occurrence codes; the widths total 240 as ExactLength requires.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.Safra.Cnab240 {
	[FixedLengthRecord(FixedMode.ExactLength)]
	public class Safra240TrailerDoLote {

		[FieldFixedLength(3), CampoObrigatorio]
		public string CodigoDoBanco = "422";

		[FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
		public int CodigoDoLote;

		[FieldFixedLength(1), CampoObrigatorio]
		public string TipoDeRegistro = "5";

		[FieldFixedLength(9), FieldAlign(AlignMode.Left, ' ')]
		public string Brancos1;

		[FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
		public int TotalDaQuantidadeDeRegistrosDoLote;

		/// <summary>
		/// TwoDecimalsConverter turns the decimal to and from its text, and that text is then
		/// zero-padded on the left to 18 characters.
		/// </summary>
		[FieldFixedLength(18), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))]
		public decimal TotalValorPagos;

		[FieldFixedLength(18), FieldAlign(AlignMode.Right, '0')]
		public string QuantidadeMoeda;

		[FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
		public string NumeroAvisoDebito;

		[FieldFixedLength(165), FieldAlign(AlignMode.Left, ' ')]
		public string Brancos2;

		[FieldFixedLength(10)]
		public string Ocorrencias;
	}
}
