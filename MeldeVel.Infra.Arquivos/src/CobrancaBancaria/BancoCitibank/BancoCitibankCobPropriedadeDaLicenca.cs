/*
 * Supplies the Citibank settings for account screens and boleto processing: field labels, input
 * masks, bank code 745 and feature flags. It also holds settable layout, document and
 * remittance-action lists, which start empty.
 */
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoCitibank
{
    public class BancoCitibankCobPropriedadeDaLicenca : IPropriedadeDaLicenca
    {
        public BancoCitibankCobPropriedadeDaLicenca()
        {
            LayoutsDeBoleto = new List<string>();
            LayoutsDeRemessa = new List<string>();
            LayoutsDeRetorno = new List<string>();
            Documentos = new List<KeyValuePair<string, string>>();
            AcoesDaRemessa = new List<KeyValuePair<string, string>>();
            // ModalidadeDeBoleto has no setter, so every instance stays NaoDefinido.
            ModalidadeDeBoleto = ModalidadeDeBoletoEnum.NaoDefinido;
        }
        
        public bool TemOutrasInformacoes => true;
        public string OutrasInformacao1Label => "Conta Cosmos";
        public string OutrasInformacao2Label => " ";
        /// <summary>
        /// Four dot-separated segments of 1, 6, 2 and 1 digits, matching the boleto processor,
        /// which splits OutrasInformacoes1 on '.' and reads segments 1 to 3.
        /// </summary>
        public string OutrasInformacao1Mascara => "0.000000.00.0";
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
        public string AgenciaMascara => "000";
        public string ContaMascara => "0000000000";
        /// <summary>
        /// Eleven digits; the processor stores generated numbers at this length and puts one more
        /// digit, the check digit, into the barcode.
        /// </summary>
        public string NossoNumeroMascara => "00000000000";
        public string ConvenioMascara => "";
        public string DescricaoDoCedente => "Cedente";
        public string BancoCodigo => "745";
        public string BancoNumero => "745";
        public bool TemSacadorAvalista => false;
        public bool AlterarBeneficiario => true;
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto { get; }
        public bool HabilitaChavePix => false;
    }
}
