/*
 * Holds the account-entry settings that the Banco Industrial CNAB240 layout exposes: field labels,
 * input masks where each 0 is a digit slot, feature flags and bank code 604. The constructor
 * starts every list empty and fixes ModalidadeDeBoleto.
 */
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoIndustrial.Cnab240
{
    public class BancoIndustrialCobPropriedadeDaLicenca240 : IPropriedadeDaLicenca
    {
        public BancoIndustrialCobPropriedadeDaLicenca240()
        {
            // Lists start empty rather than null, so callers can enumerate or add to them before
            // any assignment, though the public setters can still replace them.
            LayoutsDeBoleto = new List<string>();
            LayoutsDeRemessa = new List<string>();
            LayoutsDeRetorno = new List<string>();
            Documentos = new List<KeyValuePair<string, string>>();
            AcoesDaRemessa = new List<KeyValuePair<string, string>>();
            ModalidadeDeBoleto = ModalidadeDeBoletoEnum.NaoDefinido;
        }

        /// <summary>
        /// Only two extra fields are labeled, Operação with seven digits and Modalidade de Cobrança
        /// with three, while the third label and mask are empty.
        /// </summary>
        public bool TemOutrasInformacoes => true;
        public string OutrasInformacao1Label => "Operação";
        public string OutrasInformacao2Label => "Modalidade de Cobrança";
        public string OutrasInformacao1Mascara => "0000000";
        public string OutrasInformacao2Mascara => "000";
        public string OutrasInformacao3Label => "";
        public string OutrasInformacao3Mascara => "";

        public List<string> LayoutsDeBoleto { get; set; }
        public List<string> LayoutsDeRemessa { get; set; }
        public List<string> LayoutsDeRetorno { get; set; }
        public List<KeyValuePair<string, string>> Documentos { get; set; }
        public List<KeyValuePair<string, string>> AcoesDaRemessa { get; set; }
        public string AgenciaLabel => "Agência";
        public string ContaLabel => "Conta corrente";
        public string ConvenioLabel => "Código Cedente";
        /// <summary>
        /// The hyphen sets off the last digit, as in agency 1234-5 or account 123456789-0, while
        /// the convênio mask is empty.
        /// </summary>
        public string AgenciaMascara => "0000-0";
        public string ContaMascara => "000000000-0";
        public string NossoNumeroMascara => "0000000000";
        public string ConvenioMascara => "";
        public string DescricaoDoCedente => "Cedente";
        public string BancoCodigo => "604";
        public string BancoNumero => "604";
        public bool TemSacadorAvalista => true;
        public bool AlterarBeneficiario => true;
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto { get; }
        public bool HabilitaChavePix => false;
    }
}
