/*
 * Maps one fixed-width line onto fields in declaration order through FileHelpers. The mandatory
 * columns span 118 characters, and the optional Bandeira and the four-character MotivoDoAjuste
 * bring the full line to 123. Agencia is six characters wide here, one more than in the sales
 * summary records, so the offsets of later columns differ from those layouts.
 */
using FileHelpers;
using MeldeVel.Infra.Tipos.Extensoes;
using System;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.RedeCard.EEVC
{
	[FixedLengthRecord]
	public class Eevc011AjusteACredito
	{
		[FieldFixedLength(3)]
		[FieldAlign(AlignMode.Right, '0')]
		public string TipoDeRegistro;

		[FieldFixedLength(9)]
		[FieldAlign(AlignMode.Right, '0')]
		public string NumeroDoPvCred;

		[FieldFixedLength(9)]
		[FieldAlign(AlignMode.Right, '0')]
		public int NrResumoCredito;

		[FieldFixedLength(8)]
		[FieldAlign(AlignMode.Right, '0')]
		[FieldConverter(ConverterKind.Date, "ddMMyyyy")]
		public DateTime DataDoAjuste;

		[FieldFixedLength(15)]
		[FieldAlign(AlignMode.Right, '0')]
		[FieldConverter(typeof(Convert2Decimal))]
		public decimal ValorDoAjuste;

		[FieldFixedLength(8)]
		[FieldAlign(AlignMode.Right, '0')]
		[FieldConverter(ConverterKind.Date, "ddMMyyyy")]
		public DateTime DataDoCredito;

		[FieldFixedLength(15)]
		[FieldAlign(AlignMode.Right, '0')]
		[FieldConverter(typeof(Convert2Decimal))]
		public decimal ValorDoCredito;

		/// <summary>
		/// A single character, left aligned and space padded, kept as a raw string without mapping
		/// to any set of values.
		/// </summary>
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string NaturezaCredito;

		[FieldFixedLength(3)]
		[FieldAlign(AlignMode.Right, '0')]
		public string Banco;

		[FieldFixedLength(6)]
		[FieldAlign(AlignMode.Right, '0')]
		public string Agencia;

		[FieldFixedLength(11)]
		[FieldAlign(AlignMode.Right, '0')]
		public string ContaCorrente;

		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Right, '0')]
		public string MovitoDoAjuste;

		/// <summary>
		/// A free-text description, yet right aligned and zero padded when written, so a short text
		/// gets leading zeros.
		/// </summary>
		[FieldFixedLength(28)]
		[FieldAlign(AlignMode.Right, '0')]
		public string DescricaoDoAjuste;

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Left, '0')]
		[FieldOptional]
		public string Bandeira;

		[FieldFixedLength(4)]
		[FieldAlign(AlignMode.Left, '0')]
		[FieldOptional]
		public string MotivoDoAjuste;

	}
}
