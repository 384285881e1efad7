/*
 * Holds the fixed settings for bank code 643 that the boleto processor and the CNAB 400 layout
 * read: labels and input masks for agency, account, covenant and the extra fields, flags for a
 * guarantor and Pix, and lists of layouts, documents and remittance actions. The processor sizes
 * the agency from AgenciaMascara and cuts the stored last nosso número to the length of
 * NossoNumeroMascara.
 */
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoPine
{
    public class BancoPineCobPropriedadeDaLicenca : IPropriedadeDaLicenca
    {
        public BancoPineCobPropriedadeDaLicenca()
        {
            // All five lists start empty, not null, so callers can add to them or loop over them
            // at once.
            LayoutsDeBoleto = new List<string>();
            LayoutsDeRemessa = new List<string>();
            LayoutsDeRetorno = new List<string>();
            Documentos = new List<KeyValuePair<string, string>>();
            AcoesDaRemessa = new List<KeyValuePair<string, string>>();

            // The property has only a getter, so NaoDefinido set here is the value every reader
            // sees.
            ModalidadeDeBoleto = ModalidadeDeBoletoEnum.NaoDefinido;
        }

        public bool TemOutrasInformacoes => true;

        public string OutrasInformacao1Label => "Número da Operação";

        public string OutrasInformacao2Label => "Tipo de Carteira";

        /// <summary>
        /// Seven digits, the width the processor pads and cuts OutrasInformacoes1 to when it builds
        /// the bar code's free field and the printed covenant code.
        /// </summary>
        public string OutrasInformacao1Mascara => "0000000";

        public string OutrasInformacao2Mascara => "A";

        /// <summary>
        /// A third extra field is not used here, so its label and mask are empty.
        /// </summary>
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

        public string AgenciaMascara => "0000-0";

        public string ContaMascara => "0000000-0";

        /// <summary>
        /// Ten digit positions, so UltimoNossoNumero is cut to its first ten characters after the
        /// symbols are removed.
        /// </summary>
        public string NossoNumeroMascara => "0000000000"; 

        public string ConvenioMascara => "";

        public string DescricaoDoCedente => "Cedente";

        public string BancoCodigo => "643";

        public string BancoNumero => "643";

        public bool TemSacadorAvalista => true;

        public bool AlterarBeneficiario => false;

        public ModalidadeDeBoletoEnum ModalidadeDeBoleto { get; }

        public bool HabilitaChavePix => false;
    }
}
