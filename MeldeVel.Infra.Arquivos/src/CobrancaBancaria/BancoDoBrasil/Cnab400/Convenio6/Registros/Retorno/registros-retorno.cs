using System;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cnab400.Convenio6.Registros.Retorno
{
	/// <summary>
	/// Fields are read in declaration order, so their order and widths define the column positions;
	/// reordering or resizing one shifts every later field.
	/// </summary>
	[FileHelpers.FixedLengthRecord]
	public class BancoDoBrasilCbr641Convenio6Detalhe3Retorno
	{
		///<summary>
		/// Informar o código '3'
		///</summary>
		[FieldFixedLength( 1 )]
		[FieldAlign( AlignMode.Right, '0' )]
		public String TipoDeRegistro;

		///<summary>
		/// Campo do Nosso Número
		///</summary>
		[FieldFixedLength( 11 )]
		[FieldAlign( AlignMode.Right, '0' )]
		public String NossoNumero;

		///<summary>
		/// Campo do Nosso Número - Digito
		///</summary>
		[FieldFixedLength( 1 )]
		[FieldAlign( AlignMode.Right, '0' )]
		public String NossoNumeroDigito;

		///<summary>
		/// Campo do Número da Operação
		///</summary>
		[FieldFixedLength( 9 )]
		[FieldAlign( AlignMode.Right, '0' )]
		public String NumeroOperacao;

		///<summary>
		/// Data da Operação
		///</summary>
		[FieldFixedLength( 8 )]
		[FieldAlign( AlignMode.Right, '0' )]
		public String DataOperacao;

		///<summary>
		/// Taxa do Juros no ponto de venda
		///</summary>
		[FieldFixedLength( 5 )]
		[FieldAlign( AlignMode.Right, '0' )]
		public String TaxaDeJurosVendendor;

		///<summary>
		/// Tava do Juros do comprador
		///</summary>
		[FieldFixedLength( 5 )]
		[FieldAlign( AlignMode.Right, '0' )]
		public String TaxaDeJurosComprador;

		///<summary>
		/// Valor do Titulo - x' (v9(13)v99
		///</summary>
		[FieldFixedLength( 15 )]
		[FieldAlign( AlignMode.Right, '0' )]
		[FieldConverter( typeof( MeldeVel.Infra.Arquivos.Conversores.TwoDecimalsConverter ) )]
		public Decimal ValorTitulo;

		///<summary>
		/// Valor da venda
		///</summary>
		[FieldFixedLength( 15 )]
		[FieldAlign( AlignMode.Right, '0' )]
		[FieldConverter( typeof( MeldeVel.Infra.Arquivos.Conversores.TwoDecimalsConverter ) )]
		public Decimal ValorVenda;

		///<summary>
		/// Valor dos Encargos
		///</summary>
		[FieldFixedLength( 15 )]
		[FieldAlign( AlignMode.Right, '0' )]
		[FieldConverter( typeof( MeldeVel.Infra.Arquivos.Conversores.TwoDecimalsConverter ) )]
		public Decimal ValorEncargos;

		///<summary>
		/// Valor do IOF
		///</summary>
		[FieldFixedLength( 15 )]
		[FieldAlign( AlignMode.Right, '0' )]
		[FieldConverter( typeof( MeldeVel.Infra.Arquivos.Conversores.TwoDecimalsConverter ) )]
		public Decimal ValorIof;

		///<summary>
		/// Valor Abatimento
		///</summary>
		[FieldFixedLength( 15 )]
		[FieldAlign( AlignMode.Right, '0' )]
		[FieldConverter( typeof( MeldeVel.Infra.Arquivos.Conversores.TwoDecimalsConverter ) )]
		public Decimal ValorAbatimento;

		///<summary>
		/// Época da Equalização
		///</summary>
		[FieldFixedLength( 1 )]
		[FieldAlign( AlignMode.Right, '0' )]
		public String EpocaEqualizacao;

		///<summary>
		/// Natureza da Equalização
		///</summary>
		[FieldFixedLength( 1 )]
		[FieldAlign( AlignMode.Right, '0' )]
		public String NaturezaEqualizacao;

		///<summary>
		/// Valor da Equalização
		///</summary>
		[FieldFixedLength( 15 )]
		[FieldAlign( AlignMode.Right, '0' )]
		[FieldConverter( typeof( MeldeVel.Infra.Arquivos.Conversores.TwoDecimalsConverter ) )]
		public Decimal ValorEqualizacao;

		///<summary>
		/// Valor dos Juros da Prorrogação
		///</summary>
		[FieldFixedLength( 15 )]
		[FieldAlign( AlignMode.Right, '0' )]
		[FieldConverter( typeof( MeldeVel.Infra.Arquivos.Conversores.TwoDecimalsConverter ) )]
		public Decimal ValorJurosProrrogacao;

		///<summary>
		/// Valor dos Desconto de IOF
		///</summary>
		[FieldFixedLength( 15 )]
		[FieldAlign( AlignMode.Right, '0' )]
		[FieldConverter( typeof( MeldeVel.Infra.Arquivos.Conversores.TwoDecimalsConverter ) )]
		public Decimal ValorIofProrrogacao;

		///<summary>
		/// Valor de IOF em Atraso
		///</summary>
		[FieldFixedLength( 15 )]
		[FieldAlign( AlignMode.Right, '0' )]
		[FieldConverter( typeof( MeldeVel.Infra.Arquivos.Conversores.TwoDecimalsConverter ) )]
		public Decimal ValorIofAtraso;

		///<summary>
		/// Nome Comprador
		///</summary>
		[FieldFixedLength( 37 )]
		[FieldAlign( AlignMode.Left, ' ' )]
		public String NomeComprador;

		///<summary>
		/// Tipo da Inscrião do Comprador
		///</summary>
		[FieldFixedLength( 1 )]
		[FieldAlign( AlignMode.Right, '0' )]
		public String TipoInscricaoComprador;

		///<summary>
		/// Inscrição do Comprador
		///</summary>
		[FieldFixedLength( 14 )]
		[FieldAlign( AlignMode.Right, '0' )]
		public String InscricaoComprador;

		///<summary>
		/// Campo da Conversão
		///</summary>
		[FieldFixedLength( 2 )]
		[FieldAlign( AlignMode.Right, '0' )]
		public String Conversao240;

		///<summary>
		/// Campo do Nosso Número 17
		///</summary>
		[FieldFixedLength( 17 )]
		[FieldAlign( AlignMode.Left, ' ' )]
		public String NossoNumero17;

		///<summary>
		/// Campo do valor da Baixa
		///</summary>
		[FieldFixedLength( 15 )]
		[FieldAlign( AlignMode.Right, '0' )]
		[FieldConverter( typeof( MeldeVel.Infra.Arquivos.Conversores.TwoDecimalsConverter ) )]
		public Decimal ValorBaixa;

		///<summary>
		/// Campo de valor de estorno de Eqaulização
		///</summary>
		[FieldFixedLength( 15 )]
		[FieldAlign( AlignMode.Right, '0' )]
		[FieldConverter( typeof( MeldeVel.Infra.Arquivos.Conversores.TwoDecimalsConverter ) )]
		public Decimal ValorEstornoEqualizacao;

		///<summary>
		/// Campo de valor de nova Eqaulização
		///</summary>
		[FieldFixedLength( 15 )]
		[FieldAlign( AlignMode.Right, '0' )]
		[FieldConverter( typeof( MeldeVel.Infra.Arquivos.Conversores.TwoDecimalsConverter ) )]
		public Decimal ValorNovaEqualizacao;

		///<summary>
		/// Campo de valor de Diferença de Eqaulização
		///</summary>
		[FieldFixedLength( 15 )]
		[FieldAlign( AlignMode.Right, '0' )]
		[FieldConverter( typeof( MeldeVel.Infra.Arquivos.Conversores.TwoDecimalsConverter ) )]
		public Decimal ValorDiferencaEqualizacao;

		///<summary>
		/// Indicador de débito e crédito
		///</summary>
		[FieldFixedLength( 1 )]
		[FieldAlign( AlignMode.Right, '0' )]
		public String IdicativoDebitoCredito;

		///<summary>
		/// Indicativo Naturesa Equalização
		///</summary>
		[FieldFixedLength( 1 )]
		[FieldAlign( AlignMode.Left, ' ' )]
		public String IdicativoNaturesaEqualizacao;

		///<summary>
		/// Indicativo Naturesa Equalização
		///</summary>
		[FieldFixedLength( 1 )]
		[FieldAlign( AlignMode.Left, ' ' )]
		public String IdicativoNaturesaEqualizacao2;

		///<summary>
		/// Valor IOF Não finaciado
		///</summary>
		[FieldFixedLength( 15 )]
		[FieldAlign( AlignMode.Right, '0' )]
		[FieldConverter( typeof( MeldeVel.Infra.Arquivos.Conversores.TwoDecimalsConverter ) )]
		public Decimal ValorIofNaoFinaciado;

		///<summary>
		/// Valor de comissão
		///</summary>
		[FieldFixedLength( 15 )]
		[FieldAlign( AlignMode.Right, '0' )]
		[FieldConverter( typeof( MeldeVel.Infra.Arquivos.Conversores.TwoDecimalsConverter ) )]
		public Decimal ValorComissao;

		///<summary>
		/// Brancos
		///</summary>
		[FieldFixedLength( 59 )]
		[FieldAlign( AlignMode.Left, ' ' )]
		public String Brancos;

		public BancoDoBrasilCbr641Convenio6Detalhe3Retorno ()
		{

		}
	}

	/// <summary>
	/// Type '5' detail carrying cheque payment data. It shares record code '5' with the e-mail
	/// record below, so the code alone cannot tell which class applies to a line.
	/// </summary>
	[FileHelpers.FixedLengthRecord]
	public class BancoDoBrasilCbr641Convenio6Detalhe5ChequeRetorno
	{
		///<summary>
		/// Informar o código '5'
		///</summary>
		[FieldFixedLength( 1 )]
		[FieldAlign( AlignMode.Right, '0' )]
		public String TipoDeRegistro = "5";

		///<summary>
		/// Tipo de serviço
		///</summary>
		[FieldFixedLength( 2 )]
		[FieldAlign( AlignMode.Right, '0' )]
		public String TipoServico;

		///<summary>
		/// Zeros
		///</summary>
		[FieldFixedLength( 2 )]
		[FieldAlign( AlignMode.Right, '0' )]
		public String Zeros;

		///<summary>
		/// Campo do nosso número
		///</summary>
		[FieldFixedLength( 17 )]
		[FieldAlign( AlignMode.Left, ' ' )]
		public String NossoNumero;

		///<summary>
		/// Data do Pagamento
		///</summary>
		[FieldFixedLength( 8 )]
		[FieldAlign( AlignMode.Right, '0' )]
		public String DataPagamento;

		///<summary>
		/// Zeros
		///</summary>
		[FieldFixedLength( 14 )]
		[FieldAlign( AlignMode.Right, '0' )]
		public String Zeros2;

		///<summary>
		/// Valor do Cheque
		///</summary>
		[FieldFixedLength( 15 )]
		[FieldAlign( AlignMode.Right, '0' )]
		public String ValorCheque;

		///<summary>
		/// Prazo Cheque
		///</summary>
		[FieldFixedLength( 3 )]
		[FieldAlign( AlignMode.Right, '0' )]
		public String PrasoCheque;

		///<summary>
		/// Zeros
		///</summary>
		[FieldFixedLength( 3 )]
		[FieldAlign( AlignMode.Right, '0' )]
		public String Zeros3;

		///<summary>
		/// Motivo Devolução
		///</summary>
		[FieldFixedLength( 3 )]
		[FieldAlign( AlignMode.Right, '0' )]
		public String MotivoDevolucao;

		///<summary>
		/// Brancos
		///</summary>
		[FieldFixedLength( 1 )]
		[FieldAlign( AlignMode.Left, ' ' )]
		public String Brancos;

		///<summary>
		/// Trilha Cheque
		///</summary>
		[FieldFixedLength( 34 )]
		[FieldAlign( AlignMode.Left, ' ' )]
		public String TrilhaCheque;

		///<summary>
		/// Trila de Capitua
		///</summary>
		[FieldFixedLength( 1 )]
		[FieldAlign( AlignMode.Left, ' ' )]
		public String TrilhaCapitura;

		///<summary>
		/// Zeros
		///</summary>
		[FieldFixedLength( 11 )]
		[FieldAlign( AlignMode.Right, '0' )]
		public String Zeros4;

		///<summary>
		/// Brancos
		///</summary>
		[FieldFixedLength( 279 )]
		[FieldAlign( AlignMode.Left, ' ' )]
		public String Brancos2;

		///<summary>
		/// Sequencial de Registro
		///</summary>
		[FieldFixedLength( 6 )]
		[FieldAlign( AlignMode.Right, '0' )]
		public String SequencialArquivo;

		public BancoDoBrasilCbr641Convenio6Detalhe5ChequeRetorno ()
		{

		}
	}

	/// <summary>
	/// Type '5' detail carrying the payer's e-mail. The columns add up to 400: 1 + 2 + 2 + 135 +
	/// 254 + 6.
	/// </summary>
	[FileHelpers.FixedLengthRecord]
	public class BancoDoBrasilCbr641Convenio6Detalhe5EmailRetorno
	{
		///<summary>
		/// Informar o código '5'
		///</summary>
		[FieldFixedLength( 1 )]
		[FieldAlign( AlignMode.Right, '0' )]
		public String TipoDeRegistro = "5";

		///<summary>
		/// Tipo de serviço
		///</summary>
		[FieldFixedLength( 2 )]
		[FieldAlign( AlignMode.Right, '0' )]
		public String TipoServico;

		///<summary>
		/// Zeros 1
		///</summary>
		[FieldFixedLength( 2 )]
		[FieldAlign( AlignMode.Right, '0' )]
		public String Zeros1;

		///<summary>
		/// Email do Pagador
		///</summary>
		[FieldFixedLength( 135 )]
		[FieldAlign( AlignMode.Left, ' ' )]
		public String EmailPagador;

		///<summary>
		/// Brancos 1
		///</summary>
		[FieldFixedLength( 254 )]
		[FieldAlign( AlignMode.Left, ' ' )]
		public String Brancos1;

		///<summary>
		///Sequencial de arquivo
		///</summary>
		[FieldFixedLength( 6 )]
		[FieldAlign( AlignMode.Right, '0' )]
		public String SequencialArquivo;

		public BancoDoBrasilCbr641Convenio6Detalhe5EmailRetorno ()
		{

		}
	}

	/// <summary>
	/// File trailer (code '9') with count and total value for each portfolio type: simple, linked,
	/// pledged, discounted and vendor. The columns add up to 400.
	/// </summary>
	[FileHelpers.FixedLengthRecord]
	public class BancoDoBrasilCbr641Convenio6TrailerRetorno
	{		
		///<summary>
		/// Informar o código '9'
		///</summary>
		[FieldFixedLength( 1 )]
		[FieldAlign( AlignMode.Right, '0' )]
		public String TipoDeRegistro = "9";

		///<summary>
		/// Operação
		///</summary>
		[FieldFixedLength( 1 )]
		[FieldAlign( AlignMode.Right, '0' )]
		public Int32 Operacao;

		///<summary>
		/// Especie de Registro
		///</summary>
		[FieldFixedLength( 2 )]
		[FieldAlign( AlignMode.Right, '0' )]
		public Int32 TipoDeServico;

		///<summary>
		/// Banco
		///</summary>
		[FieldFixedLength( 3 )]
		[FieldAlign( AlignMode.Right, '0' )]
		public String Banco;

		///<summary>
		/// Brancos		
		///</summary>
		[FieldFixedLength( 10 )]
		[FieldAlign( AlignMode.Left, ' ' )]
		public String Brancos;

		///<summary>
		/// Quantidade de títulos em cobrança simples
		///</summary>
		[FieldFixedLength( 8 )]
		[FieldAlign( AlignMode.Right, '0' )]
		public String TitulosCobrancaSimples;

		///<summary>
		/// Valor total de títulos em cobrança simples
		///</summary>
		[FieldFixedLength( 14 )]
		[FieldAlign( AlignMode.Right, '0' )]
		public String TotalCobrancaSimples;

		///<summary>
		/// informar '00000000'
		///</summary>
		[FieldFixedLength( 8 )]
		[FieldAlign( AlignMode.Left, ' ' )]
		public String AvisoBancario1;

		///<summary>
		/// Brancos
		///</summary>
		[FieldFixedLength( 10 )]
		[FieldAlign( AlignMode.Left, ' ' )]
		public String Brancos1;

		///<summary>
		/// Quantidade de títulos em cobração vinculada
		///</summary>
		[FieldFixedLength( 8 )]
		[FieldAlign( AlignMode.Right, '0' )]
		public String TitulosCobrancaVinculada;

		///<summary>
		/// Valor total de títulos em cobrança simples
		///</summary>
		[FieldFixedLength( 14 )]
		[FieldAlign( AlignMode.Right, '0' )]
		public String TotalCobrancaVinculada;

		///<summary>
		/// informar '00000000'
		///</summary>
		[FieldFixedLength( 8 )]
		[FieldAlign( AlignMode.Left, ' ' )]
		public String AvisoBancario2;

		///<summary>
		/// Brancos
		///</summary>
		[FieldFixedLength( 10 )]
		[FieldAlign( AlignMode.Left, ' ' )]
		public String Brancos2;

		///<summary>
		/// Quantidade de títulos em cobração simples
		///</summary>
		[FieldFixedLength( 8 )]
		[FieldAlign( AlignMode.Right, '0' )]
		public String TitulosCobrancaCaucionada;

		///<summary>
		/// Valor total de títulos em cobrança simples
		///</summary>
		[FieldFixedLength( 14 )]
		[FieldAlign( AlignMode.Right, '0' )]
		public String TotalCobrancaCaucionada;

		///<summary>
		/// informar '00000000'
		///</summary>
		[FieldFixedLength( 8 )]
		[FieldAlign( AlignMode.Left, ' ' )]
		public String AvisoBancario3;

		///<summary>
		/// Brancos
		///</summary>
		[FieldFixedLength( 10 )]
		[FieldAlign( AlignMode.Left, ' ' )]
		public String Brancos3;

		///<summary>
		/// Quantidade de títulos em cobrança simples
		///</summary>
		[FieldFixedLength( 8 )]
		[FieldAlign( AlignMode.Right, '0' )]
		public String TitulosCobrancaDescontada;

		///<summary>
		/// Valor total de títulos em cobrança simples
		///</summary>
		[FieldFixedLength( 14 )]
		[FieldAlign( AlignMode.Right, '0' )]
		public String TotalCobrancaDescontada;

		///<summary>
		/// informar '00000000'
		///</summary>
		[FieldFixedLength( 8 )]
		[FieldAlign( AlignMode.Left, ' ' )]
		public String AvisoBancario4;

		///<summary>
		/// Brancos
		///</summary>
		[FieldFixedLength( 50 )]
		[FieldAlign( AlignMode.Left, ' ' )]
		public String Brancos4;

		///<summary>
		/// Quantidade de títulos em cobração de vendor
		///</summary>
		[FieldFixedLength( 8 )]
		[FieldAlign( AlignMode.Right, '0' )]
		public String TitulosCobrancaVendor;

		///<summary>
		/// Valor total de títulos em cobrança de vendor
		///</summary>
		[FieldFixedLength( 14 )]
		[FieldAlign( AlignMode.Right, '0' )]
		public String TotalCobrancaVendor;

		///<summary>
		/// informar '00000000'
		///</summary>
		[FieldFixedLength( 8 )]
		[FieldAlign( AlignMode.Left, ' ' )]
		public String AvisoBancario5;

		///<summary>
		/// Brancos
		///</summary>
		[FieldFixedLength( 147 )]
		[FieldAlign( AlignMode.Left, ' ' )]
		public String Brancos5;

		///<summary>
		///Sequencial de Registro
		///</summary>
		[FieldFixedLength( 6 )]
		[FieldAlign( AlignMode.Right, '0' )]
		public String SequencialRegistro;

		public BancoDoBrasilCbr641Convenio6TrailerRetorno ()
		{

		}
	}
}
