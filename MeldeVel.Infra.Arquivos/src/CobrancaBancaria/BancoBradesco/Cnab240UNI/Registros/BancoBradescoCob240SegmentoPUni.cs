/*
 * Describes one 240-character line of a FileHelpers fixed-length file as the P segment. Each
 * field's width and its place in the declaration order give its columns, so one field's width
 * shifts every field after it. Columns 1-17 hold bank, batch, record type, sequence, letter, blank
 * and action. After them come the account, the title identifiers, the due and issue dates, the
 * amount, and the interest, discount, IOF, rebate, protest and write-off fields. Numeric text is
 * left-padded with zeros, and free text is right-padded with spaces.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab240UNI.Registros
{
	using FileHelpers;
	using MeldeVel.Infra.Arquivos.Conversores;
	using System;

	[FixedLengthRecord()]
	public class BancoBradescoCob240SegmentoPUni
	{
		/// <summary>
		/// Banco takes columns 1-3. Right alignment with '0' pads on the left, so "1" is written as
		/// "001".
		/// </summary>
		[FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')] public string Banco;
		/// <summary>
		/// LoteDeServico takes columns 4-7, just before the fixed record type in column 8.
		/// </summary>
		[FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')] public string LoteDeServico;
		/// <summary>
		/// Because fields are laid out in declaration order, the record type and segment letter are
		/// columns 8 and 14.
		/// </summary>
		[FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')] public string TipoDeRegistro = "3";
		[FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')] public string SequencialRegistroLote;
		/// <summary>
		/// The segment letter is fixed at construction. Readers that route lines by segment depend
		/// on this letter staying in column 14.
		/// </summary>
		[FieldFixedLength(1)] public string Segmento = "P";
		[FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')] public string Brancos;
		/// <summary>
		/// AcaoRemessa takes columns 16-17. It ends the 17-column prefix that the Q segment
		/// repeats.
		/// </summary>
		[FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')] public string AcaoRemessa;
		/// <summary>
		/// The agency, account and check-digit fields run from column 18 to column 37. The digits
		/// are space-padded on the right, unlike the zero-padded agency and account numbers.
		/// </summary>
		[FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')] public string Agencia;
		[FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')] public string AgenciaDigito;
		[FieldFixedLength(12), FieldAlign(AlignMode.Right, '0')] public string Conta;
		[FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')] public string ContaDigito;
		[FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')] public string DigitoAgenciaEConta;
		/// <summary>
		/// NossoNumeroComDigito takes columns 38-57. A short value keeps its characters at the left
		/// and is filled with spaces.
		/// </summary>
		[FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')] public string NossoNumeroComDigito;
		[FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')] public string Carteira;
		[FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')] public string FormaDeCadastramento;
		[FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')] public string TipoDeDocumento;
		[FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')] public string EmissaoBloqueto;
		[FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')] public string DistribuicaoBloqueto;
		[FieldFixedLength(15), FieldAlign(AlignMode.Left, ' ')] public string NumeroDocumento;
		/// <summary>
		/// DataVencimento takes columns 78-85. It is read and written as day, month and four-digit
		/// year, with no separators.
		/// </summary>
		[FieldFixedLength(8), FieldConverter(ConverterKind.Date, "ddMMyyyy")] public DateTime DataVencimento;
		/// <summary>
		/// ValorDoTitulo takes columns 86-100. TwoDecimalsConverter produces its text, and zero
		/// padding fills the rest of the 15 columns.
		/// </summary>
		[FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))] public decimal ValorDoTitulo;
		[FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')] public string AgenciaCobranca;
		[FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')] public string EspecieTitulo;
		[FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')] public string Aceito;
		[FieldFixedLength(8), FieldConverter(ConverterKind.Date, "ddMMyyyy")] public DateTime DataEmissao;
		[FieldFixedLength(1), FieldAlign(AlignMode.Right, '3')] public string CodigoJuros;
		/// <summary>
		/// DataJuros is a string, not a converted DateTime, so the caller supplies the eight
		/// characters already formatted. An empty value is written as "00000000".
		/// </summary>
		[FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')] public string DataJuros;
		[FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))] public decimal JurosDia;
		[FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')] public string CodigoDesconto1;
		/// <summary>
		/// DataDesconto1 is also plain text and is zero-padded to eight columns, like DataJuros.
		/// </summary>
		[FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')] public string DataDesconto1;
		[FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))] public decimal ValorDesconto1;
		[FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))] public decimal ValorIof;
		[FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))] public decimal ValorAbatimento;
		/// <summary>
		/// SeuNumero takes columns 196-220 and is space-padded on the right.
		/// </summary>
		[FieldFixedLength(25), FieldAlign(AlignMode.Left, ' ')] public string SeuNumero;
		[FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')] public string CodigoProtesto;
		[FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')] public string DiasProtesto;
		[FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')] public string CodigoBaixaDevolucao;
		[FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')] public string DiasParaBaixaDevolucao;
		[FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')] public string CodigoMoeda;
		[FieldFixedLength(10), FieldAlign(AlignMode.Right, '0')] public string NumeroDoContrato;
		/// <summary>
		/// Brancos8 fills column 240. The widths in this class add up to exactly 240.
		/// </summary>
		[FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')] public string Brancos8;
	}
}
