/*
 * Supplies the fixed settings for this CNAB444 collection layout: field labels, input masks, the
 * bank code and feature flags, plus empty lists for layouts, documents and remittance actions that
 * callers fill after construction. The mask widths here drive the padding and substring lengths
 * that FidcFromtisProcessarBoleto uses when it builds the our-number and the barcode free field.
 */
using MeldeVel.Infra.Arquivos.Bancos;
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.FidcFromtis.CNAB444
{
    public class FidcFromtisCobPropriedadeDaLicenca : IPropriedadeDaLicenca
    {
        public FidcFromtisCobPropriedadeDaLicenca()
        {
            // Each list starts empty rather than null, so callers can add to it at once;
            // ModalidadeDeBoleto has no setter and so stays NaoDefinido.
            LayoutsDeBoleto = new List<string>();
            LayoutsDeRemessa = new List<string>();
            LayoutsDeRetorno = new List<string>();
            Documentos = new List<KeyValuePair<string, string>>();
            AcoesDaRemessa = new List<KeyValuePair<string, string>>();
            ModalidadeDeBoleto = ModalidadeDeBoletoEnum.NaoDefinido;
        }

        public List<string> LayoutsDeBoleto { get; set; }
        public List<string> LayoutsDeRemessa { get; set; }
        public List<string> LayoutsDeRetorno { get; set; }
        public List<KeyValuePair<string, string>> Documentos { get; set; }
        public List<KeyValuePair<string, string>> AcoesDaRemessa { get; set; }
        public string AgenciaLabel => "Agência";
        public string ContaLabel => "Conta corrente";
        public string ConvenioLabel => "Código Cliente";
        /// <summary>
        /// CalcularNossoNumero splits these masks on '-' and keeps the first part, which gives a
        /// width of 5 for the agency and 12 for the account.
        /// </summary>
        public string AgenciaMascara => "00000-0";
        public string ContaMascara => "000000000000-0";
        public string ConvenioMascara => "0000000000";
        public string DescricaoDoCedente => "Cedente";
        /// <summary>
        /// The processor takes this mask's symbol-stripped length as the our-number sequence width
        /// and cuts the sequence and the check digit apart at that point.
        /// </summary>
        public string NossoNumeroMascara => "00000000";
        public bool TemOutrasInformacoes => true;
        public string OutrasInformacao1Label => "Código do banco";
        public string OutrasInformacao1Mascara => "000";
        public string OutrasInformacao2Label => "Taxa juros anual";
        public string OutrasInformacao2Mascara => "";
        public string OutrasInformacao3Label => "";
        public string OutrasInformacao3Mascara => "";
        public bool TemSacadorAvalista => false;
        public bool AlterarBeneficiario => false;
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto { get; }
        public bool HabilitaChavePix => false;
        public string BancoCodigo => "10006";
        public string BancoNumero => "10006";
    }
}
