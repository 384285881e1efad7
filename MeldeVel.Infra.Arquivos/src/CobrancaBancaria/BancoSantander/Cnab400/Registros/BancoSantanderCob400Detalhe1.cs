/*
 * Lays out one detail line of type "1" as a FileHelpers fixed-length record. FileHelpers binds
 * each public field, in declaration order, to the next run of columns of its FieldFixedLength
 * width. Inserting, removing or resizing a field therefore shifts every column after it and
 * changes the 400-column total. Fields aligned right with '0' are zero-filled on the left, and
 * fields aligned left with ' ' are space-padded on the right. Amounts become text through the
 * converters in Conversores, and the two DateTime fields are written as ddMMyy.
 * BancoSantanderCob400Detalhe1444 inherits every field and appends its own after the sequence.
 */
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab400.Registros
{
	[FileHelpers.FixedLengthRecordAttribute()]
	public class BancoSantanderCob400Detalhe1
	{
		#region Seção Empresa

		/// <summary>
		/// The record type sits in the first column, before the company fields. Each record class
		/// defaults it to its own code.
		/// </summary>
		[FileHelpers.FieldFixedLength(1), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
		public string TipoDeRegistro = "1";

		/// <summary>
		/// Columns 2-3. Everything before the title section occupies columns 1-110.
		/// </summary>
		[FileHelpers.FieldFixedLength(2), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
		public string EmpresaTipoInscricao;

		/// <summary>
		/// Space-padded on the right, unlike InscricaoPagador, so a short number keeps its digits
		/// at the start of columns 4-17 and the blanks follow.
		/// </summary>
		[FileHelpers.FieldFixedLength(14), FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
		public string EmpresaInscricao;

		[FileHelpers.FieldFixedLength(4), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
		public string Agencia;

		[FileHelpers.FieldFixedLength(8), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
		public string ContaMovimento;

		[FileHelpers.FieldFixedLength(8), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
		public string ContaCobranca;

		/// <summary>
		/// Free text in columns 38-62; a value of "A1" is written as A1 followed by 23 spaces.
		/// </summary>
		[FileHelpers.FieldFixedLength(25), FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
		public string SeuNumero;

		[FileHelpers.FieldFixedLength(8), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
		public string NossoNumero;

		/// <summary>
		/// Kept as a string, so the caller supplies the six characters; an empty value comes out as
		/// "000000" in columns 71-76.
		/// </summary>
		[FileHelpers.FieldFixedLength(6), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
		public string DataDesconto2;

		[FileHelpers.FieldFixedLength(1), FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
		public string Brancos1;

		[FileHelpers.FieldFixedLength(1), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
		public string InformacaoMulta;

		/// <summary>
		/// Four columns, 79-82, filled by TwoDecimalsConverter rather than by default decimal
		/// formatting.
		/// </summary>
		[FileHelpers.FieldFixedLength(4), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0'), FileHelpers.FieldConverter(typeof(Conversores.TwoDecimalsConverter))]
		public decimal PercentualMulta;

		[FileHelpers.FieldFixedLength(2), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
		public string UnidadeValorMoeda;

		/// <summary>
		/// The only field in this class that uses FiveDecimalsConverter; it fills columns 85-97.
		/// </summary>
		[FileHelpers.FieldFixedLength(13), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0'), FileHelpers.FieldConverter(typeof(Conversores.FiveDecimalsConverter))]
		public decimal ValorDoTituloEmOutraMoeda;

		[FileHelpers.FieldFixedLength(4), FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
		public string Brancos3;

		[FileHelpers.FieldFixedLength(6), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
		public string DataDaMulta;

		[FileHelpers.FieldFixedLength(1), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
		public string CodigoDaCarteira;

		[FileHelpers.FieldFixedLength(2), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
		public string Ocorrencia;

		#endregion

		#region Seção Título

		/// <summary>
		/// Title section starts at column 111 and ends at column 394.
		/// </summary>
		[FileHelpers.FieldFixedLength(10), FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
		public string NumeroDocumento;

		/// <summary>
		/// A DateTime with a two-digit year, so the century is not written; an unset field holds
		/// DateTime.MinValue and comes out as "010101" in columns 121-126.
		/// </summary>
		[FileHelpers.FieldFixedLength(6), FileHelpers.FieldConverter(FileHelpers.ConverterKind.Date, "ddMMyy")]
		public DateTime DataVencimento;

		[FileHelpers.FieldFixedLength(13), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0'), FileHelpers.FieldConverter(typeof(Conversores.TwoDecimalsConverter))]
		public decimal ValorDoTitulo;

		[FileHelpers.FieldFixedLength(3), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
		public string Banco;

		[FileHelpers.FieldFixedLength(5), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
		public string AgenciaCobradora;

		[FileHelpers.FieldFixedLength(2), FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
		public string Especie;

		/// <summary>
		/// Padded with 'N' instead of a blank, so an empty value is written as "N" in column 150.
		/// </summary>
		[FileHelpers.FieldFixedLength(1), FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, 'N')]
		public string Aceite;

		[FileHelpers.FieldFixedLength(6), FileHelpers.FieldConverter(FileHelpers.ConverterKind.Date, "ddMMyy")]
		public DateTime DataEmissao;

		[FileHelpers.FieldFixedLength(2), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
		public string Instrucao1;

		[FileHelpers.FieldFixedLength(2), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
		public string Instrucao2;

		[FileHelpers.FieldFixedLength(13), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0'), FileHelpers.FieldConverter(typeof(Conversores.TwoDecimalsConverter))]
		public decimal ValorJurosDia;

		/// <summary>
		/// A string, not a DateTime like DataVencimento, so no date format is applied; an empty
		/// value becomes "000000".
		/// </summary>
		[FileHelpers.FieldFixedLength(6), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
		public string DataLimiteDesconto;

		[FileHelpers.FieldFixedLength(13), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0'), FileHelpers.FieldConverter(typeof(Conversores.TwoDecimalsConverter))]
		public decimal ValorDesconto;

		[FileHelpers.FieldFixedLength(13), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0'), FileHelpers.FieldConverter(typeof(Conversores.TwoDecimalsConverter))]
		public decimal ValorIof;

		[FileHelpers.FieldFixedLength(13), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0'), FileHelpers.FieldConverter(typeof(Conversores.TwoDecimalsConverter))]
		public decimal ValorDesconto2;

		/// <summary>
		/// An int, zero-filled to two columns: 2 is written as "02" in columns 219-220.
		/// </summary>
		[FileHelpers.FieldFixedLength(2), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
		public int TipoInscricaoPagador;

		/// <summary>
		/// Zero-filled on the left, so "12345678" becomes six zeros followed by the eight digits in
		/// columns 221-234.
		/// </summary>
		[FileHelpers.FieldFixedLength(14), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
		public string InscricaoPagador;

		/// <summary>
		/// Name and address each take 40 columns, 235-274 and 275-314; shorter text is followed by
		/// spaces.
		/// </summary>
		[FileHelpers.FieldFixedLength(40), FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
		public string NomePagador;

		[FileHelpers.FieldFixedLength(40), FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
		public string Endereco;

		[FileHelpers.FieldFixedLength(12), FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
		public string Bairro;

		[FileHelpers.FieldFixedLength(8), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
		public string Cep;

		[FileHelpers.FieldFixedLength(15), FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
		public string Cidade;

		[FileHelpers.FieldFixedLength(2), FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
		public string Estado;

		[FileHelpers.FieldFixedLength(30), FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
		public string NomeSacadorAvalista;

		[FileHelpers.FieldFixedLength(1), FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
		public string Brancos4;

		/// <summary>
		/// Right-aligned with a blank as padding, so an empty value stays a single space in column
		/// 383 rather than a zero.
		/// </summary>
		[FileHelpers.FieldFixedLength(1), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, ' ')]
		public string IdentificadorDoComplemento;

		[FileHelpers.FieldFixedLength(2), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
		public string Complemento;

		[FileHelpers.FieldFixedLength(6), FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
		public string Brancos5;

		/// <summary>
		/// Zero-filled, so "5" is written as "05" in columns 392-393, just before the trailing
		/// blank at 394.
		/// </summary>
		[FileHelpers.FieldFixedLength(2), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
		public string DiasParaProtesto;

		[FileHelpers.FieldFixedLength(1), FileHelpers.FieldAlign(FileHelpers.AlignMode.Left, ' ')]
		public string Brancos6;

		#endregion

		#region Rodapé-Registro

		/// <summary>
		/// Columns 395-400. Callers must fill this per line; nothing here numbers it.
		/// </summary>
		[FileHelpers.FieldFixedLength(6), FileHelpers.FieldAlign(FileHelpers.AlignMode.Right, '0')]
		public string SequencialArquivo;
		#endregion
	}
}
