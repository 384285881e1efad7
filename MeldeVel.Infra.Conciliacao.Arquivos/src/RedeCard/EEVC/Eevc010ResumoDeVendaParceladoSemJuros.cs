/*
 * Maps one fixed-width line onto fields in declaration order through FileHelpers, with the same
 * column widths as Eevc006ResumoDeVendaRotativo: 136 mandatory characters plus the optional
 * one-character Bandeira, 137 in all. Only the meaning of the final date differs, so code that
 * reads either record by position gets the same offsets.
 */
using FileHelpers;
using MeldeVel.Infra.Tipos.Extensoes;
using System;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.RedeCard.EEVC
{
	[FixedLengthRecord]
	public class Eevc010ResumoDeVendaParceladoSemJuros
	{
		[FieldFixedLength(3)]
		[FieldAlign(AlignMode.Right, '0')]
		public string TipoDeRegistro;

		[FieldFixedLength(9)]
		[FieldAlign(AlignMode.Right, '0')]
		public string NumeroDoPv;

		/// <summary>
		/// A nine-digit int; the largest value, 999999999, stays below int.MaxValue.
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

		[FieldFixedLength(5)]
		[FieldAlign(AlignMode.Right, '0')]
		public int QuantidadeCv;

		/// <summary>
		/// Each 15-character amount is handed to Convert2Decimal; the five amounts sit back to back
		/// from character 54 to 128.
		/// </summary>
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

		/// <summary>
		/// Parsed with ddMMyyyy: two-digit day, two-digit month and four-digit year, with no
		/// separators.
		/// </summary>
		[FieldFixedLength(8)]
		[FieldAlign(AlignMode.Right, '0')]
		[FieldConverter(ConverterKind.Date, "ddMMyyyy")]
		public DateTime DataCreditoParcela1;

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Left, '0')]
		[FieldOptional]
		public string Bandeira;
	}
}
