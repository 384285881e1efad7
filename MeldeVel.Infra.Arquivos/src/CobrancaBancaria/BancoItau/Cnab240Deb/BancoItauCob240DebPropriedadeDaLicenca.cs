/*
 * Supplies fixed license-screen settings for bank 341: labels and input masks for agency, account,
 * convenio and nosso numero, plus feature flags that are all off. The five lists start empty and
 * stay settable. ModalidadeDeBoleto has no setter and is assigned NaoDefinido in the constructor.
 */
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab240Deb
{
    public class BancoItauCob240DebPropriedadeDaLicenca : IPropriedadeDaLicenca
    {
        public BancoItauCob240DebPropriedadeDaLicenca()
        {
            // The lists start empty rather than null, so code reading this object can enumerate
            // them before anything is assigned.
            LayoutsDeBoleto = new List<string>();
            LayoutsDeRemessa = new List<string>();
            LayoutsDeRetorno = new List<string>();
            Documentos = new List<KeyValuePair<string, string>>();
            AcoesDaRemessa = new List<KeyValuePair<string, string>>();
            ModalidadeDeBoleto = ModalidadeDeBoletoEnum.NaoDefinido;
        }

        /// <summary>
        /// The flag is false, yet the first two labels still return text while their masks and the
        /// third label and mask are empty strings.
        /// </summary>
        public bool TemOutrasInformacoes => false;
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
        /// <summary>
        /// The agency mask takes four digits. The account mask takes five digits, a dash and one
        /// more digit, as in 12345-6.
        /// </summary>
        public string AgenciaMascara => "0000";
        public string ContaMascara => "00000-0";
        public string NossoNumeroMascara => "00000000";
        /// <summary>
        /// An empty mask for convenio, though ConvenioLabel still supplies a caption.
        /// </summary>
        public string ConvenioMascara => "";
        public string DescricaoDoCedente => "Cedente";
        public string BancoCodigo => "341";
        public string BancoNumero => "341";
        public bool TemSacadorAvalista => false;
        public bool AlterarBeneficiario => false;
        /// <summary>
        /// This has no setter, so only the constructor's NaoDefinido assignment ever sets it.
        /// </summary>
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto { get; }
        public bool HabilitaChavePix => false;
    }
}
