/*
 * Supplies the fixed labels, masks and bank codes that the HSBC-correspondent layout exposes
 * through IPropriedadeDaLicenca; only the five lists are settable, and the constructor starts them
 * empty rather than null.
 */
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400HSBC
{
    public class BancoBradescoPropriedadeDaLicencaHsbc : IPropriedadeDaLicenca
    {
        public BancoBradescoPropriedadeDaLicencaHsbc()
        {
            LayoutsDeBoleto = new List<string>();
            LayoutsDeRemessa = new List<string>();
            LayoutsDeRetorno = new List<string>();
            Documentos = new List<KeyValuePair<string, string>>();
            AcoesDaRemessa = new List<KeyValuePair<string, string>>();
            // Fixed at NaoDefinido because the property has no setter; the layout's
            // ModalidadeDeBoleto reads this value.
            ModalidadeDeBoleto = ModalidadeDeBoletoEnum.NaoDefinido;
        }

        /// <summary>
        /// With TemOutrasInformacoes false, all three extra-information labels and masks are empty.
        /// </summary>
        public bool TemOutrasInformacoes { get => false; }
        public string OutrasInformacao1Label { get => ""; }
        public string OutrasInformacao2Label { get => ""; }
        public string OutrasInformacao1Mascara { get => ""; }
        public string OutrasInformacao2Mascara { get => ""; }
        public string OutrasInformacao3Label { get => ""; }
        public string OutrasInformacao3Mascara { get => ""; }

        public List<string> LayoutsDeBoleto { get; set; }
        public List<string> LayoutsDeRemessa { get; set; }
        public List<string> LayoutsDeRetorno { get; set; }
        public List<KeyValuePair<string, string>> Documentos { get; set; }
        public List<KeyValuePair<string, string>> AcoesDaRemessa { get; set; }

        public string AgenciaLabel { get => "Agência"; }

        public string ContaLabel { get => "Conta corrente"; }

        public string ConvenioLabel { get => "Código Cedente"; }

        public string AgenciaMascara { get => "0000-0"; }

        public string ContaMascara { get => "00000-0"; }

        /// <summary>
        /// Ten digits; the processor uses this length to cut the stored UltimoNossoNumero and to
        /// split NossoNumero into number and check digit for printing.
        /// </summary>
        public string NossoNumeroMascara { get => "0000000000"; }

        /// <summary>
        /// Empty; the free-field builder pads the convenio to its own fixed width of 10 instead.
        /// </summary>
        public string ConvenioMascara { get => ""; }

        public string DescricaoDoCedente { get => "Cedente"; }

        public string BancoCodigo { get => "237"; }



        public string BancoNumero { get => "237"; }

        public bool TemSacadorAvalista { get => true; }

        public bool AlterarBeneficiario { get => true; }

        public ModalidadeDeBoletoEnum ModalidadeDeBoleto { get; }

        public bool HabilitaChavePix { get => false; }
    }
}
