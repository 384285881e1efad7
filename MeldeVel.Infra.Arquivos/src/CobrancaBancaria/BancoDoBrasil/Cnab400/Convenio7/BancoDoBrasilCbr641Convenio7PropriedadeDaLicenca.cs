/*
 * Supplies the fixed labels, input masks, flags and bank codes that go with the CBR641 7-position
 * convênio layout. Apart from the five lists, every value is a constant expression, so instances
 * differ only in what callers later assign to those lists.
 */
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cnab400.Convenio7
{
    public class BancoDoBrasilCbr641Convenio7PropriedadeDaLicenca : IPropriedadeDaLicenca
    {
        public BancoDoBrasilCbr641Convenio7PropriedadeDaLicenca()
        {
            // The five lists start empty rather than null, so readers can enumerate them right
            // after construction; each has a public setter and can be replaced.
            LayoutsDeBoleto = new List<string>();
            LayoutsDeRemessa = new List<string>();
            LayoutsDeRetorno = new List<string>();
            Documentos = new List<KeyValuePair<string, string>>();
            AcoesDaRemessa = new List<KeyValuePair<string, string>>();
            // Set only here and exposed without a setter, so it stays NaoDefinido for the life of
            // the object.
            ModalidadeDeBoleto = ModalidadeDeBoletoEnum.NaoDefinido;
        }


        /// <summary>
        /// True because two extra fields are labelled below; the third label and its mask are empty
        /// strings.
        /// </summary>
        public bool TemOutrasInformacoes => true;

        public string OutrasInformacao1Label => "Variação da Carteira";

        public string OutrasInformacao2Label =>  "Cobrança do Cedente";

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

        public string AgenciaMascara => "0000-A";

        public string ContaMascara => "00000000-A";

        public string NossoNumeroMascara => "0000000000";

        /// <summary>
        /// Seven characters wide, matching the 7-position convênio fields in the header (Convenio)
        /// and detail (NumeroConvenio) return records.
        /// </summary>
        public string ConvenioMascara => "0000000";

        public string DescricaoDoCedente => "Cedente";

        public string BancoCodigo => "001";

        public string BancoNumero => "001";

        public bool TemSacadorAvalista => true;

        public bool AlterarBeneficiario => true;

        public ModalidadeDeBoletoEnum ModalidadeDeBoleto { get; }

        public bool HabilitaChavePix => false;
    }
}
