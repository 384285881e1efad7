/*
 * Supplies the fixed screen labels, input masks and bank codes for this bank's billing
 * configuration, plus empty layout, document and remittance-action lists for callers to fill.
 */
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDaycoval
{
    public class BancoDycovalCobPropriedadeDaLicenca : IPropriedadeDaLicenca
    {
        /// <summary>
        /// The lists start empty rather than null. ModalidadeDeBoleto has no setter, so it stays
        /// NaoDefinido for every instance.
        /// </summary>
        public BancoDycovalCobPropriedadeDaLicenca()
        {
            LayoutsDeBoleto = new List<string>();
            LayoutsDeRemessa = new List<string>();
            LayoutsDeRetorno = new List<string>();
            Documentos = new List<KeyValuePair<string, string>>();
            AcoesDaRemessa = new List<KeyValuePair<string, string>>();
            ModalidadeDeBoleto = ModalidadeDeBoletoEnum.NaoDefinido;
        }

        /// <summary>
        /// Extra fields are enabled. The first is labelled Operação with a seven-digit mask, the
        /// second is a one-digit modality code, and the third has an empty label and mask.
        /// </summary>
        public bool TemOutrasInformacoes => true;

        public string OutrasInformacao1Label => "Operação";

        public string OutrasInformacao2Label => $"Modalidade (Codigo Remessa)";

        public string OutrasInformacao1Mascara => "0000000";

        public string OutrasInformacao2Mascara => $"0";

        public string OutrasInformacao3Label => $"";

        public string OutrasInformacao3Mascara => "";

        public List<string> LayoutsDeBoleto { get; set; }

        public List<string> LayoutsDeRemessa { get; set; }

        public List<string> LayoutsDeRetorno { get; set; }

        public List<KeyValuePair<string, string>> Documentos { get; set; }

        public List<KeyValuePair<string, string>> AcoesDaRemessa { get; set; }

        public string AgenciaLabel => "Agência";

        public string ContaLabel => "Conta corrente";

        public string ConvenioLabel => "Convênio / Codigo Empresa";

        /// <summary>
        /// Each 0 in a mask stands for one digit. "0000-0" is four digits plus a check digit, and
        /// "00000000" gives an eight-digit nosso número.
        /// </summary>
        public string AgenciaMascara => "0000-0";

        public string ContaMascara => "00000000-0";

        public string NossoNumeroMascara => "00000000";

        /// <summary>
        /// The convênio has no mask, so its input is not shaped.
        /// </summary>
        public string ConvenioMascara => "";

        public string DescricaoDoCedente => "Cedente";

        public string BancoCodigo => "707";

        public string BancoNumero => "707";
        
        public bool TemSacadorAvalista => true;
        
        public bool AlterarBeneficiario => false;
        
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto { get; }
        
        /// <summary>
        /// The Pix key is always disabled for this bank.
        /// </summary>
        public bool HabilitaChavePix { get => false; }
    }
}
