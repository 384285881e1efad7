/*
 * Maps one 400-character detail line of a Bradesco CNAB 400 billing file onto public fields
 * through FileHelpers attributes, so a FileHelpers engine can read such a line into an instance or
 * write an instance back out as text. The order of the fields in the class is the column order on
 * the line, and their widths sum to exactly 400. Under FixedMode.ExactLength, a line of any other
 * length fails on read. BancoBradescoCob400Detalhe1444 inherits every column from here and adds
 * one more.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400.Registros
{
	[FixedLengthRecord(FixedMode.ExactLength)]
	public class BancoBradescoCob400Detalhe1
	{
		/// <summary>
		/// Defaults to "1", so a new instance writes the detail type code without the caller
		/// setting it. This column is what tells this line apart from the header "0", the types "2"
		/// and "4" and the trailer "9".
		/// </summary>
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string TipoDeRegistro = "1";

		/// <summary>
		/// Right alignment with '0' left-pads a shorter value with zeros, so "123" is written as
		/// "00123". Every Right/'0' field below follows the same rule.
		/// </summary>
		[FieldFixedLength(5)]
		[FieldAlign(AlignMode.Right, '0')]
		public string AgenciaDebito;

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string AgenciaDebitoDigito;

		[FieldFixedLength(5)]
		[FieldAlign(AlignMode.Right, '0')]
		public string RazaoDaContaDebito;

		[FieldFixedLength(7)]
		[FieldAlign(AlignMode.Right, '0')]
		public string ContaDebito;

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string ContaDebitoDigito;

		[FieldFixedLength(17)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string IdentificacaoDaEmpresaNoBanco;

		/// <summary>
		/// Left alignment with ' ' pads on the right with spaces, so a 10-character value in this
		/// 25-character column is followed by 15 spaces.
		/// </summary>
		[FieldFixedLength(25)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string SeuNumero;

		[FieldFixedLength(3)]
		[FieldAlign(AlignMode.Left, '0')]
		public string CodigoDoBanco;

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string CodigoMulta;

		/// <summary>
		/// Read and written through TwoDecimalsConverter instead of FileHelpers' default decimal
		/// text, in a 4-character column.
		/// </summary>
		[FieldFixedLength(4)]
		[FieldAlign(AlignMode.Right, '0')]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		public decimal PercentualMulta;

		[FieldFixedLength(12)]
		[FieldAlign(AlignMode.Right, '0')]
		public string NossoNumero;

		[FieldFixedLength(10)]
		[FieldAlign(AlignMode.Right, '0')]
		public string DescontoBonificadoDia;

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string EmitenteBoleto;

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string IdentificaEmissaoDebitoAutomatico;

		[FieldFixedLength(10)]
		[FieldAlign(AlignMode.Right, ' ')]
		public string Brancos;

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string IndicadorRateio;

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, ' ')]
		public string EnderecamentoDebitoAutomatico;

		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string QuantidadePossivelDePagamento;

		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Right, '0')]
		public string CodigoOcorrencia;

		[FieldFixedLength(10)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string NumeroDoDocumento;

		/// <summary>
		/// The FileHelpers date converter with "ddMMyy" packs day, month and two-digit year into
		/// six characters. Text that does not parse in that format fails on read.
		/// </summary>
		[FieldFixedLength(6)]
		[FieldConverter(ConverterKind.Date, "ddMMyy")]
		public DateTime DataVencimento;

		[FieldFixedLength(13)]
		[FieldAlign(AlignMode.Right, '0')]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		public decimal ValorDoTitulo;

		[FieldFixedLength(3)]
		[FieldAlign(AlignMode.Right, '0')]
		public string BancoCobranca;

		[FieldFixedLength(5)]
		[FieldAlign(AlignMode.Right, '0')]
		public string AgenciaCobradora;

		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Especie;

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Aceite;

		[FieldFixedLength(6)]
		[FieldConverter(ConverterKind.Date, "ddMMyy")]
		public DateTime DataEmissao;

		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Left, '0')]
		public string Instrucao1;

		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Left, '0')]
		public string Instrucao2;

		[FieldFixedLength(13)]
		[FieldAlign(AlignMode.Right, '0')]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		public decimal ValorJurosDia;

		/// <summary>
		/// Kept as a string rather than a DateTime, so the caller must supply the six characters
		/// already formatted. An empty value is written as six zeros.
		/// </summary>
		[FieldFixedLength(6)]
		[FieldAlign(AlignMode.Right, '0')]
		public string DataLimiteDesconto;

		[FieldFixedLength(13)]
		[FieldAlign(AlignMode.Right, '0')]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		public decimal ValorDesconto;

		[FieldFixedLength(13)]
		[FieldAlign(AlignMode.Right, '0')]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		public decimal ValorIof;

		[FieldFixedLength(13)]
		[FieldAlign(AlignMode.Right, '0')]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		public decimal ValorAbatimento;

		/// <summary>
		/// An int in a two-character zero-padded column, so 1 is written as "01".
		/// </summary>
		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Right, '0')]
		public int TipoInscricaoPagador;

		[FieldFixedLength(14)]
		[FieldAlign(AlignMode.Right, '0')]
		public string InscricaoPagador;

		[FieldFixedLength(40)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string NomePagador;

		[FieldFixedLength(40)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Endereco;

		[FieldFixedLength(12)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Mensagem1;

		[FieldFixedLength(8)]
		[FieldAlign(AlignMode.Right, '0')]
		public string Cep;

		[FieldFixedLength(60)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string SacadorAvalistaEComplemento;

		/// <summary>
		/// The six-digit zero-padded sequence field that ends each of the 400-character records in
		/// this layout, so 7 is written as "000007".
		/// </summary>
		[FieldFixedLength(6)]
		[FieldAlign(AlignMode.Right, '0')]
		public string SequencialArquivo;
	}
}
