using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoABNAmro.Cnab150.Registros
{
	/// <summary>
	/// NOME DO ATRIBUTO                        TIPO PIC              CONTEÚDO           NOTAS           INÍCIO POSIÇÃO  
	/// Código do Registro                     Numérico 9(01)                          E   (Constante)1    1   
	/// [Constante]
	/// ID.Cliente na empresa                  Alfanumérico x(05)    Brancos
	/// 
	/// [Constante]
	///Mês e Ano de geração                    Alfanumérico x(06)    Brancos
	/// [Constante]
	///Brancos                                 Alfanumérico x(14)    Brancos
	/// [Constante]
	/// º Agência Débito                           Numérico 9(04)                                       5        27      
	/// [Constante]
	/// ID. Cliente no banco                         Alfanumérico X(14)                          4   (Constante) 9        31      
	///Data de Vencimento                      Numérico 9(08)        AAAAMMDD           2   (Constante)5        AAAAMMDD
	///Valor de débito                         Numérico 9(13)V99     valor débito       2   (Constante)45       VALOR OCORRENCIA V99 DE 2 CASAS DECIMAIS
	///Moeda                                   Alfanumérico X(02)    MOEDA              3    0158
	///          
	/// [Constante]
	///Uso da Empresa                          Alfanumérico X(60)    SEU NÚMERO         3   (Constante)62       NUMERO NO PORTAFOLIO
	/// Brancos                                 Alfanumérico x(20)     Brancos            3 (Constante)18       42
	///Código Movimento                         Numérico 9(01)        Codigo Movimento
	/// </summary>
	[FixedLengthRecord]
	public class BancoAbnAmroCob150SegmentoE
	{
		//NESE SEGMENTO É DO CLIENTE PARA O BANCO
		//E EXISTE APENAS UM
		//SE FOR O BANCO PARA O CLIENTE, VAI EXISTIR UM PARA CADA OCORRENCIA

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string CodigoRegistro = "E";
		//1 [Constante]

		[FieldFixedLength(5)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string IdClienteNaEmpresa;
		//5 [Constante]

		[FieldFixedLength(6)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string MesAnoGeracao;
		//6 [Constante]

		[FieldFixedLength(14)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos;
		//14 [Constante]

		[FieldFixedLength(4)]
		[FieldAlign(AlignMode.Right, '0')]
		public string AgenciaDebito;
		//4 [Constante]

		[FieldFixedLength(14)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string IdDoClienteNoBanco;
		//14 [Constante]

		[FieldFixedLength(8)]
		[FieldConverter(ConverterKind.Date, "yyyyMMdd")]
		public DateTime DataVencimento;
		//8 [Constante]

		[FieldFixedLength(15)]
		[FieldAlign(AlignMode.Right, '0')]
		[FieldConverter(typeof(TwoDecimalsConverter))]
		public decimal ValorDebito;
		//15 [Constante]

		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Moeda;
		//2 [Constante]

		[FieldFixedLength(60)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string UsoDaEmpresa;
		//60 [Constante]

		[FieldFixedLength(20)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos2;
		//20 [Constante]

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public int CodigoDoMovimento;
		//1 [Constante]
	}
}
