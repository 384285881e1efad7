/*
 * Supplies the account-setup properties for the PagarMe API layout: field labels, input masks,
 * bank code and number "237", and feature flags. The layout, boleto and remittance lists start
 * empty but stay settable, and the modality is fixed at NaoDefinido. Only the first
 * extra-information field has a label; the other labels and masks are empty.
 */
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.PagarMeApi
{
    public class BancoBradescoCobpPagarMeApiPropriedadeDaLicenca : IPropriedadeDaLicenca
    {
        public BancoBradescoCobpPagarMeApiPropriedadeDaLicenca()
        {
            LayoutsDeBoleto = new List<string>();
            LayoutsDeRemessa = new List<string>();
            LayoutsDeRetorno = new List<string>();
            Documentos = new List<KeyValuePair<string, string>>();
            AcoesDaRemessa = new List<KeyValuePair<string, string>>();
            // Has no setter, so the layout's ModalidadeDeBoleto is always NaoDefinido for this
            // layout.
            ModalidadeDeBoleto = ModalidadeDeBoletoEnum.NaoDefinido;
        }

        public bool TemOutrasInformacoes => true;
        /// <summary>
        /// The fee is typed in cents with no separator: R$ 2,00 is entered as 200.
        /// </summary>
        public string OutrasInformacao1Label => "Vlr. Taxa Boleto (Ex: R$ 2,00 => 200)";
        public string OutrasInformacao2Label => "";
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

        public string ConvenioLabel => "Código Cedente";

        /// <summary>
        /// Five digits, a dash and one check digit, for example 12345-6.
        /// </summary>
        public string AgenciaMascara => "00000-0";

        public string ContaMascara => "0000000-0";

        /// <summary>
        /// Eleven digits with no check digit separator.
        /// </summary>
        public string NossoNumeroMascara => "00000000000";

        public string ConvenioMascara => "";

        public string DescricaoDoCedente => "Cedente";

        public string BancoCodigo => "237";

        public string BancoNumero => "237";

        public bool TemSacadorAvalista => false;

        /// <summary>
        /// The beneficiary may be changed, while guarantor (sacador avalista) and PIX key are
        /// turned off.
        /// </summary>
        public bool AlterarBeneficiario => true;

        public ModalidadeDeBoletoEnum ModalidadeDeBoleto { get; }

        public bool HabilitaChavePix => false;
    }
}
