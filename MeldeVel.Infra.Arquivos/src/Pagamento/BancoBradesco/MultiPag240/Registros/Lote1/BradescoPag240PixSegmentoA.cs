using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoBradesco.MultiPag240.Registros.Lote1
{
	/// <summary>
	/// Segment A record for one transfer, with TipoDeRegistro "3" like the other detail segments.
	/// DataDoPagamento is converted as a ddMMyyyy date. DataRealDoPagamento is a plain string with
	/// zero padding, so a blank or null value is written as eight zeros rather than a date. The
	/// documented columns end at 237. MoedaTipo fills 238-240 to reach 240.
	/// </summary>
	[FixedLengthRecord()]
	public class BradescoPag240PixSegmentoA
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
		[FieldFixedLength(1)] [FieldAlign(AlignMode.Left, ' ')] public string Segmento = "A";

		//015.0 - 015.0 (1) -> Tipo de Movimento.
		[FieldFixedLength(1)] [FieldAlign(AlignMode.Right, '0')] public int TipoDeMovimento;

		//016.0 - 017.0 (2) -> Código de Movimento Remessa.
		[FieldFixedLength(2)] [FieldAlign(AlignMode.Right, '0')] public string InstrucaoParaMovimento;

		//018.0 - 020.0 (3) -> Código da Câmara Centralizadora.
		[FieldFixedLength(3)] [FieldAlign(AlignMode.Right, '0')] public string Camara;

		//021.0 - 023.0 (3) -> Código do Banco do Favorecido.
		[FieldFixedLength(3)] [FieldAlign(AlignMode.Right, '0')] public string BancoFavorecido;

		//024.0 - 028.0 (5) -> Agência Mentenedora da Conta.
		[FieldFixedLength(5)] [FieldAlign(AlignMode.Right, '0')] public string AgenciaFavorecido;

		//029.0 - 029.0 (1) -> Digito da Agência.
		[FieldFixedLength(1)] [FieldAlign(AlignMode.Left, ' ')] public string AgenciaFavorecidoDigito;

		//030.0 - 041.0 (12) -> Número da Conta.
		[FieldFixedLength(12)] [FieldAlign(AlignMode.Right, '0')] public string ContaFavorecido;

		//042.0 - 042.0 (1) -> Digito da Conta.
		[FieldFixedLength(1)] [FieldAlign(AlignMode.Right, ' ')] public string ContaFavorecidoDigito;

		//043.0 - 043.0 (1) -> Digito da Agencia/Conta.
		[FieldFixedLength(1)] [FieldAlign(AlignMode.Left, ' ')] public string ContaFavorecidoDigitoAgenciaEConta;

		//044.0 - 073.0 (30) -> Nome do Favorecido.
		[FieldFixedLength(30)] [FieldAlign(AlignMode.Left, ' ')] public string NomeDoFavorecido;

		//074.0 - 093.0 (20) -> Nr. Documento Atribuído ao Título Pela Empresa.
		[FieldFixedLength(20)] public string SeuNumero;

		//094 - 101 - Data Efetiva de Pagamento.
		[FieldFixedLength(8)]
		[FieldConverter(ConverterKind.Date, "ddMMyyyy")]
		public DateTime DataDoPagamento;

		//102 - 116 - Quantidade da Moeda.
		[FieldFixedLength(15)] [FieldAlign(AlignMode.Right, '0')] public string QuantidadeMoeda;

		//117 - 131 - Valor do Pagamento.
		[FieldFixedLength(15)]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		[FieldAlign(AlignMode.Right, '0')]
		public decimal ValorDoPagamento;

		//132 - 151 - Nr. Documento Atribuído pelo Banco.
		[FieldFixedLength(20)] [FieldAlign(AlignMode.Right, ' ')] public string NossoNumero;

		//152 - 159 - Data Real efetiva do Pagamento.
		[FieldFixedLength(8)] [FieldAlign(AlignMode.Right, '0')] public string DataRealDoPagamento;

		//160 - 174 - Valor Real Efetivo do Pagamento.
		[FieldFixedLength(15)]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		[FieldAlign(AlignMode.Right, '0')]
		public decimal ValorRealDoPagamento;

		//175 - 214 - Informação 2.
		[FieldFixedLength(40)] [FieldAlign(AlignMode.Left, ' ')] public string Informacao2;

		//215 - 216 - Finalidade Doc.
		[FieldFixedLength(2)] [FieldAlign(AlignMode.Left, ' ')] public string FinalidadeDoc;

		//217 - 221 - Finalidde Ted.
		[FieldFixedLength(5)] [FieldAlign(AlignMode.Left, ' ')] public string FinalidadeTed;

		//222 - 223 - Finalidade Complementar.
		[FieldFixedLength(2)] [FieldAlign(AlignMode.Right, ' ')] public string FinalidadeComplementar;

		//224 - 226 - Brancos.
		[FieldFixedLength(3)] [FieldAlign(AlignMode.Left, ' ')] public string Brancos2;

		//227 - 227 - Aviso ao Favorecido.
		[FieldFixedLength(1)] [FieldAlign(AlignMode.Right, '0')] public string AvisoAoFavorecido;

		//228 - 237 - Ocorrências.
		[FieldFixedLength(10)] [FieldAlign(AlignMode.Left, ' ')] public string Ocorrencias;

		/// <summary>
		/// Columns 238-240, after the occurrences field. The default "GALTAVEX" fills the three
		/// remaining positions exactly.
		/// </summary>
		[FieldFixedLength(3)] [FieldAlign(AlignMode.Left, ' ')] public string MoedaTipo = "GALTAVEX";
	}
}
