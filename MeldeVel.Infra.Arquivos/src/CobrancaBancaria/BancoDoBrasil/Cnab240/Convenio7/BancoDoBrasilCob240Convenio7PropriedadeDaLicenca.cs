/*
 * Holds the fixed screen labels, input masks and feature flags for the Convênio 7 layout, mostly
 * as constant expression-bodied properties. Only the five list properties are settable, and they
 * start empty rather than null, so callers can add to them without a null check.
 */
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cnab240.Convenio7
{
    public class BancoDoBrasilCob240Convenio7PropriedadeDaLicenca : IPropriedadeDaLicenca
    {
        public BancoDoBrasilCob240Convenio7PropriedadeDaLicenca()
        {
            LayoutsDeBoleto = new List<string>();
            LayoutsDeRemessa = new List<string>();
            LayoutsDeRetorno = new List<string>();
            Documentos = new List<KeyValuePair<string, string>>();
            AcoesDaRemessa = new List<KeyValuePair<string, string>>();
            ModalidadeDeBoleto = ModalidadeDeBoletoEnum.NaoDefinido;
        }

        /// <summary>
        /// True even though only the first two extra fields have labels; the third field's label
        /// and mask are empty.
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
        /// <summary>
        /// The agency mask has five zeros before the hyphen and the account mask has eight. Segment
        /// T stores agency in 5 zero-filled characters and account in 12.
        /// </summary>
        public string AgenciaMascara => "00000-A";
        public string ContaMascara => "00000000-A";
        public string NossoNumeroMascara => "0000000000";
        public string ConvenioMascara => "0000000";
        public string DescricaoDoCedente => "Cedente";
        public string BancoCodigo => "001";
        public string BancoNumero => "001";
        /// <summary>
        /// Sacador-avalista and beneficiary change are reported as off, while HabilitaChavePix
        /// below is on.
        /// </summary>
        public bool TemSacadorAvalista => false;
        public bool AlterarBeneficiario => false;
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto { get; }
        public bool HabilitaChavePix => true;
    }
}
