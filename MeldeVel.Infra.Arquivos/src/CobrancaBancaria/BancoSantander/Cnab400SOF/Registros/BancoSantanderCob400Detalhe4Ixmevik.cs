/*
 * Maps a 400-character line of record type "4" that holds three repeated groups of invoice number,
 * amount, ddMMyyyy issue date and 44-character key. Each group is 80 characters, and the groups
 * are followed by 153 characters of filler and a six-character sequence number.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab400SOF.Registros {
	[FixedLengthRecord]
	public class BancoSantanderCob400Detalhe4Ixmevik {
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string TipoDeRegistro = "4";

		[FieldFixedLength(15)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string NotaFiscal1;

		[FieldFixedLength(13)]
		[FieldAlign(AlignMode.Right, '0')]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		public decimal ValorNota1;

		/// <summary>
		/// Eight characters with a four-digit year; a read parses the text with this pattern.
		/// </summary>
		[FieldFixedLength(8)]
		[FieldAlign(AlignMode.Right, '0')]
		[FieldConverter(ConverterKind.Date, "ddMMyyyy")]
		public DateTime DataEmissao1;

		/// <summary>
		/// Left-aligned with '0' as the fill character, so a shorter value gets zeros appended on
		/// the right, unlike ChaveNfe in the 444-character layout, which pads zeros on the left.
		/// </summary>
		[FieldFixedLength(44)]
		[FieldAlign(AlignMode.Left, '0')]
		public string ChaveAcesso1;

		[FieldFixedLength(15)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string NotaFiscal2;

		[FieldFixedLength(13)]
		[FieldAlign(AlignMode.Right, '0')]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		public Decimal ValorNota2;

		[FieldFixedLength(8)]
		[FieldAlign(AlignMode.Right, '0')]
		[FieldConverter(ConverterKind.Date, "ddMMyyyy")]
		public DateTime DataEmissao2;

		[FieldFixedLength(44)]
		[FieldAlign(AlignMode.Left, '0')]
		public String ChaveAcesso2;

		[FieldFixedLength(15)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string NotaFiscal3;

		[FieldFixedLength(13)]
		[FieldAlign(AlignMode.Right, '0')]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		public Decimal ValorNota3;

		[FieldFixedLength(8)]
		[FieldAlign(AlignMode.Right, '0')]
		[FieldConverter(ConverterKind.Date, "ddMMyyyy")]
		public DateTime DataEmissao3;

		[FieldFixedLength(44)]
		[FieldAlign(AlignMode.Left, '0')]
		public String ChaveAcesso3;

		[FieldFixedLength(153)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos;

		[FieldFixedLength(6)]
		[FieldAlign(AlignMode.Right, '0')]
		public string SequencialArquivo;
	}
}
