using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.Safra.Cnab400.Pagamentos.Registros
{
    #region SFD - Pagamento de Boleto - Safra400DetalhePagamentoBoleto

    [FixedLengthRecord()]
	public class Safra400DetalhePagamentoBoleto
	{
		#region Registro Detalhe

		//001 a 001
		//Moveremos o Código Fixo “1”
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public string CodigoRegistro = "1";
		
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
		public string Conta;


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
		//Brancos
		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos2;
		
		//038 a 062
		//Uso Exclusivo da Empresa
		[FieldFixedLength(25)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string UsoExclusivoEmpresa;
		
		//063 a 076
		//Identifica o seu número de inscrição CNPJ ou CPF do Fornecedor
		[FieldFixedLength(14)]
		[FieldAlign(AlignMode.Right, '0')]
		public string CodigoFornecedor;

		//077 a 079
		//Tipo de Documento “001” Pagamento Boleto e TX DARF / “002” TED
		[FieldFixedLength(3)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string TipoDocumento;
		
		//080 a 089
		//Nosso Número do título cadastrado na Pagadora
		[FieldFixedLength(10)]
		[FieldAlign(AlignMode.Right, '0')]
		public string NumCompromisso;

		//090 a 090
		//Verificador caso o Nosso Número do Cliente seja menor que 10 caracteres
		//ou Sequencial caso o TIPO DE DOCUMENTO seja "002" TED
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string SeqCompromisso;
		
		//091 a 107
		//Caracteres Brancos
		[FieldFixedLength(17)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos3;
		
		//108 a 108
		//A = Incluir; E = Excluir; B = Baixar; R= Regravar; T= Trocar Vencimento
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string CodigoOperacao;
		
		//109 a 110
		//Tipo de Ocorrência, Sempre Alimenta 00 – Bancário : Consultar Tabela Cód em Anexo 99- Errado
		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Right, '0')]
		public int CodigoOcorrencia;
		
		//111 a 120
		//Seu N°(Núm do Compromisso)
		[FieldFixedLength(10)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string SeuNumeroCompromisso;
		
		//121 a 126
		//Data de Vencimento
		[FieldFixedLength(6)]
		[FieldConverter(ConverterKind.Date, "ddMMyy")]
		public DateTime DataVencimento;
		
		//127 a 139
		//Valor do Compromisso com as 2 últimas posições como decimais
		[FieldFixedLength(13)]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		[FieldAlign(AlignMode.Right, '0')]
		public decimal ValorPagamento;
		
		//140 a 142
		//Tipo de Pagamento
		[FieldFixedLength(3)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string TipoPagamento;

		//143 a 145
		//Banco Destino se determinado o DOC/TED
		[FieldFixedLength(3)]
		[FieldAlign(AlignMode.Right, '0')]
		public string BancoDestino;
		
		//146 a 152
		//Agencia destino se determinado o DOC/TED
		[FieldFixedLength(7)]
		[FieldAlign(AlignMode.Right, '0')]
		public string AgenciaDestino;
		
		//153 a 155
		//Zeros se DOC/TED
		[FieldFixedLength(3)]
		[FieldAlign(AlignMode.Right, '0')]
		public string Zeros;
		
		//156 a 165
		//Conta Corrente Destino se determinado o DOC/TED
		[FieldFixedLength(10)]
		[FieldAlign(AlignMode.Right, '0')]
		public string ContaCorrenteDestino;
		
		//166 a 185
		//Traço da partida do bancos pois se botar o zero vai zerar coluna do banco e agência
		[FieldFixedLength(20)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos4;
		
		//186 a 192
		//Agencia base Safra onde será feita a contabilização do pagamento
		[FieldFixedLength(7)]
		[FieldAlign(AlignMode.Right, '0')]
		public string AgenciaPagamentos;
		
		//193 a 208
		//Nosso número dentro do compromisso – “Utilizado para DDA” (Enviar Brancos caso não seja pago dentro do convênio)
		[FieldFixedLength(16)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string NossoNumero;
		
		//209 a 246
		//Brancos
		[FieldFixedLength(39)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos5;
		
		//247 a 249
		//Banco Portador do Bloqueto
		[FieldFixedLength(3)]
		[FieldAlign(AlignMode.Right, '0')]
		public string BancoPortadorBloqueto;
		
		//250 a 262
		//Valor do Abatimento
		[FieldFixedLength(13)]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		[FieldAlign(AlignMode.Right, '0')]
		public decimal ValorAbatimento;
		
		//263 a 292
		//Nome do Fornecedor
		[FieldFixedLength(30)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string NomeFornecedor;
		
		//293 a 302
		//Brancos
		[FieldFixedLength(10)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos6;

		//303 a 346
		//Codigo de barras (Enviar brancos caso não seja pago dentro do convênio)
		[FieldFixedLength(44)]
		[FieldAlign(AlignMode.Right, '0')]
		public string CodigoDeBarras;
		
		//347 a 359
		//Valor do Juros e Multa – enviar zero.
		[FieldFixedLength(13)]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		[FieldAlign(AlignMode.Right, '0')]
		public decimal JurosMoraMulta;

		//360 a 365
		//Data do Pagamento que desejar efetuar, este campo será considerado caso a decisão “P” seja efetuada .
		[FieldFixedLength(6)]
		[FieldConverter(ConverterKind.Date, "ddMMyy")]
		public DateTime DataPagamento;

		//366 a 378
		//Valor do Boleto que será compatível com o valor digitado na linha digitável
		[FieldFixedLength(13)]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		[FieldAlign(AlignMode.Right, '0')]
		public decimal ValorAutorizadoPag;

		//379 a 382
		//Código da moeda, caso seja unidade de real deverá ser substituído pelos cliente pelo (“0 retorno”) zero
		[FieldFixedLength(4)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Moeda;
		
		//383 a 386
		//Brancos retorno trouxe “09”, tipo de carteira do cedente
		[FieldFixedLength(4)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string TipoCarteira;
		
		//387 a 389
		//Faturamento Vendas, Duplicata, Nota Fiscal, etc. retorno trouxe ”02” carteira de bancos
		[FieldFixedLength(3)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string EspecieDoc;

		//390 a 393
		//Branco retorno trouxe “02” carteira de banco
		[FieldFixedLength(4)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos7;
		
		//394 a 399
		//Numero Sequencia:  SEMPRE VAI VIR ZERO
		[FieldFixedLength(6)]
		[FieldAlign(AlignMode.Right, '0')]
		public int NumSequencial;
		#endregion
	}
    #endregion

    #region SFD - Pagamento de Dda - Safra400DetalhePagamentoDda

    /// <summary>
    /// Describes the direct-debit slip detail line for payment orders. Its columns are identical to
    /// DdaSafra400RetornoDda, so both classes have to change together to keep the positions
    /// aligned. Unlike Safra400DetalhePagamentoBoleto, CodigoRegistro has no default, and the
    /// caller must set it to "1". The declared widths sum to 400, with the 392-394 slot 3
    /// characters wide, which puts the sequence field at 395-400 as declared. On writing, each
    /// DateTime field always produces a full date in its ddMMyy or ddMMyyyy format. The layout's
    /// zeroed dates for no discount or no negotiation cannot be produced from a DateTime.
    /// CnpjCpfSacado is a decimal under a right-aligned, zero-padded attribute, so the number is
    /// written with its leading zeros padded back to 14 characters. The three 13-character
    /// money columns for value, interest and fine keep two implied decimal places, for example
    /// 1500.00 becomes 0000000150000.
    /// </summary>
    [FixedLengthRecord()]
	public class Safra400DetalhePagamentoDda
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
	#endregion
}
