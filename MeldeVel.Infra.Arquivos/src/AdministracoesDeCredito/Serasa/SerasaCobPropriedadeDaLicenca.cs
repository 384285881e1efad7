/*
 * Fixed settings for the registration-data layout: only the first extra field has a label, "Ramal
 * do Telefone", and a mask, "0000". The other extra labels and masks and the agreement mask are
 * empty.
 */
namespace MeldeVel.Infra.Arquivos.AdministracoesDeCredito.Serasa
{
	public class SerasaCobPropriedadeDaLicenca : IPropriedadeAdminCredito
	{
		public bool TemOutrasInformacoes => true;
		public string OutrasInformacao1Label => "Ramal do Telefone";
		public string OutrasInformacao2Label => "";
		public string OutrasInformacao1Mascara => "0000";
		public string OutrasInformacao2Mascara => "";
		public string OutrasInformacao3Label => "";
		public string OutrasInformacao3Mascara => "";
		public string ConvenioLabel => "Código Cendente";
		public string ConvenioMascara => "";

        public string BancoCodigo => "90001";
        public string BancoNumero => "90001";
	}
}
