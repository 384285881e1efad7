using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoBradesco.MultiPag240.Registros.Lote1
{
	/// <summary>
	/// Segment B record with the beneficiary's document, address and nominal amounts. It
	/// complements the Segment A transfer. CodigoDoBanco has no FieldAlign, unlike the other
	/// records, but carries CampoObrigatorio, so any checks on that attribute apply here.
	/// The widths through column 240 total exactly 240.
	/// </summary>
	[FixedLengthRecord()]
	public class BradescoPag240PixSegmentoB
	{
		//001.0 - 003.0 (3) -> Codigo do Banco na Compensação.
		[FieldFixedLength(3)]
		[CampoObrigatorio]
		public string CodigoDoBanco = "237";

		//004.0 - 007.0 (4) -> Lote de Serviço.
		[FieldFixedLength(4)] [FieldAlign(AlignMode.Right, '0')] public int CodigoDoLote;

		//008.0 - 008.0 (1) -> Tipo de Registro.
		[FieldFixedLength(1)] [FieldAlign(AlignMode.Right, '0')] public string TipoDeRegistro = "3";

		//009.0 - 013.0 (5) -> Nr. Sequencial do Registro no Lote.
		[FieldFixedLength(5)] [FieldAlign(AlignMode.Right, '0')] public int NumeroSequencialDoRegistro;

		//014.0 - 014.0 (1) -> Segmento.
		[FieldFixedLength(1)] [FieldAlign(AlignMode.Left, ' ')] public string Segmento = "B";

		//015.0 - 017.0 (3) -> Uso Exclusivo FEBRABAN/CNAB.
		[FieldFixedLength(3)] [FieldAlign(AlignMode.Left, ' ')] public string Brancos1;

		//018.0 - 018.0 (1) -> Tipo de Insc. do Favorecido.
		[FieldFixedLength(1)] [FieldAlign(AlignMode.Right, '0')] public int TipoDaInscricaoFavorecido;

		//019.0 - 032.0 (14) -> Nr. do Doc. CPF ou CGC do Beneficiário.
		[FieldFixedLength(14)]
		[FieldAlign(AlignMode.Right, '0')]
		public string NumerodaInscricaoDoFavorecido;

		//033.0 - 062.0 (30) -> Endereço do Favorecido.
		[FieldFixedLength(30)] public string EnderecoDoFavorecido;

		//063.0 - 067.0 (5) -> Nr. Local do Favorecido.
		[FieldFixedLength(5)] [FieldAlign(AlignMode.Right, '0')] public string NumeroDoFavorecido;

		//068.0 - 082.0 (15) -> Complemento do Favorecido.
		[FieldFixedLength(15)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string ComplementoDoFavorecido;

		//083.0 - 097.0 (15) -> Bairro do Favorecido.
		[FieldFixedLength(15)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string BairroDoFavorecido;

		//098.0 - 117.0 (20) -> Cidade do Favorecido.
		[FieldFixedLength(20)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string CidadeDoFavorecido;

		//118.0 - 125.0 (8) -> CEP do Favorecido.
		[FieldFixedLength(8)] [FieldAlign(AlignMode.Right, '0')] public string CepDoFavorecido;

		//126.0 - 127.0 (2) -> Sigla do Estado do Favorecido.
		[FieldFixedLength(2)] [FieldAlign(AlignMode.Left, ' ')] public string EstadoDoFavorecido;

		//128.0 - 135.0 (8) -> Data Nominal para Pagamento.
		[FieldFixedLength(8)]
		[FieldConverter(ConverterKind.Date, "ddMMyyyy")]
		public DateTime DataDoVencimento;

		//136.0 - 150.0 (15) -> Valor Nominal a Pagar.
		[FieldFixedLength(15)]
		[FieldAlign(AlignMode.Right, '0')]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		public decimal ValorDoDocumento;

		//151.0 - 165.0 (15) -> Valor do Abatimento.
		[FieldFixedLength(15)]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		[FieldAlign(AlignMode.Right, '0')]
		public decimal ValorDeAbatimento;

		//166.0 - 180.0 (15) -> Valor do Desconto.
		[FieldFixedLength(15)]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		[FieldAlign(AlignMode.Right, '0')]
		public decimal ValorDoDesconto;

		//181.0 - 195.0 (15) -> Valor da Mora.
		[FieldFixedLength(15)]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		[FieldAlign(AlignMode.Right, '0')]
		public decimal ValorDeMora;

		//196.0 - 210.0 (15) -> Valor da Multa.
		[FieldFixedLength(15)]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		[FieldAlign(AlignMode.Right, '0')]
		public decimal ValorDeMulta;

		//211.0 - 225.0 (15) -> Nr. do Documento Atribuído pelo Favorecido.
		[FieldFixedLength(15)] [FieldAlign(AlignMode.Left, ' ')] public string NrDocumentoDoFavorecido;

		//226.0 - 226.0 (1) -> Código do Aviso ao Favorecido.
		[FieldFixedLength(1)] [FieldAlign(AlignMode.Right, '0')] public string AvisoAoFavorecido;

		//227.0 - 232.0 (6) -> CO da UG para Centralizadora.
		[FieldFixedLength(6)]
		[FieldAlign(AlignMode.Right, ' ')]
		public string CodigoUgCentraliuzadora;

		//233.0 - 240.0 (8) -> Ocorrencias.
		[FieldFixedLength(8)] [FieldAlign(AlignMode.Left, ' ')] public string Ocorrencias;
	}
}
