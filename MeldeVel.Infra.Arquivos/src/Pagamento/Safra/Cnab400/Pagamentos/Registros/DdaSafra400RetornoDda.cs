using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.Safra.Cnab400.Pagamentos.Registros
{
	[FixedLengthRecord()]
	public class DdaSafra400RetornoDda
	{
		#region Registro Detalhe

		//001 a 001
		//Moveremos o Código Fixo “1”
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string CodigoRegistro;

		//002 a 003
		//Identifica o seu tipo de inscrição (Tipo 1-CPF ou Tipo 2-CNPJ)
		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Right, '0')]
		public string CodigoInscricao;
		
		//004 a 017
		//Identifica o seu número de inscrição CNPJ ou CPF
		[FieldFixedLength(14)]
		[FieldAlign(AlignMode.Right, '0')]
		public string NumInscricao;
		
		//018 a 025
		//Seu Cod Cedente (Mesmo informado a agência e conta débito)
		[FieldFixedLength(8)]
		[FieldAlign(AlignMode.Right, '0')]
		public string CodigoEmpresa;

		//026 a 028
		//Convenção
		[FieldFixedLength(3)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos;

		//029 a 035
		//Código da Agência – Código da agência debita
		[FieldFixedLength(7)]
		[FieldAlign(AlignMode.Right, '0')]
		public string CodAgencia;

		//036 a 037
		//Uso Exclusivo Banco
		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string UsoExclusivoBanco;
		
		//038 a 062
		//Zeros
		[FieldFixedLength(25)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string UsoExclusivoCliente;
		
		//063 a 076
		//Identifica o seu número de inscrição CNPJ ou CPF
		[FieldFixedLength(14)]
		[FieldAlign(AlignMode.Right, '0')]
		public string CodigoFornecedor;

		//077 a 079
		//03 = Documento DDA
		[FieldFixedLength(3)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string TipoDocumento;

		//080 a 089
		//Nosso Número do título cadastrado na Pagadora – DDA
		[FieldFixedLength(10)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string NossoNumero;

		//090 a 090
		//Código Fixo "0" – (Zero)
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string UsoExclusivoBanco2;

		//091 a 098
		//Data da Movimentação
		[FieldFixedLength(8)]
		[FieldConverter(ConverterKind.Date, "ddMMyyyy")]
		public DateTime DataMovimento;
		
		//099 a 106
		//Caracteres Brancos
		[FieldFixedLength(8)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos2;
		
		//107 a 107
		//A = Incluir Boleto; E = Excluir Boleto; B = Baixar Boleto; R = Regravar Boleto; T = Trocar Vencimento
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string CodigoOperacao;
		
		//108 a 109
		//99 – Erro: Identificar Localizar Motivo na Tabela
		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Right, '0')]
		public string CodigoOcorrencia;
		
		//110 a 115
		//Data da Ocorrência
		[FieldFixedLength(6)]
		[FieldConverter(ConverterKind.Date, "ddMMyy")]
		public DateTime DataOcorrencia;
		
		//116 a 130
		//Seu N° atribuído em DDA
		[FieldFixedLength(15)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string SeuNumeroDda;
		
		//131 a 132
		//Branco
		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos3;
		
		//133 a 133
		//"0" = NÃO NEGOCIADO;"1"=NEGOCIADO
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string TituloNegociado;
		
		//134 a 136
		//Julgar apenas código 30
		[FieldFixedLength(3)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string TipoPagamento;
		
		//137 a 142
		//Data da Negociação UTILIZAR DIA ZERADO CASO EH tipo pagamento for 497 – RETIRAR PARA BAIXAR
		[FieldFixedLength(6)]
		[FieldConverter(typeof(DataOuZerosConverter), "ddMMyy")]
		public DateTime DataNegociacao;
		
		//143 a 145
		//Código do Banco Cedente
		[FieldFixedLength(3)]
		[FieldAlign(AlignMode.Right, '0')]
		public string BancoCedente;
		
		//146 a 151
		//Data de Vencimento do título
		[FieldFixedLength(6)]
		[FieldConverter(ConverterKind.Date, "ddMMyy")]
		public DateTime DataVencimento;
		
		//152 a 164
		//Valor do Título (Tipo de Documento Contrato)
		[FieldFixedLength(13)]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		[FieldAlign(AlignMode.Right, '0')]
		public decimal ValorCompromisso;
		
		//165 a 177
		//Juros de Mora (Tipo de Documento Contrato)
		[FieldFixedLength(13)]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		[FieldAlign(AlignMode.Right, '0')]
		public decimal JurosCompromisso;
		
		//178 a 190
		//Multas (Tipo de Documento Contrato)
		[FieldFixedLength(13)]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		[FieldAlign(AlignMode.Right, '0')]
		public decimal MultaCompromisso;
		
		//191 a 220
		//Nome do Fornecedor cadastrado na Pagadora – DDA
		[FieldFixedLength(30)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string NomeFornecedor;
		
		//221 a 250
		//Nome do Cliente onde foi emitido o boleto – Sacador avalista.
		[FieldFixedLength(30)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string NomeSacadorAvalista;
		
		//251 a 264
		//CPF Do Cliente onde foi emitido o boleto
		[FieldFixedLength(14)]
		[FieldAlign(AlignMode.Right, '0')]
		public decimal CnpjCpfSacado;
		
		//265 a 280
		//Numero do Pedido
		[FieldFixedLength(16)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string SeuNumero;
		
		//281 a 286
		//Data de Vencimento com Desconto  ZERADO SIGNIFICA SEM DESCONTO
		[FieldFixedLength(6)]
		[FieldConverter(typeof(DataOuZerosConverter), "ddMMyy")]
		public DateTime DataDesconto;
		
		//287 a 299
		//Valor do Desconto ZERADO SIGNIFICA SEM DESCONTO
		[FieldFixedLength(13)]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		[FieldAlign(AlignMode.Right, '0')]
		public decimal ValorDesconto;
		
		//300 a 343
		//CODIGO DE BARRAS (TIPO DE DOCUMENTO OBRIGATORIAMENTE DEVE SER CONTRATO)
		[FieldFixedLength(44)]
		[FieldAlign(AlignMode.Right, '0')]
		public string CodigoDeBarras;
		
		//344 a 344
		//Constemos “1”
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string Fixo2;
		
		//345 a 352
		//DAta de Vencimento
		[FieldFixedLength(8)]
		[FieldConverter(ConverterKind.Date, "ddMMyyyy")]
		public DateTime DataVencimentoBoleto;
		
		//353 a 360
		//DAta do Desconto
		[FieldFixedLength(8)]
		[FieldConverter(ConverterKind.Date, "ddMMyyyy")]
		public DateTime DataDesconto2;
		
		//361 a 368
		//Data Vencimento Ziero
		[FieldFixedLength(8)]
		[FieldConverter(ConverterKind.Date, "ddMMyyyy")]
		public DateTime DataVencimento2;
		
		//369 a 375
		//Branco
		[FieldFixedLength(7)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos4;
		
		//376 a 382
		//Zeros
		[FieldFixedLength(7)]
		[FieldAlign(AlignMode.Right, '0')]
		public string Zeros;
		
		//383 a 383
		//“E” – Este código implica que o valor é EURO, prevalecendo este código em caso de conflito com a moeda impressa.
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string CodigoMoeda;
		
		//384 a 389
		//DAta de Vencimento
		[FieldFixedLength(6)]
		[FieldConverter(ConverterKind.Date, "ddMMyy")]
		public DateTime DataVencimento3;
		
		//390 a 391
		//Tipo de moeda
		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Moeda;
		
		//392 a 394
		//e uso exclusivo Banco
		[FieldFixedLength(3)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos5;
		
		//395 a 400
		//Numero Sequencia:  SEMPRE VAI VIR ZERO
		[FieldFixedLength(6)]
		[FieldAlign(AlignMode.Right, '0')]
		public string NumSequencial;

		#endregion
	}
}
