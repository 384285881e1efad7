/*
 * Supplies fixed license settings for the Justa link layout, with the boleto modality set to Link.
 * TemOutrasInformacoes, TemSacadorAvalista, AlterarBeneficiario and HabilitaChavePix are all
 * false. Only the five lists are settable, and they start empty so callers can add to them without
 * null checks.
 */
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.Justa.ApiLinkPagamento
{
    public class JustaCobLinkPagamentoApiPropriedadeDaLicenca : IPropriedadeDaLicenca
    {
        public JustaCobLinkPagamentoApiPropriedadeDaLicenca()
        {
            LayoutsDeBoleto = new List<string>();
            LayoutsDeRemessa = new List<string>();
            LayoutsDeRetorno = new List<string>();
            Documentos = new List<KeyValuePair<string, string>>();
            AcoesDaRemessa = new List<KeyValuePair<string, string>>();
            // Getter-only, so Link is fixed for the object's life;
            // JustaCobLinkPagamentoApiLayout.ModalidadeDeBoleto reads it from here.
            ModalidadeDeBoleto = ModalidadeDeBoletoEnum.Link;
        }

        /// <summary>
        /// False, which fits the empty labels and masks of the three OutrasInformacao slots below.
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

        public string ContaMascara => "";

        public string NossoNumeroMascara => "00000000000";

        public string ConvenioMascara => "";

        public string DescricaoDoCedente => "Cedente";

        /// <summary>
        /// Both bank values are "10004", the same code listed in
        /// JustaCobLinkPagamentoApiLayout.CodigosDeBanco.
        /// </summary>
        public string BancoCodigo => "10004";

        public string BancoNumero => "10004";

        public bool TemSacadorAvalista => false;

        public bool AlterarBeneficiario => false;
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto { get; }
        public bool HabilitaChavePix => false;
    }
}
