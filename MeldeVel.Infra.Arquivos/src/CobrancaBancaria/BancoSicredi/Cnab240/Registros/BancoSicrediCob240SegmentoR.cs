/*
 * Maps segment R to fixed-width FileHelpers fields. After the shared 15-column header it holds the
 * second and third discount, a fine, free-text messages and a debit-account block. The widths sum
 * to 240, and field order alone sets each column.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSicredi.Cnab240.Registros
{
	[FixedLengthRecord]
	public class BancoSicrediCob240SegmentoR
	{
		[FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
		public string Banco;
		[FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
		public int LoteServico;
		[FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
		public string TipoDeRegistro = "3";
		[FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
		public string SequencialRegistroLote;
		/// <summary>
		/// No alignment attribute is given, so the library's default alignment and padding apply.
		/// The single letter R already fills the column.
		/// </summary>
		[FieldFixedLength(1)]
		public string Segmento = "R";
		[FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
		public string Brancos;
		[FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
		public string CodigoMovimentoRemessa;
		[FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
		public string CodigoDesconto2;
		[FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
		public string DataDesconto2;
		/// <summary>
		/// The attributes are listed in a different order than in the other segments, but the
		/// result is the same: converter output, zero-filled to 15 columns (27 to 41).
		/// </summary>
		[FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
		public decimal ValorDesconto2;
		[FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
		public string CodigoDesconto3;
		[FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
		public string DataDesconto3;
		/// <summary>
		/// The third discount repeats the code, date and value pattern in columns 42 to 65.
		/// </summary>
		[FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
		public decimal ValorDesconto3;
		[FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
		public string CodigoMulta;
		[FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
		public string DataMulta;
		/// <summary>
		/// Unlike the other amounts, the fine value is plain text with no converter. The caller
		/// must supply its digits, and an empty value becomes fifteen zeros in columns 75 to 89.
		/// </summary>
		[FieldFixedLength(15), FieldAlign(AlignMode.Right, '0')]
		public string ValorMulta;
		[FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
		public string InformacaoSacado;
		/// <summary>
		/// The two 40-column messages occupy columns 100 to 179 and are space-filled on the right.
		/// </summary>
		[FieldFixedLength(40), FieldAlign(AlignMode.Left, ' ')]
		public string Mensagem3;
		[FieldFixedLength(40), FieldAlign(AlignMode.Left, ' ')]
		public string Mensagem4;
		[FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
		public string Brancos2;
		/// <summary>
		/// This 8-column code sits at columns 200 to 207, right after 20 blank columns.
		/// </summary>
		[FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
		public string CodigoOcorrenciaSacado;


		/// <summary>
		/// From here to column 231 the fields describe a debit account. They use the same widths as
		/// the agency, account and check-digit block in segment P.
		/// </summary>
		[FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
		public string BancoDebito;
		[FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
		public string AgenciaDebito;
		[FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
		public string AgenciaDebitoDac;
		[FieldFixedLength(12), FieldAlign(AlignMode.Right, '0')]
		public string ContaCorrenteDebito;
		[FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
		public string ContaCorrenteDebitoDac;
		[FieldFixedLength(1),FieldAlign(AlignMode.Left, ' ')]
		public string DacAgenciaConta;
		[FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
		public string IdentAvisoDebito;
		/// <summary>
		/// Nine blanks in columns 232 to 240 end the record.
		/// </summary>
		[FieldFixedLength(9),FieldAlign(AlignMode.Left, ' ')]
		public string Brancos3;

	}
}
