/*
 * Holds the fixed registration settings that the Safra CNAB400 layout exposes as
 * PropriedadeDaLicenca: field labels, masks, and bank code and number 422. Its flags turn off the
 * extra information fields, sacador avalista, beneficiary change and Pix. Every value equals the
 * one in BancoSafraCobPropriedadeDaLicenca.
 */
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSafra.Cnab400
{
    public class BancoSafraCob400PropriedadeDaLicenca : IPropriedadeDaLicenca
    {
        /// <summary>
        /// The lists start empty but have setters, so callers may replace them; ModalidadeDeBoleto
        /// is get-only and stays NaoDefinido.
        /// </summary>
        public BancoSafraCob400PropriedadeDaLicenca()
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

        public string ConvenioLabel => "Convênio";

        public string AgenciaMascara => "00000";

        /// <summary>
        /// Eight account digits, a dash and one check digit: the shape ObterBoletoParaImpressao
        /// builds, there without the dash.
        /// </summary>
        public string ContaMascara => "00000000-0";

        /// <summary>
        /// When this is the active layout's license, the boleto processor keeps this many leading
        /// characters, eight, of a generated nosso número as UltimoNossoNumero.
        /// </summary>
        public string NossoNumeroMascara => "00000000";

        public string ConvenioMascara => "";

        public string DescricaoDoCedente => "Cedente";

        public string BancoCodigo => "422";

        public string BancoNumero => "422";

        public bool TemSacadorAvalista => false;
        public bool AlterarBeneficiario => false;
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto { get; }
        public bool HabilitaChavePix => false;
    }
}
