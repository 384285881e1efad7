using FileHelpers;
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoABNAmro.Cnab150.Registros
{
	/// <summary>
	/// NOME DO ATRIBUTO                        TIPO PIC              CONTEÚDO           NOTAS           INÍCIO POSIÇÃO  
	/// Código do Registro                     Numérico 9(01)                              A (Constante) 1    1
	/// Código da Remessa                      Numérico 9(01)       Código da Remessa     1 = Remessa    2 
	/// [Constante]
	/// Código Convenio                         Alfanumérico x(20)
	/// [Constante]
	/// Nome da Empresa                         Alfanumérico x(20)    Razão Social
	/// [Constante]
	/// Número Banco                       Numerico   9(003)           750
	/// [Constante]
	/// Nome do Banco                       Alfanumérico x(20) Brancos
	/// Data de Geração                        Alfanumérico X(08)    AAAAMMDD
	/// [Constante]
	/// Número Versão do Leiaute              Numérico 9(06)       2 (Constante) 
	/// [Constante]
	/// REMESSA-PRODUCAO                Alfanumérico X(17)    REMESSA-TESTE/
	///       REMESSA-PRODUCAO 
	/// Brancos                                 Alfnumérico x(52)     Brancos 
	/// </summary>
	[FixedLengthRecord]
	public class BancoAbnAmroCob150SegmentoAHeader
	{
		/// <summary>
		/// Widths sum to 150: 1+1+20+20+3+20+8+6+2+17+52. Changing any width shifts every later
		/// field. DataGeracao is parsed as yyyyMMdd, and a malformed date makes the FileHelpers
		/// read fail. CodigoRemessa is a one-digit int, so a non-numeric character there also fails
		/// the read.
		/// </summary>
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string CodigoRegistro = "A";
		//1

		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Right, '0')]
		public int CodigoRemessa;
		//1-Fixo

		[FieldFixedLength(20)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Convenio;
		//20

		[FieldFixedLength(20)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string NomeDaEmpresa;
		//20

		[FieldFixedLength(3)]
		[FieldAlign(AlignMode.Right, '0')]
		public string Banco;
		//3

		[FieldFixedLength(20)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string NomeDoBanco;
		//20

		[FieldFixedLength(8), FieldConverter(ConverterKind.Date, "yyyyMMdd")]
		public DateTime DataGeracao;
		//8

		[FieldFixedLength(6)]
		[FieldAlign(AlignMode.Right, '0')]
		public string NumeroRemessa;
		//6-Fixo

		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Right, '0')]
		public string LayoutArquivo;
		//2-Fixo

		[FieldFixedLength(17)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string IdentificacaoServico;
		//17

		[FieldFixedLength(52)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos2;
		//52
	}
}
