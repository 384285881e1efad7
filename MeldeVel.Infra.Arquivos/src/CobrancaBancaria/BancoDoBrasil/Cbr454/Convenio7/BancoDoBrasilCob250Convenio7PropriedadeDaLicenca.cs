/*
 * Supplies the fixed labels, input masks and feature flags used to configure a seven-digit
 * agreement under bank 001. These cover agency, account, agreement and nosso número formats, plus
 * three extra fields. The layout, document and remittance-action lists start empty and are
 * settable, so they stay non-null unless a caller assigns null.
 */
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cbr454.Convenio7
{
    public class BancoDoBrasilCob250Convenio7PropriedadeDaLicenca : IPropriedadeDaLicenca
    {
        public BancoDoBrasilCob250Convenio7PropriedadeDaLicenca()
        {
            LayoutsDeBoleto = new List<string>();
            LayoutsDeRemessa = new List<string>();
            LayoutsDeRetorno = new List<string>();
            Documentos = new List<KeyValuePair<string, string>>();
            AcoesDaRemessa = new List<KeyValuePair<string, string>>();
            ModalidadeDeBoleto = ModalidadeDeBoletoEnum.NaoDefinido;
        }

        public bool TemOutrasInformacoes => true;

        public string OutrasInformacao1Label { get => "Variação da Carteira"; }

        public string OutrasInformacao2Label { get => "Tipo de Layout"; }

        /// <summary>
        /// The first extra field takes three digits, the second has an empty mask, and the third
        /// takes one digit.
        /// </summary>
        public string OutrasInformacao1Mascara => "000";

        public string OutrasInformacao2Mascara => "";

        public string OutrasInformacao3Label { get => "Tipo de impressão"; }

        public string OutrasInformacao3Mascara { get => "0"; }

        public List<string> LayoutsDeBoleto { get; set; }

        public List<string> LayoutsDeRemessa { get; set; }

        public List<string> LayoutsDeRetorno { get; set; }

        public List<KeyValuePair<string, string>> Documentos { get; set; }

        public List<KeyValuePair<string, string>> AcoesDaRemessa { get; set; }

        public string AgenciaLabel => "Agência";

        public string ContaLabel => "Conta corrente";

        public string ConvenioLabel => "Convênio";

        public string AgenciaMascara => "0000-A";

        public string ContaMascara => "000000000-A";

        /// <summary>
        /// The ten and seven digits here match the NossoNumeroCedente and Convenvio widths of the
        /// 250-character type 11 record.
        /// </summary>
        public string NossoNumeroMascara => "0000000000";

        public string ConvenioMascara => "0000000";

        public string DescricaoDoCedente => "Cedente";

        public string BancoCodigo => "001";

        public string BancoNumero => "001";

        public bool TemSacadorAvalista => false;

        public bool AlterarBeneficiario => false;

        /// <summary>
        /// This is get-only and set to NaoDefinido in the constructor, so it never changes.
        /// </summary>
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto { get; }

        public bool HabilitaChavePix => false;
    }
}
