/*
 * Describes the BS2 bank's collection setup to the rest of the billing code: fixed screen labels,
 * input masks, bank code 218 and on/off feature flags, plus five lists that start empty and that
 * callers may fill or replace. Nearly every member is a constant getter, so each instance reports
 * the same values. When these are the layout's license properties, BancoBS2ProcessarBoleto reads
 * the mask lengths as field widths: 3 for the agency, 9 for the account and 10 for the nosso
 * número.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBS2
{
    using System.Collections.Generic;

    public class BancoBS2CobPropriedadeDaLicenca : IPropriedadeDaLicenca
    {
        /// <summary>
        /// Creates every list up front so callers can add items without null checks.
        /// ModalidadeDeBoleto is get-only, so the NaoDefinido value set here is the only value it
        /// ever has.
        /// </summary>
        public BancoBS2CobPropriedadeDaLicenca()
        {
            this.LayoutsDeBoleto = new List<string>();
            this.LayoutsDeRemessa = new List<string>();
            this.LayoutsDeRetorno = new List<string>();
            this.Documentos = new List<KeyValuePair<string, string>>();
            this.AcoesDaRemessa = new List<KeyValuePair<string, string>>();
            this.ModalidadeDeBoleto = ModalidadeDeBoletoEnum.NaoDefinido;
        }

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
                return "Nº Contrato";
            }
        }

        public string OutrasInformacao2Label
        {
            get
            {
                return "Parâmetro de Movimento";
            }
        }

        public string OutrasInformacao1Mascara
        {
            get
            {
                return "";
            }
        }

        public string OutrasInformacao2Mascara
        {
            get
            {
                return "AAA";
            }
        }

        public string OutrasInformacao3Label
        {
            get
            {
                return "Tipo Doc/Emissão/Postagem";
            }
        }

        public string OutrasInformacao3Mascara
        {
            get
            {
                return "A";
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

        /// <summary>
        /// The processor pads the agency on the left with '0' to this mask's length (3). A longer
        /// agency number is not cut short.
        /// </summary>
        public string AgenciaMascara
        {
            get
            {
                return "000";
            }
        }

        /// <summary>
        /// Only the part before '-' counts as the account width: "000000000" gives 9. The processor
        /// pads the account to 9 characters and then keeps only the first 9.
        /// </summary>
        public string ContaMascara
        {
            get
            {
                return "000000000-0";
            }
        }

        /// <summary>
        /// Ten characters long. After a new nosso número is generated, the processor keeps that
        /// many leading characters as UltimoNossoNumero.
        /// </summary>
        public string NossoNumeroMascara
        {
            get
            {
                return "0000000000";
            }
        }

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
        /// BancoCodigo and BancoNumero both return the same three-digit code.
        /// </summary>
        public string BancoCodigo
        {
            get
            {
                return "218";
            }
        }

        public string BancoNumero
        {
            get
            {
                return "218";
            }
        }

        public bool TemSacadorAvalista
        {
            get
            {
                return true;
            }
        }

        public bool AlterarBeneficiario
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// No setter and set only in the constructor, so this is always NaoDefinido.
        /// </summary>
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
