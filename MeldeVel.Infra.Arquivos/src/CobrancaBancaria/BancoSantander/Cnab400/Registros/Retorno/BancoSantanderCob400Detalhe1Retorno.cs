/*
 * Maps one 400-column line as a FileHelpers fixed-length record. FileHelpers fills the fields in
 * declaration order from consecutive runs of columns of the given widths, so every field's
 * position depends on the widths of all fields before it. Most amounts are parsed into decimals by
 * TwoDecimalsConverter, and DataOcorrencia is parsed as a ddMMyy date. The other dates, the codes
 * and the foreign-currency amounts stay as raw strings. Sequencia lives outside the line.
 */
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab400.Registros.Retorno
{
	[FileHelpers.FixedLengthRecordAttribute()]
	public class BancoSantanderCob400Detalhe1Retorno
	{
		/// <summary>
		/// FieldHidden keeps this field out of the column mapping, so FileHelpers neither reads nor
		/// writes it and it holds only what code sets on the object.
		/// </summary>
		[FileHelpers.FieldHidden]
		public int Sequencia;

		#region Seção Empresa

		/// <summary>
		/// The company section starts with the inscription type; its fields up to and including
		/// DataOcorrencia take 115 columns in all.
		/// </summary>
		[FileHelpers.FieldFixedLength(2), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
		public string TipoInscricao;

		[FileHelpers.FieldFixedLength(14), FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
		public string NumeroInscricao;

		[FileHelpers.FieldFixedLength(4), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
		public string Agencia;

		[FileHelpers.FieldFixedLength(8), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
		public string ContaMovimento;

		[FileHelpers.FieldFixedLength(8), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
		public string ContaCobranca;

		[FileHelpers.FieldFixedLength(25), FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
		public string SeuNumero;

		[FileHelpers.FieldFixedLength(8), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
		public string NossoNumeroCorrespondente;

		/// <summary>
		/// Thirty-seven blank columns between NossoNumeroCorrespondente and CodigoCarteira.
		/// </summary>
		[FileHelpers.FieldFixedLength(37), FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
		public string Brancos2;

		[FileHelpers.FieldFixedLength(1), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
		public string CodigoCarteira;

		[FileHelpers.FieldFixedLength(2), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
		public string Ocorrencia;

		/// <summary>
		/// The only DateTime in this record: the six characters are parsed as ddMMyy with a
		/// two-digit year, and text that is not a valid date in that format makes FileHelpers raise
		/// an error for the line.
		/// </summary>
		[FileHelpers.FieldFixedLength(6), FileHelpers.FieldConverter(FileHelpers.ConverterKind.Date, "ddMMyy"), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
		public DateTime DataOcorrencia;
		#endregion

		#region Seção Título

		[FileHelpers.FieldFixedLength(10), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
		public string NumeroDocumento;

		/// <summary>
		/// A second 8-column number, separate from NossoNumeroCorrespondente; both are kept as
		/// zero-filled strings.
		/// </summary>
		[FileHelpers.FieldFixedLength(8), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
		public string NossoNumero;

		[FileHelpers.FieldFixedLength(2), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
		public string CodigoOriginalRemessa;

		/// <summary>
		/// Three consecutive 3-column codes, kept as raw strings with no conversion.
		/// </summary>
		[FileHelpers.FieldFixedLength(3), FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
		public string CodigoErro1;

		[FileHelpers.FieldFixedLength(3), FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
		public string CodigoErro2;

		[FileHelpers.FieldFixedLength(3), FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
		public string CodigoErro3;

		[FileHelpers.FieldFixedLength(1), FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
		public string Brancos3;

		/// <summary>
		/// Unlike DataOcorrencia, this date stays a six-character string, so zeros or blanks here
		/// do not stop the line from being read; DataCredito is handled the same way.
		/// </summary>
		[FileHelpers.FieldFixedLength(6), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
		public string DataVencimento;

		/// <summary>
		/// ValorDoTitulo and the nine amounts from ValorTarifa to ValorOutrosCreditos each take 13
		/// columns and go through TwoDecimalsConverter into decimals.
		/// </summary>
		[FileHelpers.FieldFixedLength(13), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0'), FileHelpers.FieldConverter(typeof(Conversores.TwoDecimalsConverter))]
		public decimal ValorDoTitulo;

		[FileHelpers.FieldFixedLength(3), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
		public string Banco;

		[FileHelpers.FieldFixedLength(5), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
		public string AgenciaCobradora;

		/// <summary>
		/// Zero-filled on the left here, whereas BancoSantanderCob400Detalhe1 pads Especie on the
		/// right with spaces.
		/// </summary>
		[FileHelpers.FieldFixedLength(2), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
		public string Especie;

		[FileHelpers.FieldFixedLength(13), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0'), FileHelpers.FieldConverter(typeof(Conversores.TwoDecimalsConverter))]
		public decimal ValorTarifa;

		[FileHelpers.FieldFixedLength(13), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0'), FileHelpers.FieldConverter(typeof(Conversores.TwoDecimalsConverter))]
		public decimal ValorOutrasDespesas;

		[FileHelpers.FieldFixedLength(13), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0'), FileHelpers.FieldConverter(typeof(Conversores.TwoDecimalsConverter))]
		public decimal ValorMulta;

		[FileHelpers.FieldFixedLength(13), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0'), FileHelpers.FieldConverter(typeof(Conversores.TwoDecimalsConverter))]
		public decimal ValorIof;

		[FileHelpers.FieldFixedLength(13), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0'), FileHelpers.FieldConverter(typeof(Conversores.TwoDecimalsConverter))]
		public decimal ValorAbatimento;

		[FileHelpers.FieldFixedLength(13), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0'), FileHelpers.FieldConverter(typeof(Conversores.TwoDecimalsConverter))]
		public decimal ValorDesconto;

		[FileHelpers.FieldFixedLength(13), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0'), FileHelpers.FieldConverter(typeof(Conversores.TwoDecimalsConverter))]
		public decimal ValorPago;

		[FileHelpers.FieldFixedLength(13), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0'), FileHelpers.FieldConverter(typeof(Conversores.TwoDecimalsConverter))]
		public decimal ValorJurosMora;

		[FileHelpers.FieldFixedLength(13), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0'), FileHelpers.FieldConverter(typeof(Conversores.TwoDecimalsConverter))]
		public decimal ValorOutrosCreditos;

		[FileHelpers.FieldFixedLength(1), FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
		public string Brancos4;

		[FileHelpers.FieldFixedLength(1), FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
		public string Aceite;

		[FileHelpers.FieldFixedLength(1), FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
		public string Brancos5;

		[FileHelpers.FieldFixedLength(6), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
		public string DataCredito;

		/// <summary>
		/// Thirty-six columns here, against 40 for NomePagador in BancoSantanderCob400Detalhe1.
		/// </summary>
		[FileHelpers.FieldFixedLength(36), FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
		public string NomePagador;

		[FileHelpers.FieldFixedLength(1), FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
		public string IdentificadorComplemento;

		[FileHelpers.FieldFixedLength(2), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
		public string UnidadeMoeda;

		/// <summary>
		/// Kept as a 13-character string rather than a decimal, so no converter is applied to this
		/// foreign-currency amount; ValorIofOutraMoeda is the same.
		/// </summary>
		[FileHelpers.FieldFixedLength(13), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
		public string ValorTituloOutraMoeda;

		[FileHelpers.FieldFixedLength(13), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
		public string ValorIofOutraMoeda;

		/// <summary>
		/// ValorCredito, by contrast, is parsed by TwoDecimalsConverter like the amounts above.
		/// </summary>
		[FileHelpers.FieldFixedLength(13), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0'), FileHelpers.FieldConverter(typeof(Conversores.TwoDecimalsConverter))]
		public decimal ValorCredito;

		[FileHelpers.FieldFixedLength(1), FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
		public string TipoDebitoCredito;

		[FileHelpers.FieldFixedLength(3), FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
		public string Brancos6;

		[FileHelpers.FieldFixedLength(2), FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
		public string Complemento;

		[FileHelpers.FieldFixedLength(4), FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
		public string SiglaEmpresa;

		[FileHelpers.FieldFixedLength(2), FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
		public string Brancos7;

		[FileHelpers.FieldFixedLength(3), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
		public string NumeroVersao;
		#endregion

		#region Rodapé-Registro

		/// <summary>
		/// Six zero-filled columns read as a string, separate from the hidden Sequencia field.
		/// </summary>
		[FileHelpers.FieldFixedLength(6), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
		public string SequencialRegistro;

		/// <summary>
		/// Declared after SequencialRegistro, so FileHelpers binds it to the single column that
		/// follows the sequence, the last of the 400; the "1" default only stands until a line is
		/// read into the object.
		/// </summary>
		[FileHelpers.FieldFixedLength(1), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
		public string TipoDeRegistro = "1";
		#endregion
	}
}
