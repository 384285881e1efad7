/*
 * Holds the fixed labels and input masks that describe bank 104's agency, account, covenant and
 * nosso número fields for the CNAB150 layout. The layout, remittance and return lists, plus the
 * document and remittance-action pairs, start empty but can be replaced by setters. Every feature
 * flag here is false, and the boleto modality is fixed at NaoDefinido.
 */
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoCaixa.Cnab150
{
    public class BancoCaixaCob150PropriedadeDaLicenca : IPropriedadeDaLicenca
    {
        public BancoCaixaCob150PropriedadeDaLicenca()
        {
            // All five lists start non-null and empty, so callers can add entries without a null
            // check until a setter replaces them.
            LayoutsDeBoleto =new List<string>();
            LayoutsDeRemessa = new List<string>();
            LayoutsDeRetorno = new List<string>();
            Documentos = new List<KeyValuePair<string, string>>();
            AcoesDaRemessa = new List<KeyValuePair<string, string>>();
            // ModalidadeDeBoleto is get-only, so this is its only assignment; the layout class
            // forwards this value.
            ModalidadeDeBoleto = ModalidadeDeBoletoEnum.NaoDefinido;
        }

        /// <summary>
        /// No extra information is offered, which matches all three extra-information labels and
        /// masks being empty strings.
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
        /// <summary>
        /// Masks put the check digit after the dash: four agency digits plus one, nine account
        /// digits plus one; nosso número is 15 digits with no check digit.
        /// </summary>
        public string AgenciaMascara => "0000-0";
        public string ContaMascara => "000000000-0";
        public string NossoNumeroMascara => "000000000000000";
        public string ConvenioMascara => "";
        public string DescricaoDoCedente => "Cedente";
        public string BancoCodigo => "104";
        public string BancoNumero => "104";
        public bool TemSacadorAvalista => false;
        public bool AlterarBeneficiario => false;
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto { get; }
        public bool HabilitaChavePix => false;
    }
}
