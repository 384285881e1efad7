/*
 * Supplies the fixed setup for one bank's billing: screen labels, input masks, bank code and
 * feature flags, almost all returned as constants by expression-bodied properties. The constructor
 * gives each list property an empty list and sets the boleto modality, so none of them starts out
 * null.
 */
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoKobold
{
    public class BancoKoboldCobPropriedadeDaLicenca : IPropriedadeDaLicenca
    {
        public BancoKoboldCobPropriedadeDaLicenca()
        {
            // The five lists start empty and have public setters, so callers can either add
            // entries to them or replace them outright.
            LayoutsDeBoleto = new List<string>();
            LayoutsDeRemessa = new List<string>();
            LayoutsDeRetorno = new List<string>();
            Documentos = new List<KeyValuePair<string, string>>();
            AcoesDaRemessa = new List<KeyValuePair<string, string>>();
            // ModalidadeDeBoleto is get-only, so it can only be set here and stays NaoDefinido for
            // the whole life of the object.
            ModalidadeDeBoleto = ModalidadeDeBoletoEnum.NaoDefinido;
        }

        /// <summary>
        /// Although extra information is switched on, only the first extra field has a real label,
        /// with a four-digit mask "0000". Label 2 is a single space, label 3 is empty, and masks 2
        /// and 3 are empty.
        /// </summary>
        public bool TemOutrasInformacoes => true;

        public string OutrasInformacao1Label => "Código de Endosso";
        public string OutrasInformacao2Label => " ";
        public string OutrasInformacao1Mascara => "0000";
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
        public string AgenciaMascara => "0000";
        /// <summary>
        /// The account mask "00000-0" means five digits, a hyphen, then one check digit.
        /// </summary>
        public string ContaMascara => "00000-0";
        public string NossoNumeroMascara => "00000000";
        public string ConvenioMascara => "00000000";
        public string DescricaoDoCedente => "Cedente";
        /// <summary>
        /// BancoCodigo and BancoNumero return the same string.
        /// </summary>
        public string BancoCodigo => "10001";
        public string BancoNumero => "10001";
        public bool TemSacadorAvalista => true;
        public bool AlterarBeneficiario => true;
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto { get; }
        public bool HabilitaChavePix => false;
    }
}
