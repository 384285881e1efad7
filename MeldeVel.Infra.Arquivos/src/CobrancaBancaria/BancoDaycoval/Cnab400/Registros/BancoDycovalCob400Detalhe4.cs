/*
 * Maps a 400-character detail line of record type 4 that carries an invoice number, its value, an
 * issue date and a 44-character access key, followed by 313 blanks and the sequence number.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDaycoval.Cnab400.Registros
{
	[FixedLengthRecord]
	public class BancoDycovalCob400Detalhe4
	{
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string TipoDeRegistro = "4";

		[FieldFixedLength(15)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string NotaFiscal ;

		[FieldFixedLength(13)]
		[FieldAlign(AlignMode.Right, '0')]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		public decimal ValorNota;

		/// <summary>
		/// Unlike the six-character dates of the type 1 line, this one uses a four-digit year and
		/// fills all eight columns.
		/// </summary>
		[FieldFixedLength(8)]
		[FieldConverter(ConverterKind.Date, "ddMMyyyy")]
		public DateTime DataEmissao;

		[FieldFixedLength(44)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string ChaveAcesso;

		[FieldFixedLength(313)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos;

		[FieldFixedLength(6)]
		[FieldAlign(AlignMode.Right, '0')]
		public string SequencialArquivo;
	}
}
