/*
 * Supplies the fixed labels, input masks and flags for setting up a Banco do Brasil six-position
 * agreement account. Its layout, document and remittance-action lists start empty rather than
 * null.
 */
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cnab240.Convenio6
{
    public class BancoDoBrasilCob240Convenio6PropriedadeDaLicenca : IPropriedadeDaLicenca
    {
        public BancoDoBrasilCob240Convenio6PropriedadeDaLicenca()
        {
            LayoutsDeBoleto = new List<string>();
            LayoutsDeRemessa = new List<string>();
            LayoutsDeRetorno = new List<string>();
            Documentos = new List<KeyValuePair<string, string>>();
            AcoesDaRemessa = new List<KeyValuePair<string, string>>();
            // ModalidadeDeBoleto has no setter, so this assignment fixes it at NaoDefinido for
            // every instance, and the layout's ModalidadeDeBoleto passes that value on.
            ModalidadeDeBoleto = ModalidadeDeBoletoEnum.NaoDefinido;
        }

        /// <summary>
        /// Only two extra fields are labelled: the first takes a three-character "000" mask and the
        /// second has no mask; the third label and mask are empty.
        /// </summary>
        public bool TemOutrasInformacoes => true;
        public string OutrasInformacao1Label => "Variação da Carteira";
        public string OutrasInformacao2Label => "Cobrança do Cedente";
        public string OutrasInformacao1Mascara => "000";
        public string OutrasInformacao2Mascara => "";
        public string OutrasInformacao3Label => "";
        public string OutrasInformacao3Mascara => "";

        /// <summary>
        /// These lists can be replaced through their setters, and the constructor makes sure each
        /// starts as an empty list.
        /// </summary>
        public List<string> LayoutsDeBoleto { get; set; }
        public List<string> LayoutsDeRemessa { get; set; }
        public List<string> LayoutsDeRetorno { get; set; }
        public List<KeyValuePair<string, string>> Documentos { get; set; }
        public List<KeyValuePair<string, string>> AcoesDaRemessa { get; set; }
        public string AgenciaLabel => "Agência";
        public string ContaLabel => "Conta corrente";
        public string ConvenioLabel => "Convênio";
        public string AgenciaMascara => "00000-A";
        public string ContaMascara => "000000000000-A"; 
        public string NossoNumeroMascara => "00000";
        /// <summary>
        /// A six-character mask, matching the six-position agreement this layout describes.
        /// </summary>
        public string ConvenioMascara => "000000";
        public string DescricaoDoCedente => "Cedente";
        public string BancoCodigo => "001";
        public string BancoNumero => "001";
        public bool TemSacadorAvalista => false;
        public bool AlterarBeneficiario => false;
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto { get; }
        public bool HabilitaChavePix => false;
    }
}
