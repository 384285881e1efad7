/*
 * Fixed settings for C6 boleto billing: field labels, input masks, bank code and feature flags,
 * plus layout and document lists that callers fill in. Every property other than the lists is a
 * constant getter.
 */
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoC6
{
    public class BancoC6CobPropriedadeDaLicenca : IPropriedadeDaLicenca
    {
        /// <summary>
        /// The lists start empty rather than null, so callers can add layouts or documents right
        /// away.
        /// </summary>
        public BancoC6CobPropriedadeDaLicenca()
        {
            LayoutsDeBoleto = new List<string>();
            LayoutsDeRemessa = new List<string>();
            LayoutsDeRetorno = new List<string>();
            Documentos = new List<KeyValuePair<string, string>>();
            AcoesDaRemessa = new List<KeyValuePair<string, string>>();
            // ModalidadeDeBoleto has only a getter, so the NaoDefinido value set here stays for
            // the object's lifetime.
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
        /// <summary>
        /// Each mask is a run of zeros, and the count of zeros is the field width: 5 for agência,
        /// 12 for conta and convênio, 10 for nosso número.
        /// </summary>
        public string AgenciaMascara => "00000";
        public string ContaMascara => "000000000000";
        public string NossoNumeroMascara => "0000000000";
        public string ConvenioMascara => "000000000000";
        public string DescricaoDoCedente => "Cedente";

        public string BancoCodigo => "336";

        public string BancoNumero => "336";
        public bool TemSacadorAvalista => true;

        public bool AlterarBeneficiario => true;

        public ModalidadeDeBoletoEnum ModalidadeDeBoleto { get; }

        public bool HabilitaChavePix => false;
    }
}
