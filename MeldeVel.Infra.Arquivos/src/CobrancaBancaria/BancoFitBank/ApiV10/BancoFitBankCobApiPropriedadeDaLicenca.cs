/*
 * Licence properties for the FitBank (450) API layout: no extra fields, empty agency and account
 * masks, an 8-character nosso número mask, and guarantor, beneficiary change and PIX all off.
 * BancoFitBankCobApiLayout creates it, and BancoFitBankProcessarApi takes its padding widths from
 * these masks.
 */
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoFitBank.ApiV10
{
    public class BancoFitBankCobApiPropriedadeDaLicenca : IPropriedadeDaLicenca
    {

        public BancoFitBankCobApiPropriedadeDaLicenca()
        {
            LayoutsDeBoleto = new List<string>();
            LayoutsDeRemessa = new List<string>();
            LayoutsDeRetorno = new List<string>();
            Documentos = new List<KeyValuePair<string, string>>();
            AcoesDaRemessa = new List<KeyValuePair<string, string>>();
            ModalidadeDeBoleto = ModalidadeDeBoletoEnum.NaoDefinido;
        }

        public bool TemOutrasInformacoes => false;
        /// <summary>
        /// The extra-field labels are a single space or empty, in line with TemOutrasInformacoes
        /// being false.
        /// </summary>
        public string OutrasInformacao1Label => " ";

        public string OutrasInformacao2Label => " ";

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

        public string ConvenioLabel => "Convênio";

        /// <summary>
        /// Empty masks make the processor's pad width 0, so agency and account enter the nosso
        /// número digit unpadded.
        /// </summary>
        public string AgenciaMascara => "";

        public string ContaMascara => "";


        /// <summary>
        /// Eight characters: the processor treats a stored number of at most 7 significant digits
        /// without '-' as lacking its check digit and pads it to 8 before adding one.
        /// </summary>
        public string NossoNumeroMascara => "00000000";

        public string ConvenioMascara => "";

        public string DescricaoDoCedente => "Cedente";


        public string BancoCodigo => "450";



        public string BancoNumero => "450";



        public bool TemSacadorAvalista => false;



        public bool AlterarBeneficiario => false;

        public ModalidadeDeBoletoEnum ModalidadeDeBoleto { get; }

        public bool HabilitaChavePix => false;
    }
}
