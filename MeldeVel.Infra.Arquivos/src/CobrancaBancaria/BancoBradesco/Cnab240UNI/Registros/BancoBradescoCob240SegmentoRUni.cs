/*
 * Describes the R segment, a 240-column FileHelpers line that starts with the same 17-column
 * prefix and the letter R in column 14. The fields after it hold the second and third discounts,
 * the fine, payer information, two 40-column messages and a debit bank account. Columns follow
 * from the declaration order and the widths, which add up to 240.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab240UNI.Registros
{
	using FileHelpers;
	using MeldeVel.Infra.Arquivos.Conversores;

	[FixedLengthRecord()]
	public class BancoBradescoCob240SegmentoRUni
	{
		[FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')] public string Banco;
		[FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')] public string LoteDeServico;
		/// <summary>
		/// The record type and the letter R take columns 8 and 14.
		/// </summary>
		[FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')] public string TipoDeRegistro = "3";
		[FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')] public string SequencialRegistroLote;
		[FieldFixedLength(1)] public string Segmento = "R";
		[FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')] public string Brancos;
		[FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')] public string AcaoRemessa;
		/// <summary>
		/// CodigoDesconto2 starts at column 18, right after the action code in columns 16-17.
		/// </summary>
		[FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')] public string CodigoDesconto2;
		[FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')] public string DataDesconto2;
		/// <summary>
		/// ValorDesconto2 takes columns 27-41. Its text comes from TwoDecimalsConverter and is
		/// zero-padded to 15 columns.
		/// </summary>
		[FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))] public decimal ValorDesconto2;
		[FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')] public string CodigoDesconto3;
		[FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')] public string DataDesconto3;
		[FieldFixedLength(15), FieldAlign(AlignMode.Right, '0'), FieldConverter(typeof(TwoDecimalsConverter))] public decimal ValorDesconto3;
		[FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')] public string CodigoMulta;
		/// <summary>
		/// DataMulta is plain text in columns 67-74, so an empty value is written as eight zeros.
		/// </summary>
		[FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')] public string DataMulta;
		/// <summary>
		/// ValorMulta is a string with space padding on the right, unlike the converted decimal
		/// values nearby. The caller passes its 15 characters (columns 75-89) already formatted.
		/// </summary>
		[FieldFixedLength(15), FieldAlign(AlignMode.Left, ' ')] public string ValorMulta;
		[FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')] public string InformacaoPagador;
		/// <summary>
		/// Mensagem1 takes columns 100-139, and Mensagem2 follows in columns 140-179. Longer text
		/// does not flow from one into the other.
		/// </summary>
		[FieldFixedLength(40), FieldAlign(AlignMode.Left, ' ')] public string Mensagem1;
		[FieldFixedLength(40), FieldAlign(AlignMode.Left, ' ')] public string Mensagem2;
		[FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')] public string Brancos2;
		/// <summary>
		/// CodigoOcorrenciaPagador takes columns 200-207, after the 20 blanks in columns 180-199.
		/// </summary>
		[FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')] public string CodigoOcorrenciaPagador;
		[FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')] public string BancoDebito;
		[FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')] public string AgenciaDebito;
		[FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')] public string AgenciaDebitoDigito;
		/// <summary>
		/// ContaDebito takes columns 217-228. It follows the debit bank in columns 208-210 and the
		/// debit agency and digit in columns 211-216.
		/// </summary>
		[FieldFixedLength(12), FieldAlign(AlignMode.Right, '0')] public string ContaDebito;
		[FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')] public string ContaDebitoDigito;
		[FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')] public string Brancos6;
		[FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')] public string AvisoDebitoAutomatico;
		/// <summary>
		/// Brancos7 takes columns 232-240 and brings the line to 240 characters.
		/// </summary>
		[FieldFixedLength(9), FieldAlign(AlignMode.Left, ' ')] public string Brancos7;
	}
}
