/*
 * Describes the S segment variant that carries one 140-column message line, with a print line
 * number and font code beside it, as a 240-column FileHelpers fixed-width record. Its columns are
 * the shared 17-column prefix, then 1, 2, 140 and 2 columns, and 78 blank columns at the end.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoCaixa.Cnab240.Registros
{
	[FixedLengthRecord]
	public class BancoCaixaCob240SegmentoS1E2
	{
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

		/// <summary>
		/// Shares Segmento "S" and columns 1 to 18 with BancoCaixaCob240SegmentoS3, so those
		/// columns alone do not tell which class a line fits. The two layouts part from column 19.
		/// </summary>
		[FieldFixedLength(1)]
		public string Segmento = "S";

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos;

		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Right, '0')]
		public string CodigoMovimentoRemessa;

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string TipoImpressao;

		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Right, '0')]
		public string NrLinhaImpressao;

		[FieldFixedLength(140)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Mensagem;

		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Right, '0')]
		public string TipoFonte;

		[FieldFixedLength(78)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos2;
		#endregion
	}
}
