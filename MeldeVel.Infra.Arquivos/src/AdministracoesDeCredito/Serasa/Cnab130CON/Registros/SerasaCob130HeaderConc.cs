using FileHelpers;

namespace MeldeVel.Infra.Arquivos.AdministracoesDeCredito.Serasa.Cnab130CON.Registros
{
	/// <summary>
	/// Estrutura do registro header do arquivo de conciliação.
	/// </summary>
	[FixedLengthRecord]
	public class SerasaCob130HeaderConc
	{
		/// <summary>
		/// Identificação do registro header 
		/// </summary>
		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Right, '0')]
		public string IndentificacaoHeader = "0";

		/// <summary>
		/// Literal “RELATO COMP NEGOCIOS “
		/// </summary>
		[FieldFixedLength(20)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string LiteralRelatoNegocios = "RELATO COMP NEGOCIOS"; 

		/// <summary>
		/// Informar o CNPJ SEM a máscara fornecida  
		/// </summary>
		[FieldFixedLength(14)]
		[FieldAlign(AlignMode.Right, '0')]
		public string CnpjEmpresa; 

		/// <summary>
		/// Data de envio do arquivo 
		/// </summary>
		[FieldFixedLength(8)]
		[FieldAlign(AlignMode.Right, '0')]
		public string DataFinalPeriodo;

		/// <summary>
		///  Preenchimento do campo para a periodicidade: 
		///  S – se a geração do arquivo for semanal  
		///  M – C; se a geração for mensal e em datas corridas  
		///  M – U; se a geração for mensal e em dias úteis.  
		///  D – se a geração do arquivo for diária 
		/// </summary>
		[FieldFixedLength(1)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Periodicidade;

		/// <summary>
		/// Branco 
		/// </summary>
		[FieldFixedLength(29)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos2;

		/// <summary>
		/// Literal “CONCILIA” 
		/// </summary>
		[FieldFixedLength(8)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Concilia = "CONCILIA"; 

		/// <summary>
		/// Branco 
		/// </summary>
		[FieldFixedLength(15)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string ReservadoSerasa; 

		/// <summary>
		/// Reservado ao credor 
		/// </summary>
		[FieldFixedLength(26)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos;

		/// <summary>
		/// Literal “V.”  
		/// </summary>
		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string VercaoLayout = "V."; 

		/// <summary>
		/// Número de versão do layout do arquivo  
		/// </summary>
		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Right, '0')]
		public string NumeroVercaoLayout = "01"; 

		/// <summary>
		/// Identificador do segmento 
		/// </summary>
		[FieldFixedLength(3)]
		[FieldAlign(AlignMode.Right, '0')]
		public string IdentificadorSegmento; 

	}
}
