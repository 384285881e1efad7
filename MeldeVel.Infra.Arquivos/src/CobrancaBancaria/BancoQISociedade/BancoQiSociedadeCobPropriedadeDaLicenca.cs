/*
 * Supplies the fixed settings that the bank-329 boleto code reads: labels and input masks for
 * agency, account and agreement code, the bank code, and flags for the extra fields,
 * payer-guarantor, beneficiary change and Pix key. The masks also set lengths elsewhere. The
 * agency and account parts before any '-' give 4 and 7 digits, and the nosso número mask gives 11.
 * The five lists start empty in the constructor and stay settable. The boleto modality is fixed at
 * construction to NaoDefinido.
 */
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoQISociedade
{
    public class BancoQiSociedadeCobPropriedadeDaLicenca : IPropriedadeDaLicenca
    {
        public BancoQiSociedadeCobPropriedadeDaLicenca()
        {
            LayoutsDeBoleto = new List<string>();
            LayoutsDeRemessa = new List<string>();
            LayoutsDeRetorno = new List<string>();
            Documentos = new List<KeyValuePair<string, string>>();
            AcoesDaRemessa = new List<KeyValuePair<string, string>>();
            ModalidadeDeBoleto = ModalidadeDeBoletoEnum.NaoDefinido;
        }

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
        public string ConvenioLabel => "Código Cedente";
        public string AgenciaMascara => "0000";
        public string ContaMascara => "0000000-0";
        /// <summary>
        /// Its length after symbols are removed (11) sets how many nosso número digits go into the
        /// barcode free field. It also sets how many characters are kept as the account's last
        /// nosso número.
        /// </summary>
        public string NossoNumeroMascara => "00000000000";
        public string ConvenioMascara => "";
        public string DescricaoDoCedente => "Cedente";
        public string BancoCodigo => "329";
        public string BancoNumero => "329";
        public bool TemSacadorAvalista => true;
        public bool AlterarBeneficiario => true;
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto { get; }
        public bool HabilitaChavePix => false;
    }
}
