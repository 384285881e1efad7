/*
 * Supplies fixed settings for a bank's billing license: field labels, input masks, a bank code and
 * number of 133, and feature flags, all as properties that return constants. The only state is the
 * five lists and the modality. The lists start empty and can be replaced through their setters,
 * while the modality is fixed when the object is built.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Tipos;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoCresol
{
	public class BancoCresolCobPropriedadeDaLicenca : IPropriedadeDaLicenca
	{
		/// <summary>
		/// Every list starts empty rather than null, so callers can add items or enumerate them
		/// without a null check.
		/// </summary>
		public BancoCresolCobPropriedadeDaLicenca()
		{
			LayoutsDeBoleto = new List<string>();
			LayoutsDeRemessa = new List<string>();
			LayoutsDeRetorno = new List<string>();
			Documentos = new List<KeyValuePair<string, string>>();
			AcoesDaRemessa = new List<KeyValuePair<string, string>>();
			ModalidadeDeBoleto = ModalidadeDeBoletoEnum.NaoDefinido;
		}
		public bool TemOutrasInformacoes => false;
		public string OutrasInformacao1Label => "Outras Informaçoes 1";
		public string OutrasInformacao2Label => "Outras Informaçoes 2";
		public string OutrasInformacao1Mascara => string.Empty;
		public string OutrasInformacao2Mascara => string.Empty;
		public string OutrasInformacao3Label => string.Empty;
		public string OutrasInformacao3Mascara => string.Empty;
		public List<string> LayoutsDeBoleto { get; set; }
		public List<string> LayoutsDeRemessa { get; set; }
		public List<string> LayoutsDeRetorno { get; set; }
		public List<KeyValuePair<string, string>> Documentos { get; set; }
		public List<KeyValuePair<string, string>> AcoesDaRemessa { get; set; }
		public string AgenciaLabel => "Agência";
		public string ContaLabel => "Conta corrente";
		public string ConvenioLabel => "Código Cedente";
		public string AgenciaMascara => "0000";
		public string ContaMascara => "0000000-0";
		public string NossoNumeroMascara => "00000000000";
		public string ConvenioMascara => string.Empty;
		public string DescricaoDoCedente => "Cedente";
		public string BancoCodigo => "133";
		public string BancoNumero => "133";
		public bool TemSacadorAvalista => true;
		public bool AlterarBeneficiario => true;
		/// <summary>
		/// Get-only, so the constructor is the only place it is assigned and every instance reports
		/// NaoDefinido.
		/// </summary>
		public ModalidadeDeBoletoEnum ModalidadeDeBoleto { get; }
		public bool HabilitaChavePix => false;
	}
}
