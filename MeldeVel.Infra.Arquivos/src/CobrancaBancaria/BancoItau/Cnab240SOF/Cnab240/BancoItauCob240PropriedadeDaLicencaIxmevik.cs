/*
 * Supplies the fixed labels, input masks and feature flags for the Ixmevik layout's license
 * settings. The constructor starts every list property as an empty, non-null list and fixes the
 * boleto modality to NaoDefinido. The lists keep public setters so they can be replaced later.
 * Every other member is a getter that returns a constant.
 */
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab240SOF.Cnab240
{
    public class BancoItauCob240PropriedadeDaLicencaIxmevik : IPropriedadeDaLicenca
    {
        public BancoItauCob240PropriedadeDaLicencaIxmevik()
        {
            LayoutsDeBoleto = new List<string>();
            LayoutsDeRemessa = new List<string>();
            LayoutsDeRetorno = new List<string>();
            Documentos = new List<KeyValuePair<string, string>>();
            AcoesDaRemessa = new List<KeyValuePair<string, string>>();

            ModalidadeDeBoleto = ModalidadeDeBoletoEnum.NaoDefinido;
        }

        /// <summary>
        /// The labels and masks for the other information fields are still returned while this flag
        /// is false; the third label and mask are empty strings.
        /// </summary>
        public bool TemOutrasInformacoes { get { return false; } 
        }
        public string OutrasInformacao1Label { get { return "Serviço de Classificação"; } }
        public string OutrasInformacao2Label { get { return "Modalidade c/Correspondentes"; } }
        public string OutrasInformacao1Mascara { get { return "0"; } }
        public string OutrasInformacao2Mascara { get { return "000"; } }
        public string OutrasInformacao3Label { get { return ""; } }
        public string OutrasInformacao3Mascara { get { return ""; } }

        public List<string> LayoutsDeBoleto { get; set; }
        public List<string> LayoutsDeRemessa { get; set; }
        public List<string> LayoutsDeRetorno { get; set; }
        public List<KeyValuePair<string, string>> Documentos { get; set; }
        public List<KeyValuePair<string, string>> AcoesDaRemessa { get; set; }
        public string AgenciaLabel { get { return "Agencia"; } }
        public string ContaLabel { get { return "Conta corrente"; } }
        public string ConvenioLabel { get { return "Convênio"; } }
        /// <summary>
        /// The agency mask has four positions, and the account mask has five positions, then a
        /// hyphen, then one more.
        /// </summary>
        public string AgenciaMascara { get { return "0000"; } }
        public string ContaMascara { get { return "00000-0"; } }
        public string NossoNumeroMascara { get { return "00000000"; } }
        public string ConvenioMascara { get { return ""; } }
        public string DescricaoDoCedente { get { return "Cedente"; } }

        public string BancoCodigo { get { return "637"; } }
        public string BancoNumero { get { return "637"; } }
        /// <summary>
        /// Sacador avalista data is switched on here, while beneficiary change and Pix key are
        /// switched off.
        /// </summary>
        public bool TemSacadorAvalista { get { return true; } }
        public bool AlterarBeneficiario { get { return false; } }
        /// <summary>
        /// Has no setter, so only the constructor can assign it, and the constructor sets
        /// NaoDefinido.
        /// </summary>
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto { get; }
        public bool HabilitaChavePix { get { return false; } }
    }
}
