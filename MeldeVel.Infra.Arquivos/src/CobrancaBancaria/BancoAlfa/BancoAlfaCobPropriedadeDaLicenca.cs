/*
 * Describes with fixed values how the bank with code "025" is labelled and masked in billing
 * setup: labels and masks for the agency, account, "Código Cedente", nosso número and
 * extra-information fields, plus three flags returned as false. The only changeable state is the
 * five lists, which start empty and can be replaced through their setters. Every other member
 * returns a constant or, for ModalidadeDeBoleto, a value set once in the constructor.
 */
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoAlfa
{
    public class BancoAlfaCobPropriedadeDaLicenca : IPropriedadeDaLicenca
    {
        /// <summary>
        /// Each list starts empty rather than null, so callers can add to it at once; a later
        /// setter call can still replace it.
        /// </summary>
        public BancoAlfaCobPropriedadeDaLicenca()
        {
            this.LayoutsDeBoleto = new List<string>();
            this.LayoutsDeRemessa = new List<string>();
            this.LayoutsDeRetorno = new List<string>();
            this.Documentos = new List<KeyValuePair<string, string>>();
            this.AcoesDaRemessa = new List<KeyValuePair<string, string>>();
            // ModalidadeDeBoleto is get-only, so this assignment is the one place it is set, and
            // every instance reports NaoDefinido.
            this.ModalidadeDeBoleto = ModalidadeDeBoletoEnum.NaoDefinido;
        }

        /// <summary>
        /// True turns on the extra-information slots, but only the first two have a label and mask;
        /// the third returns empty strings for both.
        /// </summary>
        public bool TemOutrasInformacoes
        {
            get
            {
                return true;
            }
        }

        public string OutrasInformacao1Label
        {
            get
            {
                return "Parâmetro do Movimento";
            }
        }

        public string OutrasInformacao2Label
        {
            get
            {
                return "Número do Contrato";
            }
        }

        /// <summary>
        /// Two characters for the first slot, against ten for the second slot's mask.
        /// </summary>
        public string OutrasInformacao1Mascara
        {
            get
            {
                return "AA";
            }
        }

        public string OutrasInformacao2Mascara
        {
            get
            {
                return "0000000000";
            }
        }

        public string OutrasInformacao3Label
        {
            get
            {
                return "";
            }
        }

        public string OutrasInformacao3Mascara
        {
            get
            {
                return "";
            }
        }

        public List<string> LayoutsDeBoleto { get; set; }
        public List<string> LayoutsDeRemessa { get; set; }
        public List<string> LayoutsDeRetorno { get; set; }
        public List<KeyValuePair<string, string>> Documentos { get; set; }
        public List<KeyValuePair<string, string>> AcoesDaRemessa { get; set; }

        public string AgenciaLabel
        {
            get
            {
                return "Agência";
            }
        }

        public string ContaLabel
        {
            get
            {
                return "Conta corrente";
            }
        }

        public string ConvenioLabel
        {
            get
            {
                return "Código Cedente";
            }
        }

        public string AgenciaMascara
        {
            get
            {
                return "0000";
            }
        }

        public string ContaMascara
        {
            get
            {
                // Six positions, a hyphen, then one more position, so the account is entered as
                // seven characters with a separator.
                return "000000-0";
            }
        }

        public string NossoNumeroMascara
        {
            get
            {
                return "00000000000";
            }
        }

        /// <summary>
        /// Empty mask even though ConvenioLabel gives a label, so this field gets no length pattern
        /// from here.
        /// </summary>
        public string ConvenioMascara
        {
            get
            {
                return "";
            }
        }

        public string DescricaoDoCedente
        {
            get
            {
                return "Cedente";
            }
        }
        /// <summary>
        /// BancoCodigo and BancoNumero return the same three-character value.
        /// </summary>
        public string BancoCodigo
        {
            get
            {
                return "025";
            }
        }
        public string BancoNumero
        {
            get
            {
                return "025";
            }
        }
        public bool TemSacadorAvalista
        {
            get
            {
                return false;
            }
        }

        public bool AlterarBeneficiario
        {
            get
            {
                return false;
            }
        }

        public ModalidadeDeBoletoEnum ModalidadeDeBoleto { get; }

        public bool HabilitaChavePix
        {
            get
            {
                return false;
            }
        }
    }
}
