/*
 * Supplies fixed per-bank settings through the IPropriedadeDaLicenca interface: field labels and
 * input masks for agency, account, agreement and our-number, the bank code, and feature flags. The
 * layout, document and remittance-action lists start empty and callers can fill or replace them.
 * Every other member is a constant expression.
 */
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoViacred
{
    public class BancoViacredCobPropriedadeDaLicenca : IPropriedadeDaLicenca
    {
        /// <summary>
        /// The lists are created empty here so readers can enumerate or add to them without a null
        /// check. ModalidadeDeBoleto has no setter, so this constructor is the only place it is
        /// assigned.
        /// </summary>
        public BancoViacredCobPropriedadeDaLicenca()
        {
            LayoutsDeBoleto = new List<string>();
            LayoutsDeRemessa = new List<string>();
            LayoutsDeRetorno = new List<string>();
            Documentos = new List<KeyValuePair<string, string>>();
            AcoesDaRemessa = new List<KeyValuePair<string, string>>();
            ModalidadeDeBoleto = ModalidadeDeBoletoEnum.NaoDefinido;
        }

        /// <summary>
        /// The extra-information labels below still return text even though this flag reports no
        /// extra information.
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

        public string ConvenioLabel => "N° Convênio da Cooperativa";

        public string AgenciaMascara => "00000-0";

        public string ContaMascara => "0000000-0";

        public string NossoNumeroMascara => "000000000";

        public string ConvenioMascara => "";

        public string DescricaoDoCedente => "Cedente";

        /// <summary>
        /// Code and number are returned as the same three-digit string.
        /// </summary>
        public string BancoCodigo => "085";

        public string BancoNumero => "085";

        public bool TemSacadorAvalista => true;

        public bool AlterarBeneficiario => true;

        public ModalidadeDeBoletoEnum ModalidadeDeBoleto { get; }

        public bool HabilitaChavePix => false;
    }
}
