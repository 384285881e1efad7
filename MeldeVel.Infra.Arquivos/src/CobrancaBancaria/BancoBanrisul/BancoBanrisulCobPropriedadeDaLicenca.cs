/*
 * Supplies fixed license properties for bank 041 through IPropriedadeDaLicenca. Every label, mask,
 * code and flag is a constant getter. Only the layout, document and action lists carry state, and
 * they start empty in the constructor. The boleto modality is fixed at NaoDefinido.
 */
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBanrisul
{
    public class BancoBanrisulCobPropriedadeDaLicenca : IPropriedadeDaLicenca
    {
        #region IPropriedadeDaLicenca Members

        /// <summary>
        /// Starts every list empty so consumers can add entries or enumerate without null checks.
        /// The public setters still allow a caller to replace a list, including with null.
        /// </summary>
        public BancoBanrisulCobPropriedadeDaLicenca()
        {
            LayoutsDeBoleto = new List<string>();
            LayoutsDeRemessa = new List<string>();
            LayoutsDeRetorno = new List<string>();

            Documentos = new List<KeyValuePair<string, string>>();
            AcoesDaRemessa = new List<KeyValuePair<string, string>>();
            // ModalidadeDeBoleto has no setter, so this assignment is the only place its value is
            // set.
            ModalidadeDeBoleto = ModalidadeDeBoletoEnum.NaoDefinido;
        }

        /// <summary>
        /// Returns false, yet the two labels below still return text. Consumers must check this
        /// flag rather than whether a label is present.
        /// </summary>
        public bool TemOutrasInformacoes
        {
            get { return false; }
        }
        public string OutrasInformacao1Label
        {
            get { return "Outras Informaçoes 1"; }
        }
        public string OutrasInformacao2Label
        {
            get { return "Outras Informaçoes 2"; }
        }

        public string OutrasInformacao1Mascara
        {
            get { return ""; }
        }

        public string OutrasInformacao2Mascara
        {
            get { return ""; }
        }

        public string OutrasInformacao3Label
        {
            get { return ""; }
        }

        public string OutrasInformacao3Mascara
        {
            get { return ""; }
        }

        public List<string> LayoutsDeBoleto
        {
            get;
            set;
        }

        public List<string> LayoutsDeRemessa
        {
            get;
            set;
        }

        public List<string> LayoutsDeRetorno
        {
            get;
            set;
        }

        public List<KeyValuePair<string, string>> Documentos
        {
            get;
            set;
        }

        public List<KeyValuePair<string, string>> AcoesDaRemessa
        {
            get;
            set;
        }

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

        /// <summary>
        /// The agency mask has six digit slots separated by a dot. The account and nosso número
        /// masks below each have eight, and the convenio mask has thirteen split by two dots.
        /// </summary>
        public string AgenciaMascara
        {
            get
            {
                return "0000.00";
            }
        }

        public string ContaMascara
        {
            get
            {
                return "00000000";
            }
        }

        public string NossoNumeroMascara
        {
            get
            {
                return "00000000";
            }
        }

        public string ConvenioMascara
        {
            get
            {
                return "0000000000.0.00";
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
        /// BancoCodigo and BancoNumero return the same three-character value, with its leading zero
        /// kept because it is a string.
        /// </summary>
        public string BancoCodigo
        {
            get { return "041"; }
        }
        public string BancoNumero
        {
            get { return "041"; }
        }

        public bool TemSacadorAvalista
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Returns false, as do TemSacadorAvalista and HabilitaChavePix. None of these has a
        /// setter, so this license never enables those options.
        /// </summary>
        public bool AlterarBeneficiario => false;

        public ModalidadeDeBoletoEnum ModalidadeDeBoleto { get; }
        public bool HabilitaChavePix
        {
            get { return false; }
        }

        #endregion
    }
}
