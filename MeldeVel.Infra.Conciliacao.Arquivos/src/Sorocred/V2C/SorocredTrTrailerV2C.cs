/*
 * Maps the closing line of a V2C fixed-width file, 180 characters wide like the header and detail
 * layouts. Its four totals stay zero-padded strings, unlike the decimal detail amounts, so they
 * need converting before they can be compared with summed detail values.
 */
using FileHelpers;

using MeldeVel.Infra.Tipos.Extensoes;


namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.Sorocred.V2C
{
	[FixedLengthRecord]
	public class SorocredTrTrailerV2C
	{
		[FieldFixedLength(2), FieldAlign(AlignMode.Left, ' ')]
		public string TipoDeRegistro;

		[FieldFixedLength(10), FieldAlign(AlignMode.Right, '0')]
		public string ValorTotalBruto;

		[FieldFixedLength(10), FieldAlign(AlignMode.Right, '0')]
		public string ValorTotalLiquido;

		[FieldFixedLength(10), FieldAlign(AlignMode.Right, '0')]
		public string ValorTotalDosDescontos;

		[FieldFixedLength(10), FieldAlign(AlignMode.Right, '0')]
		public string ValorTotalAcrescimos;

		[FieldFixedLength(132), FieldAlign(AlignMode.Left, ' ')]
		public string EspasoReservado;

		[FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
		public string SequencialRegistro;
	}
}
