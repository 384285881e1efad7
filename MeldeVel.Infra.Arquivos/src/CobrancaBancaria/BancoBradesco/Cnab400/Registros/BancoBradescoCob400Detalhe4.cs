/*
 * Maps the type "4" line: NotaFiscal, ValorNota, an issue date and the 44-character ChaveAcesso,
 * then 313 characters of filler and the sequence field, 400 characters in all.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400.Registros
{
	[FixedLengthRecord(FixedMode.ExactLength)]
	public class BancoBradescoCob400Detalhe4
	{
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string TipoDeRegistro = "4";

		[FieldFixedLength(15)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string NotaFiscal;

		[FieldFixedLength(13)]
		[FieldAlign(AlignMode.Right, '0')]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		public decimal ValorNota;

		/// <summary>
		/// Unlike the other records, this date uses a four-digit year, so "ddMMyyyy" takes eight
		/// characters.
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
