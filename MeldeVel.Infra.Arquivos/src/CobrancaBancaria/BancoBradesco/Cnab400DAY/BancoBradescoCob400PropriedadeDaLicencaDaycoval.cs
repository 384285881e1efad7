/*
 * Supplies the fixed field labels, input masks and flags for this CNAB400 layout, together with
 * license lists that start empty. Every label, mask and flag is a constant expression body, and
 * only the five lists can be set. ModalidadeDeBoleto stays NaoDefinido because a get-only
 * auto-property can be assigned only in the constructor.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Tipos;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400DAY
{
    public class BancoBradescoCob400PropriedadeDaLicencaDaycoval : IPropriedadeDaLicenca
    {
        public BancoBradescoCob400PropriedadeDaLicencaDaycoval()
        {
            LayoutsDeBoleto = new List<string>();
            LayoutsDeRemessa = new List<string>();
            LayoutsDeRetorno = new List<string>();
            Documentos = new List<KeyValuePair<string, string>>();
            AcoesDaRemessa = new List<KeyValuePair<string, string>>();
            ModalidadeDeBoleto = ModalidadeDeBoletoEnum.NaoDefinido;
        }

        /// <summary>
        /// Although extra information is enabled, only the first extra field has a label; the
        /// second and third labels and all three masks are empty strings.
        /// </summary>
        public bool TemOutrasInformacoes => true;
        public string OutrasInformacao1Label => "Modalidade (Codigo Remessa)";
        public string OutrasInformacao2Label => "";
        public string OutrasInformacao1Mascara => "";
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
        

        public string ConvenioLabel => "Código Cedente";

        /// <summary>
        /// By shape, the agency mask is five characters, a hyphen and one more, the account mask is
        /// seven, a hyphen and one more, and the nosso número mask is eleven with no separator.
        /// </summary>
        public string AgenciaMascara => "00000-0";
        public string ContaMascara => "0000000-0";
        public string NossoNumeroMascara => "00000000000";
        public string ConvenioMascara => "";
        public string DescricaoDoCedente => "Cedente";
        /// <summary>
        /// Both values equal the 237 that the layout reports in CodigosDeBanco.
        /// </summary>
        public string BancoCodigo => "237";
        public string BancoNumero => "237";
        public bool TemSacadorAvalista => true;
        public bool AlterarBeneficiario => true;
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto { get; }
        public bool HabilitaChavePix => false;
    }
}
