/*
 * Maps a 400-character line of record type "1" in the layout that carries, among other fields, a
 * paid amount, a fee, a rejection reason and a credit date, read and written field by field in
 * declaration order. Its field set and order differ from the other type "1" layout, so lines of
 * one do not map field for field onto the other. Amounts use TwoDecimalsConverter, and only
 * DataOcorrencia is converted to a DateTime; the other date-like fields stay strings.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab400SOF.Registros.Retorno {
	[FixedLengthRecord]
	public class BancoSantanderCob400Detalhe1RetornoIxmevik {
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public String TipoDeRegistro = "1";

		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Right, '0')]
		public String TipoInscricao;

		[FieldFixedLength(14)]
		[FieldAlign(AlignMode.Left, ' ')]
		public String NumeroInscricao;

		[FieldFixedLength(5)]
		[FieldAlign(AlignMode.Left, ' ')]
		public String IdentEmpresaAgencia;

		[FieldFixedLength(15)]
		[FieldAlign(AlignMode.Left, ' ')]
		public String IdentEmpresaConta;

		[FieldFixedLength(25)]
		[FieldAlign(AlignMode.Left, ' ')]
		public String SeuNumero;

		[FieldFixedLength(11)]
		[FieldAlign(AlignMode.Right, '0')]
		public String NossoNumero;

		[FieldFixedLength(9)]
		[FieldAlign(AlignMode.Left, ' ')]
		public String Brancos2;

		[FieldFixedLength(3)]
		[FieldAlign(AlignMode.Left, ' ')]
		public String CodigoCarteira;

		[FieldFixedLength(9)]
		[FieldAlign(AlignMode.Left, ' ')]
		public String Brancos3;

		/// <summary>
		/// Right-aligned with spaces, so a shorter value is preceded by blanks rather than zeros.
		/// </summary>
		[FieldFixedLength(13)]
		[FieldAlign(AlignMode.Right, ' ')]
		public String NossoNumeroCorrespondente;

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Left, ' ')]
		public String Carteira;

		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Right, '0')]
		public String Ocorrencia;

		/// <summary>
		/// A read parses these six characters as ddMMyy; a blank or zero-filled value does not form
		/// a valid date under that pattern.
		/// </summary>
		[FieldFixedLength(6)]
		[FieldConverter(ConverterKind.Date, "ddMMyy")]
		[FieldAlign(AlignMode.Right, '0')]
		public DateTime DataOcorrencia;

		[FieldFixedLength(10)]
		[FieldAlign(AlignMode.Right, '0')]
		public String NumeroDocumento;

		[FieldFixedLength(20)]
		[FieldAlign(AlignMode.Left, ' ')]
		public String Brancos4;

		/// <summary>
		/// Kept as six raw characters, so values are taken as they appear in the line without date
		/// parsing.
		/// </summary>
		[FieldFixedLength(6)]
		[FieldAlign(AlignMode.Right, '0')]
		public String DataVencimento;	

		[FieldFixedLength(13)]
		[FieldAlign(AlignMode.Right, '0')]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		public Decimal ValorDoTitulo;

		[FieldFixedLength(3)]
		[FieldAlign(AlignMode.Right, '0')]
		public String Banco;

		[FieldFixedLength(5)]
		[FieldAlign(AlignMode.Right, '0')]
		public String AgenciaCobradora;

		/// <summary>
		/// Zero-filled on the left here, whereas the other type "1" layout pads Especie with spaces
		/// on the right.
		/// </summary>
		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Right, '0')]
		public String Especie;

		[FieldFixedLength(13)]
		[FieldAlign(AlignMode.Right, '0')]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		public Decimal ValorTarifa;

		[FieldFixedLength(26)]
		[FieldAlign(AlignMode.Left, ' ')]
		public String Brancos5;

		[FieldFixedLength(13)]
		[FieldAlign(AlignMode.Right, '0')]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		public Decimal ValorIof;

		[FieldFixedLength(13)]
		[FieldAlign(AlignMode.Right, '0')]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		public Decimal ValorAbatimento;

		[FieldFixedLength(13)]
		[FieldAlign(AlignMode.Right, '0')]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		public Decimal ValorDesconto;

		[FieldFixedLength(13)]
		[FieldAlign(AlignMode.Right, '0')]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		public Decimal ValorPago;

		[FieldFixedLength(13)]
		[FieldAlign(AlignMode.Right, '0')]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		public Decimal ValorJurosMora;

		/// <summary>
		/// Ninety-seven characters at positions 280 to 376.
		/// </summary>
		[FieldFixedLength(97)]
		[FieldAlign(AlignMode.Left, ' ')]
		public String ComplementoRegistro;

		[FieldFixedLength(     1)]
		[FieldAlign(AlignMode.Left, ' ')]
		public String Moeda;

		[FieldFixedLength(8)]
		[FieldAlign(AlignMode.Left, ' ')]
		public String MotivoRejeicao;

		/// <summary>
		/// Left-aligned with '0' fill, so a value shorter than six characters gets zeros appended
		/// on the right.
		/// </summary>
		[FieldFixedLength(6)]
		[FieldAlign(AlignMode.Left, '0')]
		public String DataDoCredito;

		[FieldFixedLength(3)]
		[FieldAlign(AlignMode.Right, '0')]
		public String Filler;

		/// <summary>
		/// Positions 395 to 400 close the line.
		/// </summary>
		[FieldFixedLength(6)]
		[FieldAlign(AlignMode.Right, '0')]
		public String SequencialRegistro;
	}
}
