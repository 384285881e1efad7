/*
 * Holds the fixed labels and masks for the CNAB 400 layout of bank 604, and the boleto processor
 * sizes its fields from the mask lengths. The operation mask sets a seven-digit operation in the
 * campo livre, the nosso número mask sets ten digits before the check digit, and the agency mask
 * yields a four-digit agency. The layout, document and remittance-action lists start empty, and
 * ModalidadeDeBoleto stays NaoDefinido.
 */
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoIndustrial.Cnab400
{
    /// <summary>
    /// Propriedades do layout 400 BI para Cobrança e Remessa de boletos.
    /// </summary>
    public class BancoIndustrialCobPropriedadeDaLicenca400 : IPropriedadeDaLicenca
    {
        public BancoIndustrialCobPropriedadeDaLicenca400()
        {
            LayoutsDeBoleto = new List<string>
            {

            };

            LayoutsDeRemessa = new List<string>
            {
            };

            LayoutsDeRetorno = new List<string>
            {

            };

            Documentos = new List<KeyValuePair<string, string>>
            {

            };
            AcoesDaRemessa = new List<KeyValuePair<string, string>>();
            ModalidadeDeBoleto = ModalidadeDeBoletoEnum.NaoDefinido;
        }

        public bool TemOutrasInformacoes => true;

        public string OutrasInformacao1Label => "Operação";

        public string OutrasInformacao2Label => "Carteira";

        /// <summary>
        /// Its length, 7, is the operation width in the campo livre; longer operation values are
        /// cut to seven characters.
        /// </summary>
        public string OutrasInformacao1Mascara { get; } = "0000000";

        public string OutrasInformacao2Mascara { get; } = "0";

        public string OutrasInformacao3Label { get; } = "";

        public string OutrasInformacao3Mascara { get; } = "";

        public List<string> LayoutsDeBoleto { get; set; }

        public List<string> LayoutsDeRemessa { get; set; }

        public List<string> LayoutsDeRetorno { get; set; }

        public List<KeyValuePair<string, string>> Documentos { get; set; }

        public List<KeyValuePair<string, string>> AcoesDaRemessa { get; set; }

        public string AgenciaLabel { get; } = "Agência";

        public string ContaLabel { get; } = "Conta corrente";

        public string ConvenioLabel => "Código Cedente";

        /// <summary>
        /// Stripped to five digits and reduced by one for the check digit, it gives the four-digit
        /// agency width.
        /// </summary>
        public string AgenciaMascara => "0000-0";

        public string ContaMascara => "000000000-0";

        /// <summary>
        /// Ten characters: UltimoNossoNumero keeps ten digits, and printing splits the number after
        /// the tenth.
        /// </summary>
        public string NossoNumeroMascara => "0000000000";

        public string ConvenioMascara => "";

        public string DescricaoDoCedente => "Cedente";

        public string BancoCodigo => "604";

        public string BancoNumero => "604";
        public bool TemSacadorAvalista => true;

        public bool AlterarBeneficiario => true;

        /// <summary>
        /// Has no setter, so the NaoDefinido value assigned in the constructor is final.
        /// </summary>
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto { get;  }

        public bool HabilitaChavePix => false; 

    }
}
