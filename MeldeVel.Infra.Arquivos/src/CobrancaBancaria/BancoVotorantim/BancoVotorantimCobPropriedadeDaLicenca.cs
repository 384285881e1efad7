/*
 * Supplies the fixed settings for bank code 655 through IPropriedadeDaLicenca: labels, input masks
 * and feature flags are constant expression-bodied properties, while the layout and document lists
 * start empty and can be replaced through their setters. The boleto processor reads the masks to
 * size its values. NossoNumeroMascara's digit count fixes the length of the stored nosso número,
 * and ConvenioMascara's length fixes the width of the agreement code in the barcode free field.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoVotorantim.Cnab400;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoVotorantim
{
    public class BancoVotorantimCobPropriedadeDaLicenca : IPropriedadeDaLicenca
    {
        public BancoVotorantimCobPropriedadeDaLicenca()
        {
            LayoutsDeBoleto = new List<string>();
            LayoutsDeRemessa = new List<string>();
            LayoutsDeRetorno = new List<string>();
            Documentos = new List<KeyValuePair<string, string>>();
            AcoesDaRemessa = new List<KeyValuePair<string, string>>();
            // ModalidadeDeBoleto has only a getter, so this assignment is where its value is set,
            // and it stays NaoDefinido.
            ModalidadeDeBoleto = ModalidadeDeBoletoEnum.NaoDefinido;
        }
        public bool TemOutrasInformacoes => true;
        public string OutrasInformacao1Label => "Nr. Contrato Externo";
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
        public string AgenciaMascara => "0000-0";
        public string ContaMascara => "0000000-0";
        /// <summary>
        /// Nine digits: the processor uses this length to cut the stored last nosso número, and
        /// adds one to it to pad the nosso número to 10 in the barcode free field.
        /// </summary>
        public string NossoNumeroMascara => "000000000";
        /// <summary>
        /// Ten characters; the agreement code is zero-padded on the left and truncated to this
        /// length in the barcode free field.
        /// </summary>
        public string ConvenioMascara => "0000000000";
        public string DescricaoDoCedente => "Cedente";
        public string BancoCodigo => "655";
        public string BancoNumero => "655";
        public bool TemSacadorAvalista => true;
        public bool AlterarBeneficiario => true;
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto { get; }
        public bool HabilitaChavePix => false;
    }
}
