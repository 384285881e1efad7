/*
 * Maps one 240-character detail line of a CNAB 240 statement onto public fields that FileHelpers
 * fills in declaration order. Each field takes exactly the width in its FieldFixedLength
 * attribute, and the widths add up to 240, so moving, resizing or inserting a field shifts every
 * field after it. Text fields stay as raw strings, while the two dates and the amount are
 * converted during reading.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.Voiter.Cnab240.Registros
{
    [FixedLengthRecord]
	public class ExtratoCnab240IndusvalSegmentoE
    {
		[FieldFixedLength(3)]
		[FieldAlign(AlignMode.Right, '0')]
		public string Banco;

		[FieldFixedLength(4)]
		[FieldAlign(AlignMode.Right, '0')]
		public string LoteDeServico;

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string RegistroDeDetalhe;

		[FieldFixedLength(5)]
		[FieldAlign(AlignMode.Right, '0')]
		public string NumeroRegistro;

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Segmento;

		[FieldFixedLength(3)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos;

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string TipoDeInscricao;

		[FieldFixedLength(14)]
		[FieldAlign(AlignMode.Right, '0')]
		public string NumeroDeInscricao;

		[FieldFixedLength(20)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos2;

		[FieldFixedLength(5)]
		[FieldAlign(AlignMode.Right, '0')]
		public string Agencia;

		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Right, '0')]
		public string Zeros;

		[FieldFixedLength(11)]
		[FieldAlign(AlignMode.Right, '0')]
		public string Conta;

		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Right, '0')]
		public string Zeros2;

		[FieldFixedLength(30)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string NomeEmpresa;

		[FieldFixedLength(9)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos3;

		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Right, '0')]
		public string Zeros3;

		[FieldFixedLength(20)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos4;

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Complemento;

		/// <summary>
		/// Parsed with the pattern ddMMyyyy, eight digits with no separators. Because the field is
		/// a non-nullable DateTime, text that does not fit the pattern, such as eight blanks, makes
		/// the record fail to read.
		/// </summary>
		[FieldConverter(ConverterKind.Date, "ddMMyyyy")]
		[FieldFixedLength(8)]
		public DateTime DataContabil;

		[FieldConverter(ConverterKind.Date, "ddMMyyyy")]
		[FieldFixedLength(8)]
		public DateTime DataLancamento;

		/// <summary>
		/// Occupies characters 151 to 168 and is handed to TwoDecimalsConverter rather than a
		/// built-in converter. The field carries no sign, and the single TipoLancamento character
		/// that follows is not applied to it here.
		/// </summary>
		[FieldFixedLength(18)]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		[FieldAlign(AlignMode.Right, '0')]
		public decimal ValorLancamento;

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string TipoLancamento;

		/// <summary>
		/// Characters 170 to 172 hold a three-digit code with the same width and form as the keys
		/// of the category dictionaries in ExtratoCnab240IndustrialLayout. It is kept as a string
		/// so leading zeros survive.
		/// </summary>
		[FieldFixedLength(3)]
		[FieldAlign(AlignMode.Right, '0')]
		public string CategoriaLancamento;

		[FieldFixedLength(4)]
		[FieldAlign(AlignMode.Right, '0')]
		public string CodigoLancamento;

		[FieldFixedLength(25)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string HistoricoLancamento;

		[FieldFixedLength(33)]
		[FieldAlign(AlignMode.Right, '0')]
		public string Zeros5;

		[FieldFixedLength(6)]
		[FieldAlign(AlignMode.Right, '0')]
		public string NumeroDocumento;

	}
}
