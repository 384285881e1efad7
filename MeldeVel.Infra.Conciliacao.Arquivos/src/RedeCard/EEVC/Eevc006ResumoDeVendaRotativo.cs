/*
 * Maps one fixed-width line onto fields in declaration order through FileHelpers. The layout sums
 * to 137 characters: 3+9+9+3+5+11+8+5, then five 15-character amounts, an 8-character date and the
 * optional one-character Bandeira, with no trailing filler. The five amount columns share the same
 * width and converter, so their order here alone decides which value lands in which field.
 */
using FileHelpers;
using MeldeVel.Infra.Tipos.Extensoes;
using System;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.RedeCard.EEVC
{
	[FixedLengthRecord]
	public class Eevc006ResumoDeVendaRotativo
	{
		[FieldFixedLength(3)]
		[FieldAlign(AlignMode.Right, '0')]
		public string TipoDeRegistro;

		[FieldFixedLength(9)]
		[FieldAlign(AlignMode.Right, '0')]
		public string NumeroDoPv;

		/// <summary>
		/// Held as an int rather than a string, so leading zeros are dropped on read; nine digits
		/// stay within int range.
		/// </summary>
		[FieldFixedLength(9)]
		[FieldAlign(AlignMode.Right, '0')]
		public int NumeroDoRv;

		[FieldFixedLength(3)]
		[FieldAlign(AlignMode.Right, '0')]
		public string Banco;

		[FieldFixedLength(5)]
		[FieldAlign(AlignMode.Right, '0')]
		public string Agencia;

		[FieldFixedLength(11)]
		[FieldAlign(AlignMode.Right, '0')]
		public string ContaCorrente;

		[FieldFixedLength(8)]
		[FieldAlign(AlignMode.Right, '0')]
		[FieldConverter(ConverterKind.Date, "ddMMyyyy")]
		public DateTime DataDoRv;

		/// <summary>
		/// Five digits cap the count at 99999, well inside int range.
		/// </summary>
		[FieldFixedLength(5)]
		[FieldAlign(AlignMode.Right, '0')]
		public int QuantidadeCv;

		[FieldFixedLength(15)]
		[FieldAlign(AlignMode.Right, '0')]
		[FieldConverter(typeof(Convert2Decimal))]
		public decimal ValorBruto;

		[FieldFixedLength(15)]
		[FieldAlign(AlignMode.Right, '0')]
		[FieldConverter(typeof(Convert2Decimal))]
		public decimal ValorGorjeta;

		[FieldFixedLength(15)]
		[FieldAlign(AlignMode.Right, '0')]
		[FieldConverter(typeof(Convert2Decimal))]
		public decimal ValorRejeitado;

		[FieldFixedLength(15)]
		[FieldAlign(AlignMode.Right, '0')]
		[FieldConverter(typeof(Convert2Decimal))]
		public decimal ValorDesconto;

		[FieldFixedLength(15)]
		[FieldAlign(AlignMode.Right, '0')]
		[FieldConverter(typeof(Convert2Decimal))]
		public decimal ValorLiquido;

		[FieldFixedLength(8)]
		[FieldAlign(AlignMode.Right, '0')]
		[FieldConverter(ConverterKind.Date, "ddMMyyyy")]
		public DateTime DataDeCredito;

		[FieldFixedLength(01)]
		[FieldAlign(AlignMode.Left, '0')]
		[FieldOptional]
		public string Bandeira;

	}
}
