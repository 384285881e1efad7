using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoBradesco.MultiPag240.Registros.Lote2
{
	/// <summary>
	/// Segment J record for one barcode bill payment, laid out as 240 fixed positions. FileHelpers
	/// reads and writes the fields in declaration order, so reordering, adding or resizing a field
	/// shifts every later column. The widths here add up to exactly 240. Money fields go through
	/// TwoDecimalsConverter into 15 zero-padded columns. Dates are written as ddMMyyyy, so a
	/// default DateTime comes out as 01010001.
	/// </summary>
	[FixedLengthRecord()]
	public class BradescoPag240PixSegmentoJ
	{
		//001.0 - 003.0 (3) -> Codigo do Banco na Compensação.
		[FieldFixedLength(3)] [FieldAlign(AlignMode.Right, '0')] public string CodigoDoBanco = "237";

		//004.0 - 007.0 (4) -> Lote de Serviço.
		[FieldFixedLength(4)] [FieldAlign(AlignMode.Right, '0')] public int CodigoDoLote;

		//008.0 - 008.0 (1) -> Tipo de Registro.
		[FieldFixedLength(1)] [FieldAlign(AlignMode.Right, '0')] public string TipoDeRegistro = "3";

		//009.0 - 013.0 (5) -> Nr. Sequencial do Registro no Lote.
		[FieldFixedLength(5)] [FieldAlign(AlignMode.Right, '0')] public int NumeroSequencialDoRegistro;

		//014.0 - 014.0 (1) -> Segmento.
		[FieldFixedLength(1)] [FieldAlign(AlignMode.Left, ' ')] public string Segmento = "J";

		//015.0 - 015.0 (1) -> Tipo de Movimento.
		[FieldFixedLength(1)] [FieldAlign(AlignMode.Right, '0')] public string TipoDeMovimento;

		//016.0 - 017.0 (2) -> Código de Movimento Remessa.
		[FieldFixedLength(2)] [FieldAlign(AlignMode.Right, '0')] public string InstrucaoParaMovimento;

		//018.0 - 061.0 (44) -> Código de Barras.
		[FieldFixedLength(44)]
		[FieldAlign(AlignMode.Right, '0')]
		public string CodigoDeBarras;

		//062.0 - 091.0 (30) -> Nome do Favorecido.
		[FieldFixedLength(30)] [FieldAlign(AlignMode.Left, ' ')] public string NomeDoFavorecido;

		//092.0 - 099.0 (8) -> Data de vencimento do título.
		[FieldFixedLength(8)]
		[FieldConverter(ConverterKind.Date, "ddMMyyyy")]
		public DateTime DataDeVencimento;

		//100.0 - 114.0 (15) -> Valor do Título.
		[FieldFixedLength(15)]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		[FieldAlign(AlignMode.Right, '0')]
		public decimal ValorDoTitulo;

		//115.0 - 129.0 (15) -> Valor do Desconto + Abatimento.
		[FieldFixedLength(15)]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		[FieldAlign(AlignMode.Right, '0')]
		public decimal ValorDoDescontoMaisAbatimento;

		//130.0 - 144.0 (15) -> Valor da Mora + Multa.
		[FieldFixedLength(15)]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		[FieldAlign(AlignMode.Right, '0')]
		public decimal ValorDoAcrescimo;

		//145.0 - 152.0 (8) -> Data do Pagamento.
		[FieldFixedLength(8)]
		[FieldConverter(ConverterKind.Date, "ddMMyyyy")]
		public DateTime DataDoPagamento;

		//153.0 - 167.0 (15) -> Valor do Pagamento.
		[FieldFixedLength(15)]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		[FieldAlign(AlignMode.Right, '0')]
		public decimal ValorDoPagamento;

		//168.0 - 182.0 (15) -> Quantidade de Moeda (Sem Utilização).
		[FieldFixedLength(15)]
		[FieldAlign(AlignMode.Right, '0')]
		public string QuantidadeDeMoeda;

		//183.0 - 184.0 (2) -> Tipo de Moeda.
		[FieldFixedLength(2)] [FieldAlign(AlignMode.Right, '0')] public string CodigoDaMoeda = "09";

		//185.0 - 204.0 (20) -> Seu Número.
		[FieldFixedLength(20)] [FieldAlign(AlignMode.Left, ' ')] public string SeuNumero;

		//205.0 - 224.0 (20) -> Nosso Número do Banco.
		[FieldFixedLength(20)] [FieldAlign(AlignMode.Left, ' ')] public string NossoNumero;

		//225.0 - 230.0 (6) -> Brancos.
		[FieldFixedLength(006)] public string Brancos6;

		//231.0 - 240.0 (10) -> Ocorrencias.		
		[FieldFixedLength(10)] [FieldAlign(AlignMode.Left, ' ')] public string Ocorrencias;
	}
}
