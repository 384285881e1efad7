/*
 * Supplies fixed Bradesco settings through IPropriedadeDaLicenca: display labels, input masks and
 * the bank code "237". Its flags turn on sacador avalista and beneficiary change, and turn off the
 * extra-information fields and the Pix key. Only the five lists can be replaced through setters.
 * ModalidadeDeBoleto is fixed by the constructor.
 */
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco
{
    public class BancoBradescoCobPropriedadeDaLicenca : IPropriedadeDaLicenca
    {
        /// <summary>
        /// Every list starts empty rather than null, so a new instance can be enumerated or added
        /// to at once. The public setters still let a caller replace a list, including with null.
        /// </summary>
        public BancoBradescoCobPropriedadeDaLicenca()
        {
            LayoutsDeBoleto = new List<string>();
            LayoutsDeRemessa = new List<string>();
            LayoutsDeRetorno = new List<string>();
            Documentos = new List<KeyValuePair<string, string>>();
            AcoesDaRemessa = new List<KeyValuePair<string, string>>();
            // The property has only a getter, so this assignment is the one place it is set, and
            // NaoDefinido holds for every instance.
            ModalidadeDeBoleto = ModalidadeDeBoletoEnum.NaoDefinido;
        }

        /// <summary>
        /// The three label and mask pairs below are still returned even though this flag is false.
        /// </summary>
        public bool TemOutrasInformacoes => false;

        public string OutrasInformacao1Label => "Outras Informaçoes 1";

        public string OutrasInformacao2Label => "Outras Informaçoes 2";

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

        public string AgenciaMascara => "00000-0";

        public string ContaMascara => "0000000-0";

        public string NossoNumeroMascara => "00000000000";

        public string ConvenioMascara => "";

        public string DescricaoDoCedente => "Cedente";

        /// <summary>
        /// BancoCodigo and BancoNumero both return "237".
        /// </summary>
        public string BancoCodigo => "237";

        public string BancoNumero => "237";

        public bool TemSacadorAvalista => true;

        public bool AlterarBeneficiario => true;

        public ModalidadeDeBoletoEnum ModalidadeDeBoleto { get; }

        public bool HabilitaChavePix => false;
    }
}
