/*
 * Supplies a fixed set of settings for bank code 320: field labels, input masks, a payer-guarantor
 * flag, and no extra information fields or Pix key. Only the list properties are settable and
 * start empty, so callers fill layouts, documents and remittance actions after construction.
 */
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoCCB
{
	public class BancoCCBCobPropriedadeDaLicenca : IPropriedadeDaLicenca
	{
		public BancoCCBCobPropriedadeDaLicenca()
		{
			LayoutsDeBoleto = new List<string>();
			LayoutsDeRemessa = new List<string>();
			LayoutsDeRetorno = new List<string>();
			Documentos = new List<KeyValuePair<string, string>>();
			AcoesDaRemessa = new List<KeyValuePair<string, string>>();
			// ModalidadeDeBoleto has only a getter, so the NaoDefinido set here is the only value
			// it ever holds.
			ModalidadeDeBoleto = ModalidadeDeBoletoEnum.NaoDefinido;
		}
		public bool TemOutrasInformacoes => false;
		public string OutrasInformacao1Label => "";
		public string OutrasInformacao2Label => "";
		public string OutrasInformacao1Mascara => "";
		public string OutrasInformacao2Mascara => "";
		public string OutrasInformacao3Label => "";
		public string OutrasInformacao3Mascara => "";
		public List<string> LayoutsDeBoleto { get; set; }
		public List<string> LayoutsDeRemessa { get; set; }
		public List<string> LayoutsDeRetorno { get; set; }
		public List<KeyValuePair<string,string>> Documentos { get; set; }
		public List<KeyValuePair<string, string>> AcoesDaRemessa { get; set; }
		public string AgenciaLabel => "Agência";
		public string ContaLabel => "Conta corrente";
		public string ConvenioLabel => "Código Cedente";
		public string AgenciaMascara => "000";
		/// <summary>
		/// Nine digits, a hyphen, then one final digit.
		/// </summary>
		public string ContaMascara => "000000000-0";
		public string NossoNumeroMascara => "0000000000";
		public string ConvenioMascara => "";
		public string DescricaoDoCedente => "Cedente";
		/// <summary>
		/// Code and number both return "320".
		/// </summary>
		public string BancoCodigo => "320";
		public string BancoNumero => "320";
		public bool TemSacadorAvalista => true;
		public bool AlterarBeneficiario => false;
		public ModalidadeDeBoletoEnum ModalidadeDeBoleto { get; }
		public bool HabilitaChavePix => false;
	}
}
