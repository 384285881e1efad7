/*
 * Supplies fixed license settings for the ABN AMRO CNAB150 layout: bank 356, labels for agency,
 * account and agreement, input masks, and no extra-information fields, guarantor, beneficiary
 * change or Pix key. The list properties start empty and can be replaced. ModalidadeDeBoleto is
 * set once, to NaoDefinido.
 */
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoABNAmro.Cnab150
{
    public class BancoAbnAmroCob150PropriedadeDaLicenca : IPropriedadeDaLicenca
    {
        public BancoAbnAmroCob150PropriedadeDaLicenca()
        {
            LayoutsDeBoleto = new List<string>();
            LayoutsDeRemessa = new List<string>();
            LayoutsDeRetorno = new List<string>();
            Documentos = new List<KeyValuePair<string, string>>();
            AcoesDaRemessa = new List<KeyValuePair<string, string>>();
            ModalidadeDeBoleto = ModalidadeDeBoletoEnum.NaoDefinido;
        }

        /// <summary>
        /// False, so the three OutrasInformacao labels and masks below are empty.
        /// </summary>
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
        public List<KeyValuePair<string, string>> Documentos { get; set; }
        public List<KeyValuePair<string, string>> AcoesDaRemessa { get; set; }
        public string AgenciaLabel => "Agência";
        public string ContaLabel => "Conta corrente";
        public string ConvenioLabel => "Convênio";
        public string AgenciaMascara => "0000";
        public string ContaMascara => "0000000";
        /// <summary>
        /// Seven characters; a processor that cuts the stored last our-number to this mask's length
        /// keeps 0001234-5 as 0001234.
        /// </summary>
        public string NossoNumeroMascara => "0000000";
        public string ConvenioMascara => "";
        public string DescricaoDoCedente => "Cedente";
        public string BancoCodigo => "356";
        public string BancoNumero => "356";
        public bool TemSacadorAvalista => false;
        public bool AlterarBeneficiario => false;

        public ModalidadeDeBoletoEnum ModalidadeDeBoleto { get; }

        public bool HabilitaChavePix => false;

    }
}
