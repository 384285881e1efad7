using System;
using MeldeVel.Infra.Tipos.Extensoes;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoABNAmro.Cnab150.Registros
{
	/// <summary>
	/// NOME DO ATRIBUTO                        TIPO PIC              CONTEÚDO           NOTAS           INÍCIO POSIÇÃO  
	/// Código do Registro                     Numérico 9(01)                          B   (Constante)1    1   
	/// [Constante]
	/// ID.Cliente na empresa                  Alfanumérico x(25)    Brancos
	/// [Constante]
    ///
	/// Nº Agência Débito                           Numérico 9(04)                                       5        27      
	/// [Constante]
	/// ID. Cliente no banco                         Alfanumérico X(14)                          4   (Constante) 9        31      
	///            
	/// [Constante]
	/// Data do Movimento                      Numérico 9(08)        AAAAMMDD           2   (Constante)5        BAIXA AAAAMMDD
	/// Brancos                                 Alfanumérico x(97)     Brancos            3 (Constante)18       45
	/// [Constante]
	/// Código Movimento                         Numérico 9(01)
	/// </summary>
	[FixedLengthRecord]
	public class BancoAbnAmroCob150SegmentoB
	{
		//NESE SEGMENTO É DO CLIENTE PARA O BANCO
		//E EXISTE APENAS UM
		//SE FOR O BANCO PARA O CLIENTE, VAI EXISTIR UM PARA CADA OCORRENCIA

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string CodigoRegistro = "B";
		//1 [Constante]

		[FieldFixedLength(25)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string IdClienteNaEmpresa;
		//25 [Constante]

		[FieldFixedLength(4)]
		[FieldAlign(AlignMode.Right, '0')]
		public string AgenciaDebito;
		//4 [Constante]

		[FieldFixedLength(14)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string IdClienteNoBanco;
		//14 [Constante]

		//BAIXA
		[FieldFixedLength(8)]
		[FieldConverter(ConverterKind.Date, "yyyyMMdd")]
		public DateTime DataMovimento;
		//8 [Constante]

		[FieldFixedLength(97)]
		[FieldAlign(AlignMode.Right, ' ')]
		public string Brancos;
		//97 [Constante]

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public int CodigoDoMovimento;
		//1 [Constante]
	}
}
