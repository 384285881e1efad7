/*
 * Supplies fixed labels, input masks and settings for bank code "084" through
 * IPropriedadeDaLicenca. Each layout and document list starts empty, the boleto modality starts as
 * NaoDefinido, and Pix and sacador avalista are switched off. The masks set how many digits
 * agency, account, nosso número and convênio carry.
 */
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoUniprime
{
    public class BancoUniprimePropriedadeDaLicenca : IPropriedadeDaLicenca
    {
        public BancoUniprimePropriedadeDaLicenca()
        {
            // The lists start as empty instances rather than null, so callers can add to them or
            // enumerate them right away.
            LayoutsDeBoleto = new List<string>();
            LayoutsDeRemessa = new List<string>();
            LayoutsDeRetorno = new List<string>();
            Documentos = new List<KeyValuePair<string, string>>();
            AcoesDaRemessa = new List<KeyValuePair<string, string>>();
            ModalidadeDeBoleto = ModalidadeDeBoletoEnum.NaoDefinido;
        }
        
        /// <summary>
        /// Extra information is enabled, but only fields 1 and 2 have labels. Every
        /// extra-information mask is empty.
        /// </summary>
        public bool TemOutrasInformacoes => true;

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
        /// <summary>
        /// Agency has four digits plus a check digit after the hyphen. The account has seven plus
        /// one, and the nosso número has eleven digits with no check digit in the mask.
        /// </summary>
        public string AgenciaMascara => "0000-0";
        public string ContaMascara => "0000000-0";
        public string NossoNumeroMascara => "00000000000";
        public string ConvenioMascara => "00000000000000000000";
        public string DescricaoDoCedente => "Cedente";
        public string BancoCodigo => "084";
        public string BancoNumero => "084";
        public bool TemSacadorAvalista => false;
        public bool AlterarBeneficiario => false;
        /// <summary>
        /// Getter-only, so the value set in the constructor cannot be changed afterwards.
        /// </summary>
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto { get; }
        public bool HabilitaChavePix { get; } = false;
    }
}
