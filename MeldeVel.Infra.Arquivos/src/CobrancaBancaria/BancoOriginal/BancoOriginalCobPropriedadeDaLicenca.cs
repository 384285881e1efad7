/*
 * Supplies through IPropriedadeDaLicenca the fixed labels, input masks and bank codes for these
 * charge settings, plus list properties that start empty for callers to fill. The mask lengths
 * matter beyond display, because the boleto processor pads and cuts the operation number, branch
 * and nosso numero to them.
 */
#region Using

using System.Collections.Generic;

#endregion

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoOriginal
{
    public class BancoOriginalCobPropriedadeDaLicenca : IPropriedadeDaLicenca
    {
        /// <summary>
        /// Creates every list, so callers can add entries without null checks, and fixes the
        /// modality to NaoDefinido, which the get-only property cannot change afterwards.
        /// </summary>
        public BancoOriginalCobPropriedadeDaLicenca()
        {
            LayoutsDeBoleto = new List<string>();
            LayoutsDeRemessa = new List<string>();
            LayoutsDeRetorno = new List<string>();
            Documentos = new List<KeyValuePair<string, string>>();
            AcoesDaRemessa = new List<KeyValuePair<string, string>>();

            ModalidadeDeBoleto = ModalidadeDeBoletoEnum.NaoDefinido;
        }

        public bool TemOutrasInformacoes => true;
        public string OutrasInformacao1Label => "Número da Operação";
        public string OutrasInformacao2Label => "Tipo de Carteira";

        /// <summary>
        /// Where a caller pads to this mask's length, as the boleto processor does, its seven
        /// characters turn '123' into '0000123'.
        /// </summary>
        public string OutrasInformacao1Mascara => "0000000";
        public string OutrasInformacao2Mascara => "A";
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
        /// The part before '-' is 4 characters long, and that length is what the nosso numero
        /// calculation pads the branch to.
        /// </summary>
        public string AgenciaMascara => "0000-0";
        public string ContaMascara => "0000000-0";
        /// <summary>
        /// Ten characters; adding one for the check digit gives the 11 characters the processor
        /// keeps for the nosso numero in the free field.
        /// </summary>
        public string NossoNumeroMascara => "0000000000";
        public string ConvenioMascara => "";
        public string DescricaoDoCedente => "Cedente";

        public string BancoCodigo => "212";
        public string BancoNumero => "212";
        public bool TemSacadorAvalista => true;
        public bool AlterarBeneficiario => false;
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto { get; }

        public bool HabilitaChavePix => false;
    }
}
