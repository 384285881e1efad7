/*
 * Describes segment T as one 240-column fixed-width line read and written by FileHelpers in
 * declaration order. It holds a title's identification: branch and agreement codes, NossoNumero,
 * document number, due date, face value, collecting bank and branch, payer identity, tariff value
 * and occurrence reasons. Its movement code field is CodigoMovimentoRetorno, and it shares the
 * 17-column prefix with the other segment classes.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoCaixa.Cnab240.Registros
{
	[FixedLengthRecord]
	public class BancoCaixaCob240SegmentoT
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

		[FieldFixedLength(1)]
		public string Segmento = "T";

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos;

		/// <summary>
		/// CodigoMovimentoRetorno sits at columns 16 and 17, where the R, S and Y classes place
		/// CodigoMovimentoRemessa.
		/// </summary>
		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Right, '0')]
		public string CodigoMovimentoRetorno;

		[FieldFixedLength(5)]
		[FieldAlign(AlignMode.Right, '0')]
		public string Agencia;

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string AgenciaDigito;

		[FieldFixedLength(6)]
		[FieldAlign(AlignMode.Right, '0')]
		public string CodigoConvenio;
		
		/// <summary>
		/// Zeros2, BancoPagador, Zeros3, Modalidade and NossoNumero align left with '0' fill, so a
		/// short value gets zeros appended on its right. For example, a NossoNumero of 14 is
		/// written as 14 followed by sixteen zeros.
		/// </summary>
		[FieldFixedLength(3)]
		[FieldAlign(AlignMode.Left, '0')]
		public string Zeros2;

		[FieldFixedLength(3)]
		[FieldAlign(AlignMode.Left, '0')]
		public string BancoPagador;

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Left, '0')]
		public string Zeros3;

		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos1;

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Left, '0')]
		public string Modalidade;

		/// <summary>
		/// NossoNumero spans columns 40 to 57, after the branch, agreement and filler fields in
		/// columns 18 to 39.
		/// </summary>
		[FieldFixedLength(18)]
		[FieldAlign(AlignMode.Left, '0')]
		public string NossoNumero;

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string CodigoCarteira;

		[FieldFixedLength(11)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string NumeroDocumento;

		[FieldFixedLength(4)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos2;

		[FieldFixedLength(8)]
		[FieldAlign(AlignMode.Right, '0')]
		public string DataVencimento;

		/// <summary>
		/// ValorDoTitulo (columns 82 to 96) and ValorTarifas go through TwoDecimalsConverter
		/// instead of FileHelpers' default decimal conversion, so that converter's format decides
		/// their 15 columns.
		/// </summary>
		[FieldFixedLength(15)]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		[FieldAlign(AlignMode.Right, '0')]
		public decimal ValorDoTitulo;

		[FieldFixedLength(3)]
		[FieldAlign(AlignMode.Right, '0')]
		public string BancoCobranca;

		[FieldFixedLength(5)]
		[FieldAlign(AlignMode.Right, '0')]
		public string AgenciaCobranca;

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string AgenciaCobrancaDac;

		[FieldFixedLength(25)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string UsoEmpresa;

		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Right, '0')]
		public string CodigoMoeda;

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string TipoDeInscricaoSacado;

		[FieldFixedLength(15)]
		[FieldAlign(AlignMode.Right, '0')]
		public string NumeroInscricaoSacado;

		[FieldFixedLength(40)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string NomeSacado;

		[FieldFixedLength(10)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos3;

		[FieldFixedLength(15)]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		[FieldAlign(AlignMode.Right, '0')]
		public decimal ValorTarifas;

		/// <summary>
		/// MotivosOcorrencia is ten columns of left-aligned text at columns 214 to 223, and
		/// Brancos4 fills columns 224 to 240.
		/// </summary>
		[FieldFixedLength(10)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string MotivosOcorrencia;

		[FieldFixedLength(17)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos4;

	#endregion
	}
}
