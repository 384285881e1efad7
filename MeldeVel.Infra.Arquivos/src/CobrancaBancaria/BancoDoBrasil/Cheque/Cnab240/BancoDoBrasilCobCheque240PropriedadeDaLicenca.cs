/*
 * Supplies fixed labels and input masks for agency, account, agreement and our-number in the Banco
 * do Brasil cheque layout. It also reports that the extra info fields, drawer-guarantor,
 * beneficiary change and Pix key are not used. The layout, document and action lists start empty
 * and can be replaced through their setters. ModalidadeDeBoleto has no setter, so the constructor
 * fixes it at NaoDefinido.
 */
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cheque.Cnab240
{
    public class BancoDoBrasilCobCheque240PropriedadeDaLicenca : IPropriedadeDaLicenca
    {
        /// <summary>
        /// Initializes every collection to an empty list, so consumers can enumerate them straight
        /// away unless a caller later assigns null through a setter.
        /// </summary>
        public BancoDoBrasilCobCheque240PropriedadeDaLicenca()
        {
            LayoutsDeBoleto = new List<string>();
            LayoutsDeRemessa = new List<string>();
            LayoutsDeRetorno = new List<string>();
            Documentos = new List<KeyValuePair<string, string>>();
            AcoesDaRemessa = new List<KeyValuePair<string, string>>();
            ModalidadeDeBoleto = ModalidadeDeBoletoEnum.NaoDefinido;
        }
        /// <summary>
        /// With TemOutrasInformacoes false, the three label and mask pairs below all return empty
        /// strings.
        /// </summary>
        public bool TemOutrasInformacoes => false;
        public string OutrasInformacao1Label => "";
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
        public string ConvenioLabel => "Convênio";
        public string AgenciaMascara => "00000-A";
        public string ContaMascara => "000000000000-A";
        public string NossoNumeroMascara => "0000000";
        public string ConvenioMascara => "000000000";
        public string DescricaoDoCedente => "Cedente";
        public string BancoCodigo => "001";
        public string BancoNumero => "001";
        public bool TemSacadorAvalista => false;
        public bool AlterarBeneficiario => false;
        public ModalidadeDeBoletoEnum ModalidadeDeBoleto { get; }
        public bool HabilitaChavePix => false;
    }
}
