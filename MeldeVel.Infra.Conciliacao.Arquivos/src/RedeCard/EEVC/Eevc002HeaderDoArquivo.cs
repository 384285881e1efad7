/*
 * Maps one fixed-width line onto public fields for the FileHelpers engine, which cuts the line by
 * each field's width in declaration order, so reordering or resizing a field shifts every later
 * column. The fields before the filler add up to 121 characters (3+8+8+30+22+6+9+15+20).
 */
using FileHelpers;
using System;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.RedeCard.EEVC
{
	[FixedLengthRecord]
	public class Eevc002HeaderDoArquivo
	{
		[FieldFixedLength(3)]
		[FieldAlign(AlignMode.Right, '0')]
		public string TipoDeRegistro;

		[FieldFixedLength(8)]
		[FieldConverter(ConverterKind.Date, "ddMMyyyy")]
		public DateTime DataDeEmissao;

		[FieldFixedLength(08)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string NomeDaOperadora;

		[FieldFixedLength(30)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string MovimentacaoDiaria;

		[FieldFixedLength(22)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string NomeDaFilial;

		[FieldFixedLength(06)]
		[FieldAlign(AlignMode.Right, '0')]
		public string SequenciaDeMovimento;

		[FieldFixedLength(09)]
		[FieldAlign(AlignMode.Right, '0')]
		public string NumeroDaFilial;

		[FieldFixedLength(15)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string TipoDeMovimento;

		[FieldFixedLength(20)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string VersaoDoArquivo;

		/// <summary>
		/// Optional filler; its 903 characters bring the full line to 1024.
		/// </summary>
		[FieldFixedLength(903)]
		[FieldAlign(AlignMode.Left, ' ')]
		[FieldOptional]
		public string Livre;
	}
}
