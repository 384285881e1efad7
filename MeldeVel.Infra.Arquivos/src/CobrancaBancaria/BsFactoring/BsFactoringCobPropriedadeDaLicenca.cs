/*
 * Holds the fixed settings this collection layout exposes: labels and input masks for agency,
 * account and client code, a nosso número mask, the bank code, and feature flags that are all off.
 * The five lists start empty and can be replaced, while ModalidadeDeBoleto has no setter and stays
 * NaoDefinido. BsFactoringProcessarBoleto reads the agency, account and nosso número masks by
 * their length after NoSimbols, so these mask strings control how many digits go into the barcode
 * and the nosso número.
 */
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BsFactoring
{
    public class BsFactoringCobPropriedadeDaLicenca : IPropriedadeDaLicenca
    {
        public BsFactoringCobPropriedadeDaLicenca()
        {
            LayoutsDeBoleto = new List<string>();
            LayoutsDeRemessa = new List<string>();
            LayoutsDeRetorno = new List<string>();
            Documentos = new List<KeyValuePair<string, string>>();
            AcoesDaRemessa = new List<KeyValuePair<string, string>>();
            // ModalidadeDeBoleto is get-only, so this constructor is the only place its value can
            // be set.
            ModalidadeDeBoleto = ModalidadeDeBoletoEnum.NaoDefinido;
        }

        public List<string> LayoutsDeBoleto { get; set; }
        public List<string> LayoutsDeRemessa { get; set; }
        public List<string> LayoutsDeRetorno { get; set; }
        public List<KeyValuePair<string, string>> Documentos { get; set; }
        public List<KeyValuePair<string, string>> AcoesDaRemessa { get; set; }
        public string AgenciaLabel { get => "Agência"; }
        public string ContaLabel { get => "Conta corrente"; }
        public string ConvenioLabel { get => "Código Cliente"; }
        public string AgenciaMascara { get => "00000-0"; }
        public string ContaMascara { get => "0000000-0"; }
        public string ConvenioMascara { get => ""; }
        public string DescricaoDoCedente { get => "Cedente"; }
        /// <summary>
        /// The processor keeps this many characters of a nosso número after NoSimbols and treats
        /// the next character as its check digit.
        /// </summary>
        public string NossoNumeroMascara { get => "00000000000"; }
        public bool TemOutrasInformacoes { get => false; }
        public string OutrasInformacao1Label { get => ""; }
        public string OutrasInformacao1Mascara { get => ""; }
        public string OutrasInformacao2Label { get => ""; }
        public string OutrasInformacao2Mascara { get => ""; }
        public string OutrasInformacao3Label { get => ""; }
        public string OutrasInformacao3Mascara { get => ""; }
        public bool TemSacadorAvalista { get => false; }
        public bool AlterarBeneficiario { get => false; }
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto { get; }
        public bool HabilitaChavePix { get => false; }
        /// <summary>
        /// Both values match the layout's CodigosDeBanco and the prefix of its boleto format names.
        /// </summary>
        public string BancoCodigo { get => "10007"; }
        public string BancoNumero { get => "10007"; }
    }
}
