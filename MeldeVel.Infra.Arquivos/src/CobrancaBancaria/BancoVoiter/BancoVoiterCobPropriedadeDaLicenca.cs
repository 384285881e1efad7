/*
 * Supplies the fixed description of bank 653's billing setup: field labels and input masks for
 * agency, account, convenio and nosso número, the bank code, and yes/no feature flags. The layout,
 * document and action lists start empty for callers to fill.
 */
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoVoiter
{
    public class BancoVoiterCobPropriedadeDaLicenca : IPropriedadeDaLicenca
    {
        /// <summary>
        /// Each list starts empty rather than null, so callers can add to it without a null check.
        /// ModalidadeDeBoleto has only a getter, so the NaoDefinido set here is its value for the
        /// object's lifetime.
        /// </summary>
        public BancoVoiterCobPropriedadeDaLicenca()
        {
            LayoutsDeBoleto = new List<string>();
            LayoutsDeRemessa = new List<string>();
            LayoutsDeRetorno = new List<string>();
            Documentos = new List<KeyValuePair<string, string>>();
            AcoesDaRemessa = new List<KeyValuePair<string, string>>();
            ModalidadeDeBoleto = ModalidadeDeBoletoEnum.NaoDefinido;
        }
        /// <summary>
        /// Only the first two extra-information slots have labels; the third returns empty label
        /// and mask strings.
        /// </summary>
        public bool TemOutrasInformacoes => true;
        public string OutrasInformacao1Label => "Código Cedente  Remessa";
        public string OutrasInformacao2Label => "Tipo de carteira";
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
        /// The nosso número mask has eight digit positions, the same width the boleto processor
        /// pads a new nosso número to.
        /// </summary>
        public string AgenciaMascara => "0000";
        public string ContaMascara => "000000000-0";
        public string NossoNumeroMascara => "00000000";
        public string ConvenioMascara => "00000000";
        public string DescricaoDoCedente => "Cedente";
        /// <summary>
        /// Both codes are the bare three digits with no check digit; the processor appends the
        /// modulo-11 digit itself.
        /// </summary>
        public string BancoCodigo => "653"; 
        public string BancoNumero => "653";
        public bool TemSacadorAvalista => true;
        public bool AlterarBeneficiario => true;
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto { get; }
        public bool HabilitaChavePix => false;
    }
}
