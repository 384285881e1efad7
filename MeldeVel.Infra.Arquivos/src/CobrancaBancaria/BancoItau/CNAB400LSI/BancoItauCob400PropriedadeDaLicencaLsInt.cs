/*
 * Supplies the fixed licence settings for the bank-code-341 layout: field labels and input masks
 * for agency, account, convenio and nosso número, the bank code and number, and feature flags. The
 * constructor sets all five list properties to empty lists so they start non-null, although their
 * public setters let callers replace them. The boleto modality has no setter, so it stays at the
 * NaoDefinido set in the constructor.
 */
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.CNAB400LSI
{
    public class BancoItauCob400PropriedadeDaLicencaLsInt : IPropriedadeDaLicenca
    {
        public BancoItauCob400PropriedadeDaLicencaLsInt()
        {
            LayoutsDeBoleto = new List<string>();
            LayoutsDeRemessa = new List<string>();
            LayoutsDeRetorno = new List<string>();
            Documentos = new List<KeyValuePair<string, string>>();
            AcoesDaRemessa = new List<KeyValuePair<string, string>>();
            ModalidadeDeBoleto = ModalidadeDeBoletoEnum.NaoDefinido;
        }
        /// <summary>
        /// No extra information is offered, so the three extra labels and their masks are all empty
        /// strings.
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
        /// <summary>
        /// The account mask puts a hyphen before the last position (five positions, then one); the
        /// convenio mask is empty.
        /// </summary>
        public string ContaMascara => "00000-0";
        public string NossoNumeroMascara => "00000000";
        public string ConvenioMascara => "";
        public string DescricaoDoCedente => "Cedente";
        public string BancoCodigo => "341";
        public string BancoNumero => "341";
        /// <summary>
        /// Payer guarantor, beneficiary change and Pix key are all switched on for this layout.
        /// </summary>
        public bool TemSacadorAvalista => true;
        public bool AlterarBeneficiario => true;
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto { get; }
        public bool HabilitaChavePix => true;

    }
}
