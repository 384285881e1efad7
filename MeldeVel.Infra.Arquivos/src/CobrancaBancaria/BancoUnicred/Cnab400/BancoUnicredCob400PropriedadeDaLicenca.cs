/*
 * Supplies the Unicred CNAB400 screen settings: labels and input masks for agency, account and
 * nosso número, and fixed flags. Extra information, sacador avalista and Pix key are turned off,
 * and beneficiary change is allowed. The list collections start empty and have public setters, so
 * whoever configures the license fills or replaces them.
 */
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoUnicred.Cnab400
{
    public class BancoUnicredCob400PropriedadeDaLicenca : IPropriedadeDaLicenca
    {
        public BancoUnicredCob400PropriedadeDaLicenca()
        {
            // Every collection starts as an empty list rather than null, so callers can enumerate
            // or add without a null check.
            LayoutsDeBoleto = new List<string>();
            LayoutsDeRemessa = new List<string>();
            LayoutsDeRetorno = new List<string>();
            Documentos = new List<KeyValuePair<string, string>>();
            AcoesDaRemessa = new List<KeyValuePair<string, string>>();
            ModalidadeDeBoleto = ModalidadeDeBoletoEnum.NaoDefinido;
        }

        public bool TemOutrasInformacoes => false;
        public string OutrasInformacao1Label => "";
        /// <summary>
        /// Returns a single space, unlike the other labels, so a check for an empty string treats
        /// this label as present.
        /// </summary>
        public string OutrasInformacao2Label => " ";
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
        /// Each "0" is one digit slot. The agency is four digits plus one check digit and the
        /// account nine digits plus one. The remittance keeps only the part before the hyphen and
        /// takes the check digits from separate properties.
        /// </summary>
        public string AgenciaMascara => "0000-0";

        public string ContaMascara => "000000000-0";

        public string NossoNumeroMascara => "0000000000";

        public string ConvenioMascara => "";

        public string DescricaoDoCedente => "Cedente";

        public string BancoCodigo => "136";
        public string BancoNumero => "136";

        public bool TemSacadorAvalista => false;

        public bool AlterarBeneficiario => true;

        /// <summary>
        /// Getter only. It is set once in the constructor to NaoDefinido.
        /// </summary>
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto { get; }

        public bool HabilitaChavePix => false;
    }
}
