/*
 * Describes segment U as one 240-column fixed-width line for FileHelpers, holding the amounts and
 * dates of a title movement. It carries eight 15-column values from interest and fines to other
 * credits, then occurrence, credit and tariff-debit dates and a payer code. Columns 211 to 240
 * form a separate region for a correspondent bank and its NossoNumero. It shares the 17-column
 * prefix and CodigoMovimentoRetorno with segment T.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoCaixa.Cnab240.Registros
{
	[FixedLengthRecord]
	public class BancoCaixaCob240SegmentoU
	{
		#region Campos específicos da implementação FEBRABAN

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
		public string Segmento = "U";

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos;

		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Right, '0')]
		public string CodigoMovimentoRetorno;

		/// <summary>
		/// Each of the eight decimal values uses TwoDecimalsConverter instead of FileHelpers'
		/// default decimal conversion. Together they occupy columns 18 to 137, 15 columns each.
		/// </summary>
		[FieldFixedLength(15)]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		[FieldAlign(AlignMode.Right, '0')]
		public decimal ValorJurosMulta;

		[FieldFixedLength(15)]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		[FieldAlign(AlignMode.Right, '0')]
		public decimal ValorDescontos;
			
		[FieldFixedLength(15)]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		[FieldAlign(AlignMode.Right, '0')]
		public decimal ValorAbatimentos;
			
		[FieldFixedLength(15)]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		[FieldAlign(AlignMode.Right, '0')]
		public decimal ValorIof;
			
		[FieldFixedLength(15)]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		[FieldAlign(AlignMode.Right, '0')]
		public decimal ValorPago;
			
		[FieldFixedLength(15)]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		[FieldAlign(AlignMode.Right, '0')]
		public decimal ValorLiquidoCredito;
			
		[FieldFixedLength(15)]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		[FieldAlign(AlignMode.Right, '0')]
		public decimal OutrasDespesas;
			
		[FieldFixedLength(15)]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		[FieldAlign(AlignMode.Right, '0')]
		public decimal OutrosCreditos;
			
		/// <summary>
		/// DataOcorrencia, DataCredito and DataDoDebitoDaTarifa are kept as raw 8-column strings,
		/// so no date parsing happens in this class. Right alignment with '0' fill only left-pads a
		/// shorter string.
		/// </summary>
		[FieldFixedLength(8)]
		[FieldAlign(AlignMode.Right, '0')]
		public string DataOcorrencia;
			
		[FieldFixedLength(8)]
		[FieldAlign(AlignMode.Right, '0')]
		public string DataCredito;
			
		[FieldFixedLength(4)]
		[FieldAlign(AlignMode.Right, '0')]
		public string Zeros1;
			
		[FieldFixedLength(8)]
		[FieldAlign(AlignMode.Right, '0')]
		public string DataDoDebitoDaTarifa;

		[FieldFixedLength(15)]
		[FieldAlign(AlignMode.Right, '0')]
		public string CodigoDoPagador;
			
		/// <summary>
		/// Despite its name, Zeros2 is padded with spaces by its left alignment. It ends the common
		/// region at column 210.
		/// </summary>
		[FieldFixedLength(30)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Zeros2;

		#endregion

		#region Campos específicos da CAIXA
			
		[FieldFixedLength(3)]
		[FieldAlign(AlignMode.Right, '0')]
		public string BancoCorrespondente;
			
		/// <summary>
		/// NossoNumeroBcoCorrespondente is 20 columns wide with zero left padding, and Brancos3
		/// then closes the line at column 240.
		/// </summary>
		[FieldFixedLength(20)]
		[FieldAlign(AlignMode.Right, '0')]
		public string NossoNumeroBcoCorrespondente;
			
		[FieldFixedLength(7)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos3;

		#endregion

	}
}
