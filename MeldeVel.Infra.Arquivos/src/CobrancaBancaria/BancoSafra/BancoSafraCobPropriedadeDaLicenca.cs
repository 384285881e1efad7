/*
 * Supplies fixed registration settings for Safra billing: labels and input masks for agency,
 * account and nosso número, and bank code and number 422. Its flags turn off the extra information
 * fields, sacador avalista, beneficiary change and Pix.
 */
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSafra
{
    public class BancoSafraCobPropriedadeDaLicenca : IPropriedadeDaLicenca
    {
        /// <summary>
        /// The five lists start empty rather than null, and their setters let callers replace them.
        /// ModalidadeDeBoleto has only a getter, so NaoDefinido set here is final.
        /// </summary>
        public BancoSafraCobPropriedadeDaLicenca()
        {
            LayoutsDeBoleto = new List<string>();
            LayoutsDeRemessa = new List<string>();
            LayoutsDeRetorno = new List<string>();
            Documentos = new List<KeyValuePair<string, string>>();
            AcoesDaRemessa = new List<KeyValuePair<string, string>>();
            ModalidadeDeBoleto = ModalidadeDeBoletoEnum.NaoDefinido;
        }

        /// <summary>
        /// With this flag false, the OutrasInformacao labels and masks below are fixed texts, and
        /// the third one is empty.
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

        public string AgenciaMascara => "00000";

        public string ContaMascara => "00000000-0";

        /// <summary>
        /// An eight-character mask; code that cuts a nosso número by this mask's length keeps eight
        /// characters.
        /// </summary>
        public string NossoNumeroMascara => "00000000";

        public string ConvenioMascara => "";

        public string DescricaoDoCedente => "Cedente";

        public string BancoCodigo => "422";

        public string BancoNumero => "422";

        public bool TemSacadorAvalista => false;
        public bool AlterarBeneficiario => false;
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto { get; }
        public bool HabilitaChavePix => false;
    }
}
