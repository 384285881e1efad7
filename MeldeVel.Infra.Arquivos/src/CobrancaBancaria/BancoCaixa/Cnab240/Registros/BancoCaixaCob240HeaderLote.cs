/*
 * Maps the batch header record, record type "1", for FileHelpers. Its fields also add up to 240
 * characters, and their declaration order sets the column positions.
 */
using System;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoCaixa.Cnab240.Registros
{
	[FixedLengthRecord]
	public class BancoCaixaCob240HeaderLote
	{
		[FieldFixedLength(3)]
		[FieldAlign(AlignMode.Right, '0')]
		public string Banco;

		[FieldFixedLength(4)]
		[FieldAlign(AlignMode.Right, '0')]
		public string LoteDeServico;

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string TipoDeRegistro = "1";

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string TipoOperacao;

		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Right, '0')]
		public string TipoServico;

		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Left, '0')]
		public string Zeros1;

		[FieldFixedLength(3)]
		[FieldAlign(AlignMode.Right, '0')]
		public string LayoutLote;

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos2;

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string TipoInscricao;

		/// <summary>
		/// This column is fifteen characters wide, against fourteen in the file header record, so
		/// the same registration number gets one more leading zero here.
		/// </summary>
		[FieldFixedLength(15)]
		[FieldAlign(AlignMode.Right, '0')]
		public string NumeroInscricao;

		/// <summary>
		/// Unlike the file header and segment P, this CodigoConvenio is left-aligned with spaces. A
		/// short value gets trailing blanks instead of leading zeros.
		/// </summary>
		[FieldFixedLength(7)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string CodigoConvenio;

		[FieldFixedLength(13)]
		[FieldAlign(AlignMode.Left, '0')]
		public string Zeros2;

		[FieldFixedLength(5)]
		[FieldAlign(AlignMode.Right, '0')]
		public string Agencia;

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string AgenciaDigito;

		[FieldFixedLength(6)]
		[FieldAlign(AlignMode.Right, '0')]
		public string CodigoConvenio2;

		[FieldFixedLength(7)]
		[FieldAlign(AlignMode.Right, '0')]
		public string CodigoModeloBoleto;

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string Zeros3;

		[FieldFixedLength(30)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string NomeDaEmpresa;

		[FieldFixedLength(40)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Mensagem1;

		[FieldFixedLength(40)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Mensagem2;

		[FieldFixedLength(8)]
		[FieldAlign(AlignMode.Right, '0')]
		public string NumeroRemessa;

		/// <summary>
		/// DataGeracao goes through the Date converter, but DataCredito below is a plain
		/// zero-padded string. An empty DataCredito is written as eight zeros.
		/// </summary>
		[FieldFixedLength(8)]
		[FieldConverter(ConverterKind.Date, "ddMMyyyy")]
		public DateTime DataGeracao;

		[FieldFixedLength(8)]
		[FieldAlign(AlignMode.Right, '0')]
		public string DataCredito;

		[FieldFixedLength(33)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos3;
	}
}
