/*
 * Maps a fixed-width line onto fields in declaration order through FileHelpers. The mandatory
 * columns end with Bandeira at character 230, and the last three optional fields add 33 more for a
 * full width of 263. Amounts go through Convert2Decimal and dates through the ddMMyyyy converter.
 * Most identifiers stay strings, so their zero padding is kept.
 */
using FileHelpers;
using MeldeVel.Infra.Tipos.Extensoes;
using System;

namespace MeldeVel.Infra.Conciliacao.Arquivos.ConciliacaoDeCartao.RedeCard.EEVC
{
	[FixedLengthRecord]
	public class Eevc008ComprovanteDeVendaRotativo
	{
		[FieldFixedLength(3)]
		[FieldAlign(AlignMode.Right, '0')]
		public string TipoDeRegistro;

		[FieldFixedLength(9)]
		[FieldAlign(AlignMode.Right, '0')]
		public string NumeroDoPv;

		[FieldFixedLength(9)]
		[FieldAlign(AlignMode.Right, '0')]
		public int NumeroDoRvRo;

		[FieldFixedLength(8)]
		[FieldAlign(AlignMode.Right, '0')]
		[FieldConverter(ConverterKind.Date, "ddMMyyyy")]
		public DateTime DataDoCv;

		[FieldFixedLength(8)]
		[FieldAlign(AlignMode.Right, '0')]
		public string Zeros;

		[FieldFixedLength(15)]
		[FieldAlign(AlignMode.Right, '0')]
		[FieldConverter(typeof(Convert2Decimal))]
		public decimal ValorDaVenda;

		[FieldFixedLength(15)]
		[FieldAlign(AlignMode.Right, '0')]
		[FieldConverter(typeof(Convert2Decimal))]
		public decimal ValorGorjeta;

		/// <summary>
		/// Unlike the zero-padded numeric columns, the card number is left aligned and space padded
		/// when written, so a shorter value ends in blanks.
		/// </summary>
		[FieldFixedLength(16)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string NumeroDoCartao;

		[FieldFixedLength(3)]
		[FieldAlign(AlignMode.Right, '0')]
		public string StatusCvMotivoRejeicao;

		[FieldFixedLength(12)]
		[FieldAlign(AlignMode.Right, '0')]
		public string NumeroDoCvNsu;

		[FieldFixedLength(13)]
		[FieldAlign(AlignMode.Right, '0')]
		public string NumeroDeReferencia;

		[FieldFixedLength(15)]
		[FieldAlign(AlignMode.Right, '0')]
		[FieldConverter(typeof(Convert2Decimal))]
		public decimal ValorDoDesconto;

		[FieldFixedLength(6)]
		[FieldAlign(AlignMode.Right, '0')]
		public string NrAutorizacao;

		/// <summary>
		/// Stored as a six-character string, not a time, so no time parsing or validation happens
		/// here.
		/// </summary>
		[FieldFixedLength(6)]
		[FieldAlign(AlignMode.Right, '0')]
		public string HoraDaTransacao;

		/// <summary>
		/// The four ticket columns are identical 16-character left-aligned strings; together they
		/// span characters 139 to 202.
		/// </summary>
		[FieldFixedLength(16)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string NumeroDoBilhete1;

		[FieldFixedLength(16)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string NumeroDoBilhete2;

		[FieldFixedLength(16)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string NumeroDoBilhete3;

		[FieldFixedLength(16)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string NumeroDoBilhete4;

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string TipoDeCaptura;

		[FieldFixedLength(15)]
		[FieldAlign(AlignMode.Right, '0')]
		[FieldConverter(typeof(Convert2Decimal))]
		public decimal ValorLiquido;

		[FieldFixedLength(8)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string NumeroDoTerminal;

		[FieldFixedLength(3)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string SiglaPais;

		/// <summary>
		/// Bandeira is mandatory in this layout, while the other records here mark it optional.
		/// </summary>
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Left, '0')]
		public string Bandeira;

		/// <summary>
		/// Optional from here on: a line may stop after Bandeira.
		/// </summary>
		[FieldFixedLength(15)]
		[FieldAlign(AlignMode.Right, '0')]
		[FieldConverter(typeof(Convert2Decimal))]
		[FieldOptional]
		public decimal ValorDescontoFlex;

		[FieldFixedLength(15)]
		[FieldAlign(AlignMode.Right, '0')]
		[FieldConverter(typeof(Convert2Decimal))]
		[FieldOptional]
		public decimal ValorDescontoMdr;

		[FieldFixedLength(03)]
		[FieldAlign(AlignMode.Right, '0')]
		[FieldOptional]
		public string CodigoServico;
	}
}
