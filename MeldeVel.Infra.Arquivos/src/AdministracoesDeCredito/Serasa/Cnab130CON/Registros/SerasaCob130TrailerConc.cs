using FileHelpers;

namespace MeldeVel.Infra.Arquivos.AdministracoesDeCredito.Serasa.Cnab130CON.Registros
{
	/// <summary>
	/// Estrutura do registro trailer do arquivo de conciliação.
	/// </summary>
	[FixedLengthRecord]
	public class SerasaCob130TrailerConc
	{

		/// <summary>
		/// Identificação do registro trailer
		/// </summary>
		[FieldFixedLength(2)]
		[FieldAlign(AlignMode.Right, '9')]
		public string TipoDeRegistro = "9";

		/// <summary>
		/// Quantidade relacionamentos  
		/// </summary>
		[FieldFixedLength(11)]
		[FieldAlign(AlignMode.Right, '0')]
		public string QuantRegistrosRelacionamennto; 

		/// <summary>
		/// Zeros contidos integralmente no campo 
		/// </summary>
		[FieldFixedLength(44)]
		[FieldAlign(AlignMode.Left, '0')]
		public string Zeros; 

		/// <summary>
		/// Quantidade titulos cobrança 
		/// </summary>
		[FieldFixedLength(11)]
		[FieldAlign(AlignMode.Right, '0')]
		public string QuantRegistrosTitulos; 

		/// <summary>
		/// Reservado Serasa 
		/// </summary>
		[FieldFixedLength(22)]
		[FieldAlign(AlignMode.Left, '0')]
		public string ReservadoSerasa; 

		/// <summary>
		/// Reservado ao credor 
		/// </summary>
		[FieldFixedLength(40)]
		[FieldAlign(AlignMode.Left, ' ')]
		public string Brancos2; 

	}
}
