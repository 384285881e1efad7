/*
 * Supplies the fixed labels, input masks and flags that describe how the license data for this
 * CNAB 400 layout is captured. It also holds five settable lists that callers can fill.
 * ConvenioMascara and OutrasInformacao3Mascara use the same seven-position pattern.
 * OutrasInformacao1Mascara is the only empty mask.
 */
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSantander.Cnab400BBM
{
    public class BancoSantanderCob400PropriedadeDaLicencaBbm : IPropriedadeDaLicenca
    {
        /// <summary>
        /// The lists start empty rather than null, so callers can add items without a null check.
        /// </summary>
        public BancoSantanderCob400PropriedadeDaLicencaBbm()
        {
            LayoutsDeBoleto = new List<string>();
            LayoutsDeRemessa = new List<string>();
            LayoutsDeRetorno = new List<string>();
            Documentos = new List<KeyValuePair<string, string>>();
            AcoesDaRemessa = new List<KeyValuePair<string, string>>();
            ModalidadeDeBoleto = ModalidadeDeBoletoEnum.NaoDefinido;
        }

        public bool TemOutrasInformacoes => true;

        public string OutrasInformacao1Label => "Codigo de Transmissão";

        public string OutrasInformacao2Label => "Modalidade da Carteira";

        /// <summary>
        /// This is left empty, unlike the masks of the second and third extra fields, which have
        /// fixed-length patterns.
        /// </summary>
        public string OutrasInformacao1Mascara => "";

        public string OutrasInformacao2Mascara => "000";

        public string OutrasInformacao3Label => "Código do Beneficiário";

        public string OutrasInformacao3Mascara => "0000000";

        public List<string> LayoutsDeBoleto { get; set; }

        public List<string> LayoutsDeRemessa { get; set; }

        public List<string> LayoutsDeRetorno { get; set; }

        public List<KeyValuePair<string, string>> Documentos { get; set; }

        public List<KeyValuePair<string, string>> AcoesDaRemessa { get; set; }

        public string AgenciaLabel => "Agência";

        public string ContaLabel => "Conta corrente";

        public string ConvenioLabel => "PSK (Código do Cliente)";

        public string AgenciaMascara => "0000-0";

        public string ContaMascara => "0000000-0";

        public string NossoNumeroMascara => "00000000000";

        public string ConvenioMascara => "0000000";

        public string DescricaoDoCedente => "Cedente";

        public string BancoCodigo => "033";

        public string BancoNumero => "033";

        public bool TemSacadorAvalista => true;

        public bool AlterarBeneficiario => true;
        /// <summary>
        /// This is getter-only and set to NaoDefinido in the constructor.
        /// BancoSantanderCob400LayoutBbm reports its ModalidadeDeBoleto from this value.
        /// </summary>
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto { get; }
        public bool HabilitaChavePix => false;
    }
}
