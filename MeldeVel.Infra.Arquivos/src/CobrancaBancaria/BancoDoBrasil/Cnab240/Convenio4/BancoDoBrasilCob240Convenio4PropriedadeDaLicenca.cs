/*
 * Supplies fixed labels, input masks and bank identifiers for the four-digit agreement layout. It
 * also holds five settable list properties, which start empty. Apart from those lists, every value
 * is a constant or is fixed when the object is built.
 */
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cnab240.Convenio4
{
    public class BancoDoBrasilCob240Convenio4PropriedadeDaLicenca : IPropriedadeDaLicenca
    {
        public BancoDoBrasilCob240Convenio4PropriedadeDaLicenca()
        {
            // All five lists start empty rather than null, so callers can enumerate or add to them
            // without a null check until someone assigns null.
            LayoutsDeBoleto = new List<string>();

            LayoutsDeRemessa = new List<string>();
            
            LayoutsDeRetorno = new List<string>();

            Documentos = new List<KeyValuePair<string, string>>();

            AcoesDaRemessa = new List<KeyValuePair<string, string>>();
            
            // This is the only assignment of the get-only property, so every instance reports
            // NaoDefinido.
            ModalidadeDeBoleto = ModalidadeDeBoletoEnum.NaoDefinido;
        }

        /// <summary>
        /// True, with labels for the first two extra fields and an empty label and mask for the
        /// third; only the first extra field has a mask, three digits.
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
        public string ContaMascara => "000000000000-A";
        public string NossoNumeroMascara => "0000000";
        public string ConvenioMascara => "0000";
        public string DescricaoDoCedente => "Cedente";
        public string BancoCodigo => "001";
        public string BancoNumero => "001";
        public bool TemSacadorAvalista => false;
        public bool AlterarBeneficiario => false;
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto { get; }
        public bool HabilitaChavePix => false;
    }
}
