/*
 * Describes detail segment R as a FileHelpers fixed-length record of 240 characters in declaration
 * order. It shares the thirteen-character prefix of segments P and Q and is set apart by Segmento
 * defaulting to "R". It carries the second and third discounts, the fine, two message lines and
 * debit account data. Discount values use Conversores.TwoDecimalsConverter, whereas ValorMulta is
 * a plain zero-padded string.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab240.Registros
{
	/// <summary>
	/// Detalhe do arquivo - segmento R
	/// </summary>
	[FixedLengthRecord()]
	public class BancoBradescoCob240SegmentoR
	{
		[FieldFixedLength(3)]
		[FieldAlign(AlignMode.Right, '0')]
		public string Banco;

		[FieldFixedLength(4)]
		[FieldAlign(AlignMode.Right, '0')]
		public string LoteDeServico;

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string TipoDeRegistro = "3";

		[FieldFixedLength(5)]
		[FieldAlign(AlignMode.Right, '0')]
		public string SequencialRegistroLote;

		// Segmento para cada tipo de registro
		[FieldFixedLength(1)]
		public string Segmento = "R";

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos;

		/// <summary>
		/// 01 - Entrada de Título, 02 - Pedido de Baixa (alteração somente de cadastro)
		/// </summary>
		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Right, '0')]
		public string AcaoRemessa;

		/// <summary>
		/// The second discount repeats the shape of the single discount in segment P: a one-digit
		/// code, an eight-digit string date and a 15-character converted amount.
		/// </summary>
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string CodigoDesconto2;

		[FieldFixedLength(8)]
		[FieldAlign(AlignMode.Right, '0')]
		public string DataDesconto2;

		[FieldFixedLength(15)]
		[FieldConverter(typeof(Conversores.TwoDecimalsConverter))]
		[FieldAlign(AlignMode.Right, '0')]
		public decimal ValorDesconto2;

		/// <summary>
		/// Código Desconto3
		/// </summary>
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string CodigoDesconto3;

		/// <summary>
		/// Data Desconto3
		/// </summary>
		[FieldFixedLength(8)]
		[FieldAlign(AlignMode.Right, '0')]
		public string DataDesconto3;

		/// <summary>
		/// Valor Percentual a ser concedido
		/// </summary>
		[FieldFixedLength(15)]
		[FieldConverter(typeof(Conversores.TwoDecimalsConverter))]
		[FieldAlign(AlignMode.Right, '0')]
		public decimal ValorDesconto3;

		/// <summary>
		/// Código da Multa; 1- Valor Fixo 2- Percentual
		/// </summary>
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string CodigoMulta;

		/// <summary>
		/// Data da Multa
		/// </summary>
		[FieldFixedLength(8)]
		[FieldAlign(AlignMode.Right, '0')]
		public string DataMulta;

		/// <summary>
		/// Valor ou Percentual a ser aplicado
		/// </summary>
		[FieldFixedLength(15)]
		[FieldAlign(AlignMode.Right, '0')]
		public string ValorMulta;

		[FieldFixedLength(10)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string InformacaoPagador;

		/// <summary>
		/// Each message occupies a 40-character slot, left-aligned with trailing spaces.
		/// </summary>
		[FieldFixedLength(40)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Mensagem1;

		[FieldFixedLength(40)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Mensagem2;

		/// <summary>
		/// Twenty characters of space padding, so an unset value writes spaces.
		/// </summary>
		[FieldFixedLength(20)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos2;

		/// <summary>
		/// Eight characters, zero-padded, so an empty value writes "00000000".
		/// </summary>
		[FieldFixedLength(8)]
		[FieldAlign(AlignMode.Right, '0')]
		public string CodigoOcorrenciaPagador;

		/// <summary>
		/// The debit fields hold bank, agency and account, each with its own one-character check
		/// digit. Agency and account are zero-padded to 5 and 12 characters, and the check digits
		/// are space-padded.
		/// </summary>
		[FieldFixedLength(3)]
		[FieldAlign(AlignMode.Right, '0')]
		public string BancoDebito;

		[FieldFixedLength(5)]
		[FieldAlign(AlignMode.Right, '0')]
		public string AgenciaDebito;

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string AgenciaDebitoDigito;

		[FieldFixedLength(12)]
		[FieldAlign(AlignMode.Right, '0')]
		public string ContaDebito;

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string ContaDebitoDigito;

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos6;

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string AvisoDebitoAutomatico;

		/// <summary>
		/// Nine trailing blanks bring the record to exactly 240 characters. Any width change above
		/// must be balanced here, or the line length changes.
		/// </summary>
		[FieldFixedLength(9)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos7;
	}
}
