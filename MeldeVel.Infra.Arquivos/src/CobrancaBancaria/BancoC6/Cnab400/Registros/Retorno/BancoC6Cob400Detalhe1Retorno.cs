using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoC6.Cnab400.Registros.Retorno
{
	/// <summary>
	/// Segmento de Detalhe
	/// </summary>
	[FixedLengthRecord]
	public class BancoC6Cob400Detalhe1Retorno
	{
		// Tipo de registro
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string TipoDeRegistro = "1";

		#region Identificação da Empresa Cedente

		// Tipo de inscrição
		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Right, '0')]
		public string TipoDeInscricaoEmpresa;

		// Inscrição da Empresa
		[FieldFixedLength(14)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string InscricaoDaEmpresa;

		// Conta de cobrança
		[FieldFixedLength(12)]
		[FieldAlign(AlignMode.Right, '0')]
		public string ContaDeCobranca;

		// Brancos
		[FieldFixedLength(8)]
		[FieldAlign(AlignMode.Right, ' ')]
		public string Brancos1;

		#endregion

		// Seu número
		[FieldFixedLength(25)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string SeuNumero;

		#region Identificação do Título

		// Nosso número
		[FieldFixedLength(12)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string NossoNumero;

		// Nosso número (somente titulos excluídos da cobrança direta)
		[FieldFixedLength(12)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string NossoNumeroComplementar;

		// Brancos
		[FieldFixedLength(20)]
		[FieldAlign(AlignMode.Right, ' ')]
		public string Brancos2;

		// Código da carteira
		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Left, '0')]
		public string CodigoDaCarteira;

		// Ocorrência (Código da ocorrência)
		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Left, '0')]
		public string Ocorrencia;

		// Data da ocorrência (Informar a data do movimento)
		[FieldFixedLength(6)]
		[FieldAlign(AlignMode.Left, '0')]
		public string DataDaOcorrencia;

		// Nº do documento
		[FieldFixedLength(10)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string NumeroDoDocumento;

		// Brancos
		[FieldFixedLength(20)]
		[FieldAlign(AlignMode.Right, ' ')]
		public string Brancos3;

		// Data de vencimento
		[FieldFixedLength(6)]
		[FieldConverter(ConverterKind.Date, "ddMMyy")]
		public DateTime DataVencimento;

		// Valor do título
		[FieldFixedLength(13)]
		[FieldAlign(AlignMode.Right, '0')]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		public decimal ValorDoTitulo;

		// Código do banco encarregado da cobrança
		[FieldFixedLength(3)]
		[FieldAlign(AlignMode.Right, '0')]
		public string BancoCobrador;

		// Código da agência depositária
		[FieldFixedLength(5)]
		[FieldAlign(AlignMode.Right, '0')]
		public string AgenciaCobrador;

		// Brancos
		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Right, ' ')]
		public string Brancos4;

		#endregion

		#region Valores das Tarifas, Abatimentos e Descontos, Principal e Acréscimos

		// Valor das tarifas/custas
		[FieldFixedLength(13)]
		[FieldAlign(AlignMode.Right, '0')]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		public decimal ValorTarifas;

		// Brancos
		[FieldFixedLength(39)]
		[FieldAlign(AlignMode.Right, ' ')]
		public string Brancos5;

		// Valor do abatimento
		[FieldFixedLength(13)]
		[FieldAlign(AlignMode.Right, '0')]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		public decimal ValorAbatimento;

		// Valor do desconto
		[FieldFixedLength(13)]
		[FieldAlign(AlignMode.Right, '0')]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		public decimal ValorDesconto;

		// Valor do principal
		[FieldFixedLength(13)]
		[FieldAlign(AlignMode.Right, '0')]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		public decimal ValorPrincipal;

		// Valor de juros
		[FieldFixedLength(13)]
		[FieldAlign(AlignMode.Right, '0')]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		public decimal ValorJuros;

		// Valor de outros acréscimos
		[FieldFixedLength(13)]
		[FieldAlign(AlignMode.Right, '0')]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		public decimal ValorOutroAcrescimos;

		// Brancos
		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Right, ' ')]
		public string Brancos6;

		#endregion

		// Brancos
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, ' ')]
		public string Brancos7;

		// data do crédito (menos a tarifa de cobrança)
		[FieldFixedLength(6)]
		[FieldAlign(AlignMode.Right, '0')]
		public string DataCredito;

		// Brancos
		[FieldFixedLength(64)]
		[FieldAlign(AlignMode.Right, ' ')]
		public string Brancos8;

		// posição de campos invalidados
		[FieldFixedLength(12)]
		[FieldAlign(AlignMode.Right, '0')]
		public string PosicaoCampoInvalidos;

		// Motivo da ocorrência
		[FieldFixedLength(16)]
		[FieldAlign(AlignMode.Right, '0')]
		public string MotivoOcorrencia;

		// Brancos
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, ' ')]
		public string Brancos9;

		#region Sequencial

		// Número sequencial do arquivo/registro
		[FieldFixedLength(6)]
		[FieldAlign(AlignMode.Right, '0')]
		public string SequencialArquivo;

		#endregion
	}
}
