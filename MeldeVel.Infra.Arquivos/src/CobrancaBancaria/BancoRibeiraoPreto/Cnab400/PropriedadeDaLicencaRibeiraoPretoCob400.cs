/*
 * Bank 741 CNAB 400 settings read by the boleto processor: field labels, input masks and bank
 * code. The mask lengths set field widths there: the agency, "Operação", and the ten-digit nosso
 * número. The five layout and document lists start empty, and ModalidadeDeBoleto stays
 * NaoDefinido.
 */
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoRibeiraoPreto.Cnab400
{
    public class PropriedadeDaLicencaRibeiraoPretoCob400 : IPropriedadeDaLicenca
    {
        public PropriedadeDaLicencaRibeiraoPretoCob400()
        {
             LayoutsDeBoleto = new List<string>();
            LayoutsDeRemessa = new List<string>();
            LayoutsDeRetorno = new List<string>();
            Documentos = new List<KeyValuePair<string, string>>();
            AcoesDaRemessa = new List<KeyValuePair<string, string>>();
            // ModalidadeDeBoleto has only a getter, so this constructor is the one place it gets
            // its value.
            ModalidadeDeBoleto = ModalidadeDeBoletoEnum.NaoDefinido;
        }

        public bool TemOutrasInformacoes => true;

        public string OutrasInformacao1Label => "Operação";

        public string OutrasInformacao2Label => "Código da Moeda";

        /// <summary>
        /// The processor pads or cuts OutrasInformacoes1 to this mask's seven characters when it
        /// builds the free field of the barcode.
        /// </summary>
        public string OutrasInformacao1Mascara => "0000000";

        public string OutrasInformacao2Mascara => "0";

        public string OutrasInformacao3Label => "";

        public string OutrasInformacao3Mascara => "";

        public List<string> LayoutsDeBoleto { get; set; }
        public List<string> LayoutsDeRemessa { get; set; }
        public List<string> LayoutsDeRetorno { get; set; }
        public List<KeyValuePair<string, string>> Documentos { get; set; }
        public List<KeyValuePair<string, string>> AcoesDaRemessa { get; set; }
        public string AgenciaLabel => "Agência";
        public string ContaLabel => "Conta corrente";
        public string ConvenioLabel => "Convênio / Código Empresa";
        /// <summary>
        /// Only the part before '-' is used as a width, so agencies become four digits in the free
        /// field and the nosso número check.
        /// </summary>
        public string AgenciaMascara => "0000-0";
        public string ContaMascara => "000000000000-0";
        /// <summary>
        /// Its ten characters are the length kept when UltimoNossoNumero is saved, which leaves out
        /// the "-d" check digit.
        /// </summary>
        public string NossoNumeroMascara => "0000000000";
        public string ConvenioMascara => "";
        public string DescricaoDoCedente => "Cedente";
        public string BancoCodigo => "741";
        public string BancoNumero => "741";
        public bool TemSacadorAvalista => true;

        public bool AlterarBeneficiario => false;

        public ModalidadeDeBoletoEnum ModalidadeDeBoleto { get; }
        public bool HabilitaChavePix => false;
    }
}
