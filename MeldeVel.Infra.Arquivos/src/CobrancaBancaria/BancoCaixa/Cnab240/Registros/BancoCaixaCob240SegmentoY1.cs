/*
 * Describes the Y segment variant that carries a third party's inscription type and number, name,
 * street, district, postal code, city and state as one 240-column FileHelpers fixed-width record.
 * Fields are read and written in declaration order after the shared 17-column prefix.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoCaixa.Cnab240.Registros
{
	[FixedLengthRecord]
	public class BancoCaixaCob240SegmentoY1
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

		/// <summary>
		/// Shares Segmento "Y" and columns 1 to 19, including CodigoRegistroOpcional, with
		/// BancoCaixaCob240SegmentoY3, so Segmento alone does not tell which class a line fits.
		/// </summary>
		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Right, '0')]
		public string CodigoRegistroOpcional;

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string TipoInscricaoSacador;
			
		[FieldFixedLength(15)]
		[FieldAlign(AlignMode.Right, '0')]
		public string InscricaoSacador;

		[FieldFixedLength(40)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string NomeDoSacador;
			
		[FieldFixedLength(40)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string EnderecoDoSacador;
			
		[FieldFixedLength(15)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string BairroSacador;
			
		/// <summary>
		/// CepSacador is eight columns with zero left padding, so a seven-digit value gains a
		/// leading zero. The text fields around it pad with trailing spaces instead.
		/// </summary>
		[FieldFixedLength(8)]
		[FieldAlign(AlignMode.Right, '0')]
		public string CepSacador;
			
		[FieldFixedLength(15)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string CidadeSacador;
			
		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string UfSacador;
			
		/// <summary>
		/// Brancos2 fills columns 156 to 240, after UfSacador at columns 154 and 155.
		/// </summary>
		[FieldFixedLength(85)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos2;
			
		#endregion
	}
}
