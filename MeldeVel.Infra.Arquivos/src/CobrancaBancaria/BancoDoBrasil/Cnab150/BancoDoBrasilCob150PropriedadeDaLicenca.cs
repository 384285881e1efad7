/*
 * Supplies the fixed labels, input masks and feature switches for the Banco do Brasil Febraban 150
 * layout, with bank code and number both "001". Its five settable lists start empty and are filled
 * by callers. The boleto modality is fixed at NaoDefinido because it can only be set in the
 * constructor. Pix keys, a guarantor payer and changing the beneficiary are all switched off.
 */
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cnab150
{
    public class BancoDoBrasilCob150PropriedadeDaLicenca : IPropriedadeDaLicenca
    {
        /// <summary>
        /// Starts every list empty rather than null, so callers can add items without a null check.
        /// </summary>
        public BancoDoBrasilCob150PropriedadeDaLicenca()
        {
            LayoutsDeBoleto = new List<string>();
            LayoutsDeRemessa = new List<string>();
            LayoutsDeRetorno = new List<string>();
            Documentos = new List<KeyValuePair<string, string>>();
            AcoesDaRemessa = new List<KeyValuePair<string, string>>();
            ModalidadeDeBoleto = ModalidadeDeBoletoEnum.NaoDefinido;
        }

        /// <summary>
        /// Only the first two extra-information fields have labels; the third label and its mask
        /// are empty.
        /// </summary>
        public bool TemOutrasInformacoes => true;
        public string OutrasInformacao1Label => "Variação da Carteira";
        public string OutrasInformacao2Label => "Cobrança do Cedente";
        public string OutrasInformacao1Mascara => "000";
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
        public string AgenciaMascara => "00000-A";
        /// <summary>
        /// In these masks, "0" marks digit positions and "A" marks the trailing check position
        /// after the hyphen.
        /// </summary>
        public string ContaMascara => "000000000000-A";
        public string NossoNumeroMascara => "0000000";
        public string ConvenioMascara => "";
        public string DescricaoDoCedente => "Cedente";
        public string BancoCodigo => "001";
        public string BancoNumero => "001";
        public bool TemSacadorAvalista => false;
        public bool AlterarBeneficiario => false;
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto { get; }
        public bool HabilitaChavePix => false;
    }
}
