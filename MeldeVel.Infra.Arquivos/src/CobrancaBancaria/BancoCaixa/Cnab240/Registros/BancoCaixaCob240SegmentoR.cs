/*
 * Describes segment R as one 240-column fixed-width line for the FileHelpers engine, which reads
 * and writes the public fields in declaration order with no separators. Columns 1 to 17 form a
 * prefix that the S, T, U and Y record classes also use. After it come two discount blocks and a
 * fine block, each a one-column code, an eight-column date and a fifteen-column value. Free text
 * and blank filler then run to column 240.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoCaixa.Cnab240.Registros
{
	[FixedLengthRecord]
	public class BancoCaixaCob240SegmentoR
	{
		// ##################################################################################################
		// ################ NOTA, A CAIXA NÃO UTILIZA O REGISTRO (TIPO 5) PARA LANÇAR MENSAGENS E INSTRUÇÕES
		// ##################################################################################################

		#region Campos específicos

		[FieldFixedLength(3)]
		[FieldAlign(AlignMode.Right, '0')]
		public string Banco; // Preencher com 104

		/// <summary>
		/// Right alignment with '0' fill pads on the left, so lot 1 is written as 0001. The prefix
		/// widths 3, 4, 1, 5, 1, 1 and 2 add to 17.
		/// </summary>
		[FieldFixedLength(4)]
		[FieldAlign(AlignMode.Right, '0')]
		public string LoteDeServico;

		/// <summary>
		/// TipoDeRegistro and Segmento get their values from field initializers, which only apply
		/// to a newly built record; reading a line assigns the file's own column instead.
		/// </summary>
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string TipoDeRegistro = "3";

		/// <summary>
		/// Five columns with zero left padding, so sequence 7 is written as 00007.
		/// </summary>
		[FieldFixedLength(5)]
		[FieldAlign(AlignMode.Right, '0')]
		public string SequencialRegistroLote;

		[FieldFixedLength(1)]
		public string Segmento = "R";

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos;

		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Right, '0')]
		public string CodigoMovimentoRemessa;

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string CodigoDesconto2;
			
		[FieldFixedLength(8)]
		[FieldAlign(AlignMode.Right, '0')]
		public string DataDesconto2;

		/// <summary>
		/// ValorDesconto2 and ValorDesconto3 go through TwoDecimalsConverter, which takes over
		/// FileHelpers' default decimal conversion, so that converter's format decides their 15
		/// columns.
		/// </summary>
		[FieldFixedLength(15)]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		[FieldAlign(AlignMode.Right, '0')]
		public decimal ValorDesconto2;

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string CodigoDesconto3;
			
		[FieldFixedLength(8)]
		[FieldAlign(AlignMode.Right, '0')]
		public string DataDesconto3;

		[FieldFixedLength(15)]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		[FieldAlign(AlignMode.Right, '0')]
		public decimal ValorDesconto3;

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string CodigoMulta;
			
		[FieldFixedLength(8)]
		[FieldAlign(AlignMode.Right, '0')]
		public string DataMulta;

		/// <summary>
		/// Unlike the discount values, ValorMulta is a plain string with zero left padding and no
		/// converter, so the caller must supply the digits exactly as they are to appear.
		/// </summary>
		[FieldFixedLength(15)]
		[FieldAlign(AlignMode.Right, '0')]
		public string ValorMulta;

		[FieldFixedLength(10)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string InformacaoSacado;

		[FieldFixedLength(40)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Mensagem3;

		[FieldFixedLength(40)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Mensagem4;
			
		/// <summary>
		/// Brancos2 and Brancos3 fill columns 180 to 240. Any change to a width above must be
		/// offset here to keep the line at 240 columns.
		/// </summary>
		[FieldFixedLength(50)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos2;
			
		[FieldFixedLength(11)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos3;

		#endregion
	}
}
