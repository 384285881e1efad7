/*
 * Describes the Y segment variant that carries an e-mail address and a mobile area code and number
 * as one 240-column FileHelpers fixed-width record. After the shared 17-column prefix and
 * CodigoRegistroOpcional, these fields take columns 20 to 80, and 160 blank columns finish the
 * line.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoCaixa.Cnab240.Registros
{
	[FixedLengthRecord]
	public class BancoCaixaCob240SegmentoY3
	{
		// ##################################################################################################
		// ################ NOTA, A CAIXA NÃO UTILIZA O REGISTRO (TIPO 5) PARA LANÇAR MENSAGENS E INSTRUÇÕES
		// ##################################################################################################

		#region Campos específicos

		[FieldFixedLength(3)]
		[FieldAlign(AlignMode.Right, '0')]
		public string Banco; // Preencher com 104

		[FieldFixedLength(4)]
		[FieldAlign(AlignMode.Right, '0')]
		public string LoteDeServico;

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string TipoDeRegistro = "3";

		[FieldFixedLength(5)]
		[FieldAlign(AlignMode.Right, '0')]
		public string SequencialRegistroLote;

		[FieldFixedLength(1)]
		public string Segmento = "Y";

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos;

		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Right, '0')]
		public string CodigoMovimentoRemessa;

		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Right, '0')]
		public string CodigoRegistroOpcional;

		/// <summary>
		/// Fifty columns, left-aligned with space fill, so a shorter value is right-filled with
		/// spaces.
		/// </summary>
		[FieldFixedLength(50)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Email;

		/// <summary>
		/// DddCelular pads with zeros on the left, while NumeroCelular pads with spaces on the
		/// right, so a short number gets trailing spaces, not leading zeros.
		/// </summary>
		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Right, '0')]
		public string DddCelular;

		[FieldFixedLength(9)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string NumeroCelular;

		/// <summary>
		/// Brancos2 fills columns 81 to 240, and its width of 160 is what keeps the total at 240
		/// columns.
		/// </summary>
		[FieldFixedLength(160)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos2;
			
		#endregion
	}
}
