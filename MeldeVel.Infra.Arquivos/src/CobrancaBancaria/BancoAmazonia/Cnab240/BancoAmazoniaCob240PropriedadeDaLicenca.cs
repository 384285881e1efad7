/*
 * Supplies the fixed licence settings for the Banco da Amazônia CNAB 240 layout: field labels,
 * input masks and bank code 003, with Pix, guarantor and beneficiary change all switched off. The
 * layout and the boleto processor read these through IPropriedadeDaLicenca. In particular, the
 * seven-character NossoNumeroMascara decides how much of a generated nosso número is saved as the
 * last one.
 */
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoAmazonia.Cnab240
{
    public class BancoAmazoniaCob240PropriedadeDaLicenca : IPropriedadeDaLicenca
    {
        public BancoAmazoniaCob240PropriedadeDaLicenca()
        {
            // The lists start empty; their public setters are the only way other code can fill or
            // replace them.
            LayoutsDeBoleto = new List<string>();
            LayoutsDeRemessa = new List<string>();
            LayoutsDeRetorno = new List<string>();
            Documentos = new List<KeyValuePair<string, string>>();
            AcoesDaRemessa = new List<KeyValuePair<string, string>>();

            // Only the constructor can set this getter-only property, so it stays NaoDefinido.
            ModalidadeDeBoleto = ModalidadeDeBoletoEnum.NaoDefinido;
        }

        public bool TemOutrasInformacoes { get; } = false;

        public string OutrasInformacao1Label => "Outras Informaçoes 1";

        public string OutrasInformacao2Label => "Outras Informaçoes 2";

        public string OutrasInformacao1Mascara => "";

        public string OutrasInformacao2Mascara => "";

        public string OutrasInformacao3Label => "";

        public string OutrasInformacao3Mascara => "";

        public List<string> LayoutsDeBoleto { get; set; }
        public List<string> LayoutsDeRemessa { get; set; }
        public List<string> LayoutsDeRetorno { get; set; }
        public List<KeyValuePair<string, string>> Documentos { get; set; }
        public List<KeyValuePair<string, string>> AcoesDaRemessa { get; set; }
        public string AgenciaLabel => "Agência";
        public string ContaLabel => "Conta corrente";
        public string ConvenioLabel => "Convênio";

        public string AgenciaMascara => "00000-0";

        public string ContaMascara => "000000000000-0";

        /// <summary>
        /// Seven digits, matching the 7-character nosso número placed in the bar-code free field.
        /// </summary>
        public string NossoNumeroMascara => "0000000";

        public string ConvenioMascara => "";

        public string DescricaoDoCedente => "Cedente";

        public string BancoCodigo => "003";

        public string BancoNumero => "003";

        public bool TemSacadorAvalista => false;
        public bool AlterarBeneficiario => false;
        
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto { get; }
        
        public bool HabilitaChavePix => false;
    }
}
